/*
 * A grid column whose cells are TextButtonCell text boxes with an image button. It holds the
 * default and selected button images, which the constructor loads from the application resources.
 * It also holds a flag enabling double-click triggering. Cells call OnButtonClick, which raises
 * ButtonClick with the column as sender.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
//添加文本框按钮
[ToolboxItem(false)]
class TextButtonColumn: DataGridViewColumn
{
    private Image selectedImage;
    private Image defaultImage;
    private bool doubleClickTriggers;
    [Description("按钮选中时候的外观"), Category("外观")]
    public Image SelectedImage
    {
        get
        {
            return this.selectedImage;
        }
        set
        {
            this.selectedImage = value;
        }
    }
    [Description("按钮的默认外观"), Category("外观")]
    public Image DefaultImage
    {
        get
        {
            return this.defaultImage;
        }
        set
        {
            this.defaultImage = value;
        }
    }
    [Description("启动双击触发事件"), Category("Custom")]
    public bool DoubleClickTriggers
    {
        get
        {
            return this.doubleClickTriggers;
        }
        set
        {
            this.doubleClickTriggers = value;
        }
    }
    [Description("点击按钮时发生"), Category("Custom")]
    public event DataGridViewCellMouseEventHandler ButtonClick;

    public TextButtonColumn()
    {
        // The cells' Paint reads these images directly, so assigning null here would make painting
        // fail.
        this.DefaultImage = IntelligentPlanning.Properties.Resources.BtnMore1;
        this.SelectedImage = IntelligentPlanning.Properties.Resources.BtnMore2;
        this.doubleClickTriggers = false;
        // Every new cell in this column is cloned from this template.
        this.CellTemplate = new TextButtonCell();//该column使用的CellTemplate(单元格的样式) 自定义类
    }

    /// <summary>
    /// Cells call this method; the cell argument itself is not forwarded to handlers, which receive
    /// only the mouse event arguments.
    /// </summary>
    public void OnButtonClick(TextButtonCell cell, DataGridViewCellMouseEventArgs e)
    {
        // Nothing happens when no handler is attached.
        if (this.ButtonClick != null)
        {
            this.ButtonClick(this, e);
        }
    }
}
