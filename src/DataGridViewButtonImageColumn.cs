/*
 * A grid column that holds default, selected and pressed images, an image size and a text font,
 * and sets DataGridViewButtonImageCell as its cell template. Rows added later therefore get cells
 * that read ImageSize and TextFont back through their owning column.
 */
using System.Drawing;
using System.Windows.Forms;

internal class DataGridViewButtonImageColumn : DataGridViewColumn
{
	private Image defaultImage;

	private Image selectedImage;

	private Image pressedImage;

	private int imageSize;

	public Font TextFont;

	/// <summary>
	/// The Category and Description attributes group these properties and describe them in the
	/// designer's property grid.
	/// </summary>
	[System.ComponentModel.Category("外观")]
	[System.ComponentModel.Description("图形按下后的外观")]
	public Image PressedImage
	{
		get
		{
			return this.pressedImage;
		}
		set
		{
			this.pressedImage = value;
		}
	}

	[System.ComponentModel.Category("外观")]
	[System.ComponentModel.Description("图形被选中的外观")]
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

	[System.ComponentModel.Category("外观")]
	[System.ComponentModel.Description("图形的默认外观")]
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

	[System.ComponentModel.Category("外观")]
	[System.ComponentModel.Description("图形的大小")]
	public int ImageSize
	{
		get
		{
			return this.imageSize;
		}
		set
		{
			this.imageSize = value;
		}
	}

	public DataGridViewButtonImageColumn(Image defaultImage, Image selectedImage, Image pressedImage, int imageSize)
	{
		this.DefaultImage = defaultImage;
		this.SelectedImage = selectedImage;
		this.PressedImage = pressedImage;
		this.imageSize = imageSize;
		// A fixed 9-point font whose Size and Height the cells use to centre their text.
		this.TextFont = new Font("微软雅黑", 9f);
		base.CellTemplate = new DataGridViewButtonImageCell();
	}
}
