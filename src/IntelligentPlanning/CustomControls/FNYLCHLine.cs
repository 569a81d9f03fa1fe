/*
 * Edits a 遗漏出号 scheme: whether the codes missing longest or shortest are taken, and how many of
 * them.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 遗漏出号 scheme: longest or shortest missing codes, and how many.</summary>
    public class FNYLCHLine : FNBaseLine
    {
        private ComboBox Cbb_YLType;
        private NumericUpDown Nm_YLCount;

        protected override void AddKindRows()
        {
            this.Cbb_YLType = NewCombo("遗漏最大", "遗漏最小");
            this.Nm_YLCount = NewNumber(1, 10);
            this.AddRow("出号方式：", this.Cbb_YLType, "号码个数：", this.Nm_YLCount);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNYLCH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNYLCH fNYLCH = (ConfigurationStatus.FNYLCH)pInfo;
            SetIndex(this.Cbb_YLType, fNYLCH.YLType);
            SetNumber(this.Nm_YLCount, fNYLCH.YLCount);
        }

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNYLCH fNYLCH = (ConfigurationStatus.FNYLCH)pInfo;
            // Combo index 0 is 遗漏最大 and 1 is 遗漏最小, in the order the combo is filled.
            fNYLCH.YLType = this.Cbb_YLType.SelectedIndex;
            fNYLCH.YLCount = Convert.ToInt32(this.Nm_YLCount.Value);
            // Both values come from bounded controls, so GetValue never fails.
            return true;
        }
    }
}
