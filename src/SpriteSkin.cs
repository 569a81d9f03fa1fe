/*
 * Skins WinForms controls from sprite sheets in the project resources, each sheet named by a
 * control's Tag. SkinControls styles buttons, radio buttons and labels. Then, for each non-label
 * with a Tag, it hooks the mouse handlers and shows the full sheet. The handlers swap in one frame
 * cut by GetFrame: Hover on enter, Pressed on down, Normal on leave and up. Checked radio buttons
 * show Pressed in place of Hover or Normal. ReplaceBackgroundImage gives each new image to the
 * control and disposes the one it replaces.
 */
using IntelligentPlanning.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal class SpriteSkin
{
    /// <summary>
    /// Values start at 1, so a FrameState is not itself a frame index; GetFrame maps Normal to
    /// Disabled onto 0 to 3.
    /// </summary>
    public enum FrameState
    {
        Normal = 1,
        Hover = 2,
        Pressed = 3,
        Disabled = 4
    }

    public static string DefaultSheetName()
    {
        return "";
    }
    /// <summary>
    /// Call once per control: each call adds the mouse handlers again, and also the CheckedChanged
    /// handler for radio buttons, so a control skinned twice runs every handler twice.
    /// </summary>
    public static void SkinControls(List<Control> controls)
    {
        foreach (Control control in controls)
        {
            if (control is Button)
            {
                SkinButton(control);
            }
            if (control is Label)
            {
                SkinLabel(control);
            }
            if (control is RadioButton)
            {
                SkinRadioButton(control);
            }
            if (!(control is Label))
            {
                // Buttons and radio buttons already got a Tag from SkinButton or SkinRadioButton,
                // so only other control types can stop the loop here.
                if (control.Tag == null)
                {
                    // break ends the whole loop, so controls after the first untagged one in the
                    // list get no handlers and no image.
                    break;
                }
                control.MouseDown += new MouseEventHandler(SpriteSkin.OnControlMouseDown);
                control.MouseEnter += new EventHandler(SpriteSkin.OnControlMouseEnter);
                control.MouseLeave += new EventHandler(SpriteSkin.OnControlMouseLeave);
                control.MouseUp += new MouseEventHandler(SpriteSkin.OnControlMouseUp);
                string imageName = control.Tag.ToString();
                // Shows the whole sheet, all four frames, until the first mouse event swaps in a
                // single frame and disposes this image.
                control.BackgroundImage = GetSheet(imageName);
                control.Invalidate();
            }
        }
    }

    public static void SkinButton(Control control)
    {
        Button button = control as Button;
        button.FlatStyle = FlatStyle.Flat;
        // Transparent hover, press and checked colours keep the flat style from painting over the
        // sprite background.
        button.FlatAppearance.MouseOverBackColor = button.FlatAppearance.MouseDownBackColor = button.FlatAppearance.CheckedBackColor = Color.Transparent;
        button.ForeColor = Class11.color_1;
        if (button.Tag == null)
        {
            button.Tag = SpriteSkin.DefaultSheetName();
        }
    }

    public static void SkinLabel(Control control)
    {
        Label label = control as Label;
        label.ForeColor = Class11.color_1;
    }

    public static void SkinRadioButton(Control control)
    {
        RadioButton button = control as RadioButton;
        button.FlatStyle = FlatStyle.Flat;
        button.FlatAppearance.MouseOverBackColor = button.FlatAppearance.MouseDownBackColor = button.FlatAppearance.CheckedBackColor = Color.Transparent;
        button.ForeColor = Class11.color_1;
        if (button.Tag == null)
        {
            button.Tag = SpriteSkin.DefaultSheetName();
        }
        button.FlatAppearance.BorderSize = 0;
        // Keeps the frame and text colour in step with Checked, including when Checked is changed
        // from code.
        button.CheckedChanged += new EventHandler(SpriteSkin.OnRadioButtonCheckedChanged);
    }

    public static void OnRadioButtonCheckedChanged(object sender, EventArgs e)
    {
        RadioButton button = sender as RadioButton;
        string imageName = button.Tag.ToString();
        // A control with no sheet gets a null image, which clears its background.
        ReplaceBackgroundImage(button, button.Checked ? GetFrame(imageName, SpriteSkin.FrameState.Pressed)
            : GetFrame(imageName, SpriteSkin.FrameState.Normal));
        button.ForeColor = button.Checked ? Class11.color_7 : Class11.color_1;
    }

    private static void OnControlMouseEnter(object sender, EventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap image = GetFrame(imageName, SpriteSkin.FrameState.Hover);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                // A checked radio button keeps its Pressed frame while hovered.
                image = GetFrame(imageName, SpriteSkin.FrameState.Pressed);
            }
        }
        ReplaceBackgroundImage(control, image);
        control.Invalidate();
    }

    private static void OnControlMouseLeave(object sender, EventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap bitmap = GetFrame(imageName, SpriteSkin.FrameState.Normal);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                bitmap = GetFrame(imageName, SpriteSkin.FrameState.Pressed);
            }
        }
        ReplaceBackgroundImage(control, bitmap);
        control.Invalidate();
    }

    private static void OnControlMouseDown(object sender, MouseEventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        // Pressed for every control, whether or not a radio button is checked.
        ReplaceBackgroundImage(control, GetFrame(imageName, SpriteSkin.FrameState.Pressed));
        control.Invalidate();
    }

    private static void OnControlMouseUp(object sender, MouseEventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap bitmap = GetFrame(imageName, SpriteSkin.FrameState.Normal);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                bitmap = GetFrame(imageName, SpriteSkin.FrameState.Pressed);
            }
        }
        ReplaceBackgroundImage(control, bitmap);
        control.Invalidate();
    }

    /// <summary>
    /// The control takes ownership of image. The image it replaces is disposed unless it is the
    /// same object, so an image must not be used after it has been replaced.
    /// </summary>
    private static void ReplaceBackgroundImage(Control control, Image image)
    {
        Image old = control.BackgroundImage;
        control.BackgroundImage = image;
        if (old != null && old != image)
        {
            old.Dispose();
        }
    }


    public static Bitmap GetSheet(string imageName)
    {
        // Null or empty names give null without reaching the resource manager.
        if (imageName != null && !(imageName == ""))
        {
            // A missing resource gives null; a resource that is not a Bitmap makes the cast throw
            // InvalidCastException.
            return (Bitmap)Resources.ResourceManager_0.GetObject(imageName);
        }
        return null;
    }


    /// <summary>
    /// A sheet holds four equal-width frames side by side in FrameState order. For example, a
    /// 400x30 sheet gives 100-wide frames, and Pressed covers x 200 to 299. Integer division drops
    /// leftover columns, so a width of 402 still gives 100-wide frames.
    /// </summary>
    public static Bitmap GetFrame(string imageName, SpriteSkin.FrameState state)
    {
        Bitmap bitmap = GetSheet(imageName);
        if (bitmap == null)
        {
            return null;
        }
        // Enum values not listed below keep index 0, the Normal frame.
        int frameIndex = 0;
        switch (state)
        {
            case SpriteSkin.FrameState.Normal:
                frameIndex = 0;
                break;
            case SpriteSkin.FrameState.Hover:
                frameIndex = 1;
                break;
            case SpriteSkin.FrameState.Pressed:
                frameIndex = 2;
                break;
            case SpriteSkin.FrameState.Disabled:
                frameIndex = 3;
                break;
        }
        int frameWidth = bitmap.Width / 4;
        Rectangle rectangle = new Rectangle(frameIndex * frameWidth, 0, frameWidth, bitmap.Height);
        // The clone is a separate bitmap, so the sheet can be disposed. The caller owns the
        // returned frame.
        Bitmap frame = bitmap.Clone(rectangle, bitmap.PixelFormat);
        bitmap.Dispose();
        return frame;
    }

}
