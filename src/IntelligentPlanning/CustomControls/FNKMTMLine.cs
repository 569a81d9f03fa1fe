/*
 * Edits a 开某投某 scheme: one watched position, the codes expected there and the numbers to bet. The
 * position is shown one-based and stored zero-based in KCIndex.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 开某投某 scheme: the position and codes to watch, and the numbers to bet.</summary>
    public class FNKMTMLine : FNBaseLine
    {
        private NumericUpDown Nm_KCIndex;
        private TextBox Txt_KCValue, Txt_BetsValue;

        protected override void AddKindRows()
        {
            this.Nm_KCIndex = NewNumber(1, 10);
            this.Txt_KCValue = NewText(200);
            this.Txt_BetsValue = NewText(400, 60);
            this.AddRow("开出位置：", this.Nm_KCIndex, "开出号码：", this.Txt_KCValue);
            this.AddRow("投注号码：", this.Txt_BetsValue);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNKMTM();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNKMTM fNKMTM = (ConfigurationStatus.FNKMTM)pInfo;
            SetNumber(this.Nm_KCIndex, fNKMTM.KCIndex + 1);
            this.Txt_KCValue.Text = fNKMTM.KCValue;
            this.Txt_BetsValue.Text = fNKMTM.BetsValue;
        }

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNKMTM fNKMTM = (ConfigurationStatus.FNKMTM)pInfo;
            // The value shown is one higher than the stored one, so position 1 is saved as KCIndex
            // 0.
            fNKMTM.KCIndex = Convert.ToInt32(this.Nm_KCIndex.Value) - 1;
            fNKMTM.KCValue = this.Txt_KCValue.Text.Trim();
            fNKMTM.BetsValue = this.Txt_BetsValue.Text.Trim();
            // Because of &&, the bet box is checked only after the drawn-number box passes. Only
            // the first empty box is reported, and the returned value is the result of the last
            // Need that ran.
            return Need(fNKMTM.KCValue == "", "请输入开出的号码！", this.Txt_KCValue, ref pError) && Need(fNKMTM.BetsValue == "", "请输入投注的号码！", this.Txt_BetsValue, ref pError);
        }
    }
}
