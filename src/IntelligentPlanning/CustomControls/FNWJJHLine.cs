/*
 * Edits a 外接计划 scheme: a path or address in one text box, with a browse button that can fill it
 * from a file picker. GetValue stores the trimmed text and rejects it when it is empty.
 */
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>Editor of a 外接计划 scheme: the plan file or http address.</summary>
    public class FNWJJHLine : FNBaseLine
    {
        private TextBox Txt_Path;

        protected override void AddKindRows()
        {
            this.Txt_Path = NewText(300);
            Button button = new Button { Text = "浏览", Width = 60 };
            // The box is changed only when the dialog ends with OK, and the using block disposes
            // the dialog after each click. A typed web address is left alone unless a file is
            // picked.
            button.Click += (s, e) =>
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "计划文件|*.txt|所有文件|*.*" })
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.Txt_Path.Text = openFileDialog.FileName;
                    }
                }
            };
            this.AddRow("计划来源：", this.Txt_Path, button);
        }

        protected override ConfigurationStatus.FNBase NewValue() => new ConfigurationStatus.FNWJJH();

        protected override void SetValue(ConfigurationStatus.FNBase pInfo) => this.Txt_Path.Text = ((ConfigurationStatus.FNWJJH)pInfo).WJJHPath;

        protected override bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            ConfigurationStatus.FNWJJH fNWJJH = (ConfigurationStatus.FNWJJH)pInfo;
            fNWJJH.WJJHPath = this.Txt_Path.Text.Trim();
            // Only emptiness is tested; the existence of the file or address is not checked here.
            return Need(fNWJJH.WJJHPath == "", "请输入外接计划的文件或网址！", this.Txt_Path, ref pError);
        }
    }
}
