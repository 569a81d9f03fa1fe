/*
 * Paints the header's background and borders without its text and then, if bool_0 is set, a check
 * box centred in the cell. The box's bounds are stored on each paint and reused for hit tests.
 * Mouse moves over the box give it a hot look, and clicks on it change checkState_0 before the
 * owning column is told. method_1 turns checkState_0, the hover flag and CheckBoxEnabled into the
 * one renderer state used both to size and to draw the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

/// <summary>
/// Column header cell that, when bool_0 is set, draws a centred tri-state check box. Clicks on the
/// box are passed to the owning CheckBoxColumn through method_1.
/// </summary>
internal class Class3 : DataGridViewColumnHeaderCell
{
    public bool bool_0;
    public CheckState checkState_0;
    private bool isHot;
    /// <summary>
    /// Relative to the cell and set in Paint. Until Paint runs with bool_0 set, it is empty and no
    /// point hits it.
    /// </summary>
    private Rectangle checkBoxBounds;
    public bool bool_2;
    // Off while the grid has no rows: the box is drawn greyed and ignores clicks.
    public bool CheckBoxEnabled = true;

    public Class3(bool bool_3, CheckState checkState_1, bool bool_4)
    {
        this.bool_0 = bool_3;
        this.checkState_0 = checkState_1;
        this.bool_2 = bool_4;
        this.isHot = false;
    }

    public CheckBoxColumn method_0()
    {
        return base.OwningColumn as CheckBoxColumn;
    }

    /// <summary>
    /// Disabled states ignore hover. Indeterminate falls through to the Mixed states.
    /// </summary>
    public CheckBoxState method_1()
    {
        if (!this.CheckBoxEnabled)
        {
            return this.checkState_0 == CheckState.Checked ? CheckBoxState.CheckedDisabled : (this.checkState_0 == CheckState.Unchecked ? CheckBoxState.UncheckedDisabled : CheckBoxState.MixedDisabled);
        }
        switch (this.checkState_0)
        {
            case CheckState.Unchecked:
                return (this.isHot ? CheckBoxState.UncheckedHot : CheckBoxState.UncheckedNormal);

            case CheckState.Checked:
                return (this.isHot ? CheckBoxState.CheckedHot : CheckBoxState.CheckedNormal);
        }
        return (this.isHot ? CheckBoxState.MixedHot : CheckBoxState.MixedNormal);
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
        // Passing empty value and formatted value keeps the base from drawing the header text.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
        if (this.bool_0)
        {
            this.checkBoxBounds = this.GetCheckBoxBounds(cellBounds, CheckBoxRenderer.GetGlyphSize(graphics, this.method_1()));
            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + this.checkBoxBounds.X, cellBounds.Y + this.checkBoxBounds.Y), this.method_1());
        }
    }


    private Rectangle GetCheckBoxBounds(Rectangle cellBounds, Size glyphSize)
    {
        // Cell-relative, like the mouse locations given to cell events. For example, a 100x24 cell
        // with a 13x13 glyph gives X = 50 - 6 = 44 and Y = 12 - 6 = 6.
        return new Rectangle { Size = glyphSize, X = (cellBounds.Width / 2) - (glyphSize.Width / 2), Y = (cellBounds.Height / 2) - (glyphSize.Height / 2) };
    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        // Repaints on every move so the hot look follows the pointer.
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
        if (this.CheckBoxEnabled && this.IsOnCheckBox(e.Location))
        {
            // Unchecked goes to Checked, while Checked and Indeterminate both go to Unchecked, so
            // a click never produces Indeterminate.
            switch (this.checkState_0)
            {
                case CheckState.Unchecked:
                    this.checkState_0 = CheckState.Checked;
                    break;

                case CheckState.Checked:
                    this.checkState_0 = CheckState.Unchecked;
                    break;

                default:
                    this.checkState_0 = CheckState.Unchecked;
                    break;
            }
            base.DataGridView.InvalidateCell(this);
            // The owning column must be a CheckBoxColumn, or this throws NullReferenceException.
            this.method_0().OnHeaderCheckClick(this, e);
        }
        else
        {
            base.OnMouseClick(e);
        }
    }

    private bool IsOnCheckBox(Point location)
    {
        return this.checkBoxBounds.Contains(location);
    }
}
