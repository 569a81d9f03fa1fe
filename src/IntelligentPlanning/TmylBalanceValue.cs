/*
 * Balance payload; GetAccountsMem converts sumBalance to double for BankBalance.
 */
using System;

namespace IntelligentPlanning
{
    public class TmylBalanceValue
    {
        public string currency { get; set; }

        public string currencySymbol { get; set; }

        public Decimal sumBalance { get; set; }
    }
}
