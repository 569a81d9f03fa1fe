using IntelligentPlanning.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Skins buttons, labels and radio buttons from sprite sheets stored as resources. Each control's
/// Tag holds the resource name of its sheet.
/// </summary>
internal class Class23
{
    public enum Enum0
    {
        Normal = 1,
        Hover = 2,
        Pressed = 3,
        Disabled = 4
    }

    public static string smethod_0()
    {
        return "";
    }
    /// <summary>
    /// Labels only get a text colour. Every other control also gets mouse handlers and starts with
    /// its whole sheet as background. A non-label control with a null Tag ends the loop, so
    /// controls after it in the list are left unwired.
    /// </summary>
    public static void smethod_1(List<Control> pImageControlList)
    {
        foreach (Control control in pImageControlList)
        {
            if (control is Button)
            {
                smethod_2(control);
            }
            if (control is Label)
            {
                smethod_3(control);
            }
            if (control is RadioButton)
            {
                smethod_4(control);
            }
            if (!(control is Label))
            {
                // Buttons and radio buttons already got a Tag from smethod_2 or smethod_4, so only
                // other control types can stop the loop here.
                if (control.Tag == null)
                {
                    break;
                }
                control.MouseDown += new MouseEventHandler(Class23.OnControlMouseDown);
                control.MouseEnter += new EventHandler(Class23.OnControlMouseEnter);
                control.MouseLeave += new EventHandler(Class23.OnControlMouseLeave);
                control.MouseUp += new MouseEventHandler(Class23.OnControlMouseUp);
                string imageName = control.Tag.ToString();
                // This shows the full sheet, not a single frame. The first mouse event swaps in
                // one frame.
                control.BackgroundImage = smethod_10(imageName);
                control.Invalidate();
            }
        }
    }

    public static void smethod_2(Control control_0)
    {
        Button button = control_0 as Button;
        button.FlatStyle = FlatStyle.Flat;
        // Transparent flat colours stop the system hover and press tints from covering the sprite
        // frame.
        button.FlatAppearance.MouseOverBackColor = button.FlatAppearance.MouseDownBackColor = button.FlatAppearance.CheckedBackColor = Color.Transparent;
        button.ForeColor = Class11.color_1;
        if (button.Tag == null)
        {
            button.Tag = Class23.smethod_0();
        }
    }

    public static void smethod_3(Control control_0)
    {
        Label label = control_0 as Label;
        label.ForeColor = Class11.color_1;
    }

    public static void smethod_4(Control control_0)
    {
        RadioButton button = control_0 as RadioButton;
        button.FlatStyle = FlatStyle.Flat;
        button.FlatAppearance.MouseOverBackColor = button.FlatAppearance.MouseDownBackColor = button.FlatAppearance.CheckedBackColor = Color.Transparent;
        button.ForeColor = Class11.color_1;
        if (button.Tag == null)
        {
            button.Tag = Class23.smethod_0();
        }
        button.FlatAppearance.BorderSize = 0;
        // From here the checked state picks the frame: checked shows the Pressed frame with
        // color_7 text.
        button.CheckedChanged += new EventHandler(Class23.smethod_5);
    }

    public static void smethod_5(object sender, EventArgs e)
    {
        RadioButton button = sender as RadioButton;
        string imageName = button.Tag.ToString();
        smethod_12(button, button.Checked ? smethod_11(imageName, Class23.Enum0.Pressed)
            : smethod_11(imageName, Class23.Enum0.Normal));
        button.ForeColor = button.Checked ? Class11.color_7 : Class11.color_1;
    }

    /// <summary>
    /// On enter, leave and release, a checked radio button keeps its Pressed frame so the check
    /// stays visible.
    /// </summary>
    private static void OnControlMouseEnter(object sender, EventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap image = smethod_11(imageName, Class23.Enum0.Hover);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                image = smethod_11(imageName, Class23.Enum0.Pressed);
            }
        }
        smethod_12(control, image);
        control.Invalidate();
    }

    private static void OnControlMouseLeave(object sender, EventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap bitmap = smethod_11(imageName, Class23.Enum0.Normal);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                bitmap = smethod_11(imageName, Class23.Enum0.Pressed);
            }
        }
        smethod_12(control, bitmap);
        control.Invalidate();
    }

    private static void OnControlMouseDown(object sender, MouseEventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        smethod_12(control, smethod_11(imageName, Class23.Enum0.Pressed));
        control.Invalidate();
    }

    private static void OnControlMouseUp(object sender, MouseEventArgs e)
    {
        Control control = sender as Control;
        string imageName = control.Tag.ToString();
        Bitmap bitmap = smethod_11(imageName, Class23.Enum0.Normal);
        if (control is RadioButton)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                bitmap = smethod_11(imageName, Class23.Enum0.Pressed);
            }
        }
        smethod_12(control, bitmap);
        control.Invalidate();
    }

    private static void smethod_12(Control control, Image image)
    {
        Image old = control.BackgroundImage;
        control.BackgroundImage = image;
        if (old != null && old != image)
        {
            old.Dispose();
        }
    }


    /// <summary>
    /// Null or empty names give null. A name with no matching resource also gives null, because
    /// GetObject returns null and the cast passes it through.
    /// </summary>
    public static Bitmap smethod_10(string string_0)
    {
        if (string_0 != null && !(string_0 == ""))
        {
            return (Bitmap)Resources.ResourceManager_0.GetObject(string_0);
        }
        return null;
    }


    /// <summary>
    /// A sheet holds four equal-width frames side by side in Enum0 order. For example, a 400x30
    /// sheet gives 100-wide frames, and Pressed covers x 200 to 299. Integer division drops
    /// leftover columns, so a width of 402 still gives 100-wide frames.
    /// </summary>
    public static Bitmap smethod_11(string string_0, Class23.Enum0 enum0_0)
    {
        Bitmap bitmap = smethod_10(string_0);
        if (bitmap == null)
        {
            return null;
        }
        int num = 0;
        switch (enum0_0)
        {
            case Class23.Enum0.Normal:
                num = 0;
                break;
            case Class23.Enum0.Hover:
                num = 1;
                break;
            case Class23.Enum0.Pressed:
                num = 2;
                break;
            case Class23.Enum0.Disabled:
                num = 3;
                break;
        }
        int num2 = bitmap.Width / 4;
        Rectangle rectangle = new Rectangle(num * num2, 0, num2, bitmap.Height);
        // Each call clones a new bitmap from the sheet.
        Bitmap frame = bitmap.Clone(rectangle, bitmap.PixelFormat);
        bitmap.Dispose();
        return frame;
    }

}
