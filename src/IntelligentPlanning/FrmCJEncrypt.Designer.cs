using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IntelligentPlanning.Properties;
namespace IntelligentPlanning
{
	public partial class FrmCJEncrypt : ExForm
	{
		private IContainer components = null;
		private Panel Pnl_Bottom;
		private Panel Pnl_Main;
		private CheckBox Ckb_Cancel;
		private CheckBox Ckb_Ok;
		private CheckBox Ckb_AddCJEncryptUser;
		private TextBox Txt_FollowMode;
		private Label Lbl_FollowMode;
		private TextBox Txt_AddCJEncryptUser;
		private Label Lbl_AddCJEncryptUser;
		private Panel Pnl_FollowMode;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCJEncrypt));
			this.Pnl_Main = new Panel();
			this.Ckb_AddCJEncryptUser = new CheckBox();
			this.Pnl_FollowMode = new Panel();
			this.Lbl_FollowMode = new Label();
			this.Txt_FollowMode = new TextBox();
			this.Txt_AddCJEncryptUser = new TextBox();
			this.Lbl_AddCJEncryptUser = new Label();
			this.Pnl_Bottom = new Panel();
			this.Ckb_Cancel = new CheckBox();
			this.Ckb_Ok = new CheckBox();
			this.Pnl_Main.SuspendLayout();
			this.Pnl_FollowMode.SuspendLayout();
			this.Pnl_Bottom.SuspendLayout();
			base.SuspendLayout();
			this.Pnl_Main.BackColor = SystemColors.Control;
			this.Pnl_Main.Controls.Add(this.Ckb_AddCJEncryptUser);
			this.Pnl_Main.Controls.Add(this.Pnl_FollowMode);
			this.Pnl_Main.Controls.Add(this.Txt_AddCJEncryptUser);
			this.Pnl_Main.Controls.Add(this.Lbl_AddCJEncryptUser);
			this.Pnl_Main.Dock = DockStyle.Fill;
			this.Pnl_Main.Location = new Point(0, 0);
			this.Pnl_Main.Name = "Pnl_Main";
			this.Pnl_Main.Size = new Size(370, 373);
			this.Pnl_Main.TabIndex = 12;
			this.Ckb_AddCJEncryptUser.Appearance = Appearance.Button;
			this.Ckb_AddCJEncryptUser.AutoCheck = false;
			this.Ckb_AddCJEncryptUser.FlatAppearance.BorderSize = 0;
			this.Ckb_AddCJEncryptUser.FlatStyle = FlatStyle.Flat;
			this.Ckb_AddCJEncryptUser.Image = Resources.Add;
			this.Ckb_AddCJEncryptUser.ImageAlign = ContentAlignment.MiddleLeft;
			this.Ckb_AddCJEncryptUser.Location = new Point(297, 11);
			this.Ckb_AddCJEncryptUser.Name = "Ckb_AddCJEncryptUser";
			this.Ckb_AddCJEncryptUser.Size = new Size(60, 25);
			this.Ckb_AddCJEncryptUser.TabIndex = 217;
			this.Ckb_AddCJEncryptUser.Text = "新增";
			this.Ckb_AddCJEncryptUser.TextAlign = ContentAlignment.MiddleRight;
			this.Ckb_AddCJEncryptUser.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Ckb_AddCJEncryptUser.UseVisualStyleBackColor = true;
			this.Ckb_AddCJEncryptUser.Click += new EventHandler(this.Ckb_AddCJEncryptUser_Click);
			this.Pnl_FollowMode.Controls.Add(this.Lbl_FollowMode);
			this.Pnl_FollowMode.Controls.Add(this.Txt_FollowMode);
			this.Pnl_FollowMode.Dock = DockStyle.Bottom;
			this.Pnl_FollowMode.Location = new Point(0, 73);
			this.Pnl_FollowMode.Name = "Pnl_FollowMode";
			this.Pnl_FollowMode.Size = new Size(370, 300);
			this.Pnl_FollowMode.TabIndex = 216;
			this.Lbl_FollowMode.AutoSize = true;
			this.Lbl_FollowMode.Location = new Point(10, 5);
			this.Lbl_FollowMode.Name = "Lbl_FollowMode";
			this.Lbl_FollowMode.Size = new Size(68, 17);
			this.Lbl_FollowMode.TabIndex = 189;
			this.Lbl_FollowMode.Text = "当前下级：";
			this.Txt_FollowMode.Location = new Point(10, 31);
			this.Txt_FollowMode.Multiline = true;
			this.Txt_FollowMode.Name = "Txt_FollowMode";
			this.Txt_FollowMode.ReadOnly = true;
			this.Txt_FollowMode.Size = new Size(347, 255);
			this.Txt_FollowMode.TabIndex = 188;
			this.Txt_AddCJEncryptUser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.Txt_AddCJEncryptUser.Location = new Point(102, 12);
			this.Txt_AddCJEncryptUser.Name = "Txt_AddCJEncryptUser";
			this.Txt_AddCJEncryptUser.Size = new Size(190, 23);
			this.Txt_AddCJEncryptUser.TabIndex = 3;
			this.Lbl_AddCJEncryptUser.AutoSize = true;
			this.Lbl_AddCJEncryptUser.Location = new Point(10, 15);
			this.Lbl_AddCJEncryptUser.Name = "Lbl_AddCJEncryptUser";
			this.Lbl_AddCJEncryptUser.Size = new Size(68, 17);
			this.Lbl_AddCJEncryptUser.TabIndex = 4;
			this.Lbl_AddCJEncryptUser.Text = "新增下级用户：";
			this.Pnl_Bottom.BorderStyle = BorderStyle.FixedSingle;
			this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
			this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
			this.Pnl_Bottom.Dock = DockStyle.Bottom;
			this.Pnl_Bottom.Location = new Point(0, 373);
			this.Pnl_Bottom.Name = "Pnl_Bottom";
			this.Pnl_Bottom.Size = new Size(370, 35);
			this.Pnl_Bottom.TabIndex = 11;
			this.Ckb_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.Ckb_Cancel.Appearance = Appearance.Button;
			this.Ckb_Cancel.AutoCheck = false;
			this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
			this.Ckb_Cancel.FlatStyle = FlatStyle.Flat;
			this.Ckb_Cancel.Image = Resources.CancelRound;
			this.Ckb_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.Ckb_Cancel.Location = new Point(301, 3);
			this.Ckb_Cancel.Name = "Ckb_Cancel";
			this.Ckb_Cancel.Size = new Size(60, 25);
			this.Ckb_Cancel.TabIndex = 157;
			this.Ckb_Cancel.Text = "取消";
			this.Ckb_Cancel.TextAlign = ContentAlignment.MiddleRight;
			this.Ckb_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Ckb_Cancel.UseVisualStyleBackColor = true;
			this.Ckb_Cancel.Visible = false;
			this.Ckb_Cancel.Click += new EventHandler(this.Ckb_Cancel_Click);
			this.Ckb_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.Ckb_Ok.Appearance = Appearance.Button;
			this.Ckb_Ok.AutoCheck = false;
			this.Ckb_Ok.FlatAppearance.BorderSize = 0;
			this.Ckb_Ok.FlatStyle = FlatStyle.Flat;
			this.Ckb_Ok.Image = Resources.OkRound;
			this.Ckb_Ok.ImageAlign = ContentAlignment.MiddleLeft;
			this.Ckb_Ok.Location = new Point(235, 3);
			this.Ckb_Ok.Name = "Ckb_Ok";
			this.Ckb_Ok.Size = new Size(60, 25);
			this.Ckb_Ok.TabIndex = 156;
			this.Ckb_Ok.Text = "确定";
			this.Ckb_Ok.TextAlign = ContentAlignment.MiddleRight;
			this.Ckb_Ok.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Ckb_Ok.UseVisualStyleBackColor = true;
			this.Ckb_Ok.Click += new EventHandler(this.Ckb_Ok_Click);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(370, 408);
			base.Controls.Add(this.Pnl_Main);
			base.Controls.Add(this.Pnl_Bottom);
			base.Name = "FrmCJEncrypt";
			this.Text = "超级加密设置";
			base.Load += new EventHandler(this.FrmCJEncrypt_Load);
			this.Pnl_Main.ResumeLayout(false);
			this.Pnl_Main.PerformLayout();
			this.Pnl_FollowMode.ResumeLayout(false);
			this.Pnl_FollowMode.PerformLayout();
			this.Pnl_Bottom.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
