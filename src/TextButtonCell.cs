/*
 * A text box cell that draws an image button at its right edge and sends clicks on that button to
 * its owning TextButtonColumn. Paint picks the column's selected image on hover or row selection,
 * or its default image otherwise, and records that image's size. GetButtonWidth, the editing
 * padding and the mouse hit tests all read that stored size. Before the first Paint the size is
 * zero, so the button is only 3 pixels wide.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
[ToolboxItem(false)]
class TextButtonCell: DataGridViewTextBoxCell
{
    private const int ButtonMargin = 3;
    /// <summary>
    /// Padding saved before editing widened it, so OnLeave can restore it.
    /// </summary>
    private Padding originalPadding;
    /// <summary>
    /// Prevents a second InitializeEditingControl from saving the already widened padding as the
    /// original.
    /// </summary>
    private bool paddingWidened;
    /// <summary>
    /// Set only in Paint from the image last drawn.
    /// </summary>
    private int imageWidth;
    private int imageHeight;
    private Image currentImage;
    /// <summary>
    /// Set by OnMouseMove and cleared by OnMouseLeave; Paint reads it to pick the image.
    /// </summary>
    private bool mouseOverButton;

    public TextButtonCell()
    {
        this.imageWidth = 0;
        this.imageHeight = 0;
        mouseOverButton = false;
    }

    public TextButtonColumn GetButtonColumn()
    {
        return this.OwningColumn as TextButtonColumn;
    }

    /// <summary>
    /// Width of the button area: the image width plus a 3-pixel margin. For example, a 16-pixel
    /// image gives 19.
    /// </summary>
    public int GetButtonWidth()
    {
        return this.imageWidth + 3;
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        // Throws if the cell is not in a TextButtonColumn, since GetButtonColumn then returns
        // null.
        if(mouseOverButton || this.DataGridView.SelectedRows.Contains(this.OwningRow))
        {
            this.currentImage = GetButtonColumn().SelectedImage;
        }
        else
        {
            this.currentImage = GetButtonColumn().DefaultImage;
        }
        this.imageWidth = currentImage.Width;
        this.imageHeight = currentImage.Height;
        // Right-aligns and vertically centres the image. For example, a cell 100 wide and 22 high
        // with a 16×16 image draws at X+81, Y+3.
        graphics.DrawImage(this.currentImage, new Rectangle(cellBounds.X + 
        cellBounds.Width - GetButtonWidth(), cellBounds.Height / 2 - 
        this.imageHeight / 2 + cellBounds.Y, this.imageWidth, this.imageHeight));
    }
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        if (!this.paddingWidened)
        {
            this.originalPadding = this.Style.Padding;
            this.paddingWidened = true;
        }
        Padding padding = this.originalPadding;
        // Reserves the button width on the right so the editor's text stops before the image.
        this.Style.Padding = new Padding(padding.Left, padding.Top, padding.Right + this.GetButtonWidth(), padding.Bottom);
    }
    protected override void OnLeave(int rowIndex, bool throughMouseClick)
    {
        base.OnLeave(rowIndex, throughMouseClick);
        this.Style.Padding = originalPadding;
        this.paddingWidened = false;
    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        // e.X is relative to the cell, and the column width serves as the cell width. With width
        // 100 and a 19-pixel button, the pointer is over the button from X 81.
        mouseOverButton = e.X >= this.OwningColumn.Width - this.GetButtonWidth();
        // Repaints so the image swaps immediately.
        this.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseLeave(int rowIndex)
    {
        mouseOverButton = false;
        this.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
        // Clicks left of the image keep normal cell behaviour. Anything else is a button click.
        if (e.X < this.OwningColumn.Width - this.imageWidth)
        {
            base.OnMouseClick(e);
        }
        else
        {
            this.GetButtonColumn().OnButtonClick(this, e);
        }
    }

    protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
    {
        // Only raises ButtonClick here when DoubleClickTriggers is enabled. Otherwise the grid's
        // default double-click handling runs.
        if (this.GetButtonColumn().DoubleClickTriggers && e.X < this.OwningColumn.Width - this.imageWidth)
        {
            this.GetButtonColumn().OnButtonClick(this, e);
        }
        else
        {
            base.OnMouseDoubleClick(e);
        }
    }
}
