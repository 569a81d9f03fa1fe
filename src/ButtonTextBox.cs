/*
 * A text box with a flat button fixed inside its right edge, and clicking the button raises
 * ButtonClick with the button as sender. The constructor calls OnCreateControl itself to build and
 * place the button. The framework's later call finds the button already in Controls and goes
 * straight to the base method.
 */
using IntelligentPlanning.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

internal class ButtonTextBox : TextBox
{
    private Button moreButton;
    public const int ButtonWidth = 0x19;

    public event EventHandler<EventArgs> ButtonClick;

    public Image GetButtonImage()
    {
        return this.moreButton.Image;
    }

    public void SetButtonImage(Image image)
    {
        if (this.moreButton.Image != image)
        {
            this.moreButton.Image = image;
        }
    }

    public ButtonTextBox()
    {
        Padding padding = base.Padding;
        base.Padding = new Padding(padding.Left + 100, padding.Top, padding.Right + 100, padding.Bottom);
        this.OnCreateControl();
    }

    private void moreButton_MouseEnter(object sender, EventArgs e)
    {
        this.moreButton.Cursor = Cursors.Default;
    }

    public void moreButton_Click(object sender, EventArgs e)
    {
        if (this.ButtonClick != null)
        {
            this.ButtonClick(sender, e);
        }
    }

    protected override void OnCreateControl()
    {
        // On the first pass moreButton is null, so Contains is false and the button is created. On
        // any later call the button is found and no second one is added.
        if (!base.Controls.Contains(this.moreButton))
        {
            this.moreButton = new Button();
            this.moreButton.Width = ButtonWidth;
            this.moreButton.Font = new Font("Tahoma", 9f);
            this.moreButton.ImageAlign = ContentAlignment.MiddleCenter;
            this.moreButton.FlatStyle = FlatStyle.Flat;
            this.moreButton.FlatAppearance.BorderSize = 0;
            // The pressed and hover colours match the text box background, so the borderless flat
            // button shows no highlight.
            this.moreButton.FlatAppearance.MouseDownBackColor = base.BackColor;
            this.moreButton.FlatAppearance.MouseOverBackColor = base.BackColor;
            base.Controls.Add(this.moreButton);
            this.moreButton.MouseEnter += new EventHandler(this.moreButton_MouseEnter);
            this.moreButton.Click += new EventHandler(this.moreButton_Click);
            this.moreButton.Top = -1;
            try
            {
                // If the resource image fails to load, the error is ignored and the button has no
                // image.
                this.moreButton.Image = Resources.BtnMore2;
            }
            catch
            {
            }
            this.moreButton.Height = base.Height;
            // For example, a box 200 wide gives a left of 200 - 25 - 2 = 173. The right anchor
            // then holds that gap as the box resizes.
            this.moreButton.Left = (base.Width - this.moreButton.Width) - 2;
            this.moreButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right);
        }
        base.OnCreateControl();
    }
}
