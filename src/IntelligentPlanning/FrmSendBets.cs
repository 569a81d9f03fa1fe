/*
 * Dialog that shows the user's encoded share code and edits a list of user IDs kept on the server.
 * On load it fetches either the encrypted-scheme list (CJEncrypt) or the share list, splits it
 * into unique IDs and fills the list box. Add and Delete change only the local list. OK joins the
 * IDs with commas and sends them in one call. Only when the server accepts does it save the
 * JoinFNPH flag and close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Shows the user's share code and edits, on the program's server, the list of user IDs
    /// allowed to follow the shared bets or schemes (Default) or to use the encrypted schemes
    /// (CJEncrypt).
    /// </summary>
    public class FrmSendBets : ExForm
    {
        private readonly string regConfigPath;
        private readonly ClientManageMode manageMode;
        private readonly TextBox Txt_ShareCode = new TextBox { ReadOnly = true, Location = new Point(80, 10), Size = new Size(180, 25) };
        private readonly ListBox Lsb_UserList = new ListBox { Location = new Point(12, 45), Size = new Size(248, 180) };
        private readonly TextBox Txt_User = new TextBox { Location = new Point(12, 235), Size = new Size(182, 25) };
        private readonly CheckBox Ckb_JoinFNPH = new CheckBox { Text = "加入方案排行", AutoSize = true, Location = new Point(12, 268), Visible = false };

        /// <summary>
        /// pIsBets only chooses between the bets and schemes titles, and helps decide whether the
        /// ranking box is shown.
        /// </summary>
        public FrmSendBets(bool pIsBets, string pRegConfigPath, ClientManageMode pMode)
        {
            this.regConfigPath = pRegConfigPath;
            this.manageMode = pMode;
            base.Name = "FrmSendBets";
            this.Text = pMode == ClientManageMode.CJEncrypt ? "加密方案用户管理" : (pIsBets ? "共享投注管理" : "共享方案管理");
            base.ClientSize = new Size(340, 330);
            base.Controls.AddRange(new Control[] { new Label { Text = "我的共享码：", AutoSize = true, Location = new Point(5, 13) }, this.Txt_ShareCode, this.Lsb_UserList, this.Txt_User, this.Ckb_JoinFNPH });
            base.Controls.Add(base.NewButton("复制", null, new Point(266, 9), (s, e) => { if (this.Txt_ShareCode.Text != "") { Clipboard.SetText(this.Txt_ShareCode.Text); } }));
            base.Controls.Add(base.NewButton("删除", null, new Point(266, 45), (s, e) => { if (this.Lsb_UserList.SelectedIndex != -1) { this.Lsb_UserList.Items.RemoveAt(this.Lsb_UserList.SelectedIndex); } }));
            base.Controls.Add(base.NewButton("添加", null, new Point(200, 234), this.Ckb_AddUser_Click));
            base.AddOkCancel(this.Ckb_Ok_Click);
            // Only shared bets can join the ranking, and only where the server turns it on.
            this.Ckb_JoinFNPH.Visible = pIsBets && pMode == ClientManageMode.Default && Class11.scaccountData_0.Configuration.bool_5;
            // The saved flag is loaded even when the box is hidden, and it is written back on OK
            // either way.
            this.Ckb_JoinFNPH.Checked = Class1.smethod_8(pRegConfigPath, "JoinFNPH", "False");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The share code and the server list are fetched when the form loads, not in the
            // constructor.
            this.Txt_ShareCode.Text = ConfigurationStatus.ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);
            string text = this.manageMode == ClientManageMode.CJEncrypt ? Class21.getCJEncrypt("") : Class21.smethod_36();
            this.Lsb_UserList.Items.AddRange(SplitUsers(text).ToArray());
        }

        /// <summary>The server keeps the list as IDs joined by commas.</summary>
        public static List<object> SplitUsers(string pText)
        {
            // Blank entries and repeats are dropped, so "a, b,,a" gives a and b, and an empty
            // string gives an empty list.
            return pText.Split(',').Select(s => s.Trim()).Where(s => s != "").Distinct().Cast<object>().ToList();
        }

        private void Ckb_AddUser_Click(object sender, EventArgs e)
        {
            string user = this.Txt_User.Text.Trim();
            // A comma is refused because the list is stored comma-separated. A repeat is refused
            // because SplitUsers would merge it on the next load anyway.
            if (user == "" || user.Contains(",") || this.Lsb_UserList.Items.Contains(user))
            {
                Class1.smethod_55("请输入一个新的用户ID！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            this.Lsb_UserList.Items.Add(user);
            this.Txt_User.Text = "";
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // An empty list is sent as an empty string.
            string list = string.Join(",", this.Lsb_UserList.Items.Cast<object>());
            // On a failed save the dialog stays open with the edited list, so the user can try
            // again.
            if (!(this.manageMode == ClientManageMode.CJEncrypt ? Class21.updateCJEncrypt(list) : Class21.smethod_37(list)))
            {
                Class1.smethod_55("保存失败，请稍后再试！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            Class1.smethod_13(this.regConfigPath, "JoinFNPH", this.Ckb_JoinFNPH.Checked.ToString());
            base.DialogResult = DialogResult.OK;
        }
    }
}
