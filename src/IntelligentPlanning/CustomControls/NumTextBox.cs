/*
 * Limits the keys typed into a text box to digits, backspace and a configurable set of extra
 * characters, and turns full-width comma, semicolon and full stop into their ASCII forms. SkipChar
 * fills the allowed set, and for ',' and ';' it also accepts their full-width forms. With IsIntNum
 * off, the key handler adds '.' and '。' to the accepted set on the first key press. In decimal
 * mode with no skip characters, it also blocks a leading '.', a second '.' and a '0' after a lone
 * "0". Only KeyPress is filtered, so text set in code is not checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public class NumTextBox : TextBox
    {
        public bool IsIntNum
        {
            get
            {
                return this.bool_0;
            }
            set
            {
                this.bool_0 = value;
            }
        }
        public string SkipChar
        {
            get
            {
                // The getter reads only the allowed list, so the full-width forms added by the
                // setter are not part of the returned value.
                return Class1.smethod_92<char>(this.list_0);
            }
            set
            {
                // Both lists are cleared, so each assignment replaces the set rather than adding
                // to it; setting ",-" gives allowed {',', '-'} and extra {'，'}. A null value
                // throws on Length.
                this.list_0.Clear();
                this.list_1.Clear();
                string skipChar = value;
                for (int i = 0; i < skipChar.Length; i++)
                {
                    char chr = skipChar[i];
                    this.list_0.Add(chr);
                    switch (chr)
                    {
                        case ',':
                            this.list_1.Add('，');
                            break;
                        case ';':
                            this.list_1.Add('；');
                            break;
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        private IContainer components = null;
        private bool bool_0 = false;
        private List<char> list_0 = new List<char>();
        private List<char> list_1 = new List<char>();
        public NumTextBox()
        {
            this.InitializeComponent();
            this.KeyPress += new KeyPressEventHandler(this.NumTextBox_KeyPress);
        }
        private void NumTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once added, '.' stays accepted until SkipChar is assigned again, even if IsIntNum is
            // turned on later.
            if (!this.bool_0 && !this.list_1.Contains('.'))
            {
                this.list_1.Add('.');
                this.list_1.Add('。');
            }
            char keyChar = e.KeyChar;
            // char.IsDigit also accepts other Unicode decimal digits, such as full-width ones.
            // Backspace passes so that deleting still works.
            if (keyChar != '\b' && !char.IsDigit(keyChar) && !this.list_0.Contains(keyChar) && !this.list_1.Contains(keyChar))
            {
                //屏蔽非法字符(非数字字符)
                e.Handled = true;
            }
            else
            {
                TextBox textBox = sender as TextBox;
                char keyChar2 = e.KeyChar;
                // The full-width separators are replaced in e.KeyChar, so the box receives ',',
                // ';' or '.' in their place.
                switch (keyChar2)
                {
                    case '，':
                        keyChar2 = ',';
                        break;
                    case '；':
                        keyChar2 = ';';
                        break;
                    default:
                        switch (keyChar2)
                        {
                            case '。':
                                keyChar2 = '.';
                                break;
                        }
                        break;
                }
                e.KeyChar = keyChar2;
                // These checks run only in decimal mode with an empty SkipChar; once any skip
                // character is set, extra '.' and leading zeros pass. With Text "0", typing '0' is
                // blocked, but typing '5' gives "05".
                if (!this.bool_0 && this.list_0.Count == 0)
                {
                    if (textBox.Text == "" && keyChar2 == '.')
                    {
                        e.Handled = true;
                    }
                    // The whole Text is checked rather than the selection, so '.' stays blocked
                    // even when the existing '.' is selected and would be replaced.
                    if (textBox.Text.Contains(".") && keyChar2 == '.')
                    {
                        e.Handled = true;
                    }
                    if (textBox.Text == "0" && keyChar2 == '0')
                    {
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
