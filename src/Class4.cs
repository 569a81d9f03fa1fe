/*
 * Body check-box cell that draws its own box centred over a plain background and border, with a
 * hover look, and flips its value when the box itself is clicked. The cell's Value holds the
 * checked state. After each flip the owning CheckBoxColumn is told through OnCellCheckClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

internal class Class4 : DataGridViewCheckBoxCell
{
    private bool isHot;
    private Rectangle checkBoxBounds;

    /// <summary>
    /// Convert.ToBoolean gives false for a null Value and throws for values it cannot convert, such
    /// as a non-boolean string.
    /// </summary>
    public bool Checked
    {
        get
        {
            return Convert.ToBoolean(base.Value);
        }
        set
        {
            base.Value = value;
        }
    }

    public Class4()
    {
        this.isHot = false;
    }

    public CheckBoxColumn method_0()
    {
        return base.OwningColumn as CheckBoxColumn;
    }

    public CheckBoxState method_1()
    {
        if (!this.Checked)
        {
            return (this.isHot ? CheckBoxState.UncheckedHot : CheckBoxState.UncheckedNormal);
        }
        return (this.isHot ? CheckBoxState.CheckedHot : CheckBoxState.CheckedNormal);
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
        // Selected cells use the selection back colour. Only the background, border and box are
        // painted, with no focus rectangle.
        Color backColor = base.DataGridView.SelectedCells.Contains(this) ? cellStyle.SelectionBackColor : cellStyle.BackColor;
        graphics.FillRectangle(new SolidBrush(backColor), cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
        base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        // Bounds are stored relative to the cell so OnMouseClick can test the cell-relative
        // e.Location. Before the first paint they are empty, so clicks go to the base.
        this.checkBoxBounds = this.GetCheckBoxBounds(cellBounds, CheckBoxRenderer.GetGlyphSize(graphics, this.method_1()));
        CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + this.checkBoxBounds.X, cellBounds.Y + this.checkBoxBounds.Y), this.method_1());
    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        this.isHot = this.IsOnCheckBox(e.Location);
        base.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseLeave(int rowIndex)
    {
        this.isHot = false;
        base.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
        if (this.IsOnCheckBox(e.Location))
        {
            this.Checked = !this.Checked;
            base.DataGridView.InvalidateCell(this);
            // The owning column must be a CheckBoxColumn, or this throws NullReferenceException.
            this.method_0().OnCellCheckClick(this, e);
        }
        else
        {
            base.OnMouseClick(e);
        }
    }

    private Rectangle GetCheckBoxBounds(Rectangle cellBounds, Size glyphSize)
    {
        return new Rectangle { Size = glyphSize, X = (cellBounds.Width / 2) - (glyphSize.Width / 2), Y = (cellBounds.Height / 2) - (glyphSize.Height / 2) };
    }

    private bool IsOnCheckBox(Point location)
    {
        return this.checkBoxBounds.Contains(location);
    }
}
