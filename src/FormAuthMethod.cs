/*
 * Shows a fixed-size dialog where the user picks one of three authentication methods with radio
 * buttons. The constructor checks the radio button that matches the AuthMethod it is given. OK
 * turns the checked button back into AuthMethod and closes with DialogResult.OK. Cancel closes
 * with DialogResult.Cancel and leaves AuthMethod as it was. The caller reads AuthMethod after the
 * dialog closes.
 */
using MIVITIX_Logging;
using MIVITIX_UI;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace RENDAVO
{
    /// <summary>
    /// The dialog can receive None, but OK can never produce it.
    /// </summary>
    public enum AuthMethod { None, Credentials, SSO, OAuth}

    public class FormAuthMethod : GarneroForm
    {
        private System.ComponentModel.IContainer components;

        private GarneroRadioButton radioButtonOAuth;
        private GarneroRadioButton radioButtonSSO;
        private GarneroRadioButton radioButtonBasic;
        private GarneroButton buttonCancel;
        private GarneroButton buttonOK;

        public FormAuthMethod(Icon icon, AuthMethod authMethod)
        {
            this.InitializeComponent();
            if (icon != null)
            {
                this.Icon = icon;
            }
            else
            {
                // With no icon given, the title bar shows none instead of a default.
                this.ShowIcon = false;
            }
            this.AuthMethod = authMethod;
            switch (this.AuthMethod)
            {
                // None falls through to Basic, so the dialog always opens with one option checked.
                case AuthMethod.None:
                case AuthMethod.Credentials:
                    radioButtonBasic.Checked = true;
                    break;
                case AuthMethod.SSO:
                    radioButtonSSO.Checked = true;
                    break;
                case AuthMethod.OAuth:
                    radioButtonOAuth.Checked = true;
                    break;
                // This is reached only by an undeclared value cast into the enum; Basic then stays
                // checked from InitializeComponent.
                default:
                    Log.Error(String.Format("Unsupported authentication method: {0}", this.AuthMethod), 1);
                    break;
            }

        }

        /// <summary>
        /// Holds the value passed in, or the method the user confirmed with OK.
        /// </summary>
        public AuthMethod AuthMethod { get; set; }

  
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radioButtonBasic.Checked)
                {
                    this.AuthMethod = AuthMethod.Credentials;
                }
                else if(this.radioButtonSSO.Checked)
                {
                    this.AuthMethod = AuthMethod.SSO;
                }
                else
                {
                    this.AuthMethod = AuthMethod.OAuth;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during ButtonOK_Click");
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during ButtonCancel_Click");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers OK through AcceptButton, and Escape triggers Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonOAuth = new GarneroRadioButton();
            this.radioButtonSSO = new GarneroRadioButton();
            this.radioButtonBasic = new GarneroRadioButton();
            this.buttonCancel = new GarneroButton();
            this.buttonOK = new GarneroButton();
            this.SuspendLayout();
            // 
            // radioButtonOAuth
            // 
            this.radioButtonOAuth.AutoSize = true;
            this.radioButtonOAuth.BackColor = Color.Transparent;
            this.radioButtonOAuth.Font = new Font("Segoe UI", 9F);
            this.radioButtonOAuth.ForeColor = Color.Black;
            this.radioButtonOAuth.Location = new Point(26, 130);
            this.radioButtonOAuth.Margin = new Padding(2);
            this.radioButtonOAuth.Name = "radioButtonOAuth";
            this.radioButtonOAuth.Size = new Size(105, 17);
            this.radioButtonOAuth.TabIndex = 5;
            this.radioButtonOAuth.Text = "OAuth (Bearer)";
            this.radioButtonOAuth.UseVisualStyleBackColor = false;
            // 
            // radioButtonSSO
            // 
            this.radioButtonSSO.AutoSize = true;
            this.radioButtonSSO.BackColor = Color.Transparent;
            this.radioButtonSSO.Font = new Font("Segoe UI", 9F);
            this.radioButtonSSO.ForeColor = Color.Black;
            this.radioButtonSSO.Location = new Point(26, 93);
            this.radioButtonSSO.Margin = new Padding(2);
            this.radioButtonSSO.Name = "radioButtonSSO";
            this.radioButtonSSO.Size = new Size(165, 17);
            this.radioButtonSSO.TabIndex = 4;
            this.radioButtonSSO.Text = "Windows SSO (Negotiate)";
            this.radioButtonSSO.UseVisualStyleBackColor = false;
            // 
            // radioButtonBasic
            // 
            this.radioButtonBasic.AutoSize = true;
            this.radioButtonBasic.BackColor = Color.Transparent;
            this.radioButtonBasic.Checked = true;
            this.radioButtonBasic.Font = new Font("Segoe UI", 9F);
            this.radioButtonBasic.ForeColor = Color.Black;
            this.radioButtonBasic.Location = new Point(26, 56);
            this.radioButtonBasic.Margin = new Padding(2);
            this.radioButtonBasic.Name = "radioButtonBasic";
            this.radioButtonBasic.Size = new Size(195, 17);
            this.radioButtonBasic.TabIndex = 3;
            this.radioButtonBasic.TabStop = true;
            this.radioButtonBasic.Text = "Username and Password (Basic)";
            this.radioButtonBasic.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.IsSelected = false;
            this.buttonCancel.Location = new Point(172, 179);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.GarneroButtonGroup = GarneroButtonGroup.Cancel;
            this.buttonCancel.Size = new Size(90, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.IsSelected = false;
            this.buttonOK.Location = new Point(76, 179);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.GarneroButtonGroup = GarneroButtonGroup.Ok;
            this.buttonOK.Size = new Size(90, 23);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // FormAuthMethod
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(274, 214);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonOAuth);
            this.Controls.Add(this.radioButtonSSO);
            this.Controls.Add(this.radioButtonBasic);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(274, 214);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(274, 214);
            this.Name = "FormAuthMethod";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Authentication Method";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
