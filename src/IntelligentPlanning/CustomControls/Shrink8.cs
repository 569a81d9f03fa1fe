/*
 * A user control with ten check boxes labelled 0 to 9 and two flat buttons that tick or clear all
 * of them. On load it sets up the button list and rebuilds the registry path and control lists,
 * which SaveControlInfoByReg then reuses, so saving needs SetControlInfoByReg to have run first.
 * GetSelectRange turns the ticked boxes into integers.
 */
using IntelligentPlanning;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public partial class Shrink8 : UserControl
    {
        /// <summary>
        /// Filled in the constructor from Ckb_Range1 to Ckb_Range10, whose texts run "0" to "9", so
        /// index i holds the box labelled i.
        /// </summary>
        public List<CheckBox> RangeList = null;
        public List<CheckBox> StandardList = null;

        string _RegPath = "";
        List<Control> ControlList = null;
        List<Control> AppendControlList = null;

        public Shrink8()
        {
            InitializeComponent();
            RangeList = new List<CheckBox>() { Ckb_Range1, Ckb_Range2, Ckb_Range3, Ckb_Range4, Ckb_Range5, Ckb_Range6, 
                Ckb_Range7, Ckb_Range8, Ckb_Range9, Ckb_Range10 };
        }

        private void Shrink8_Load(object sender, EventArgs e)
        {
            // Built only in Load, so StandardList stays null until the control has loaded.
            StandardList = new List<CheckBox>() { Ckb_Select, Ckb_UnSelect };
            //配置控件批量监控参数关键字
            Class1.smethod_375(StandardList);
            //从注册表中获取控件参数
            SetControlInfoByReg();
        }

        /// <summary>
        /// 从注册表中获取控件信息
        /// </summary>
        public void SetControlInfoByReg()
        {
            //设置控件参数的注册表路径
            _RegPath = "software\\TUHAOPLUS\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + this.Name;

            // Rebuilt on every call: the control itself first, then the ten range boxes.
            ControlList = new List<Control>() { this };
            AppendControlList = new List<Control>();

            foreach (var item in RangeList)
            {
                ControlList.Add(item);
            }

            Class1.smethod_1(ControlList, _RegPath);
            Class1.smethod_3(AppendControlList, _RegPath);
        }

        /// <summary>
        /// 保存控件状态信息
        /// </summary>
        public void SaveControlInfoByReg()
        {
            // Before SetControlInfoByReg has run, ControlList and AppendControlList are still null
            // and _RegPath is empty.
            Class1.smethod_0(ControlList, _RegPath);
            Class1.smethod_2(AppendControlList, _RegPath);
        }

        #region 取值
        /// <summary>
        /// 获取选中的
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectRange()
        {
            List<int> rangeList = new List<int>();
            for (int i = 0; i < RangeList.Count; i++)
            {
                // Every box's text is converted, ticked or not.
                int statisticsCode = Convert.ToInt32(Class1.smethod_80(RangeList[i].Text));
                if (RangeList[i].Checked)
                {
                    // Values come out in RangeList order, not in the order the boxes were ticked.
                    rangeList.Add(statisticsCode);
                }
            }
            return rangeList;
        }
        #endregion

        #region 点击事件
        /// <summary>
        /// 全选
        /// </summary>

        public void Ckb_Select_Click(object sender, EventArgs e)
        {
            // Both buttons have AutoCheck off, so only the range boxes change state.
            foreach (var item in RangeList)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Ckb_UnSelect_Click(object sender, EventArgs e)
        {
            foreach (var item in RangeList)
            {
                item.Checked = false;
            }
        }

        #endregion

        /// <summary>
        /// 重置
        /// </summary>
        public void ResetDefult()
        {
            // Same effect as the clear button.
            foreach (CheckBox item in RangeList)
            {
                item.Checked = false;
            }
        }
    }
}
