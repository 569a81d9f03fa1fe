/*
 * A scrolling column of input rows for the settings that every scheme kind shares. The constructor
 * lays the rows out top to bottom with AddRow and calls AddKindRows between the money row and the
 * change-rule row. SetControlValue fills the lists, then the shared controls, then BT_Time, and
 * finally calls the kind's SetValue. GetControlValue asks NewValue for an empty scheme, copies the
 * inputs into it, validates them with Need, and lets GetValue finish. A null result, with pError
 * set, means the inputs were rejected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Editor of the settings all scheme kinds share (play, money, change rule, monitoring, times,
    /// switching, jumps, stops, bet time). A kind's editor adds its inputs in AddKindRows and reads
    /// and writes them in SetValue/GetValue.
    /// </summary>
    public abstract class FNBaseLine : UserControl
    {
        /// <summary>
        /// Combos built with items start at index 0; Cbb_PlayType, Cbb_PlayName and Cbb_BTFN start
        /// empty and are filled in SetControlValue.
        /// </summary>
        protected readonly ComboBox Cbb_PlayType = NewCombo(), Cbb_PlayName = NewCombo(), Cbb_Unit = NewCombo("圆", "角", "分", "厘"), Cbb_CodeType = NewCombo("正集", "反集");
        /// <summary>
        /// The selected index is cast directly to ConfigurationStatus.SchemeMode, so the item order
        /// must follow that enum.
        /// </summary>
        protected readonly ComboBox Cbb_Mode = NewCombo("每期换号", "挂后换号", "中后换号", "连挂N期换号", "连中N期换号", "累计挂N期换号", "累计中N期换号", "中后或挂N期换号", "挂后或中N期换号", "从不换号", "期期滚");
        protected readonly ComboBox Cbb_FBType = NewCombo("挂翻倍", "中翻倍"), Cbb_BTType = NewCombo("直线倍投", "高级倍投"), Cbb_BTFN = NewCombo(), Cbb_BetsJKMode = NewCombo("一直监控", "仅开始监控");
        /// <summary>
        /// These ranges are enforced by SetNumber when stored values are loaded: Nm_ModeExpect
        /// allows 1 to 1000, and the two jump counts allow 0 to 1000.
        /// </summary>
        protected readonly NumericUpDown Nm_ModeExpect = NewNumber(1, 1000), Nm_YLHT = NewNumber(0, 1000), Nm_KSHT = NewNumber(0, 1000);
        protected readonly TextBox Txt_RXZJ = NewText(80), Txt_RXWZ = NewText(80), Txt_BetsJK = NewText(100), Txt_BTPlan = NewText(300);
        protected readonly TextBox Txt_MN1 = NewText(80), Txt_MN2 = NewText(80), Txt_MN3 = NewText(80), Txt_MN4 = NewText(80);
        protected readonly TextBox Txt_YLHT = NewText(80), Txt_KSHT = NewText(80), Txt_YLStopBets = NewText(80), Txt_KSStopBets = NewText(80);
        protected readonly CheckBox Ckb_BetsJK = NewCheck("投注监控"), Ckb_MN1 = NewCheck("模拟投注输"), Ckb_MN2 = NewCheck("真实投注赢"), Ckb_MN3 = NewCheck("模拟投注赢"), Ckb_MN4 = NewCheck("真实投注输");
        protected readonly CheckBox Ckb_YLHT = NewCheck("盈利"), Ckb_KSHT = NewCheck("亏损"), Ckb_YLStopBets = NewCheck("盈利大于"), Ckb_KSStopBets = NewCheck("亏损大于");
        private readonly BetsTimeLine BT_Time = new BetsTimeLine();
        /// <summary>
        /// The y position of the next row. AddRow advances it, so rows appear in the order they are
        /// added.
        /// </summary>
        private int top = 5;

        protected FNBaseLine()
        {
            base.AutoScroll = true;
            base.Dock = DockStyle.Fill;
            // Refills Cbb_PlayName from the Class1 calls on the new play-type text, then selects
            // the first name whenever the list isn't empty.
            this.Cbb_PlayType.SelectedIndexChanged += (s, e) =>
            {
                Class1.smethod_386(this.Cbb_PlayName, Class1.smethod_288(this.Cbb_PlayType.Text));
                if (this.Cbb_PlayName.Items.Count > 0)
                {
                    this.Cbb_PlayName.SelectedIndex = 0;
                }
            };
            this.AddRow("玩法：", this.Cbb_PlayType, this.Cbb_PlayName);
            this.AddRow("金额模式：", this.Cbb_Unit, "投注号码：", this.Cbb_CodeType);
            // This virtual call runs inside the base constructor, before the body of the derived
            // constructor. Kind rows can use derived fields that have initializers, but not
            // anything set in the derived constructor body.
            this.AddKindRows();
            this.AddRow("换号规则：", this.Cbb_Mode, this.Nm_ModeExpect, "期");
            this.AddRow("中几=中：", this.Txt_RXZJ, "任选位置：", this.Txt_RXWZ);
            this.AddRow("", this.Ckb_BetsJK, this.Txt_BetsJK, "监控模式：", this.Cbb_BetsJKMode);
            this.AddRow("翻倍方式：", this.Cbb_FBType, "倍投方式：", this.Cbb_BTType);
            this.AddRow("直线倍投：", this.Txt_BTPlan);
            this.AddRow("高级倍投：", this.Cbb_BTFN);
            this.AddRow("循环切换：", this.Ckb_MN1, this.Txt_MN1, this.Ckb_MN2, this.Txt_MN2);
            this.AddRow("", this.Ckb_MN3, this.Txt_MN3, this.Ckb_MN4, this.Txt_MN4);
            this.AddRow("盈亏跳转：", this.Ckb_YLHT, this.Txt_YLHT, "跳局数", this.Nm_YLHT);
            this.AddRow("", this.Ckb_KSHT, this.Txt_KSHT, "跳局数", this.Nm_KSHT);
            this.AddRow("止损盈亏：", this.Ckb_YLStopBets, this.Txt_YLStopBets, this.Ckb_KSStopBets, this.Txt_KSStopBets);
            this.AddRow("投注时间：", this.BT_Time);
        }

        protected abstract void AddKindRows();

        protected abstract ConfigurationStatus.FNBase NewValue();

        protected abstract void SetValue(ConfigurationStatus.FNBase pInfo);

        protected abstract bool GetValue(ConfigurationStatus.FNBase pInfo, ref string pError);

        protected static ComboBox NewCombo(params string[] pItems)
        {
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            comboBox.Items.AddRange(pItems);
            // Setting SelectedIndex to 0 on an empty combo would throw, so combos without items
            // are left with no selection.
            if (pItems.Length > 0)
            {
                comboBox.SelectedIndex = 0;
            }
            return comboBox;
        }

        protected static NumericUpDown NewNumber(int pMin, int pMax) => new NumericUpDown { Minimum = pMin, Maximum = pMax, Width = 60 };

        /// <summary>A text box; a height above one line makes it multi-line.</summary>
        protected static TextBox NewText(int pWidth, int pHeight = 0)
        {
            TextBox textBox = new TextBox { Width = pWidth };
            // With the default height of 0 the box stays single-line.
            if (pHeight > 0)
            {
                textBox.Multiline = true;
                textBox.ScrollBars = ScrollBars.Vertical;
                textBox.Height = pHeight;
            }
            return textBox;
        }

        protected static CheckBox NewCheck(string pText) => new CheckBox { Text = pText, AutoSize = true };

        /// <summary>Lays a row out left to right; a string item becomes a label.</summary>
        protected void AddRow(string pText, params object[] pItems)
        {
            // The caption label sits at x=5 and the inputs start at x=90. Labels are moved down 4
            // pixels so their text lines up with the inputs.
            int left = 90;
            int height = 25;
            base.Controls.Add(new Label { Text = pText, AutoSize = true, Location = new Point(5, this.top + 4) });
            foreach (object item in pItems)
            {
                // Strings, and any other object that is not a Control, become AutoSize labels
                // built from ToString.
                Control control = (item as Control) ?? new Label { Text = item.ToString(), AutoSize = true };
                control.Location = new Point(left, this.top + ((control is Label) ? 4 : 0));
                base.Controls.Add(control);
                // Labels are measured by PreferredSize, the width their text needs, and other
                // controls by Width. For example, a 120-wide combo at left 90 puts the next item
                // at 215.
                left += ((control is Label) ? control.PreferredSize.Width : control.Width) + 5;
                height = Math.Max(height, control.Height);
            }
            // The row height is that of the tallest control, with a minimum of 25, plus a 4-pixel
            // gap. A row holding only 25-high controls moves top down by 29.
            this.top += height + 4;
        }

        /// <summary>
        /// Clamps into the control's range; for example, a stored ModeExpect of 0 shows as 1.
        /// </summary>
        protected static void SetNumber(NumericUpDown pNumber, int pValue) => pNumber.Value = Math.Max(pNumber.Minimum, Math.Min(pNumber.Maximum, pValue));

        /// <summary>
        /// Math.Min(0, Count - 1) is 0 when the combo has items and -1 (no selection) when it has
        /// none, so a bad index never throws here.
        /// </summary>
        protected static void SetIndex(ComboBox pCombo, int pIndex) => pCombo.SelectedIndex = (pIndex >= 0 && pIndex < pCombo.Items.Count) ? pIndex : Math.Min(0, pCombo.Items.Count - 1);

        /// <summary>False with pMessage and the focus on pControl when pBad holds.</summary>
        protected static bool Need(bool pBad, string pMessage, Control pControl, ref string pError)
        {
            // Callers chain Need calls with ||, so the first failing check sets the message and
            // the focus, and the checks after it don't run.
            if (pBad)
            {
                pError = pMessage;
                pControl.Focus();
            }
            return !pBad;
        }

        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // The play-type list is set before PlayType and PlayName are applied, so its change
            // handler can refill Cbb_PlayName before the name is applied.
            Class1.smethod_386(this.Cbb_PlayType, Class1.smethod_187<List<ConfigurationStatus.PlayBase>>(Class11.dictionary_14));
            Class1.smethod_386(this.Cbb_BTFN, Class11.list_7);
            Class1.smethod_385(this.Cbb_PlayType, pInfo.PlayType);
            Class1.smethod_385(this.Cbb_PlayName, pInfo.PlayName);
            SetIndex(this.Cbb_Unit, (int)pInfo.Unit);
            // IsBetsZJ true selects 正集 (0) and false selects 反集 (1); GetControlValue maps back
            // with != 1, so no selection reads as true.
            this.Cbb_CodeType.SelectedIndex = pInfo.IsBetsZJ ? 0 : 1;
            SetIndex(this.Cbb_Mode, (int)pInfo.Mode);
            SetNumber(this.Nm_ModeExpect, pInfo.ModeExpect);
            this.Txt_RXZJ.Text = pInfo.RXZJ;
            this.Txt_RXWZ.Text = (pInfo.RXWZList == null) ? "" : string.Join(",", pInfo.RXWZList);
            this.Ckb_BetsJK.Checked = pInfo.BetsJKSelect;
            this.Txt_BetsJK.Text = pInfo.string_3;
            SetIndex(this.Cbb_BetsJKMode, (int)pInfo.jkmode_0);
            SetIndex(this.Cbb_FBType, (int)pInfo.FBInfo);
            // Only FN shows as 高级倍投; every other BTType shows 直线倍投.
            this.Cbb_BTType.SelectedIndex = (pInfo.BTType == ConfigurationStatus.SCTimesType.FN) ? 1 : 0;
            this.Txt_BTPlan.Text = string.Join(",", pInfo.list_0);
            Class1.smethod_385(this.Cbb_BTFN, pInfo.BTFNName);
            // MN1/MN3 hold the ZS values and MN2/MN4 the MN values, as in the other editors.
            this.Ckb_MN1.Checked = pInfo.ZSBetsSelect1;
            this.Ckb_MN3.Checked = pInfo.ZSBetsSelect2;
            this.Ckb_MN2.Checked = pInfo.MNBetsSelect1;
            this.Ckb_MN4.Checked = pInfo.MNBetsSelect2;
            this.Txt_MN1.Text = pInfo.ZSBetsMoney1;
            this.Txt_MN3.Text = pInfo.ZSBetsMoney2;
            this.Txt_MN2.Text = pInfo.MNBetsMoney1;
            this.Txt_MN4.Text = pInfo.MNBetsMoney2;
            this.Ckb_YLHT.Checked = pInfo.bool_0;
            this.Ckb_KSHT.Checked = pInfo.bool_1;
            this.Txt_YLHT.Text = pInfo.string_4;
            this.Txt_KSHT.Text = pInfo.string_5;
            SetNumber(this.Nm_YLHT, pInfo.YLHTID);
            SetNumber(this.Nm_KSHT, pInfo.KSHTID);
            this.Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
            this.Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
            this.Txt_YLStopBets.Text = pInfo.string_6;
            this.Txt_KSStopBets.Text = pInfo.string_7;
            // SetValue runs last, so a kind editor sees every shared control already filled and
            // can override any of them.
            this.BT_Time.SetControlValue(pInfo);
            this.SetValue(pInfo);
        }

        /// <summary>A new scheme of the editor's kind, or null with pError set.</summary>
        public ConfigurationStatus.FNBase GetControlValue(ref string pError)
        {
            ConfigurationStatus.FNBase fNBase = this.NewValue();
            this.BT_Time.GetControlValue(ref fNBase);
            fNBase.PlayType = this.Cbb_PlayType.Text;
            fNBase.PlayName = this.Cbb_PlayName.Text;
            // Math.Max turns no selection (-1) into 0, the first enum member, instead of an
            // undefined value.
            fNBase.Unit = (ConfigurationStatus.SCUnitType)Math.Max(0, this.Cbb_Unit.SelectedIndex);
            fNBase.IsBetsZJ = this.Cbb_CodeType.SelectedIndex != 1;
            fNBase.Mode = (ConfigurationStatus.SchemeMode)Math.Max(0, this.Cbb_Mode.SelectedIndex);
            fNBase.ModeExpect = Convert.ToInt32(this.Nm_ModeExpect.Value);
            fNBase.RXZJ = this.Txt_RXZJ.Text.Trim();
            fNBase.RXWZList = ConfigurationStatus.FNBase.ParseIntList(this.Txt_RXWZ.Text);
            fNBase.BetsJKSelect = this.Ckb_BetsJK.Checked;
            fNBase.string_3 = this.Txt_BetsJK.Text.Trim();
            fNBase.jkmode_0 = (ConfigurationStatus.JKMode)Math.Max(0, this.Cbb_BetsJKMode.SelectedIndex);
            // Three checks run in order: monitoring on with an empty pattern; any character other
            // than 0 or 1, checked even with monitoring off; and monitoring with any mode but
            // EveryExpect. For example, "0110" passes the second check, while "012" fails it.
            if (!Need(fNBase.BetsJKSelect && fNBase.string_3 == "", "至少要输入一个监控形态！", this.Txt_BetsJK, ref pError)
                || !Need(fNBase.string_3.Any(c => c != '0' && c != '1'), "监控形态只能输入0或1！", this.Txt_BetsJK, ref pError)
                || !Need(fNBase.BetsJKSelect && fNBase.Mode != ConfigurationStatus.SchemeMode.EveryExpect, "启动监控形态后只能支持【每期换号】规则！", this.Cbb_Mode, ref pError))
            {
                return null;
            }
            fNBase.FBInfo = (ConfigurationStatus.FBType)Math.Max(0, this.Cbb_FBType.SelectedIndex);
            // Index 1 maps to FN and every other index to Plan, matching the mapping in
            // SetControlValue.
            fNBase.BTType = (this.Cbb_BTType.SelectedIndex == 1) ? ConfigurationStatus.SCTimesType.FN : ConfigurationStatus.SCTimesType.Plan;
            fNBase.list_0 = ConfigurationStatus.FNBase.SplitCodes(this.Txt_BTPlan.Text);
            // An empty plan is rejected only when 直线倍投 is chosen. Any entries present are still
            // checked one by one below, whichever type is chosen.
            if (!Need(fNBase.BTType == ConfigurationStatus.SCTimesType.Plan && fNBase.list_0.Count == 0, "至少要输入一个直线倍投！", this.Txt_BTPlan, ref pError))
            {
                return null;
            }
            foreach (string value in fNBase.list_0)
            {
                // The first entry that smethod_281 rejects ends the read with the focus on
                // Txt_BTPlan; the message in pError comes from that call.
                if (!Class1.smethod_281(value, ref pError))
                {
                    this.Txt_BTPlan.Focus();
                    return null;
                }
            }
            fNBase.BTFNName = this.Cbb_BTFN.Text;
            // Same cross mapping as in SetControlValue: MN1 and MN3 feed the ZS fields, and MN2
            // and MN4 feed the MN fields.
            fNBase.ZSBetsSelect1 = this.Ckb_MN1.Checked;
            fNBase.ZSBetsSelect2 = this.Ckb_MN3.Checked;
            fNBase.MNBetsSelect1 = this.Ckb_MN2.Checked;
            fNBase.MNBetsSelect2 = this.Ckb_MN4.Checked;
            // The money and threshold texts are stored as typed, without trimming, and this method
            // does not check them.
            fNBase.ZSBetsMoney1 = this.Txt_MN1.Text;
            fNBase.ZSBetsMoney2 = this.Txt_MN3.Text;
            fNBase.MNBetsMoney1 = this.Txt_MN2.Text;
            fNBase.MNBetsMoney2 = this.Txt_MN4.Text;
            fNBase.bool_0 = this.Ckb_YLHT.Checked;
            fNBase.bool_1 = this.Ckb_KSHT.Checked;
            fNBase.string_4 = this.Txt_YLHT.Text;
            fNBase.string_5 = this.Txt_KSHT.Text;
            fNBase.YLHTID = Convert.ToInt32(this.Nm_YLHT.Value);
            fNBase.KSHTID = Convert.ToInt32(this.Nm_KSHT.Value);
            fNBase.YLStopSelect = this.Ckb_YLStopBets.Checked;
            fNBase.KSStopSelect = this.Ckb_KSStopBets.Checked;
            fNBase.string_6 = this.Txt_YLStopBets.Text;
            fNBase.string_7 = this.Txt_KSStopBets.Text;
            // GetValue gets the scheme with every shared field set; if it returns false, the whole
            // scheme is discarded.
            return this.GetValue(fNBase, ref pError) ? fNBase : null;
        }

        /// <summary>
        /// Replaces the plan text, then selects and focuses it so the new plan can be reviewed or
        /// typed over at once.
        /// </summary>
        public void SetBTPlanValue(string pValue)
        {
            this.Txt_BTPlan.Text = pValue;
            this.Txt_BTPlan.SelectAll();
            this.Txt_BTPlan.Focus();
        }
    }
}
