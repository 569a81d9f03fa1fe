/*
 * Edits a 固定取码 scheme in a single text box. SetValue fills the box from GDQMValue, and GetValue
 * stores the trimmed text and rejects it when it is empty.
 */
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 固定取码 scheme: the numbers bet every issue.</summary>
    public class FNGDQMLine : FNBaseLine
    {
        private TextBox Txt_Value;

        protected override void AddKindRows()
        {
            this.Txt_Value = NewText(400, 60);
            this.AddRow("固定号码：", this.Txt_Value);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNGDQM();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo) => this.Txt_Value.Text = ((ConfigurationStatus.FNGDQM)pInfo).GDQMValue;

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNGDQM fNGDQM = (ConfigurationStatus.FNGDQM)pInfo;
            fNGDQM.GDQMValue = this.Txt_Value.Text.Trim();
            // The text is trimmed before the empty test, so a box holding only spaces or line
            // breaks fails too.
            return Need(fNGDQM.GDQMValue == "", "请输入投注的号码！", this.Txt_Value, ref pError);
        }
    }
}
