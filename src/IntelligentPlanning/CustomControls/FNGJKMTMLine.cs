/*
 * Edits a 高级开某投某 scheme: a watched position, a count of recent issues and a list of rules.
 * SetValue and GetValue convert the position between the one-based number shown on screen and the
 * zero-based KCIndex that is stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 高级开某投某 scheme: position, issues looked back, and one "开出=投注" rule a line.</summary>
    public class FNGJKMTMLine : FNBaseLine
    {
        private NumericUpDown Nm_KCIndex, Nm_KCExpect;
        private TextBox Txt_Value;

        protected override void AddKindRows()
        {
            this.Nm_KCIndex = NewNumber(1, 10);
            this.Nm_KCExpect = NewNumber(1, 100);
            this.Txt_Value = NewText(400, 80);
            this.AddRow("开出位置：", this.Nm_KCIndex, "最近期数：", this.Nm_KCExpect);
            this.AddRow("开出=投注：", this.Txt_Value);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNGJKMTM();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNGJKMTM fNGJKMTM = (ConfigurationStatus.FNGJKMTM)pInfo;
            // KCIndex is zero-based, so a stored 0 appears as position 1.
            SetNumber(this.Nm_KCIndex, fNGJKMTM.KCIndex + 1);
            SetNumber(this.Nm_KCExpect, fNGJKMTM.KCExpect);
            this.Txt_Value.Text = fNGJKMTM.GJKMTMValue;
        }

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNGJKMTM fNGJKMTM = (ConfigurationStatus.FNGJKMTM)pInfo;
            // The reverse of SetValue: positions 1-10 on screen are stored as 0-9.
            fNGJKMTM.KCIndex = Convert.ToInt32(this.Nm_KCIndex.Value) - 1;
            fNGJKMTM.KCExpect = Convert.ToInt32(this.Nm_KCExpect.Value);
            fNGJKMTM.GJKMTMValue = this.Txt_Value.Text.Trim();
            // Each line must split on "=" into exactly two parts. "1=23" passes, while "123" and
            // "1=2=3" both fail.
            bool flag = ConfigurationStatus.FNBase.SplitLines(fNGJKMTM.GJKMTMValue).Any(t => t.Split('=').Length != 2);
            return Need(fNGJKMTM.GJKMTMValue == "" || flag, "每行输入一条规则：开出号码=投注号码！", this.Txt_Value, ref pError);
        }
    }
}
