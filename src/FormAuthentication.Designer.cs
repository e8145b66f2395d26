using MIVITIX_UI;

namespace RENDAVO
{
    partial class FormAuthentication
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GarneroLabel labelUsername;
        private GarneroLabel labelPassword;
        private GarneroTextBoxSimple textBoxUsername;
        private GarneroTextBoxSimple textBoxPassword;
        private GarneroButton buttonOK;
        private GarneroButton buttonCancel;
        private GarneroRadioButton radioButtonSingleSignOn;
        private GarneroRadioButton radioButtonCredentials;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuthentication));
            this.labelUsername = new MIVITIX_UI.GarneroLabel();
            this.labelPassword = new MIVITIX_UI.GarneroLabel();
            this.textBoxUsername = new MIVITIX_UI.GarneroTextBoxSimple();
            this.textBoxPassword = new MIVITIX_UI.GarneroTextBoxSimple();
            this.buttonOK = new MIVITIX_UI.GarneroButton();
            this.buttonCancel = new MIVITIX_UI.GarneroButton();
            this.radioButtonSingleSignOn = new MIVITIX_UI.GarneroRadioButton();
            this.radioButtonCredentials = new MIVITIX_UI.GarneroRadioButton();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.BackColor = System.Drawing.Color.Transparent;
            this.labelUsername.Enabled = false;
            this.labelUsername.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelUsername.ForeColor = System.Drawing.Color.Black;
            this.labelUsername.Location = new System.Drawing.Point(43, 97);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(63, 15);
            this.labelUsername.TabIndex = 4;
            this.labelUsername.Text = "Username:";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Enabled = false;
            this.labelPassword.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelPassword.ForeColor = System.Drawing.Color.Black;
            this.labelPassword.Location = new System.Drawing.Point(43, 123);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(60, 15);
            this.labelPassword.TabIndex = 6;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUsername.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUsername.Enabled = false;
            this.textBoxUsername.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxUsername.Location = new System.Drawing.Point(112, 96);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(249, 23);
            this.textBoxUsername.TabIndex = 5;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Enabled = false;
            this.textBoxPassword.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPassword.Location = new System.Drawing.Point(112, 122);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(249, 23);
            this.textBoxPassword.TabIndex = 7;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.IsSelected = false;
            this.buttonOK.Location = new System.Drawing.Point(175, 158);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.GarneroButtonGroup = MIVITIX_UI.GarneroButtonGroup.Ok;
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.IsSelected = false;
            this.buttonCancel.Location = new System.Drawing.Point(271, 158);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.GarneroButtonGroup = MIVITIX_UI.GarneroButtonGroup.Cancel;
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // radioButtonSingleSignOn
            // 
            this.radioButtonSingleSignOn.AutoSize = true;
            this.radioButtonSingleSignOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSingleSignOn.Checked = true;
            this.radioButtonSingleSignOn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radioButtonSingleSignOn.ForeColor = System.Drawing.Color.White;
            this.radioButtonSingleSignOn.Location = new System.Drawing.Point(12, 42);
            this.radioButtonSingleSignOn.Name = "radioButtonSingleSignOn";
            this.radioButtonSingleSignOn.Size = new System.Drawing.Size(178, 17);
            this.radioButtonSingleSignOn.TabIndex = 2;
            this.radioButtonSingleSignOn.TabStop = true;
            this.radioButtonSingleSignOn.Text = "Use Windows single sign-on";
            this.radioButtonSingleSignOn.UseVisualStyleBackColor = false;
            this.radioButtonSingleSignOn.CheckedChanged += new System.EventHandler(this.RadioButtonSingleSignOn_CheckedChanged);
            // 
            // radioButtonCredentials
            // 
            this.radioButtonCredentials.AutoSize = true;
            this.radioButtonCredentials.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCredentials.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radioButtonCredentials.ForeColor = System.Drawing.Color.White;
            this.radioButtonCredentials.Location = new System.Drawing.Point(12, 69);
            this.radioButtonCredentials.Name = "radioButtonCredentials";
            this.radioButtonCredentials.Size = new System.Drawing.Size(152, 17);
            this.radioButtonCredentials.TabIndex = 3;
            this.radioButtonCredentials.Text = "Use credentials to login";
            this.radioButtonCredentials.UseVisualStyleBackColor = false;
            this.radioButtonCredentials.CheckedChanged += new System.EventHandler(this.RadioButtonCredentials_CheckedChanged);
            // 
            // FormAuthentication
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(376, 193);
            this.Controls.Add(this.radioButtonCredentials);
            this.Controls.Add(this.radioButtonSingleSignOn);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelUsername);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(376, 190);
            this.Name = "FormAuthentication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ECM Authentication";
            this.Load += new System.EventHandler(this.FormAuthentication_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
