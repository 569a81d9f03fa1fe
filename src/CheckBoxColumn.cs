/*
 * A check-box grid column whose Class3 header cell and row cells drive each other. A header click
 * writes the header's state into every row. When the header cell's bool_2 is set, a cell click or
 * a row change counts the checked rows and sets the header to Checked, Unchecked or Indeterminate.
 * The handlers reach the rows, repaint and commit edits through DataGridView, so the column must
 * be in a grid before they run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

internal class CheckBoxColumn : DataGridViewCheckBoxColumn
{
    [Category("Custom"), DefaultValue(true), Description("表头复选框发生改变时")]
    public event DataGridViewCellMouseEventHandler HeaderCheckChanged;

    [Category("Custom"), DefaultValue(true), Description("复选框单元格的值更改时发生")]
    public event DataGridViewCellMouseEventHandler CellCheckChanged;

    public Class3 GetHeaderCell()
    {
        return (this.HeaderCell as Class3);
    }

    public CheckBoxColumn(bool headerOption = true, CheckState headerState = CheckState.Checked, bool syncWithCells = true)
    {
        this.HeaderCell = new Class3(headerOption, headerState, syncWithCells);
        this.CellTemplate = new Class4();
    }

    public void OnHeaderCheckClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        foreach (DataGridViewRow row in (IEnumerable) this.DataGridView.Rows)
        {
            // Only a Checked header writes true; an Unchecked or Indeterminate header clears every
            // row.
            row.Cells[this.Index].Value = this.GetHeaderCell().checkState_0 == CheckState.Checked;
        }
        if (this.HeaderCheckChanged != null)
        {
            this.HeaderCheckChanged(this, e);
        }
        this.DataGridView.EndEdit();
    }

    public void OnCellCheckClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (this.GetHeaderCell().bool_2)
        {
            int num = this.GetCheckedCount();
            // With 5 rows, 5 checked gives Checked, 0 gives Unchecked and 3 gives Indeterminate.
            // An empty grid passes the first test and becomes Checked.
            if (num == this.DataGridView.Rows.Count)
            {
                this.GetHeaderCell().checkState_0 = CheckState.Checked;
            }
            else if (num == 0)
            {
                this.GetHeaderCell().checkState_0 = CheckState.Unchecked;
            }
            else
            {
                this.GetHeaderCell().checkState_0 = CheckState.Indeterminate;
            }
            // Repaints the header so the new state shows.
            this.DataGridView.InvalidateCell(this.GetHeaderCell());
        }
        if (this.CellCheckChanged != null)
        {
            this.CellCheckChanged(this, e);
        }
        this.DataGridView.EndEdit();
    }

    /// <summary>
    /// Brings the header box in line with the rows after rows were added, removed or reloaded.
    /// </summary>
    public void OnRowsChanged(object sender, EventArgs e)
    {
        // Unlike the click path, an empty grid returns here and the header keeps its earlier
        // state.
        if (this.DataGridView == null || !this.GetHeaderCell().bool_2 || this.DataGridView.Rows.Count == 0)
        {
            return;
        }
        int num = this.GetCheckedCount();
        this.GetHeaderCell().checkState_0 = (num == this.DataGridView.Rows.Count) ? CheckState.Checked : ((num == 0) ? CheckState.Unchecked : CheckState.Indeterminate);
        this.DataGridView.InvalidateCell(this.GetHeaderCell());
    }

    public int GetCheckedCount()
    {
        int num = 0;
        foreach (DataGridViewRow row in (IEnumerable) this.DataGridView.Rows)
        {
            // A null value counts as unchecked; a value that Convert.ToBoolean cannot read throws.
            if (Convert.ToBoolean(row.Cells[this.Index].Value))
            {
                num++;
            }
        }
        return num;
    }
}
