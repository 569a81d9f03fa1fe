/*
 * Acts as a dialog that puts a stored value in an editable box and a fetched list in a read-only
 * box on load. Adding sends the box text to Class21.updateCJEncrypt; on success it saves the text,
 * clears the box and reloads the list. Ok and Cancel set Yes or No as the result.
 */
using System;
using System.Windows.Forms;
namespace IntelligentPlanning
{
	public partial class FrmCJEncrypt : ExForm
	{
		private string regConfigPath = "";
		public FrmCJEncrypt(string pRegConfigPath1)
		{
			this.InitializeComponent();
			this.regConfigPath = pRegConfigPath1;
			base.CheckBoxList = new System.Collections.Generic.List<CheckBox>
			{
				this.Ckb_Ok,
				this.Ckb_Cancel,
				this.Ckb_AddCJEncryptUser
			};
		}
		private void FrmCJEncrypt_Load(object sender, EventArgs e)
		{
			this.LoadCurrentUser();
			this.LoadCJEncryptUsers();
		}
		private void LoadCJEncryptUsers()
		{
			string cJEncrypt = Class21.getCJEncrypt("");
			// Only a non-empty result replaces the shown list, so an empty result keeps the text
			// already displayed.
			if (cJEncrypt != "")
			{
				this.Txt_FollowMode.Text = cJEncrypt;
			}
		}
		private void LoadCurrentUser()
		{
			this.Txt_AddCJEncryptUser.Text = Class11.scaccountData_0.string_1;
		}
		private void Ckb_Ok_Click(object sender, EventArgs e)
		{
			// When the form is shown modally, setting DialogResult closes it and hands this value
			// to the caller.
			base.DialogResult = DialogResult.Yes;
		}
		private void Ckb_Cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.No;
		}
		private void Ckb_AddCJEncryptUser_Click(object sender, EventArgs e)
		{
			if (Class21.updateCJEncrypt(this.Txt_AddCJEncryptUser.Text))
			{
				// The value is saved before the box is cleared, so a later LoadCurrentUser shows
				// this text again.
				Class11.scaccountData_0.string_1 = this.Txt_AddCJEncryptUser.Text;
				this.Txt_AddCJEncryptUser.Text = string.Empty;
				this.LoadCJEncryptUsers();
				Class1.smethod_55("新增成功！", true, MessageBoxIcon.Asterisk, "");
			}
		}
	}
}
