/*
 * Dialog that loads the follow settings from the caller's registry path, lets the user choose one
 * of three follow modes, and saves them only after the entries pass their checks. The three radio
 * buttons share one parent, so only one is checked at a time. The load order gives priority to
 * share-code following, then the ranking, and falls back to the masters. OK is set only after all
 * seven values have been written, and any failed check keeps the dialog open with nothing saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Chooses whom the auto bets follow: an upline by share code (FollowSelect, ShareCode), the
    /// scheme ranking (FNPHSelect) or the scheme masters, each ranking way with an optional bet
    /// cap. Settings are kept under the given registry path, where the bet start reads them.
    /// </summary>
    public class FrmFollowBets : ExForm
    {
        /// <summary>
        /// Registry path that every setting is read from in the constructor and written back to on
        /// OK.
        /// </summary>
        private readonly string regConfigPath;
        private readonly RadioButton Rdb_Follow = new RadioButton { Text = "共享码跟单", AutoSize = true, Location = new Point(12, 12) };
        private readonly RadioButton Rdb_FNPH = new RadioButton { Text = "方案排行跟单", AutoSize = true, Location = new Point(12, 78) };
        private readonly RadioButton Rdb_FNDS = new RadioButton { Text = "方案大神跟单", AutoSize = true, Location = new Point(12, 112) };
        private readonly TextBox Txt_ShareCode = new TextBox { Location = new Point(30, 40), Size = new Size(230, 25) };
        private readonly CheckBox Ckb_MaxMoney = new CheckBox { Text = "投注上限", AutoSize = true, Location = new Point(130, 78) };
        private readonly TextBox Txt_MaxMoney = new TextBox { Location = new Point(215, 76), Size = new Size(110, 25) };
        private readonly CheckBox Ckb_FNDSMaxMoney = new CheckBox { Text = "投注上限", AutoSize = true, Location = new Point(130, 112) };
        private readonly TextBox Txt_FNDSMaxMoney = new TextBox { Location = new Point(215, 110), Size = new Size(110, 25) };

        public FrmFollowBets(string pRegConfigPath, string pShareCode)
        {
            this.regConfigPath = pRegConfigPath;
            base.Name = "FrmFollowBets";
            this.Text = "跟单设置";
            base.ClientSize = new Size(340, 180);
            base.Controls.AddRange(new Control[] { this.Rdb_Follow, this.Txt_ShareCode, this.Rdb_FNPH, this.Ckb_MaxMoney, this.Txt_MaxMoney, this.Rdb_FNDS, this.Ckb_FNDSMaxMoney, this.Txt_FNDSMaxMoney });
            // Paste replaces the share code with the clipboard text, trimmed.
            base.Controls.Add(base.NewButton("粘贴", Properties.Resources.Paste, new Point(266, 39), (s, e) => this.Txt_ShareCode.Text = Clipboard.GetText().Trim()));
            base.AddOkCancel(this.Ckb_Ok_Click);
            this.Rdb_Follow.Checked = Class1.smethod_8(pRegConfigPath, "FollowSelect", "True");
            // The ranking counts only when share-code following is off, so two saved flags that
            // are both True still give a single mode.
            this.Rdb_FNPH.Checked = !this.Rdb_Follow.Checked && Class1.smethod_8(pRegConfigPath, "FNPHSelect", "False");
            // The masters mode has no key of its own; it is on whenever the other two are off.
            this.Rdb_FNDS.Checked = !this.Rdb_Follow.Checked && !this.Rdb_FNPH.Checked;
            // A share code passed in by the caller wins over the saved one. An empty argument
            // falls back to the saved code.
            this.Txt_ShareCode.Text = pShareCode != "" ? pShareCode : Class1.smethod_10(pRegConfigPath, "ShareCode", "");
            this.Ckb_MaxMoney.Checked = Class1.smethod_8(pRegConfigPath, "MaxBetsMoneySelect", "False");
            this.Txt_MaxMoney.Text = Class1.smethod_10(pRegConfigPath, "MaxBetsMoneyValue", "");
            this.Ckb_FNDSMaxMoney.Checked = Class1.smethod_8(pRegConfigPath, "FNDSMaxBetsMoneySelect", "False");
            this.Txt_FNDSMaxMoney.Text = Class1.smethod_10(pRegConfigPath, "FNDSMaxBetsMoneyValue", "");
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            string code = this.Txt_ShareCode.Text.Trim();
            string error = "";
            // The share code is checked only in follow mode, and a code that GetDecodeShareCode
            // turns into an empty result is refused. A cap is checked only for the selected
            // ranking mode and only when its box is ticked.
            if (this.Rdb_Follow.Checked && (code == "" || ConfigurationStatus.ShareBets.GetDecodeShareCode(code) == ""))
            {
                error = code == "" ? "请输入上级发给你的共享码！" : "输入的共享码错误，请重新输入！";
            }
            else if ((this.Rdb_FNPH.Checked && this.Ckb_MaxMoney.Checked && !Class1.smethod_182(this.Txt_MaxMoney.Text)) || (this.Rdb_FNDS.Checked && this.Ckb_FNDSMaxMoney.Checked && !Class1.smethod_182(this.Txt_FNDSMaxMoney.Text)))
            {
                error = "输入的投注金额上限错误，请重新输入！";
            }
            // Any error shows a message and returns before anything is written.
            if (error != "")
            {
                Class1.smethod_55(error, true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // All seven values are written whatever mode is chosen, so the modes not in use keep
            // their entries for the next time the dialog opens.
            Class1.smethod_13(this.regConfigPath, "FollowSelect", this.Rdb_Follow.Checked.ToString());
            Class1.smethod_13(this.regConfigPath, "FNPHSelect", this.Rdb_FNPH.Checked.ToString());
            Class1.smethod_13(this.regConfigPath, "ShareCode", code);
            Class1.smethod_13(this.regConfigPath, "MaxBetsMoneySelect", this.Ckb_MaxMoney.Checked.ToString());
            Class1.smethod_13(this.regConfigPath, "MaxBetsMoneyValue", this.Txt_MaxMoney.Text.Trim());
            Class1.smethod_13(this.regConfigPath, "FNDSMaxBetsMoneySelect", this.Ckb_FNDSMaxMoney.Checked.ToString());
            Class1.smethod_13(this.regConfigPath, "FNDSMaxBetsMoneyValue", this.Txt_FNDSMaxMoney.Text.Trim());
            // Setting DialogResult closes the modal dialog with OK, and this happens only after
            // every write.
            base.DialogResult = DialogResult.OK;
        }
    }
}
