using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Base of the dialogs. On Load it restores ControlList (values) and SpecialControlList (combo
    /// choices) from the registry and styles CheckBoxList (check boxes used as buttons) and LabelList
    /// (value labels); on closing it saves the two control lists again.
    /// </summary>
    public class ExForm : Form
    {
        public List<Control> ControlList = new List<Control>();
        public List<Control> SpecialControlList = new List<Control>();
        public List<CheckBox> CheckBoxList = new List<CheckBox>();
        public List<Label> LabelList = new List<Label>();
        // Set once a form's setup is done; handlers test it to skip events raised during setup.
        public bool _RunEvent;
        private string regConfigPath = "";

        public ExForm()
        {
            base.Font = new Font("微软雅黑", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.StartPosition = FormStartPosition.CenterParent;
            base.MaximizeBox = base.MinimizeBox = false;
        }

        /// <summary>
        /// For the dialogs laid out in code: a bottom bar with the 确定/取消 check-box buttons (added
        /// to CheckBoxList) and a hidden AcceptButton so Enter runs pOk. 取消 closes with Cancel.
        /// </summary>
        protected void AddOkCancel(EventHandler pOk)
        {
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 35, Width = base.ClientSize.Width, BorderStyle = BorderStyle.FixedSingle };
            CheckBox ok = this.NewButton("确定", Properties.Resources.OkRound, new Point(bar.Width - 134, 4), pOk);
            CheckBox cancel = this.NewButton("取消", Properties.Resources.CancelRound, new Point(bar.Width - 68, 4), (s, e) => base.DialogResult = DialogResult.Cancel);
            ok.Anchor = cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button accept = new Button { Location = new Point(0, 50), Size = new Size(1, 1) };
            accept.Click += pOk;
            bar.Controls.AddRange(new Control[] { ok, cancel, accept });
            base.Controls.Add(bar);
            base.AcceptButton = accept;
        }

        /// <summary>A check box drawn as a flat push button that does not toggle, as in the designer-made dialogs.</summary>
        protected CheckBox NewButton(string pText, Image pImage, Point pLocation, EventHandler pClick)
        {
            CheckBox box = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, FlatStyle = FlatStyle.Flat, Image = pImage, ImageAlign = ContentAlignment.MiddleLeft, Location = pLocation, Size = new Size(60, 25), Text = pText, TextAlign = ContentAlignment.MiddleRight, TextImageRelation = TextImageRelation.ImageBeforeText, UseVisualStyleBackColor = true };
            box.FlatAppearance.BorderSize = 0;
            box.Click += pClick;
            this.CheckBoxList.Add(box);
            return box;
        }

        protected override void OnLoad(EventArgs e)
        {
            this.regConfigPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + base.Name;
            Class1.smethod_1(this.ControlList, this.regConfigPath);
            Class1.smethod_3(this.SpecialControlList, this.regConfigPath);
            Class1.smethod_375(this.CheckBoxList);
            Class1.smethod_382(this.LabelList);
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && this.regConfigPath != "")
            {
                Class1.smethod_0(this.ControlList, this.regConfigPath);
                Class1.smethod_2(this.SpecialControlList, this.regConfigPath);
            }
        }
    }
}
