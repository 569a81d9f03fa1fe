/*
 * Data shapes for a draw-results payload: a server time, the issue currently open, and past issues
 * with their winning numbers.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class XhuiOpenCode
    {
        /// <summary>
        /// Every property in these shapes is a string, so callers must parse any times, dates or
        /// numbers themselves.
        /// </summary>
        public string DateTimeNow { get; set; }
        public CurrentIssue CurrentIssue { get; set; }
        public List<OldIssue> OldIssues { get; set; }
    }
    
    public class CurrentIssue
    {
        public string SerialNumber { get; set; }
        public string SequenceNumber { get; set; }
        public string Date { get; set; }
        public string StartTimeStamp { get; set; }
        public string CloseTimeStamp { get; set; }
    }

    public class OldIssue
    {
        public string SerialNumber { get; set; }
        public string WinningNumber { get; set; }
        /// <summary>
        /// Stored alongside WinningNumber as a separate string; nothing here converts one into the
        /// other.
        /// </summary>
        public string OriginalWinningNumber { get; set; }
        public string SequenceNumber { get; set; }
        public string Date { get; set; }
    }
}
