// Stand-in for the maker's UI library MIVITIX_UI: the Garnero controls, built on the plain WinForms ones.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIVITIX_UI
{
    public enum GarneroButtonGroup { Ok, Cancel }

    public class GarneroForm : Form
    {
        /// <summary>
        /// False fixes the border so the user cannot resize the form.
        /// </summary>
        public bool Sizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog; }
        }
    }

    public class GarneroButton : Button
    {
        public bool IsSelected { get; set; }

        public GarneroButtonGroup GarneroButtonGroup { get; set; }
    }

    public class GarneroRadioButton : RadioButton
    {
    }

    public class GarneroLabel : Label
    {
    }

    public class GarneroTextBoxSimple : TextBox
    {
    }

    public class GarneroButtonDefinition
    {
        public EventHandler Button_Click { get; set; }
    }

    /// <summary>
    /// A captioned text box: the caption and any error message on top, the text below, and the
    /// buttons added by AddButton inside the box.
    /// </summary>
    public class GarneroTextBox : UserControl
    {
        private readonly Label _caption = new Label { AutoSize = true, Dock = DockStyle.Left };
        private readonly Label _error = new Label
        {
            Name = "labelError",
            Dock = DockStyle.Fill,
            ForeColor = Color.DarkRed,
            TextAlign = ContentAlignment.TopRight,
            Visible = false
        };
        private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };

        public GarneroTextBox()
        {
            var top = new Panel { Dock = DockStyle.Top, Height = 13 };
            top.Controls.Add(_error);
            top.Controls.Add(_caption);
            Controls.Add(_textBox);
            Controls.Add(top);
        }

        public string Label
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return _textBox.UseSystemPasswordChar; }
            set { _textBox.UseSystemPasswordChar = value; }
        }

        public void SetError(string message)
        {
            _error.Text = message;
            _error.Visible = true;
        }

        public void ClearError()
        {
            _error.Text = string.Empty;
            _error.Visible = false;
        }

        /// <summary>
        /// Puts a button inside the box, at its right or left end, that raises the definition's
        /// Button_Click.
        /// </summary>
        public void AddButton(GarneroButtonDefinition definition, bool alignRight)
        {
            var button = new Button
            {
                Text = "...",
                Width = 24,
                Dock = alignRight ? DockStyle.Right : DockStyle.Left
            };
            button.Click += definition.Button_Click;
            Controls.Add(button);
        }
    }

    public static class GarneroMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
