using MIVITIX_UI;

namespace RENDAVO
{
    partial class EcmServerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GarneroTextBox textBoxEcmServer;
        private GarneroButton buttonAuthenticate;
        private GarneroLabel labelConnectionStatus;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxEcmServer = new MIVITIX_UI.GarneroTextBox();
            this.buttonAuthenticate = new MIVITIX_UI.GarneroButton();
            this.labelConnectionStatus = new MIVITIX_UI.GarneroLabel();
            this.SuspendLayout();
            // 
            // textBoxEcmServer
            // 
            this.textBoxEcmServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEcmServer.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxEcmServer.Label = "ECM Server";
            this.textBoxEcmServer.Location = new System.Drawing.Point(3, 3);
            this.textBoxEcmServer.Name = "textBoxEcmServer";
            this.textBoxEcmServer.Size = new System.Drawing.Size(354, 30);
            this.textBoxEcmServer.TabIndex = 0;
            this.textBoxEcmServer.UseSystemPasswordChar = false;
            // 
            // buttonAuthenticate
            // 
            this.buttonAuthenticate.IsSelected = false;
            this.buttonAuthenticate.Location = new System.Drawing.Point(3, 39);
            this.buttonAuthenticate.Name = "buttonAuthenticate";
            this.buttonAuthenticate.GarneroButtonGroup = MIVITIX_UI.GarneroButtonGroup.Cancel;
            this.buttonAuthenticate.Size = new System.Drawing.Size(142, 23);
            this.buttonAuthenticate.TabIndex = 1;
            this.buttonAuthenticate.Text = "Authenticate...";
            this.buttonAuthenticate.UseVisualStyleBackColor = true;
            this.buttonAuthenticate.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
            // 
            // labelConnectionStatus
            // 
            this.labelConnectionStatus.AutoSize = true;
            this.labelConnectionStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelConnectionStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelConnectionStatus.ForeColor = System.Drawing.Color.Black;
            this.labelConnectionStatus.Location = new System.Drawing.Point(151, 43);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(130, 15);
            this.labelConnectionStatus.TabIndex = 2;
            this.labelConnectionStatus.Text = "Successfully connected";
            this.labelConnectionStatus.Visible = false;
            // 
            // EcmServerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelConnectionStatus);
            this.Controls.Add(this.buttonAuthenticate);
            this.Controls.Add(this.textBoxEcmServer);
            this.Name = "EcmServerControl";
            this.Size = new System.Drawing.Size(360, 68);
            this.Load += new System.EventHandler(this.EcmServerControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
