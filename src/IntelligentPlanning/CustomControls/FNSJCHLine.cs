/*
 * Edits a 随机出号 scheme, which has only a count of numbers. The count is copied between SJCount and
 * one number box.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 随机出号 scheme: how many numbers are drawn.</summary>
    public class FNSJCHLine : FNBaseLine
    {
        private NumericUpDown Nm_SJCount;

        protected override void AddKindRows()
        {
            this.Nm_SJCount = NewNumber(1, 1000);
            this.AddRow("号码个数：", this.Nm_SJCount);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNSJCH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo) => SetNumber(this.Nm_SJCount, ((ConfigurationStatus.FNSJCH)pInfo).SJCount);

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ((ConfigurationStatus.FNSJCH)pInfo).SJCount = Convert.ToInt32(this.Nm_SJCount.Value);
            // The count can only be one the number box allows, so no check is made and the result
            // is always true.
            return true;
        }
    }
}
