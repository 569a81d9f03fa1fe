/*
 * Edits a 冷热温出号 scheme: how many issues are counted, which kind of code is chosen, and how many
 * codes to take. All three values come from bounded number boxes and a combo box, so nothing is
 * typed free-form.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 冷热温出号 scheme: issues counted, hot/warm/cold, and how many codes.</summary>
    public class FNLRWCHLine : FNBaseLine
    {
        private NumericUpDown Nm_LRWExpect, Nm_LRWCount;
        private ComboBox Cbb_LRWType;

        protected override void AddKindRows()
        {
            this.Nm_LRWExpect = NewNumber(1, 1000);
            this.Cbb_LRWType = NewCombo("热号", "温号", "冷号");
            this.Nm_LRWCount = NewNumber(1, 10);
            this.AddRow("统计期数：", this.Nm_LRWExpect, "出号方式：", this.Cbb_LRWType, "号码个数：", this.Nm_LRWCount);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNLRWCH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLRWCH fNLRWCH = (ConfigurationStatus.FNLRWCH)pInfo;
            SetNumber(this.Nm_LRWExpect, fNLRWCH.LRWExpect);
            // LRWType is the combo index in the order built above: 0 热号, 1 温号, 2 冷号.
            SetIndex(this.Cbb_LRWType, fNLRWCH.LRWType);
            SetNumber(this.Nm_LRWCount, fNLRWCH.LRWCount);
        }

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNLRWCH fNLRWCH = (ConfigurationStatus.FNLRWCH)pInfo;
            fNLRWCH.LRWExpect = Convert.ToInt32(this.Nm_LRWExpect.Value);
            fNLRWCH.LRWType = this.Cbb_LRWType.SelectedIndex;
            fNLRWCH.LRWCount = Convert.ToInt32(this.Nm_LRWCount.Value);
            // Every value comes from the controls built in AddKindRows, so this editor has no
            // error case and always returns true.
            return true;
        }
    }
}
