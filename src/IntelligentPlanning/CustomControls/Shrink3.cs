/*
 * A user control of nine checkboxes, labelled with two-digit codes, plus select-all and clear
 * buttons; callers read the labels of the checked boxes. The constructor fixes RangeList, and Load
 * styles the two buttons and restores saved states from a path built from the app name and control
 * name. SaveControlInfoByReg reuses the list and path that SetControlInfoByReg builds, so it must
 * run after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public partial class Shrink3 : UserControl
    {
        public List<CheckBox> RangeList = null;
        public List<CheckBox> StandardList = null;
        private string strRegPath = "";
        private List<Control> list = null;
        private List<Control> list2 = null;

        public Shrink3()
        {
            InitializeComponent();

            // This order, not screen position, sets the result order: 00, 11, 22, 01, 02, 10, 12,
            // 20, 21.
            RangeList = new List<CheckBox>{Ckb_Range1, Ckb_Range2, Ckb_Range3, Ckb_Range4, Ckb_Range5, Ckb_Range6, Ckb_Range7, Ckb_Range8, Ckb_Range9 };
        }

        private void Shrink3_Load(object sender, EventArgs e)
        {
            this.StandardList = new List<CheckBox> { Ckb_Select, Ckb_UnSelect };
            CommFunc.SetStandardCheckBoxes(this.StandardList);

            SetControlInfoByReg();
        }

        //获取显示框信息
        public void SetControlInfoByReg()
        {
            this.strRegPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + this.Name;
            // The control itself is stored first, ahead of the nine boxes; list2 stays empty.
            this.list = new List<Control> { this };
            this.list2 = new List<Control>();
            foreach (CheckBox item in RangeList)
            {
                this.list.Add(item);
            }
            CommFunc.LoadControlInfo(this.list, this.strRegPath);
            CommFunc.LoadOtherControlInfo(this.list2, this.strRegPath);
        }

        public void SaveControlInfoByReg()
        {
            // Before SetControlInfoByReg runs, list is null and the path is empty.
            CommFunc.SaveControlInfo(this.list, this.strRegPath);
            CommFunc.SaveOtherControlInfo(this.list2, this.strRegPath);
        }

        /// <summary>
        /// For example, with 00 and 21 checked this returns ["00","21"]; with nothing checked it
        /// returns an empty list.
        /// </summary>
        public List<string> GetSelectRange()
        {
            List<string> myList = new List<string>();
            for (int i = 0; i < this.RangeList.Count; i++)
            {
                string str = this.RangeList[i].Text;
                if (this.RangeList[i].Checked)
                {
                    myList.Add(str);
                }
            }
            return myList;
        }

        //全
        public void Ckb_Select_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in this.RangeList)
            {
                cb.Checked = true;
            }
        }

        //清
        public void Ckb_UnSelect_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in this.RangeList)
            {
                cb.Checked = false;
            }
        }

        //恢复默认
        public void ResetDefult()
        {
            // The default is all boxes unchecked, the same as the clear button.
            foreach (CheckBox cb in this.RangeList)
            {
                cb.Checked = false;
            }
        }
    }
}
