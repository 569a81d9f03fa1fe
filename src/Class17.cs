/*
 * A DataGridView column that forwards mouse clicks on its own body cells through Event_0. It moves
 * its CellMouseClick handler whenever it is added to, moved between or removed from a grid.
 */
using System.Windows.Forms;

/// <summary>Text column that reports clicks on its cells through Event_0.</summary>
internal class Class17 : DataGridViewTextBoxColumn
{
	private DataGridView dataGridView_0;

	public event DataGridViewCellMouseEventHandler Event_0;

	protected override void OnDataGridViewChanged()
	{
		base.OnDataGridViewChanged();
		if (dataGridView_0 != null)
		{
			dataGridView_0.CellMouseClick -= method_0;
		}
		dataGridView_0 = DataGridView;
		if (dataGridView_0 != null)
		{
			dataGridView_0.CellMouseClick += method_0;
		}
	}

	private void method_0(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Header clicks have RowIndex -1 and are dropped, and clicks in other columns are ignored.
		if (e.ColumnIndex == Index && e.RowIndex >= 0)
		{
			Event_0?.Invoke(sender, e);
		}
	}
}
