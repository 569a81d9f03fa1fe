/*
 * Edits a 高级定码轮换 scheme in one text box. GetValue stores the trimmed text and then checks it line
 * by line before reporting success through Need.
 */
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 高级定码轮换 scheme: one "号码|期数" a line, each set bet for its number of changes.</summary>
    public class FNGJDMLHLine : FNBaseLine
    {
        private TextBox Txt_Value;

        protected override void AddKindRows()
        {
            this.Txt_Value = NewText(400, 100);
            this.AddRow("号码|期数：", this.Txt_Value);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNGJDMLH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo) => this.Txt_Value.Text = ((ConfigurationStatus.FNGJDMLH)pInfo).GJDMLHValue;

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNGJDMLH fNGJDMLH = (ConfigurationStatus.FNGJDMLH)pInfo;
            fNGJDMLH.GJDMLHValue = this.Txt_Value.Text.Trim();
            // A line fails only when it has a "|" and the part after the last "|" is not an int.
            // For example, "01 02|3" passes, "01|x" fails, and a line with no "|" at all passes.
            bool flag = ConfigurationStatus.FNBase.SplitLines(fNGJDMLH.GJDMLHValue).Any(t => t.Contains("|") && !int.TryParse(t.Substring(t.LastIndexOf('|') + 1), out int _));
            return Need(fNGJDMLH.GJDMLHValue == "" || flag, "每行输入：号码|期数！", this.Txt_Value, ref pError);
        }
    }
}
