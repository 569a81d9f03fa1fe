/*
 * Edits a 轮换开某投某 scheme: one watched position with its codes, and a multiline box of bet numbers
 * used in turn. The layout and checks match the 开某投某 editor.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 轮换开某投某 scheme: the position and codes to watch, and the bet numbers taken in turn, one set a line.</summary>
    public class FNLHKMTMLine : FNBaseLine
    {
        private NumericUpDown Nm_KCIndex;
        private TextBox Txt_KCValue, Txt_LHValue;

        protected override void AddKindRows()
        {
            this.Nm_KCIndex = NewNumber(1, 10);
            this.Txt_KCValue = NewText(200);
            this.Txt_LHValue = NewText(400, 80);
            this.AddRow("开出位置：", this.Nm_KCIndex, "开出号码：", this.Txt_KCValue);
            this.AddRow("轮换投注：", this.Txt_LHValue);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNLHKMTM();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLHKMTM fNLHKMTM = (ConfigurationStatus.FNLHKMTM)pInfo;
            SetNumber(this.Nm_KCIndex, fNLHKMTM.KCIndex + 1);
            this.Txt_KCValue.Text = fNLHKMTM.KCValue;
            this.Txt_LHValue.Text = fNLHKMTM.LHKMTMValue;
        }

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNLHKMTM fNLHKMTM = (ConfigurationStatus.FNLHKMTM)pInfo;
            // Stored zero-based: position 3 on screen becomes KCIndex 2, and SetValue adds the 1
            // back.
            fNLHKMTM.KCIndex = Convert.ToInt32(this.Nm_KCIndex.Value) - 1;
            fNLHKMTM.KCValue = this.Txt_KCValue.Text.Trim();
            fNLHKMTM.LHKMTMValue = this.Txt_LHValue.Text.Trim();
            // The second Need runs only if the first returns true, so an empty 开出号码 box is
            // reported before an empty 轮换投注 box.
            return Need(fNLHKMTM.KCValue == "", "请输入开出的号码！", this.Txt_KCValue, ref pError) && Need(fNLHKMTM.LHKMTMValue == "", "请输入投注的号码！", this.Txt_LHValue, ref pError);
        }
    }
}
