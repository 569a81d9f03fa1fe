/*
 * Edits a 定码轮换 scheme in one multiline text box. SetValue copies DMLHValue into the box, and
 * GetValue writes the trimmed text back.
 */
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 定码轮换 scheme: the sets of numbers bet in turn, one a line.</summary>
    public class FNDMLHLine : FNBaseLine
    {
        private TextBox Txt_Value;

        protected override void AddKindRows()
        {
            this.Txt_Value = NewText(400, 100);
            this.AddRow("轮换号码：", this.Txt_Value);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNDMLH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo) => this.Txt_Value.Text = ((ConfigurationStatus.FNDMLH)pInfo).DMLHValue;

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNDMLH fNDMLH = (ConfigurationStatus.FNDMLH)pInfo;
            fNDMLH.DMLHValue = this.Txt_Value.Text.Trim();
            // Need gets the failure condition. Only a box that is empty after trimming is
            // rejected; the number sets on each line are not checked here.
            return Need(fNDMLH.DMLHValue == "", "请输入投注的号码！", this.Txt_Value, ref pError);
        }
    }
}
