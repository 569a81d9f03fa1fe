/*
 * Lists every number of digitCount digits that passes the filter panels in Pnl_Filter. Generating
 * a list runs CreateNumbers, which tests each number with Keep, then asks every panel to save its
 * state. Reset asks each panel to restore its defaults and clears the result. Derived tools use
 * the protected constructor and override Keep, but get only the 胆码 and 和值尾 panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Two-digit (二星) shrink tool: every number 00-99 that passes the filter panels (ticked
    /// boxes exclude, except 胆码 where a number must hold one ticked digit) is listed.
    /// </summary>
    public class ShrinkEX : UserControl
    {
        protected readonly int digitCount;
        protected readonly FlowLayoutPanel Pnl_Filter = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly TextBox Txt_Result = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
        private readonly Label Lbl_Count = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft, Text = "注数：0" };
        protected Shrink1 SK_DM = new Shrink1();
        protected Shrink8 SK_HWS = new Shrink8();
        private Shrink9 SK_DW;
        private Shrink3 SK_012;
        private Shrink4 SK_DZX;

        public ShrinkEX() : this(2)
        {
            // The chained constructor runs first, so the panels appear in this order: 胆码, 和值尾,
            // then 定位, 012 and 大中小.
            this.SK_DW = this.AddFilter(new Shrink9(), "SK_DW");
            this.SK_012 = this.AddFilter(new Shrink3(), "SK_012");
            this.SK_DZX = this.AddFilter(new Shrink4(), "SK_DZX");
        }

        protected ShrinkEX(int pDigitCount)
        {
            this.digitCount = pDigitCount;
            base.Font = new Font("微软雅黑", 9f);
            Panel right = new Panel { Dock = DockStyle.Right, Width = 300 };
            Panel buttons = new Panel { Dock = DockStyle.Top, Height = 35 };
            buttons.Controls.Add(this.NewButton("生成", new Point(5, 5), this.Ckb_Create_Click));
            buttons.Controls.Add(this.NewButton("复制", new Point(75, 5), (s, e) => { if (this.Txt_Result.Text != "") { Clipboard.SetText(this.Txt_Result.Text); } }));
            buttons.Controls.Add(this.NewButton("重置", new Point(145, 5), this.Ckb_Reset_Click));
            right.Controls.Add(this.Txt_Result);
            right.Controls.Add(this.Lbl_Count);
            right.Controls.Add(buttons);
            base.Controls.Add(this.Pnl_Filter);
            base.Controls.Add(right);
            // SK_DM and SK_HWS are created for every tool, while the other panels exist only on
            // this two-digit tool.
            this.AddFilter(this.SK_DM, "SK_DM");
            this.AddFilter(this.SK_HWS, "SK_HWS");
        }

        private Button NewButton(string pText, Point pLocation, EventHandler pClick)
        {
            Button button = new Button { Text = pText, Location = pLocation, Size = new Size(65, 25) };
            button.Click += pClick;
            return button;
        }

        /// <summary>The name keys the panel's saved state, so each gets its own under this tool's name.</summary>
        protected T AddFilter<T>(T pControl, string pName) where T : Control
        {
            // The panel's name is prefixed with the runtime type name, so a derived tool's panels
            // get names of their own.
            pControl.Name = base.GetType().Name + "_" + pName;
            this.Pnl_Filter.Controls.Add(pControl);
            return pControl;
        }

        /// <summary>0-2 小, 3-6 中, 7-9 大.</summary>
        protected static string DZX(int n) => n <= 2 ? "小" : (n <= 6 ? "中" : "大");

        /// <summary>Filters shared by both tools: 胆码 and 和值尾.</summary>
        protected virtual bool Keep(int[] d)
        {
            List<int> dm = this.SK_DM.GetSelectRange();
            // 胆码 works the opposite way to the other filters: when any digit is ticked, a number
            // must contain at least one of them. For example, with 3 ticked, 37 stays and 58 goes.
            if (dm.Count > 0 && !d.Any(dm.Contains))
            {
                return false;
            }
            // 和值尾 is the last digit of the digit sum: 37 gives 10 % 10 = 0, so ticking 0 removes
            // it.
            if (this.SK_HWS.GetSelectRange().Contains(d.Sum() % 10))
            {
                return false;
            }
            // SK_DW is set only by the two-digit constructor, so any tool built through the
            // protected constructor stops here.
            if (this.SK_DW == null)
            {
                return true;
            }
            // Each remaining test removes a match. For 37, these are tens digit 3, ones digit 7,
            // 012 pattern "10", or size pattern "中大".
            return !this.SK_DW.GetSelectRange1().Contains(d[0]) && !this.SK_DW.GetSelectRange2().Contains(d[1])
                && !this.SK_012.GetSelectRange().Contains(string.Concat(d.Select(n => n % 3)))
                && !this.SK_DZX.GetSelectRange().Contains(string.Concat(d.Select(DZX)));
        }

        /// <summary>Every number of digitCount digits that Keep accepts, in order, zero-padded.</summary>
        public List<string> CreateNumbers()
        {
            List<string> list = new List<string>();
            // For 2 digits this gives 100 candidates, 0 to 99, each padded so that 5 becomes "05".
            int count = (int)Math.Pow(10, this.digitCount);
            for (int i = 0; i < count; i++)
            {
                string text = i.ToString().PadLeft(this.digitCount, '0');
                // c - '0' turns each digit character into its number, so "05" becomes [0, 5].
                if (this.Keep(text.Select(c => c - '0').ToArray()))
                {
                    list.Add(text);
                }
            }
            return list;
        }

        private void Ckb_Create_Click(object sender, EventArgs e)
        {
            List<string> list = this.CreateNumbers();
            this.Txt_Result.Text = string.Join(" ", list);
            this.Lbl_Count.Text = "注数：" + list.Count;
            foreach (Control control in this.Pnl_Filter.Controls)
            {
                // Methods are looked up by name, and panels without a public SaveControlInfoByReg
                // are skipped. State is saved only after the list has been built.
                control.GetType().GetMethod("SaveControlInfoByReg")?.Invoke(control, null);
            }
        }

        private void Ckb_Reset_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.Pnl_Filter.Controls)
            {
                // Panels without a public ResetDefult are skipped in the same way, and the result
                // and count are cleared afterwards.
                control.GetType().GetMethod("ResetDefult")?.Invoke(control, null);
            }
            this.Txt_Result.Text = "";
            this.Lbl_Count.Text = "注数：0";
        }
    }
}
