/*
 * Extends the three-position shrink with two more filters: a code is dropped when its digit sum is
 * selected, or when its 质/合 pattern is selected.
 */
using System.Linq;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Three-digit (三星) shrink tool: 000-999 filtered by 胆码, 和值尾, 和值 and 质合 (1 2 3 5 7 质).
    /// </summary>
    public class ShrinkSX : ShrinkEX
    {
        private readonly Shrink10 SK_HZ;
        private readonly Shrink14 SK_ZH;

        public ShrinkSX() : base(3)
        {
            this.SK_HZ = base.AddFilter(new Shrink10(), "SK_HZ");
            this.SK_ZH = base.AddFilter(new Shrink14(), "SK_ZH");
        }

        protected override bool Keep(int[] d)
        {
            // For d = {1,4,7} the sum is 12 and the pattern is 质合质, because only 1, 2, 3, 5 and 7
            // count as 质.
            return base.Keep(d) && !this.SK_HZ.GetSelectRange().Contains(d.Sum())
                && !this.SK_ZH.GetSelectRange().Contains(string.Concat(d.Select(n => "12357".Contains((char)('0' + n)) ? "质" : "合")));
        }
    }
}
