/*
 * Lays out the form's rollback, stop and betting controls, with their defaults and handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        private void InitializeComponentPart2()
        {
            this.Lbl_GBQKCKKey.AutoSize = true;
            this.Lbl_GBQKCKKey.Location = new System.Drawing.Point(490, 9);
            this.Lbl_GBQKCKKey.Name = "Lbl_GBQKCKKey";
            this.Lbl_GBQKCKKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_GBQKCKKey.TabIndex = 214;
            this.Lbl_GBQKCKKey.Text = "清空次数：";
            this.Lbl_GBQKCKKey.Visible = false;
            //
            // Ckb_GBQKCK
            //
            this.Ckb_GBQKCK.AutoSize = true;
            this.Ckb_GBQKCK.Location = new System.Drawing.Point(302, 8);
            this.Ckb_GBQKCK.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_GBQKCK.Name = "Ckb_GBQKCK";
            this.Ckb_GBQKCK.Size = new System.Drawing.Size(99, 21);
            this.Ckb_GBQKCK.TabIndex = 212;
            this.Ckb_GBQKCK.Text = "关闭清空重开";
            this.Ckb_GBQKCK.UseVisualStyleBackColor = true;
            this.Ckb_GBQKCK.CheckedChanged += new System.EventHandler(this.Ckb_GBQKCK_CheckedChanged);
            //
            // Txt_GBQKCK
            //
            this.Txt_GBQKCK.IsIntNum = false;
            this.Txt_GBQKCK.Location = new System.Drawing.Point(424, 7);
            this.Txt_GBQKCK.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_GBQKCK.Name = "Txt_GBQKCK";
            this.Txt_GBQKCK.Size = new System.Drawing.Size(60, 23);
            this.Txt_GBQKCK.SkipChar = ";-";
            this.Txt_GBQKCK.TabIndex = 213;
            this.Txt_GBQKCK.Text = "50000";
            //
            // Tap_ExHT
            //
            this.Tap_ExHT.BackColor = System.Drawing.SystemColors.Control;
            this.Tap_ExHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tap_ExHT.Controls.Add(this.Lbl_BDHTValue);
            this.Tap_ExHT.Controls.Add(this.Lbl_BDHTKey);
            this.Tap_ExHT.Controls.Add(this.Ckb_BDHT);
            this.Tap_ExHT.Controls.Add(this.Lbl_DFNYLHTValue);
            this.Tap_ExHT.Controls.Add(this.Lbl_DFNYLHTKey);
            this.Tap_ExHT.Controls.Add(this.Ckb_DFNYLHT);
            this.Tap_ExHT.Controls.Add(this.Ckb_DQYLHT);
            this.Tap_ExHT.Controls.Add(this.Lbl_DQYLHTValue);
            this.Tap_ExHT.Controls.Add(this.Ckb_LHBT);
            this.Tap_ExHT.Controls.Add(this.Lbl_DQYLHTKey);
            this.Tap_ExHT.Controls.Add(this.Ckb_ZTYLHT);
            this.Tap_ExHT.Controls.Add(this.Lbl_FNZJHTValue);
            this.Tap_ExHT.Controls.Add(this.Lbl_FNZJHTKey);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTYLHTKey);
            this.Tap_ExHT.Controls.Add(this.Ckb_FNZJHT);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTCJHTValue);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTYLHTValue);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTYLHTGainKey);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTCJHTKey);
            this.Tap_ExHT.Controls.Add(this.Lbl_ZTYLHTGainValue);
            this.Tap_ExHT.Controls.Add(this.Ckb_ZTCJHT);
            this.Tap_ExHT.Controls.Add(this.Txt_DQYLHT);
            this.Tap_ExHT.Controls.Add(this.Txt_DFNYLHT);
            this.Tap_ExHT.Controls.Add(this.Txt_FNZJHT);
            this.Tap_ExHT.Controls.Add(this.Txt_ZTCJHT);
            this.Tap_ExHT.Controls.Add(this.Txt_ZTYLHT);
            this.Tap_ExHT.Location = new System.Drawing.Point(4, 28);
            this.Tap_ExHT.Margin = new System.Windows.Forms.Padding(2);
            this.Tap_ExHT.Name = "Tap_ExHT";
            this.Tap_ExHT.Size = new System.Drawing.Size(984, 67);
            this.Tap_ExHT.TabIndex = 0;
            this.Tap_ExHT.Text = "回头设置";
            //
            // Lbl_BDHTValue
            //
            this.Lbl_BDHTValue.AutoSize = true;
            this.Lbl_BDHTValue.Location = new System.Drawing.Point(813, 39);
            this.Lbl_BDHTValue.Name = "Lbl_BDHTValue";
            this.Lbl_BDHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_BDHTValue.TabIndex = 233;
            this.Lbl_BDHTValue.Text = "00";
            this.Lbl_BDHTValue.Visible = false;
            //
            // Lbl_BDHTKey
            //
            this.Lbl_BDHTKey.AutoSize = true;
            this.Lbl_BDHTKey.Location = new System.Drawing.Point(772, 39);
            this.Lbl_BDHTKey.Name = "Lbl_BDHTKey";
            this.Lbl_BDHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_BDHTKey.TabIndex = 232;
            this.Lbl_BDHTKey.Text = "次数：";
            this.Lbl_BDHTKey.Visible = false;
            //
            // Ckb_BDHT
            //
            this.Ckb_BDHT.AutoSize = true;
            this.Ckb_BDHT.Location = new System.Drawing.Point(680, 38);
            this.Ckb_BDHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_BDHT.Name = "Ckb_BDHT";
            this.Ckb_BDHT.Size = new System.Drawing.Size(75, 21);
            this.Ckb_BDHT.TabIndex = 231;
            this.Ckb_BDHT.Text = "爆底回头";
            this.Ckb_BDHT.UseVisualStyleBackColor = true;
            this.Ckb_BDHT.CheckedChanged += new System.EventHandler(this.Ckb_BDHT_CheckedChanged);
            //
            // Lbl_DFNYLHTValue
            //
            this.Lbl_DFNYLHTValue.AutoSize = true;
            this.Lbl_DFNYLHTValue.Location = new System.Drawing.Point(919, 9);
            this.Lbl_DFNYLHTValue.Name = "Lbl_DFNYLHTValue";
            this.Lbl_DFNYLHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_DFNYLHTValue.TabIndex = 229;
            this.Lbl_DFNYLHTValue.Text = "00";
            this.Lbl_DFNYLHTValue.Visible = false;
            //
            // Lbl_DFNYLHTKey
            //
            this.Lbl_DFNYLHTKey.AutoSize = true;
            this.Lbl_DFNYLHTKey.Location = new System.Drawing.Point(878, 9);
            this.Lbl_DFNYLHTKey.Name = "Lbl_DFNYLHTKey";
            this.Lbl_DFNYLHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_DFNYLHTKey.TabIndex = 228;
            this.Lbl_DFNYLHTKey.Text = "次数：";
            this.Lbl_DFNYLHTKey.Visible = false;
            //
            // Ckb_DFNYLHT
            //
            this.Ckb_DFNYLHT.AutoSize = true;
            this.Ckb_DFNYLHT.Location = new System.Drawing.Point(680, 8);
            this.Ckb_DFNYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_DFNYLHT.Name = "Ckb_DFNYLHT";
            this.Ckb_DFNYLHT.Size = new System.Drawing.Size(111, 21);
            this.Ckb_DFNYLHT.TabIndex = 227;
            this.Ckb_DFNYLHT.Text = "单方案盈亏回头";
            this.Ckb_DFNYLHT.UseVisualStyleBackColor = true;
            this.Ckb_DFNYLHT.CheckedChanged += new System.EventHandler(this.Ckb_DFNYLHT_CheckedChanged);
            //
            // Ckb_DQYLHT
            //
            this.Ckb_DQYLHT.AutoSize = true;
            this.Ckb_DQYLHT.Location = new System.Drawing.Point(386, 38);
            this.Ckb_DQYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_DQYLHT.Name = "Ckb_DQYLHT";
            this.Ckb_DQYLHT.Size = new System.Drawing.Size(99, 21);
            this.Ckb_DQYLHT.TabIndex = 222;
            this.Ckb_DQYLHT.Text = "单期盈亏回头";
            this.Ckb_DQYLHT.UseVisualStyleBackColor = true;
            this.Ckb_DQYLHT.CheckedChanged += new System.EventHandler(this.Ckb_DQYLHT_CheckedChanged);
            //
            // Lbl_DQYLHTValue
            //
            this.Lbl_DQYLHTValue.AutoSize = true;
            this.Lbl_DQYLHTValue.Location = new System.Drawing.Point(615, 39);
            this.Lbl_DQYLHTValue.Name = "Lbl_DQYLHTValue";
            this.Lbl_DQYLHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_DQYLHTValue.TabIndex = 224;
            this.Lbl_DQYLHTValue.Text = "00";
            this.Lbl_DQYLHTValue.Visible = false;
            //
            // Ckb_LHBT
            //
            this.Ckb_LHBT.AutoSize = true;
            this.Ckb_LHBT.Location = new System.Drawing.Point(863, 38);
            this.Ckb_LHBT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_LHBT.Name = "Ckb_LHBT";
            this.Ckb_LHBT.Size = new System.Drawing.Size(75, 21);
            this.Ckb_LHBT.TabIndex = 226;
            this.Ckb_LHBT.Text = "联合倍投";
            this.Ckb_LHBT.UseVisualStyleBackColor = true;
            //
            // Lbl_DQYLHTKey
            //
            this.Lbl_DQYLHTKey.AutoSize = true;
            this.Lbl_DQYLHTKey.Location = new System.Drawing.Point(574, 39);
            this.Lbl_DQYLHTKey.Name = "Lbl_DQYLHTKey";
            this.Lbl_DQYLHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_DQYLHTKey.TabIndex = 223;
            this.Lbl_DQYLHTKey.Text = "次数：";
            this.Lbl_DQYLHTKey.Visible = false;
            //
            // Ckb_ZTYLHT
            //
            this.Ckb_ZTYLHT.AutoSize = true;
            this.Ckb_ZTYLHT.Location = new System.Drawing.Point(6, 8);
            this.Ckb_ZTYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_ZTYLHT.Name = "Ckb_ZTYLHT";
            this.Ckb_ZTYLHT.Size = new System.Drawing.Size(99, 21);
            this.Ckb_ZTYLHT.TabIndex = 198;
            this.Ckb_ZTYLHT.Text = "整体盈亏回头";
            this.Ckb_ZTYLHT.UseVisualStyleBackColor = true;
            this.Ckb_ZTYLHT.CheckedChanged += new System.EventHandler(this.Ckb_ZTYLHT_CheckedChanged);
            //
            // Lbl_FNZJHTValue
            //
            this.Lbl_FNZJHTValue.AutoSize = true;
            this.Lbl_FNZJHTValue.Location = new System.Drawing.Point(235, 39);
            this.Lbl_FNZJHTValue.Name = "Lbl_FNZJHTValue";
            this.Lbl_FNZJHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_FNZJHTValue.TabIndex = 209;
            this.Lbl_FNZJHTValue.Text = "00";
            this.Lbl_FNZJHTValue.Visible = false;
            //
            // Lbl_FNZJHTKey
            //
            this.Lbl_FNZJHTKey.AutoSize = true;
            this.Lbl_FNZJHTKey.Location = new System.Drawing.Point(194, 39);
            this.Lbl_FNZJHTKey.Name = "Lbl_FNZJHTKey";
            this.Lbl_FNZJHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_FNZJHTKey.TabIndex = 208;
            this.Lbl_FNZJHTKey.Text = "次数：";
            this.Lbl_FNZJHTKey.Visible = false;
            //
            // Lbl_ZTYLHTKey
            //
            this.Lbl_ZTYLHTKey.AutoSize = true;
            this.Lbl_ZTYLHTKey.Location = new System.Drawing.Point(194, 9);
            this.Lbl_ZTYLHTKey.Name = "Lbl_ZTYLHTKey";
            this.Lbl_ZTYLHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_ZTYLHTKey.TabIndex = 200;
            this.Lbl_ZTYLHTKey.Text = "次数：";
            this.Lbl_ZTYLHTKey.Visible = false;
            //
            // Ckb_FNZJHT
            //
            this.Ckb_FNZJHT.AutoSize = true;
            this.Ckb_FNZJHT.Location = new System.Drawing.Point(6, 38);
            this.Ckb_FNZJHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_FNZJHT.Name = "Ckb_FNZJHT";
            this.Ckb_FNZJHT.Size = new System.Drawing.Size(99, 21);
            this.Ckb_FNZJHT.TabIndex = 206;
            this.Ckb_FNZJHT.Text = "方案中几回头";
            this.Ckb_FNZJHT.UseVisualStyleBackColor = true;
            this.Ckb_FNZJHT.CheckedChanged += new System.EventHandler(this.Ckb_FNZJHT_CheckedChanged);
            //
            // Lbl_ZTCJHTValue
            //
            this.Lbl_ZTCJHTValue.AutoSize = true;
            this.Lbl_ZTCJHTValue.Location = new System.Drawing.Point(615, 9);
            this.Lbl_ZTCJHTValue.Name = "Lbl_ZTCJHTValue";
            this.Lbl_ZTCJHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_ZTCJHTValue.TabIndex = 220;
            this.Lbl_ZTCJHTValue.Text = "00";
            this.Lbl_ZTCJHTValue.Visible = false;
            //
            // Lbl_ZTYLHTValue
            //
            this.Lbl_ZTYLHTValue.AutoSize = true;
            this.Lbl_ZTYLHTValue.Location = new System.Drawing.Point(235, 9);
            this.Lbl_ZTYLHTValue.Name = "Lbl_ZTYLHTValue";
            this.Lbl_ZTYLHTValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_ZTYLHTValue.TabIndex = 201;
            this.Lbl_ZTYLHTValue.Text = "00";
            this.Lbl_ZTYLHTValue.Visible = false;
            //
            // Lbl_ZTYLHTGainKey
            //
            this.Lbl_ZTYLHTGainKey.AutoSize = true;
            this.Lbl_ZTYLHTGainKey.Location = new System.Drawing.Point(280, 9);
            this.Lbl_ZTYLHTGainKey.Name = "Lbl_ZTYLHTGainKey";
            this.Lbl_ZTYLHTGainKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_ZTYLHTGainKey.TabIndex = 202;
            this.Lbl_ZTYLHTGainKey.Text = "下次：";
            this.Lbl_ZTYLHTGainKey.Visible = false;
            //
            // Lbl_ZTCJHTKey
            //
            this.Lbl_ZTCJHTKey.AutoSize = true;
            this.Lbl_ZTCJHTKey.Location = new System.Drawing.Point(574, 9);
            this.Lbl_ZTCJHTKey.Name = "Lbl_ZTCJHTKey";
            this.Lbl_ZTCJHTKey.Size = new System.Drawing.Size(44, 17);
            this.Lbl_ZTCJHTKey.TabIndex = 219;
            this.Lbl_ZTCJHTKey.Text = "次数：";
            this.Lbl_ZTCJHTKey.Visible = false;
            //
            // Lbl_ZTYLHTGainValue
            //
            this.Lbl_ZTYLHTGainValue.AutoSize = true;
            this.Lbl_ZTYLHTGainValue.Location = new System.Drawing.Point(321, 9);
            this.Lbl_ZTYLHTGainValue.Name = "Lbl_ZTYLHTGainValue";
            this.Lbl_ZTYLHTGainValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_ZTYLHTGainValue.TabIndex = 203;
            this.Lbl_ZTYLHTGainValue.Text = "00";
            this.Lbl_ZTYLHTGainValue.Visible = false;
            //
            // Ckb_ZTCJHT
            //
            this.Ckb_ZTCJHT.AutoSize = true;
            this.Ckb_ZTCJHT.Location = new System.Drawing.Point(386, 8);
            this.Ckb_ZTCJHT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_ZTCJHT.Name = "Ckb_ZTCJHT";
            this.Ckb_ZTCJHT.Size = new System.Drawing.Size(99, 21);
            this.Ckb_ZTCJHT.TabIndex = 218;
            this.Ckb_ZTCJHT.Text = "整体差距回头";
            this.Ckb_ZTCJHT.UseVisualStyleBackColor = true;
            this.Ckb_ZTCJHT.Visible = false;
            this.Ckb_ZTCJHT.CheckedChanged += new System.EventHandler(this.Ckb_ZTCJHT_CheckedChanged);
            //
            // Txt_DQYLHT
            //
            this.Txt_DQYLHT.IsIntNum = false;
            this.Txt_DQYLHT.Location = new System.Drawing.Point(508, 37);
            this.Txt_DQYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_DQYLHT.Name = "Txt_DQYLHT";
            this.Txt_DQYLHT.Size = new System.Drawing.Size(60, 23);
            this.Txt_DQYLHT.SkipChar = ";-";
            this.Txt_DQYLHT.TabIndex = 225;
            this.Txt_DQYLHT.Text = "50000";
            //
            // Txt_DFNYLHT
            //
            this.Txt_DFNYLHT.IsIntNum = false;
            this.Txt_DFNYLHT.Location = new System.Drawing.Point(812, 7);
            this.Txt_DFNYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_DFNYLHT.Name = "Txt_DFNYLHT";
            this.Txt_DFNYLHT.Size = new System.Drawing.Size(60, 23);
            this.Txt_DFNYLHT.SkipChar = "-";
            this.Txt_DFNYLHT.TabIndex = 230;
            this.Txt_DFNYLHT.Text = "50000";
            //
            // Txt_FNZJHT
            //
            this.Txt_FNZJHT.IsIntNum = true;
            this.Txt_FNZJHT.Location = new System.Drawing.Point(128, 37);
            this.Txt_FNZJHT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_FNZJHT.Name = "EeqywAmkYI";
            this.Txt_FNZJHT.Size = new System.Drawing.Size(60, 23);
            this.Txt_FNZJHT.SkipChar = ",-";
            this.Txt_FNZJHT.TabIndex = 211;
            this.Txt_FNZJHT.Text = "1-10";
            //
            // Txt_ZTCJHT
            //
            this.Txt_ZTCJHT.IsIntNum = false;
            this.Txt_ZTCJHT.Location = new System.Drawing.Point(508, 7);
            this.Txt_ZTCJHT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_ZTCJHT.Name = "eAuyHxaVjt";
            this.Txt_ZTCJHT.Size = new System.Drawing.Size(60, 23);
            this.Txt_ZTCJHT.SkipChar = "";
            this.Txt_ZTCJHT.TabIndex = 221;
            this.Txt_ZTCJHT.Text = "50000";
            this.Txt_ZTCJHT.Visible = false;
            //
            // Txt_ZTYLHT
            //
            this.Txt_ZTYLHT.IsIntNum = false;
            this.Txt_ZTYLHT.Location = new System.Drawing.Point(128, 7);
            this.Txt_ZTYLHT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_ZTYLHT.Name = "Txt_ZTYLHT";
            this.Txt_ZTYLHT.Size = new System.Drawing.Size(60, 23);
            this.Txt_ZTYLHT.SkipChar = "-";
            this.Txt_ZTYLHT.TabIndex = 199;
            this.Txt_ZTYLHT.Text = "50000";
            //
            // Tap_ExTT
            //
            this.Tap_ExTT.BackColor = System.Drawing.SystemColors.Control;
            this.Tap_ExTT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tap_ExTT.Controls.Add(this.Lbl_MTTZExpect);
            this.Tap_ExTT.Controls.Add(this.Ckb_MTTZExpect);
            this.Tap_ExTT.Controls.Add(this.Dtp_MTTZTime);
            this.Tap_ExTT.Controls.Add(this.Nm_MTTZExpect);
            this.Tap_ExTT.Controls.Add(this.Ckb_SLTT);
            this.Tap_ExTT.Controls.Add(this.Txt_SLTT);
            this.Tap_ExTT.Location = new System.Drawing.Point(4, 28);
            this.Tap_ExTT.Margin = new System.Windows.Forms.Padding(2);
            this.Tap_ExTT.Name = "Tap_ExTT";
            this.Tap_ExTT.Size = new System.Drawing.Size(984, 67);
            this.Tap_ExTT.TabIndex = 1;
            this.Tap_ExTT.Text = "停投设置";
            //
            // Lbl_MTTZExpect
            //
            this.Lbl_MTTZExpect.AutoSize = true;
            this.Lbl_MTTZExpect.Location = new System.Drawing.Point(126, 9);
            this.Lbl_MTTZExpect.Name = "Lbl_MTTZExpect";
            this.Lbl_MTTZExpect.Size = new System.Drawing.Size(68, 17);
            this.Lbl_MTTZExpect.TabIndex = 222;
            this.Lbl_MTTZExpect.Text = "投注期数：";
            //
            // Ckb_MTTZExpect
            //
            this.Ckb_MTTZExpect.AutoSize = true;
            this.Ckb_MTTZExpect.Location = new System.Drawing.Point(6, 8);
            this.Ckb_MTTZExpect.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_MTTZExpect.Name = "Ckb_MTTZExpect";
            this.Ckb_MTTZExpect.Size = new System.Drawing.Size(51, 21);
            this.Ckb_MTTZExpect.TabIndex = 220;
            this.Ckb_MTTZExpect.Text = "每天";
            this.Ckb_MTTZExpect.UseVisualStyleBackColor = true;
            //
            // Dtp_MTTZTime
            //
            this.Dtp_MTTZTime.CustomFormat = "HH:mm";
            this.Dtp_MTTZTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_MTTZTime.Location = new System.Drawing.Point(61, 6);
            this.Dtp_MTTZTime.Margin = new System.Windows.Forms.Padding(2);
            this.Dtp_MTTZTime.Name = "Dtp_MTTZTime";
            this.Dtp_MTTZTime.ShowUpDown = true;
            this.Dtp_MTTZTime.Size = new System.Drawing.Size(60, 23);
            this.Dtp_MTTZTime.TabIndex = 221;
            this.Dtp_MTTZTime.Value = new System.DateTime(2015, 7, 20, 9, 1, 0, 0);
            //
            // Nm_MTTZExpect
            //
            this.Nm_MTTZExpect.Location = new System.Drawing.Point(199, 6);
            this.Nm_MTTZExpect.Margin = new System.Windows.Forms.Padding(2);
            this.Nm_MTTZExpect.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Nm_MTTZExpect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Nm_MTTZExpect.Name = "Nm_MTTZExpect";
            this.Nm_MTTZExpect.Size = new System.Drawing.Size(55, 23);
            this.Nm_MTTZExpect.TabIndex = 218;
            this.Nm_MTTZExpect.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            //
            // Ckb_SLTT
            //
            this.Ckb_SLTT.AutoSize = true;
            this.Ckb_SLTT.Location = new System.Drawing.Point(301, 8);
            this.Ckb_SLTT.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_SLTT.Name = "Ckb_SLTT";
            this.Ckb_SLTT.Size = new System.Drawing.Size(75, 21);
            this.Ckb_SLTT.TabIndex = 211;
            this.Ckb_SLTT.Text = "刷量停投";
            this.Ckb_SLTT.UseVisualStyleBackColor = true;
            this.Ckb_SLTT.Visible = false;
            //
            // Txt_SLTT
            //
            this.Txt_SLTT.IsIntNum = false;
            this.Txt_SLTT.Location = new System.Drawing.Point(399, 7);
            this.Txt_SLTT.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_SLTT.Name = "Txt_SLTT";
            this.Txt_SLTT.Size = new System.Drawing.Size(130, 23);
            this.Txt_SLTT.SkipChar = ";-";
            this.Txt_SLTT.TabIndex = 212;
            this.Txt_SLTT.Text = "50000";
            this.Txt_SLTT.Visible = false;
            //
            // Pnl_PlanListTop
            //
            this.Pnl_PlanListTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_PlanListTop.Controls.Add(this.Ckb_QSGain);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsHint);
            this.Pnl_PlanListTop.Controls.Add(this.Ckb_ClearBetsList);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_ZQLValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_ZQLKey);
            this.Pnl_PlanListTop.Controls.Add(this.Ckb_PlanShowHide);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_LGMaxValue);
            this.Pnl_PlanListTop.Controls.Add(this.Ckb_BetsSort);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_LGMaxKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_LZMaxValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_LZMaxKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsCountValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsCountKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_MNBetsMoneyPlanValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_MNBetsMoneyPlanKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsMoneyPlanValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsMoneyPlanKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_MNBetsGainPlanValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_MNBetsGainPlanKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsKey);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsGainPlanValue);
            this.Pnl_PlanListTop.Controls.Add(this.Lbl_BetsGainPlanKey);
            this.Pnl_PlanListTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_PlanListTop.Location = new System.Drawing.Point(0, 0);
            this.Pnl_PlanListTop.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_PlanListTop.Name = "Pnl_PlanListTop";
            this.Pnl_PlanListTop.Size = new System.Drawing.Size(994, 60);
            this.Pnl_PlanListTop.TabIndex = 2;
            //
            // Ckb_QSGain
            //
            this.Ckb_QSGain.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_QSGain.AutoCheck = false;
            this.Ckb_QSGain.FlatAppearance.BorderSize = 0;
            this.Ckb_QSGain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_QSGain.Image = global::IntelligentPlanning.Properties.Resources.Trend2;
            this.Ckb_QSGain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_QSGain.Location = new System.Drawing.Point(708, 29);
            this.Ckb_QSGain.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_QSGain.Name = "Ckb_QSGain";
            this.Ckb_QSGain.Size = new System.Drawing.Size(105, 25);
            this.Ckb_QSGain.TabIndex = 215;
            this.Ckb_QSGain.Text = "期数盈亏统计";
            this.Ckb_QSGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_QSGain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip_0.SetToolTip(this.Ckb_QSGain, "查看每一期的盈亏详细");
            this.Ckb_QSGain.UseVisualStyleBackColor = true;
            this.Ckb_QSGain.Visible = false;
            this.Ckb_QSGain.Click += new System.EventHandler(this.Ckb_QSGain_Click);
            //
            // Lbl_BetsHint
            //
            this.Lbl_BetsHint.AutoSize = true;
            this.Lbl_BetsHint.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_BetsHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_BetsHint.Location = new System.Drawing.Point(817, 34);
            this.Lbl_BetsHint.Name = "Lbl_BetsHint";
            this.Lbl_BetsHint.Size = new System.Drawing.Size(0, 17);
            this.Lbl_BetsHint.TabIndex = 209;
            //
            // Ckb_ClearBetsList
            //
            this.Ckb_ClearBetsList.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_ClearBetsList.AutoCheck = false;
            this.Ckb_ClearBetsList.FlatAppearance.BorderSize = 0;
            this.Ckb_ClearBetsList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_ClearBetsList.Image = global::IntelligentPlanning.Properties.Resources.ClearAll;
            this.Ckb_ClearBetsList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_ClearBetsList.Location = new System.Drawing.Point(557, 29);
            this.Ckb_ClearBetsList.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_ClearBetsList.Name = "Ckb_ClearBetsList";
            this.Ckb_ClearBetsList.Size = new System.Drawing.Size(80, 25);
            this.Ckb_ClearBetsList.TabIndex = 214;
            this.Ckb_ClearBetsList.Text = "清空记录";
            this.Ckb_ClearBetsList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_ClearBetsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip_0.SetToolTip(this.Ckb_ClearBetsList, "清空投注的记录");
            this.Ckb_ClearBetsList.UseVisualStyleBackColor = true;
            this.Ckb_ClearBetsList.Click += new System.EventHandler(this.Ckb_ClearBetsList_Click);
            //
            // Lbl_ZQLValue
            //
            this.Lbl_ZQLValue.AutoSize = true;
            this.Lbl_ZQLValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_ZQLValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_ZQLValue.Location = new System.Drawing.Point(908, 8);
            this.Lbl_ZQLValue.Name = "Lbl_ZQLValue";
            this.Lbl_ZQLValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_ZQLValue.TabIndex = 206;
            this.Lbl_ZQLValue.Text = "00";
            //
            // Lbl_ZQLKey
            //
            this.Lbl_ZQLKey.AutoSize = true;
            this.Lbl_ZQLKey.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_ZQLKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_ZQLKey.Location = new System.Drawing.Point(855, 8);
            this.Lbl_ZQLKey.Name = "Lbl_ZQLKey";
            this.Lbl_ZQLKey.Size = new System.Drawing.Size(56, 17);
            this.Lbl_ZQLKey.TabIndex = 205;
            this.Lbl_ZQLKey.Text = "准确率：";
            //
            // Ckb_PlanShowHide
            //
            this.Ckb_PlanShowHide.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_PlanShowHide.FlatAppearance.BorderSize = 0;
            this.Ckb_PlanShowHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_PlanShowHide.Image = global::IntelligentPlanning.Properties.Resources.ShowHide;
            this.Ckb_PlanShowHide.Location = new System.Drawing.Point(675, 29);
            this.Ckb_PlanShowHide.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_PlanShowHide.Name = "Ckb_PlanShowHide";
            this.Ckb_PlanShowHide.Size = new System.Drawing.Size(30, 25);
            this.Ckb_PlanShowHide.TabIndex = 208;
            this.toolTip_0.SetToolTip(this.Ckb_PlanShowHide, "隐藏投注记录中不重要的列");
            this.Ckb_PlanShowHide.UseVisualStyleBackColor = true;
            this.Ckb_PlanShowHide.CheckedChanged += new System.EventHandler(this.Ckb_PlanShowHide_CheckedChanged);
            //
            // Lbl_LGMaxValue
            //
            this.Lbl_LGMaxValue.AutoSize = true;
            this.Lbl_LGMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LGMaxValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_LGMaxValue.Location = new System.Drawing.Point(785, 8);
            this.Lbl_LGMaxValue.Name = "Lbl_LGMaxValue";
            this.Lbl_LGMaxValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_LGMaxValue.TabIndex = 204;
            this.Lbl_LGMaxValue.Text = "00";
            //
            // Ckb_BetsSort
            //
            this.Ckb_BetsSort.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BetsSort.FlatAppearance.BorderSize = 0;
            this.Ckb_BetsSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BetsSort.Image = global::IntelligentPlanning.Properties.Resources.Sort;
            this.Ckb_BetsSort.Location = new System.Drawing.Point(642, 29);
            this.Ckb_BetsSort.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_BetsSort.Name = "Ckb_BetsSort";
            this.Ckb_BetsSort.Size = new System.Drawing.Size(30, 25);
            this.Ckb_BetsSort.TabIndex = 207;
            this.toolTip_0.SetToolTip(this.Ckb_BetsSort, "将最新投注记录显示在第一行");
            this.Ckb_BetsSort.UseVisualStyleBackColor = true;
            this.Ckb_BetsSort.CheckedChanged += new System.EventHandler(this.Ckb_BetsSort_CheckedChanged);
            //
            // Lbl_LGMaxKey
            //
            this.Lbl_LGMaxKey.AutoSize = true;
            this.Lbl_LGMaxKey.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LGMaxKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_LGMaxKey.Location = new System.Drawing.Point(720, 8);
            this.Lbl_LGMaxKey.Name = "Lbl_LGMaxKey";
            this.Lbl_LGMaxKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_LGMaxKey.TabIndex = 203;
            this.Lbl_LGMaxKey.Text = "最大连挂：";
            //
            // Lbl_LZMaxValue
            //
            this.Lbl_LZMaxValue.AutoSize = true;
            this.Lbl_LZMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LZMaxValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_LZMaxValue.Location = new System.Drawing.Point(650, 8);
            this.Lbl_LZMaxValue.Name = "Lbl_LZMaxValue";
            this.Lbl_LZMaxValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_LZMaxValue.TabIndex = 202;
            this.Lbl_LZMaxValue.Text = "00";
            //
            // Lbl_LZMaxKey
            //
            this.Lbl_LZMaxKey.AutoSize = true;
            this.Lbl_LZMaxKey.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LZMaxKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_LZMaxKey.Location = new System.Drawing.Point(585, 8);
            this.Lbl_LZMaxKey.Name = "Lbl_LZMaxKey";
            this.Lbl_LZMaxKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_LZMaxKey.TabIndex = 201;
            this.Lbl_LZMaxKey.Text = "最大连中：";
            //
            // Lbl_BetsCountValue
            //
            this.Lbl_BetsCountValue.AutoSize = true;
            this.Lbl_BetsCountValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_BetsCountValue.Location = new System.Drawing.Point(70, 33);
            this.Lbl_BetsCountValue.Name = "Lbl_BetsCountValue";
            this.Lbl_BetsCountValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_BetsCountValue.TabIndex = 192;
            this.Lbl_BetsCountValue.Text = "00";
            //
            // Lbl_BetsCountKey
            //
            this.Lbl_BetsCountKey.AutoSize = true;
            this.Lbl_BetsCountKey.Location = new System.Drawing.Point(5, 33);
            this.Lbl_BetsCountKey.Name = "Lbl_BetsCountKey";
            this.Lbl_BetsCountKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_BetsCountKey.TabIndex = 191;
            this.Lbl_BetsCountKey.Text = "投注记录：";
            //
            // Lbl_MNBetsMoneyPlanValue
            //
            this.Lbl_MNBetsMoneyPlanValue.AutoSize = true;
            this.Lbl_MNBetsMoneyPlanValue.Location = new System.Drawing.Point(505, 8);
            this.Lbl_MNBetsMoneyPlanValue.Name = "Lbl_MNBetsMoneyPlanValue";
            this.Lbl_MNBetsMoneyPlanValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_MNBetsMoneyPlanValue.TabIndex = 190;
            this.Lbl_MNBetsMoneyPlanValue.Text = "00";
            //
            // Lbl_MNBetsMoneyPlanKey
            //
            this.Lbl_MNBetsMoneyPlanKey.AutoSize = true;
            this.Lbl_MNBetsMoneyPlanKey.Location = new System.Drawing.Point(440, 8);
            this.Lbl_MNBetsMoneyPlanKey.Name = "Lbl_MNBetsMoneyPlanKey";
            this.Lbl_MNBetsMoneyPlanKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_MNBetsMoneyPlanKey.TabIndex = 189;
            this.Lbl_MNBetsMoneyPlanKey.Text = "模拟下注：";
            //
            // Lbl_BetsMoneyPlanValue
            //
            this.Lbl_BetsMoneyPlanValue.AutoSize = true;
            this.Lbl_BetsMoneyPlanValue.Location = new System.Drawing.Point(215, 8);
            this.Lbl_BetsMoneyPlanValue.Name = "Lbl_BetsMoneyPlanValue";
            this.Lbl_BetsMoneyPlanValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_BetsMoneyPlanValue.TabIndex = 188;
            this.Lbl_BetsMoneyPlanValue.Text = "00";
            //
            // Lbl_BetsMoneyPlanKey
            //
            this.Lbl_BetsMoneyPlanKey.AutoSize = true;
            this.Lbl_BetsMoneyPlanKey.Location = new System.Drawing.Point(150, 8);
            this.Lbl_BetsMoneyPlanKey.Name = "Lbl_BetsMoneyPlanKey";
            this.Lbl_BetsMoneyPlanKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_BetsMoneyPlanKey.TabIndex = 187;
            this.Lbl_BetsMoneyPlanKey.Text = "真实下注：";
            //
            // Lbl_MNBetsGainPlanValue
            //
            this.Lbl_MNBetsGainPlanValue.AutoSize = true;
            this.Lbl_MNBetsGainPlanValue.Location = new System.Drawing.Point(360, 8);
            this.Lbl_MNBetsGainPlanValue.Name = "Lbl_MNBetsGainPlanValue";
            this.Lbl_MNBetsGainPlanValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_MNBetsGainPlanValue.TabIndex = 186;
            this.Lbl_MNBetsGainPlanValue.Text = "00";
            //
            // Lbl_MNBetsGainPlanKey
            //
            this.Lbl_MNBetsGainPlanKey.AutoSize = true;
            this.Lbl_MNBetsGainPlanKey.Location = new System.Drawing.Point(295, 8);
            this.Lbl_MNBetsGainPlanKey.Name = "Lbl_MNBetsGainPlanKey";
            this.Lbl_MNBetsGainPlanKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_MNBetsGainPlanKey.TabIndex = 185;
            this.Lbl_MNBetsGainPlanKey.Text = "模拟盈亏：";
            //
            // Lbl_BetsValue
            //
            this.Lbl_BetsValue.AutoSize = true;
            this.Lbl_BetsValue.Location = new System.Drawing.Point(215, 33);
            this.Lbl_BetsValue.Name = "Lbl_BetsValue";
            this.Lbl_BetsValue.Size = new System.Drawing.Size(20, 17);
            this.Lbl_BetsValue.TabIndex = 184;
            this.Lbl_BetsValue.Text = "无";
            //
            // Lbl_BetsKey
            //
            this.Lbl_BetsKey.AutoSize = true;
            this.Lbl_BetsKey.Location = new System.Drawing.Point(150, 33);
            this.Lbl_BetsKey.Name = "Lbl_BetsKey";
            this.Lbl_BetsKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_BetsKey.TabIndex = 183;
            this.Lbl_BetsKey.Text = "投注状态：";
            //
            // Lbl_BetsGainPlanValue
            //
            this.Lbl_BetsGainPlanValue.AutoSize = true;
            this.Lbl_BetsGainPlanValue.Location = new System.Drawing.Point(70, 8);
            this.Lbl_BetsGainPlanValue.Name = "Lbl_BetsGainPlanValue";
            this.Lbl_BetsGainPlanValue.Size = new System.Drawing.Size(22, 17);
            this.Lbl_BetsGainPlanValue.TabIndex = 182;
            this.Lbl_BetsGainPlanValue.Text = "00";
            //
            // Lbl_BetsGainPlanKey
            //
            this.Lbl_BetsGainPlanKey.AutoSize = true;
            this.Lbl_BetsGainPlanKey.Location = new System.Drawing.Point(5, 8);
            this.Lbl_BetsGainPlanKey.Name = "Lbl_BetsGainPlanKey";
            this.Lbl_BetsGainPlanKey.Size = new System.Drawing.Size(68, 17);
            this.Lbl_BetsGainPlanKey.TabIndex = 181;
            this.Lbl_BetsGainPlanKey.Text = "真实盈亏：";
            //
            // Pnl_BetsInfoTop
            //
            this.Pnl_BetsInfoTop.Controls.Add(this.Pnl_BetsInfoTopMain);
            this.Pnl_BetsInfoTop.Controls.Add(this.Pnl_BetsInfoTopLeft);
            this.Pnl_BetsInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_BetsInfoTop.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTop.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTop.Name = "Pnl_BetsInfoTop";
            this.Pnl_BetsInfoTop.Size = new System.Drawing.Size(996, 105);
            this.Pnl_BetsInfoTop.TabIndex = 73;
            //
            // Pnl_BetsInfoTopMain
            //
            this.Pnl_BetsInfoTopMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoTopMain.Controls.Add(this.Pnl_BetsInfoTopRight);
            this.Pnl_BetsInfoTopMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BetsInfoTopMain.Location = new System.Drawing.Point(555, 0);
            this.Pnl_BetsInfoTopMain.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTopMain.Name = "Pnl_BetsInfoTopMain";
            this.Pnl_BetsInfoTopMain.Size = new System.Drawing.Size(441, 105);
            this.Pnl_BetsInfoTopMain.TabIndex = 74;
            //
            // Pnl_BetsInfoTopRight
            //
            this.Pnl_BetsInfoTopRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoTopRight.Controls.Add(this.Pnl_BetsType);
            this.Pnl_BetsInfoTopRight.Controls.Add(this.Pnl_BetsInfoTopRight1);
            this.Pnl_BetsInfoTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BetsInfoTopRight.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTopRight.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTopRight.Name = "Pnl_BetsInfoTopRight";
            this.Pnl_BetsInfoTopRight.Size = new System.Drawing.Size(439, 103);
            this.Pnl_BetsInfoTopRight.TabIndex = 0;
            //
            // Pnl_BetsType
            //
            this.Pnl_BetsType.Controls.Add(this.gb_currency);
            this.Pnl_BetsType.Controls.Add(this.Ckb_CombinaBets);
            this.Pnl_BetsType.Controls.Add(this.Lbl_ShareBetsHint);
            this.Pnl_BetsType.Controls.Add(this.Ckb_ShareBetsManage);
            this.Pnl_BetsType.Controls.Add(this.Rdb_ShareBets);
            this.Pnl_BetsType.Controls.Add(this.Rdb_CGBets);
            this.Pnl_BetsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BetsType.Location = new System.Drawing.Point(118, 0);
            this.Pnl_BetsType.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsType.Name = "Pnl_BetsType";
            this.Pnl_BetsType.Size = new System.Drawing.Size(319, 101);
            this.Pnl_BetsType.TabIndex = 178;
            this.Pnl_BetsType.Visible = false;
            //
            // gb_currency
            //
            this.gb_currency.Controls.Add(this.rb_currency_usd);
            this.gb_currency.Controls.Add(this.rb_currency_rmb);
            this.gb_currency.Location = new System.Drawing.Point(179, 4);
            this.gb_currency.Name = "gb_currency";
            this.gb_currency.Size = new System.Drawing.Size(136, 56);
            this.gb_currency.TabIndex = 347;
            this.gb_currency.TabStop = false;
            this.gb_currency.Text = "计算";
            //
            // rb_currency_usd
            //
            this.rb_currency_usd.AutoSize = true;
            this.rb_currency_usd.Checked = true;
            this.rb_currency_usd.Location = new System.Drawing.Point(6, 22);
            this.rb_currency_usd.Name = "rb_currency_usd";
            this.rb_currency_usd.Size = new System.Drawing.Size(50, 21);
            this.rb_currency_usd.TabIndex = 0;
            this.rb_currency_usd.TabStop = true;
            this.rb_currency_usd.Text = "美元";
            this.rb_currency_usd.UseVisualStyleBackColor = true;
            this.rb_currency_usd.CheckedChanged += new EventHandler(this.Currency_CheckedChanged);
            //
            // rb_currency_rmb
            //
            this.rb_currency_rmb.AutoSize = true;
            this.rb_currency_rmb.Location = new System.Drawing.Point(62, 22);
            this.rb_currency_rmb.Name = "rb_currency_rmb";
            this.rb_currency_rmb.Size = new System.Drawing.Size(62, 21);
            this.rb_currency_rmb.TabIndex = 0;
            this.rb_currency_rmb.Text = "人民币";
            this.rb_currency_rmb.UseVisualStyleBackColor = true;
            this.rb_currency_rmb.CheckedChanged += new EventHandler(this.Currency_CheckedChanged);
            //
            // Ckb_CombinaBets
            //
            this.Ckb_CombinaBets.AutoSize = true;
            this.Ckb_CombinaBets.Checked = true;
            this.Ckb_CombinaBets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ckb_CombinaBets.Location = new System.Drawing.Point(99, 11);
            this.Ckb_CombinaBets.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_CombinaBets.Name = "Ckb_CombinaBets";
            this.Ckb_CombinaBets.Size = new System.Drawing.Size(75, 21);
            this.Ckb_CombinaBets.TabIndex = 344;
            this.Ckb_CombinaBets.Text = "合并投注";
            this.toolTip_0.SetToolTip(this.Ckb_CombinaBets, "将全部投注方案合并成一个订单下注，可实现上百个方案同时下注。");
            this.Ckb_CombinaBets.UseVisualStyleBackColor = true;
            //
            // Lbl_ShareBetsHint
            //
            this.Lbl_ShareBetsHint.AutoSize = true;
            this.Lbl_ShareBetsHint.Location = new System.Drawing.Point(5, 70);
            this.Lbl_ShareBetsHint.Name = "Lbl_ShareBetsHint";
            this.Lbl_ShareBetsHint.Size = new System.Drawing.Size(20, 17);
            this.Lbl_ShareBetsHint.TabIndex = 342;
            this.Lbl_ShareBetsHint.Text = "无";
            //
            // Ckb_ShareBetsManage
            //
            this.Ckb_ShareBetsManage.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_ShareBetsManage.AutoCheck = false;
            this.Ckb_ShareBetsManage.Enabled = false;
            this.Ckb_ShareBetsManage.FlatAppearance.BorderSize = 0;
            this.Ckb_ShareBetsManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_ShareBetsManage.Image = global::IntelligentPlanning.Properties.Resources.Setting;
            this.Ckb_ShareBetsManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_ShareBetsManage.Location = new System.Drawing.Point(94, 37);
            this.Ckb_ShareBetsManage.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_ShareBetsManage.Name = "Ckb_ShareBetsManage";
            this.Ckb_ShareBetsManage.Size = new System.Drawing.Size(80, 25);
            this.Ckb_ShareBetsManage.TabIndex = 341;
            this.Ckb_ShareBetsManage.Text = "共享管理";
            this.Ckb_ShareBetsManage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_ShareBetsManage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_ShareBetsManage.UseVisualStyleBackColor = true;
            this.Ckb_ShareBetsManage.Click += new System.EventHandler(this.Ckb_ShareBetsManage_Click);
            //
            // Rdb_ShareBets
            //
            this.Rdb_ShareBets.AutoSize = true;
            this.Rdb_ShareBets.Location = new System.Drawing.Point(6, 40);
            this.Rdb_ShareBets.Margin = new System.Windows.Forms.Padding(2);
            this.Rdb_ShareBets.Name = "Rdb_ShareBets";
            this.Rdb_ShareBets.Size = new System.Drawing.Size(74, 21);
            this.Rdb_ShareBets.TabIndex = 301;
            this.Rdb_ShareBets.Text = "共享投注";
            this.Rdb_ShareBets.UseVisualStyleBackColor = true;
            this.Rdb_ShareBets.CheckedChanged += new System.EventHandler(this.Rdb_ShareBets_CheckedChanged);
            //
            // Rdb_CGBets
            //
            this.Rdb_CGBets.AutoSize = true;
            this.Rdb_CGBets.Checked = true;
            this.Rdb_CGBets.Location = new System.Drawing.Point(6, 10);
            this.Rdb_CGBets.Margin = new System.Windows.Forms.Padding(2);
            this.Rdb_CGBets.Name = "Rdb_CGBets";
            this.Rdb_CGBets.Size = new System.Drawing.Size(74, 21);
            this.Rdb_CGBets.TabIndex = 300;
            this.Rdb_CGBets.TabStop = true;
            this.Rdb_CGBets.Text = "方案投注";
            this.Rdb_CGBets.UseVisualStyleBackColor = true;
            //
            // Pnl_BetsInfoTopRight1
            //
            this.Pnl_BetsInfoTopRight1.Controls.Add(this.Btn_Bets);
            this.Pnl_BetsInfoTopRight1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_BetsInfoTopRight1.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTopRight1.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTopRight1.Name = "Pnl_BetsInfoTopRight1";
            this.Pnl_BetsInfoTopRight1.Size = new System.Drawing.Size(118, 101);
            this.Pnl_BetsInfoTopRight1.TabIndex = 177;
            //
            // Btn_Bets
            //
            this.Btn_Bets.Dock = System.Windows.Forms.DockStyle.Left;
            this.Btn_Bets.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.Btn_Bets.Location = new System.Drawing.Point(0, 0);
            this.Btn_Bets.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Bets.Name = "Btn_Bets";
            this.Btn_Bets.Size = new System.Drawing.Size(117, 101);
            this.Btn_Bets.TabIndex = 175;
            this.Btn_Bets.Text = "开启\r\n自动投注";
            this.Btn_Bets.UseVisualStyleBackColor = true;
            this.Btn_Bets.Click += new System.EventHandler(this.Btn_Bets_Click);
            //
            // Pnl_BetsInfoTopLeft
            //
            this.Pnl_BetsInfoTopLeft.Controls.Add(this.Pnl_BetsInfoTop2);
            this.Pnl_BetsInfoTopLeft.Controls.Add(this.Pnl_BetsInfoTop1);
            this.Pnl_BetsInfoTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_BetsInfoTopLeft.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTopLeft.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTopLeft.Name = "Pnl_BetsInfoTopLeft";
            this.Pnl_BetsInfoTopLeft.Size = new System.Drawing.Size(555, 105);
            this.Pnl_BetsInfoTopLeft.TabIndex = 73;
            //
            // Pnl_BetsInfoTop2
            //
            this.Pnl_BetsInfoTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoTop2.Controls.Add(this.Pnl_BetsInfoTop2Left);
            this.Pnl_BetsInfoTop2.Controls.Add(this.Lbl_BetsTime2);
            this.Pnl_BetsInfoTop2.Controls.Add(this.Lbl_BetsTime1);
            this.Pnl_BetsInfoTop2.Controls.Add(this.Nm_BetsTime);
            this.Pnl_BetsInfoTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_BetsInfoTop2.Location = new System.Drawing.Point(0, 70);
            this.Pnl_BetsInfoTop2.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTop2.Name = "Pnl_BetsInfoTop2";
            this.Pnl_BetsInfoTop2.Size = new System.Drawing.Size(555, 35);
            this.Pnl_BetsInfoTop2.TabIndex = 70;
            //
            // Pnl_BetsInfoTop2Left
            //
            this.Pnl_BetsInfoTop2Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoTop2Left.Controls.Add(this.Ckb_BetsBeginTime);
            this.Pnl_BetsInfoTop2Left.Controls.Add(this.Ckb_BetsEndTime);
            this.Pnl_BetsInfoTop2Left.Controls.Add(this.Cbb_BetsEndType);
            this.Pnl_BetsInfoTop2Left.Controls.Add(this.Dtp_BetsBeginTime);
            this.Pnl_BetsInfoTop2Left.Controls.Add(this.Dtp_BetsEndTime);
            this.Pnl_BetsInfoTop2Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_BetsInfoTop2Left.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTop2Left.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTop2Left.Name = "Pnl_BetsInfoTop2Left";
            this.Pnl_BetsInfoTop2Left.Size = new System.Drawing.Size(380, 33);
            this.Pnl_BetsInfoTop2Left.TabIndex = 26;
            //
            // Ckb_BetsBeginTime
            //
            this.Ckb_BetsBeginTime.AutoSize = true;
            this.Ckb_BetsBeginTime.Location = new System.Drawing.Point(5, 7);
            this.Ckb_BetsBeginTime.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_BetsBeginTime.Name = "Ckb_BetsBeginTime";
            this.Ckb_BetsBeginTime.Size = new System.Drawing.Size(75, 21);
            this.Ckb_BetsBeginTime.TabIndex = 175;
            this.Ckb_BetsBeginTime.Text = "自动开始";
            this.Ckb_BetsBeginTime.UseVisualStyleBackColor = true;
            //
            // Ckb_BetsEndTime
            //
            this.Ckb_BetsEndTime.AutoSize = true;
            this.Ckb_BetsEndTime.Location = new System.Drawing.Point(152, 7);
            this.Ckb_BetsEndTime.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_BetsEndTime.Name = "Ckb_BetsEndTime";
            this.Ckb_BetsEndTime.Size = new System.Drawing.Size(51, 21);
            this.Ckb_BetsEndTime.TabIndex = 177;
            this.Ckb_BetsEndTime.Text = "自动";
            this.Ckb_BetsEndTime.UseVisualStyleBackColor = true;
            //
            // Cbb_BetsEndType
            //
            this.Cbb_BetsEndType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BetsEndType.FormattingEnabled = true;
            this.Cbb_BetsEndType.Items.AddRange(new object[] {
            "停止投注",
            "停止新增投注"});
            this.Cbb_BetsEndType.Location = new System.Drawing.Point(206, 4);
            this.Cbb_BetsEndType.Margin = new System.Windows.Forms.Padding(2);
            this.Cbb_BetsEndType.Name = "Cbb_BetsEndType";
            this.Cbb_BetsEndType.Size = new System.Drawing.Size(100, 25);
            this.Cbb_BetsEndType.TabIndex = 184;
            //
            // Dtp_BetsBeginTime
            //
            int yl = int.Parse(System.DateTime.Now.ToString("yyyy"));
            int ym = int.Parse(System.DateTime.Now.ToString("MM"));
            int yn = int.Parse(System.DateTime.Now.ToString("dd"));
            this.Dtp_BetsBeginTime.CustomFormat = "HH:mm";
            this.Dtp_BetsBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_BetsBeginTime.Location = new System.Drawing.Point(83, 5);
            this.Dtp_BetsBeginTime.Margin = new System.Windows.Forms.Padding(2);
            this.Dtp_BetsBeginTime.Name = "Dtp_BetsBeginTime";
            this.Dtp_BetsBeginTime.ShowUpDown = true;
            this.Dtp_BetsBeginTime.Size = new System.Drawing.Size(60, 23);
            this.Dtp_BetsBeginTime.TabIndex = 176;
            this.Dtp_BetsBeginTime.Value = new System.DateTime(yl, ym, yn, 9, 1, 0, 0);
            //
            // Dtp_BetsEndTime
            //
            this.Dtp_BetsEndTime.CustomFormat = "HH:mm";
            this.Dtp_BetsEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_BetsEndTime.Location = new System.Drawing.Point(312, 5);
            this.Dtp_BetsEndTime.Margin = new System.Windows.Forms.Padding(2);
            this.Dtp_BetsEndTime.Name = "Dtp_BetsEndTime";
            this.Dtp_BetsEndTime.ShowUpDown = true;
            this.Dtp_BetsEndTime.Size = new System.Drawing.Size(60, 23);
            this.Dtp_BetsEndTime.TabIndex = 178;
            this.Dtp_BetsEndTime.Value = new System.DateTime(yl, ym, yn, 22, 32, 0, 0);
            //
            // Lbl_BetsTime2
            //
            this.Lbl_BetsTime2.AutoSize = true;
            this.Lbl_BetsTime2.Location = new System.Drawing.Point(515, 8);
            this.Lbl_BetsTime2.Name = "Lbl_BetsTime2";
            this.Lbl_BetsTime2.Size = new System.Drawing.Size(32, 17);
            this.Lbl_BetsTime2.TabIndex = 195;
            this.Lbl_BetsTime2.Text = "秒后";
            //
            // Lbl_BetsTime1
            //
            this.Lbl_BetsTime1.AutoSize = true;
            this.Lbl_BetsTime1.Location = new System.Drawing.Point(386, 8);
            this.Lbl_BetsTime1.Name = "Lbl_BetsTime1";
            this.Lbl_BetsTime1.Size = new System.Drawing.Size(68, 17);
            this.Lbl_BetsTime1.TabIndex = 197;
            this.Lbl_BetsTime1.Text = "延迟投注：";
            //
            // Nm_BetsTime
            //
            this.Nm_BetsTime.Location = new System.Drawing.Point(456, 5);
            this.Nm_BetsTime.Margin = new System.Windows.Forms.Padding(2);
            this.Nm_BetsTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Nm_BetsTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Nm_BetsTime.Name = "Nm_BetsTime";
            this.Nm_BetsTime.Size = new System.Drawing.Size(55, 23);
            this.Nm_BetsTime.TabIndex = 196;
            this.Nm_BetsTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            //
            // Pnl_BetsInfoTop1
            //
            this.Pnl_BetsInfoTop1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoTop1.Controls.Add(this.Pnl_BetsInfoExpect);
            this.Pnl_BetsInfoTop1.Controls.Add(this.Pnl_BetsInfoMN);
            this.Pnl_BetsInfoTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_BetsInfoTop1.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoTop1.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoTop1.Name = "Pnl_BetsInfoTop1";
            this.Pnl_BetsInfoTop1.Size = new System.Drawing.Size(555, 70);
            this.Pnl_BetsInfoTop1.TabIndex = 72;
            //
            // Pnl_BetsInfoExpect
            //
            this.Pnl_BetsInfoExpect.Controls.Add(this.Ckb_DQStopBets);
            this.Pnl_BetsInfoExpect.Controls.Add(this.Ckb_SBStopBets);
            this.Pnl_BetsInfoExpect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BetsInfoExpect.Location = new System.Drawing.Point(470, 0);
            this.Pnl_BetsInfoExpect.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoExpect.Name = "Pnl_BetsInfoExpect";
            this.Pnl_BetsInfoExpect.Size = new System.Drawing.Size(83, 68);
            this.Pnl_BetsInfoExpect.TabIndex = 188;
            //
            // Ckb_DQStopBets
            //
            this.Ckb_DQStopBets.AutoSize = true;
            this.Ckb_DQStopBets.Location = new System.Drawing.Point(4, 40);
            this.Ckb_DQStopBets.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_DQStopBets.Name = "Ckb_DQStopBets";
            this.Ckb_DQStopBets.Size = new System.Drawing.Size(75, 21);
            this.Ckb_DQStopBets.TabIndex = 179;
            this.Ckb_DQStopBets.Text = "断期停投";
            this.toolTip_0.SetToolTip(this.Ckb_DQStopBets, "当投注遇到断期时【永久停止投注】，直到重新开启投注或取消该选项\r\n");
            this.Ckb_DQStopBets.UseVisualStyleBackColor = true;
            //
            // Ckb_SBStopBets
            //
            this.Ckb_SBStopBets.AutoSize = true;
            this.Ckb_SBStopBets.Location = new System.Drawing.Point(4, 10);
            this.Ckb_SBStopBets.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_SBStopBets.Name = "Ckb_SBStopBets";
            this.Ckb_SBStopBets.Size = new System.Drawing.Size(75, 21);
            this.Ckb_SBStopBets.TabIndex = 178;
            this.Ckb_SBStopBets.Text = "失败停投";
            this.toolTip_0.SetToolTip(this.Ckb_SBStopBets, "方案投注失败时【当期停止投注】，直到下期才继续投注");
            this.Ckb_SBStopBets.UseVisualStyleBackColor = true;
            //
            // Pnl_BetsInfoMN
            //
            this.Pnl_BetsInfoMN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_BetsInfoMN.Controls.Add(this.Pnl_BetsInfoMNRight);
            this.Pnl_BetsInfoMN.Controls.Add(this.Ckb_MNBets);
            this.Pnl_BetsInfoMN.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_BetsInfoMN.Location = new System.Drawing.Point(0, 0);
            this.Pnl_BetsInfoMN.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoMN.Name = "Pnl_BetsInfoMN";
            this.Pnl_BetsInfoMN.Size = new System.Drawing.Size(470, 68);
            this.Pnl_BetsInfoMN.TabIndex = 187;
            //
            // Pnl_BetsInfoMNRight
            //
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Cbb_MNBets);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Ckb_MN1);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Lbl_MNBets);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Txt_MN3);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Ckb_MN4);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Txt_MN1);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Ckb_MN3);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Ckb_MN2);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Txt_MN2);
            this.Pnl_BetsInfoMNRight.Controls.Add(this.Txt_MN4);
            this.Pnl_BetsInfoMNRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.Pnl_BetsInfoMNRight.Location = new System.Drawing.Point(81, 0);
            this.Pnl_BetsInfoMNRight.Margin = new System.Windows.Forms.Padding(2);
            this.Pnl_BetsInfoMNRight.Name = "Pnl_BetsInfoMNRight";
            this.Pnl_BetsInfoMNRight.Size = new System.Drawing.Size(387, 66);
            this.Pnl_BetsInfoMNRight.TabIndex = 209;
            //
            // Cbb_MNBets
            //
            this.Cbb_MNBets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_MNBets.Enabled = false;
            this.Cbb_MNBets.FormattingEnabled = true;
            this.Cbb_MNBets.Items.AddRange(new object[] {
            "先模后真",
            "先真后模"});
            this.Cbb_MNBets.Location = new System.Drawing.Point(159, 35);
            this.Cbb_MNBets.Margin = new System.Windows.Forms.Padding(2);
            this.Cbb_MNBets.Name = "Cbb_MNBets";
            this.Cbb_MNBets.Size = new System.Drawing.Size(72, 25);
            this.Cbb_MNBets.TabIndex = 215;
            //
            // Ckb_MN1
            //
            this.Ckb_MN1.AutoSize = true;
            this.Ckb_MN1.Location = new System.Drawing.Point(5, 9);
            this.Ckb_MN1.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_MN1.Name = "Ckb_MN1";
            this.Ckb_MN1.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN1.TabIndex = 177;
            this.Ckb_MN1.Text = "模拟投注输";
            this.Ckb_MN1.UseVisualStyleBackColor = true;
            this.Ckb_MN1.CheckedChanged += new System.EventHandler(this.Ckb_MN1_CheckedChanged);
            //
            // Lbl_MNBets
            //
            this.Lbl_MNBets.AutoSize = true;
            this.Lbl_MNBets.Location = new System.Drawing.Point(166, 10);
            this.Lbl_MNBets.Name = "Lbl_MNBets";
            this.Lbl_MNBets.Size = new System.Drawing.Size(56, 17);
            this.Lbl_MNBets.TabIndex = 194;
            this.Lbl_MNBets.Text = "循环切换";
            //
            // Txt_MN3
            //
            this.Txt_MN3.Enabled = false;
            this.Txt_MN3.IsIntNum = false;
            this.Txt_MN3.Location = new System.Drawing.Point(96, 37);
            this.Txt_MN3.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_MN3.Name = "Txt_MN3";
            this.Txt_MN3.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN3.SkipChar = "";
            this.Txt_MN3.TabIndex = 190;
            this.Txt_MN3.Text = "50000";
            //
            // Ckb_MN4
            //
            this.Ckb_MN4.AutoSize = true;
            this.Ckb_MN4.Location = new System.Drawing.Point(234, 39);
            this.Ckb_MN4.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_MN4.Name = "Ckb_MN4";
            this.Ckb_MN4.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN4.TabIndex = 192;
            this.Ckb_MN4.Text = "真实投注输";
            this.Ckb_MN4.UseVisualStyleBackColor = true;
            this.Ckb_MN4.CheckedChanged += new System.EventHandler(this.Ckb_MN4_CheckedChanged);
            //
            // Txt_MN1
            //
            this.Txt_MN1.Enabled = false;
            this.Txt_MN1.IsIntNum = false;
            this.Txt_MN1.Location = new System.Drawing.Point(96, 7);
            this.Txt_MN1.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_MN1.Name = "Txt_MN1";
            this.Txt_MN1.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN1.SkipChar = "";
            this.Txt_MN1.TabIndex = 178;
            this.Txt_MN1.Text = "50000";
            //
            // Ckb_MN3
            //
            this.Ckb_MN3.AutoSize = true;
            this.Ckb_MN3.Location = new System.Drawing.Point(5, 39);
            this.Ckb_MN3.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_MN3.Name = "Ckb_MN3";
            this.Ckb_MN3.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN3.TabIndex = 189;
            this.Ckb_MN3.Text = "模拟投注赢";
            this.Ckb_MN3.UseVisualStyleBackColor = true;
            this.Ckb_MN3.CheckedChanged += new System.EventHandler(this.Ckb_MN3_CheckedChanged);
            //
            // Ckb_MN2
            //
            this.Ckb_MN2.AutoSize = true;
            this.Ckb_MN2.Location = new System.Drawing.Point(233, 9);
            this.Ckb_MN2.Margin = new System.Windows.Forms.Padding(2);
            this.Ckb_MN2.Name = "Ckb_MN2";
            this.Ckb_MN2.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN2.TabIndex = 180;
            this.Ckb_MN2.Text = "真实投注赢";
            this.Ckb_MN2.UseVisualStyleBackColor = true;
            this.Ckb_MN2.CheckedChanged += new System.EventHandler(this.Ckb_MN2_CheckedChanged);
            //
            // Txt_MN2
            //
            this.Txt_MN2.Enabled = false;
            this.Txt_MN2.IsIntNum = false;
            this.Txt_MN2.Location = new System.Drawing.Point(324, 7);
            this.Txt_MN2.Margin = new System.Windows.Forms.Padding(2);
        }
    }
}
