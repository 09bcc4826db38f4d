namespace SmartSerial.Forms
{
    partial class ConfigurationForm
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
            this.BaudRateLabel = new System.Windows.Forms.Label();
            this.BaudRateComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DataBitsLabel = new System.Windows.Forms.Label();
            this.DataBitsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.StopBitsLabel = new System.Windows.Forms.Label();
            this.StopBitsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ParityLabel = new System.Windows.Forms.Label();
            this.ParityComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AutoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.DtrEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.RtsEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelSettingsButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.BaudRateComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataBitsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBitsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParityComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // BaudRateLabel
            // 
            this.BaudRateLabel.Location = new System.Drawing.Point(12, 15);
            this.BaudRateLabel.Name = "BaudRateLabel";
            this.BaudRateLabel.Size = new System.Drawing.Size(90, 20);
            this.BaudRateLabel.TabIndex = 0;
            this.BaudRateLabel.Text = "Baud rate";
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.Location = new System.Drawing.Point(108, 12);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BaudRateComboBox.Size = new System.Drawing.Size(140, 26);
            this.BaudRateComboBox.TabIndex = 1;
            // 
            // DataBitsLabel
            // 
            this.DataBitsLabel.Location = new System.Drawing.Point(12, 47);
            this.DataBitsLabel.Name = "DataBitsLabel";
            this.DataBitsLabel.Size = new System.Drawing.Size(90, 20);
            this.DataBitsLabel.TabIndex = 2;
            this.DataBitsLabel.Text = "Data bits";
            // 
            // DataBitsComboBox
            // 
            this.DataBitsComboBox.Location = new System.Drawing.Point(108, 44);
            this.DataBitsComboBox.Name = "DataBitsComboBox";
            this.DataBitsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DataBitsComboBox.Size = new System.Drawing.Size(140, 26);
            this.DataBitsComboBox.TabIndex = 3;
            // 
            // StopBitsLabel
            // 
            this.StopBitsLabel.Location = new System.Drawing.Point(12, 79);
            this.StopBitsLabel.Name = "StopBitsLabel";
            this.StopBitsLabel.Size = new System.Drawing.Size(90, 20);
            this.StopBitsLabel.TabIndex = 4;
            this.StopBitsLabel.Text = "Stop bits";
            // 
            // StopBitsComboBox
            // 
            this.StopBitsComboBox.Location = new System.Drawing.Point(108, 76);
            this.StopBitsComboBox.Name = "StopBitsComboBox";
            this.StopBitsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.StopBitsComboBox.Size = new System.Drawing.Size(140, 26);
            this.StopBitsComboBox.TabIndex = 5;
            // 
            // ParityLabel
            // 
            this.ParityLabel.Location = new System.Drawing.Point(12, 111);
            this.ParityLabel.Name = "ParityLabel";
            this.ParityLabel.Size = new System.Drawing.Size(90, 20);
            this.ParityLabel.TabIndex = 6;
            this.ParityLabel.Text = "Parity";
            // 
            // ParityComboBox
            // 
            this.ParityComboBox.Location = new System.Drawing.Point(108, 108);
            this.ParityComboBox.Name = "ParityComboBox";
            this.ParityComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ParityComboBox.Size = new System.Drawing.Size(140, 26);
            this.ParityComboBox.TabIndex = 7;
            // 
            // AutoConnectCheckBox
            // 
            this.AutoConnectCheckBox.Location = new System.Drawing.Point(12, 144);
            this.AutoConnectCheckBox.Name = "AutoConnectCheckBox";
            this.AutoConnectCheckBox.Size = new System.Drawing.Size(236, 24);
            this.AutoConnectCheckBox.TabIndex = 8;
            this.AutoConnectCheckBox.Text = "Connect to a new device";
            // 
            // DtrEnableCheckBox
            // 
            this.DtrEnableCheckBox.Location = new System.Drawing.Point(12, 170);
            this.DtrEnableCheckBox.Name = "DtrEnableCheckBox";
            this.DtrEnableCheckBox.Size = new System.Drawing.Size(236, 24);
            this.DtrEnableCheckBox.TabIndex = 9;
            this.DtrEnableCheckBox.Text = "DTR enabled";
            // 
            // RtsEnableCheckBox
            // 
            this.RtsEnableCheckBox.Location = new System.Drawing.Point(12, 196);
            this.RtsEnableCheckBox.Name = "RtsEnableCheckBox";
            this.RtsEnableCheckBox.Size = new System.Drawing.Size(236, 24);
            this.RtsEnableCheckBox.TabIndex = 10;
            this.RtsEnableCheckBox.Text = "RTS enabled";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(92, 230);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(76, 28);
            this.OkButton.TabIndex = 11;
            this.OkButton.Text = "OK";
            // 
            // CancelSettingsButton
            // 
            this.CancelSettingsButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelSettingsButton.Location = new System.Drawing.Point(172, 230);
            this.CancelSettingsButton.Name = "CancelSettingsButton";
            this.CancelSettingsButton.Size = new System.Drawing.Size(76, 28);
            this.CancelSettingsButton.TabIndex = 12;
            this.CancelSettingsButton.Text = "Cancel";
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelSettingsButton;
            this.ClientSize = new System.Drawing.Size(260, 270);
            this.Controls.Add(this.CancelSettingsButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RtsEnableCheckBox);
            this.Controls.Add(this.DtrEnableCheckBox);
            this.Controls.Add(this.AutoConnectCheckBox);
            this.Controls.Add(this.ParityComboBox);
            this.Controls.Add(this.ParityLabel);
            this.Controls.Add(this.StopBitsComboBox);
            this.Controls.Add(this.StopBitsLabel);
            this.Controls.Add(this.DataBitsComboBox);
            this.Controls.Add(this.DataBitsLabel);
            this.Controls.Add(this.BaudRateComboBox);
            this.Controls.Add(this.BaudRateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial configuration";
            ((System.ComponentModel.ISupportInitialize)(this.BaudRateComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataBitsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBitsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParityComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label BaudRateLabel;
        private DevExpress.XtraEditors.ComboBoxEdit BaudRateComboBox;
        private System.Windows.Forms.Label DataBitsLabel;
        private DevExpress.XtraEditors.ComboBoxEdit DataBitsComboBox;
        private System.Windows.Forms.Label StopBitsLabel;
        private DevExpress.XtraEditors.ComboBoxEdit StopBitsComboBox;
        private System.Windows.Forms.Label ParityLabel;
        private DevExpress.XtraEditors.ComboBoxEdit ParityComboBox;
        private System.Windows.Forms.CheckBox AutoConnectCheckBox;
        private System.Windows.Forms.CheckBox DtrEnableCheckBox;
        private System.Windows.Forms.CheckBox RtsEnableCheckBox;
        private DevExpress.XtraEditors.SimpleButton OkButton;
        private DevExpress.XtraEditors.SimpleButton CancelSettingsButton;
    }
}
