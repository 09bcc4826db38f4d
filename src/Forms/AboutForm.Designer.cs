namespace SmartSerial.Forms
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.ProgramNameLabel = new System.Windows.Forms.Label();
            this.ProgramInfoLabel = new System.Windows.Forms.Label();
            this.HomePageHyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.ShowHelpCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ProgramNameLabel
            // 
            this.ProgramNameLabel.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold);
            this.ProgramNameLabel.Location = new System.Drawing.Point(12, 12);
            this.ProgramNameLabel.Name = "ProgramNameLabel";
            this.ProgramNameLabel.Size = new System.Drawing.Size(336, 26);
            this.ProgramNameLabel.TabIndex = 0;
            this.ProgramNameLabel.Text = "Program Name";
            // 
            // ProgramInfoLabel
            // 
            this.ProgramInfoLabel.Location = new System.Drawing.Point(12, 44);
            this.ProgramInfoLabel.Name = "ProgramInfoLabel";
            this.ProgramInfoLabel.Size = new System.Drawing.Size(336, 40);
            this.ProgramInfoLabel.TabIndex = 1;
            this.ProgramInfoLabel.Text = "Program Version";
            // 
            // HomePageHyperlink
            // 
            this.HomePageHyperlink.Location = new System.Drawing.Point(12, 88);
            this.HomePageHyperlink.Name = "HomePageHyperlink";
            this.HomePageHyperlink.Size = new System.Drawing.Size(336, 20);
            this.HomePageHyperlink.TabIndex = 2;
            this.HomePageHyperlink.Text = "Home Page";
            this.HomePageHyperlink.Click += new System.EventHandler(this.HomePageHyperlink_Click);
            // 
            // ShowHelpCheckBox
            // 
            this.ShowHelpCheckBox.Location = new System.Drawing.Point(12, 116);
            this.ShowHelpCheckBox.Name = "ShowHelpCheckBox";
            this.ShowHelpCheckBox.Size = new System.Drawing.Size(200, 24);
            this.ShowHelpCheckBox.TabIndex = 3;
            this.ShowHelpCheckBox.Text = "Show help";
            this.ShowHelpCheckBox.CheckedChanged += new System.EventHandler(this.ShowHelpCheckBox_CheckedChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseButton.Location = new System.Drawing.Point(272, 148);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(76, 28);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.CloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(360, 188);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ShowHelpCheckBox);
            this.Controls.Add(this.HomePageHyperlink);
            this.Controls.Add(this.ProgramInfoLabel);
            this.Controls.Add(this.ProgramNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label ProgramNameLabel;
        private System.Windows.Forms.Label ProgramInfoLabel;
        private DevExpress.XtraEditors.HyperlinkLabelControl HomePageHyperlink;
        private System.Windows.Forms.CheckBox ShowHelpCheckBox;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
    }
}
