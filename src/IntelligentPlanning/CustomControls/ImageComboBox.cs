/*
 * Draws each item of a combo box itself: the selected row gets a vertical gradient fill with a
 * border, other rows a white fill, and rows whose text is in the list given to SetImageList get
 * LeftImage drawn in a square at the left, with the text after it. The constructor switches to
 * owner-drawn, fixed-height items in a non-editable list and hooks the draw handler. SetSearchMode
 * can be called afterwards to make the box editable with suggestions. No image is drawn until
 * SetImageList supplies both an image and matching texts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public class ImageComboBox : ComboBox
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        private IContainer components = null;
        private List<string> list_0 = new List<string>();
        private List<string> list_1 = new List<string>();
        public Image LeftImage = null;

        public ImageComboBox()
        {
            // OwnerDrawFixed makes the control raise DrawItem for every item at a height of
            // ItemHeight, which is what the handler uses as the side of the image square.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += new DrawItemEventHandler(ImageComboBox_DrawItem);
        }


        /// <summary>
        /// 设置为可搜索模式
        /// </summary>
        public void SetSearchMode()
        {
            // DropDown lets the user type, and ListItems draws the suggestions from Items; this
            // replaces the DropDownList style set by the constructor.
            this.DropDownStyle = ComboBoxStyle.DropDown;
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// 设置左侧图标
        /// </summary>
        /// <param name="pLeftImage">图像对象</param>
        /// <param name="pAddImageList">显示图片列表</param>
        /// <param name="pRemoveImageList">移除图片列表</param>
        public void SetImageList(Image pLeftImage, List<string> pAddImageList, List<string> pRemoveImageList)
        {
            this.LeftImage = pLeftImage;
            // Membership in this list decides, item by item, whether the image is drawn;
            // List.Contains compares strings exactly and case-sensitively.
            this.list_0 = Class1.smethod_70<string>(pAddImageList);
            this.list_1 = Class1.smethod_70<string>(pRemoveImageList);
        }

        /// <summary>
		/// 重绘列表
		/// </summary>
        private void ImageComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, such as an empty edit area, so nothing
            // is drawn then.
            if (base.Items.Count == 0)
            {
                return;
            }
            if (e.Index == -1)
            {
                return;
            }
            // The image area is a square ItemHeight wide and high; with ItemHeight 16, an item at
            // Y 32 gets its image in (0, 32, 16, 16) and its text starts at x 16.
            int num = base.ItemHeight;
            int num2 = num;
            if ((e.State & DrawItemState.Selected) != DrawItemState.None)
            {
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.Bounds, Color.FromArgb(255, 251, 237), Color.FromArgb(255, 236, 181), LinearGradientMode.Vertical);
                // The height is one less so that the bottom edge of the border, which
                // DrawRectangle draws on Bottom, stays inside the item.
                Rectangle rect = new Rectangle(0, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height - 1);
                e.Graphics.FillRectangle(linearGradientBrush, rect);
                Pen pen = new Pen(Color.FromArgb(229, 195, 101));
                e.Graphics.DrawRectangle(pen, rect);
            }
            else
            {
                SolidBrush solidBrush = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(solidBrush, e.Bounds);
            }
            string text = base.Items[e.Index].ToString();
            int num3 = 0;//左侧图片区域宽度
            int num4 = e.Bounds.Width;//显示区域宽度
            if (this.LeftImage != null && this.list_0.Contains(text))
            {
                Rectangle rectangle = new Rectangle(0, e.Bounds.Y, num, num2);
                e.Graphics.DrawImage(this.LeftImage, rectangle);
                num3 = rectangle.Right;
                // The text width shrinks by the image width so that the text rectangle still ends
                // at the item's right edge.
                num4 -= num;
            }
            Rectangle rect2 = new Rectangle(num3, e.Bounds.Y, num4, num2);
            StringFormat stringFormat2 = new StringFormat();
            // Only vertical centering is set, so the text is left-aligned and centered within the
            // row height.
            stringFormat2.LineAlignment = StringAlignment.Center;
            string text2 = "";
            if (text2 != "")
            {
                text += text2;
            }
            e.Graphics.DrawString(text, new Font("微软雅黑", 9f), Brushes.Black, rect2, stringFormat2);
        }
    }
}
