/*
 * A grid cell that places its text relative to an image of the owning column's ImageSize. It sizes
 * that text by a display width in which a character counts double when gb2312 encodes it as two
 * bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal class DataGridViewButtonImageCell : DataGridViewTextBoxCell
{
	private Image currentImage;

	private Rectangle imageBounds;

	private bool isPressed;

	public bool IsHighlighted;

	public DataGridViewButtonImageCell()
	{
		this.isPressed = false;
		this.IsHighlighted = false;
	}

	/// <summary>
	/// Value must be non-null. For example, ImageSize 64, display width 4 and font size 9 give 32 -
	/// 18 = 14, plus 4 - 2, so 16.
	/// </summary>
	public int GetTextLeft()
	{
		return System.Convert.ToInt32((float)(this.GetOwningButtonColumn().ImageSize / 2) - (float)this.GetDisplayWidth(this.Value.ToString()) * this.GetOwningButtonColumn().TextFont.Size / 2f) + (this.GetDisplayWidth(this.Value.ToString()) - 2);
	}

	public int GetTextTop()
	{
		return System.Convert.ToInt32(this.GetOwningButtonColumn().ImageSize / 2 - this.GetOwningButtonColumn().TextFont.Height / 2) - 1;
	}

	public DataGridViewButtonImageColumn GetOwningButtonColumn()
	{
		// Returns null in any other column type, so the text methods then throw.
		return base.OwningColumn as DataGridViewButtonImageColumn;
	}

	public int GetDisplayWidth(string text)
	{
		int num = text.Length;
		for (int i = 0; i < text.Length; i++)
		{
			if (System.Text.Encoding.GetEncoding("gb2312").GetBytes(text.Substring(i, 1)).Length == 2)
			{
				num++;
			}
		}
		return num;
	}
}
