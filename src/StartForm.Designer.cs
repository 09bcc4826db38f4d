namespace SmartSerial
{
    partial class StartForm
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            this.StartFormlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.ProgramInfoHyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.RecentCommandsListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.CommandHistoryContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteAllStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportListStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigurationButton = new DevExpress.XtraEditors.SimpleButton();
            this.CommandTextBox = new DevExpress.XtraEditors.TextEdit();
            this.ConnectButton = new DevExpress.XtraEditors.SimpleButton();
            this.SerialPortComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SerialDataTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.SerialDataContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit1item = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NoDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.StartFormBehaviourManager = new DevExpress.Utils.Behaviors.BehaviorManager();
            this.SaveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
            this.FormToolTipController = new DevExpress.Utils.DefaultToolTipController();
            this.skinRegistration1 = new SmartSerial.SkinRegistration();
            this.OpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
            this.serialCommandBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.StartFormlayoutControl1ConvertedLayout)).BeginInit();
            this.StartFormlayoutControl1ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecentCommandsListBox)).BeginInit();
            this.CommandHistoryContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialPortComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialDataTextBox.Properties)).BeginInit();
            this.SerialDataContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFormBehaviourManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialCommandBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // StartFormlayoutControl1ConvertedLayout
            // 
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.ProgramInfoHyperlink);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.RecentCommandsListBox);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.ConfigurationButton);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.CommandTextBox);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.ConnectButton);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.SerialPortComboBox);
            this.StartFormlayoutControl1ConvertedLayout.Controls.Add(this.SerialDataTextBox);
            this.StartFormlayoutControl1ConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StartFormlayoutControl1ConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.StartFormlayoutControl1ConvertedLayout.Name = "StartFormlayoutControl1ConvertedLayout";
            this.StartFormlayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1508, 131, 650, 400);
            this.StartFormlayoutControl1ConvertedLayout.Root = this.layoutControlGroup1;
            this.StartFormlayoutControl1ConvertedLayout.Size = new System.Drawing.Size(559, 321);
            this.StartFormlayoutControl1ConvertedLayout.TabIndex = 1;
            // 
            // ProgramInfoHyperlink
            // 
            this.ProgramInfoHyperlink.Appearance.Font = new System.Drawing.Font("Calibri Light", 8.25F);
            this.ProgramInfoHyperlink.Appearance.Options.UseFont = true;
            this.ProgramInfoHyperlink.Location = new System.Drawing.Point(479, 302);
            this.ProgramInfoHyperlink.Name = "ProgramInfoHyperlink";
            this.ProgramInfoHyperlink.Size = new System.Drawing.Size(74, 13);
            this.ProgramInfoHyperlink.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem1.Text = "<size=+2><color=#FFFFFF>App Information</color></size>";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.ProgramInfoHyperlink.SuperTip = superToolTip1;
            this.ProgramInfoHyperlink.TabIndex = 13;
            this.ProgramInfoHyperlink.Text = "Program Version";
            this.ProgramInfoHyperlink.Click += new System.EventHandler(this.ProgramInfoHyperlink_Click);
            // 
            // RecentCommandsListBox
            // 
            this.RecentCommandsListBox.Appearance.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.RecentCommandsListBox.Appearance.Options.UseFont = true;
            this.RecentCommandsListBox.ContextMenuStrip = this.CommandHistoryContextMenuStrip;
            this.RecentCommandsListBox.DataSource = this.serialCommandBindingSource;
            this.RecentCommandsListBox.DisplayMember = "DisplayText";
            this.RecentCommandsListBox.Location = new System.Drawing.Point(6, 111);
            this.RecentCommandsListBox.Name = "RecentCommandsListBox";
            this.RecentCommandsListBox.Size = new System.Drawing.Size(179, 181);
            this.RecentCommandsListBox.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem2.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem2.Text = "<size=+2><color=#FFFFFF>Recent Commands</color></size>";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.RecentCommandsListBox.SuperTip = superToolTip2;
            this.RecentCommandsListBox.TabIndex = 12;
            this.RecentCommandsListBox.ValueMember = "Text";
            this.RecentCommandsListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RecentCommandsListBox_MouseDown);
            // 
            // CommandHistoryContextMenuStrip
            // 
            this.FormToolTipController.SetAllowHtmlText(this.CommandHistoryContextMenuStrip, DevExpress.Utils.DefaultBoolean.Default);
            this.CommandHistoryContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteStripMenuItem,
            this.DeleteAllStripMenuItem,
            this.ExportListStripMenuItem,
            this.ImportStripMenuItem,
            this.openListToolStripMenuItem});
            this.CommandHistoryContextMenuStrip.Name = "CommandHistoryContextMenuStrip";
            this.CommandHistoryContextMenuStrip.ShowImageMargin = false;
            this.CommandHistoryContextMenuStrip.Size = new System.Drawing.Size(141, 114);
            this.CommandHistoryContextMenuStrip.Text = "Command history tasks";
            // 
            // DeleteStripMenuItem
            // 
            this.DeleteStripMenuItem.Name = "DeleteStripMenuItem";
            this.DeleteStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.DeleteStripMenuItem.Text = "Delete selected";
            this.DeleteStripMenuItem.Click += new System.EventHandler(this.DeleteStripMenuItem_Click);
            // 
            // DeleteAllStripMenuItem
            // 
            this.DeleteAllStripMenuItem.Name = "DeleteAllStripMenuItem";
            this.DeleteAllStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.DeleteAllStripMenuItem.Text = "Delete all";
            this.DeleteAllStripMenuItem.Click += new System.EventHandler(this.DeleteAllStripMenuItem_Click);
            // 
            // ExportListStripMenuItem
            // 
            this.ExportListStripMenuItem.Name = "ExportListStripMenuItem";
            this.ExportListStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.ExportListStripMenuItem.Text = "Export list";
            this.ExportListStripMenuItem.Click += new System.EventHandler(this.ExportListStripMenuItem_Click);
            // 
            // ImportStripMenuItem
            // 
            this.ImportStripMenuItem.Name = "ImportStripMenuItem";
            this.ImportStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.ImportStripMenuItem.Text = "Import list";
            this.ImportStripMenuItem.Click += new System.EventHandler(this.ImportListStripMenuItem_Click);
            // 
            // openListToolStripMenuItem
            // 
            this.openListToolStripMenuItem.Name = "openListToolStripMenuItem";
            this.openListToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.openListToolStripMenuItem.Text = "Open list";
            this.openListToolStripMenuItem.Click += new System.EventHandler(this.OpenListToolStripMenuItem_Click);
            // 
            // ConfigurationButton
            // 
            this.ConfigurationButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ConfigurationButton.ImageOptions.SvgImage = global::SmartSerial.Properties.Resources.sliders_h_solid;
            this.ConfigurationButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.ConfigurationButton.Location = new System.Drawing.Point(6, 6);
            this.ConfigurationButton.Name = "ConfigurationButton";
            this.ConfigurationButton.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ConfigurationButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ConfigurationButton.Size = new System.Drawing.Size(33, 30);
            this.ConfigurationButton.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem3.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem3.Text = "<size=+2><color=#FFFFFF>Configure Smart Serial</color></size>";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Make changes to serial connection settings.\r\n\r\n<CTRL+CLICK> to export current set" +
    "tings to a configuration file you can use to start the application with differen" +
    "t settings.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.ConfigurationButton.SuperTip = superToolTip3;
            this.ConfigurationButton.TabIndex = 11;
            this.ConfigurationButton.Text = "Connect";
            this.ConfigurationButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConfigurationButton_MouseClick);
            // 
            // CommandTextBox
            // 
            this.CommandTextBox.Location = new System.Drawing.Point(24, 49);
            this.CommandTextBox.Name = "CommandTextBox";
            this.CommandTextBox.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.CommandTextBox.Properties.Appearance.Options.UseFont = true;
            this.CommandTextBox.Size = new System.Drawing.Size(160, 26);
            this.CommandTextBox.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem4.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem4.Text = "<size=+2><color=#FFFFFF>Send command</color></size>";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.CommandTextBox.SuperTip = superToolTip4;
            this.CommandTextBox.TabIndex = 6;
            this.CommandTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandTextBox_KeyDown);
            // 
            // ConnectButton
            // 
            this.ConnectButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ConnectButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ConnectButton.ImageOptions.SvgImage = global::SmartSerial.Properties.Resources.link_solid;
            this.ConnectButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.ConnectButton.Location = new System.Drawing.Point(150, 7);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ConnectButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ConnectButton.Size = new System.Drawing.Size(34, 30);
            this.ConnectButton.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem5.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem5.Text = "<size=+2><color=#FFFFFF>Connect / Disconnect</color></size>";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.ConnectButton.SuperTip = superToolTip5;
            this.ConnectButton.TabIndex = 5;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // SerialPortComboBox
            // 
            this.SerialPortComboBox.Location = new System.Drawing.Point(68, 9);
            this.SerialPortComboBox.Name = "SerialPortComboBox";
            this.SerialPortComboBox.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
            this.SerialPortComboBox.Properties.Appearance.Options.UseFont = true;
            this.SerialPortComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SerialPortComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SerialPortComboBox.Size = new System.Drawing.Size(70, 26);
            this.SerialPortComboBox.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem6.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem6.Text = "<size=+2><color=#FFFFFF>Serial Ports</color></size>";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.SerialPortComboBox.SuperTip = superToolTip6;
            this.SerialPortComboBox.TabIndex = 4;
            this.SerialPortComboBox.SelectedIndexChanged += new System.EventHandler(this.SerialPortComboBox_SelectedIndexChanged);
            // 
            // SerialDataTextBox
            // 
            this.SerialDataTextBox.Location = new System.Drawing.Point(205, 4);
            this.SerialDataTextBox.Name = "SerialDataTextBox";
            this.SerialDataTextBox.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.SerialDataTextBox.Properties.Appearance.Options.UseFont = true;
            this.SerialDataTextBox.Properties.ContextMenuStrip = this.SerialDataContextMenuStrip;
            this.SerialDataTextBox.Properties.ReadOnly = true;
            this.SerialDataTextBox.Size = new System.Drawing.Size(350, 290);
            this.SerialDataTextBox.StyleController = this.StartFormlayoutControl1ConvertedLayout;
            superToolTip7.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem7.Image = global::SmartSerial.Properties.Resources.Help;
            toolTipTitleItem7.Text = "<size=+2><color=#FFFFFF>Serial data</color></size>";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.SerialDataTextBox.SuperTip = superToolTip7;
            this.SerialDataTextBox.TabIndex = 0;
            // 
            // SerialDataContextMenuStrip
            // 
            this.FormToolTipController.SetAllowHtmlText(this.SerialDataContextMenuStrip, DevExpress.Utils.DefaultBoolean.Default);
            this.SerialDataContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.SerialDataContextMenuStrip.Name = "SerialDataContextMenuStrip";
            this.SerialDataContextMenuStrip.ShowImageMargin = false;
            this.SerialDataContextMenuStrip.Size = new System.Drawing.Size(120, 48);
            this.SerialDataContextMenuStrip.Text = "Serial data tasks";
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.clearToolStripMenuItem.Text = "Clear data";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.ClearHistoryToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.exportToolStripMenuItem.Text = "Export data";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.ExportHistoryToolStripMenuItem_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.textEdit1item,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.splitterItem1,
            this.simpleSeparator1,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(559, 321);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // textEdit1item
            // 
            this.textEdit1item.Control = this.SerialDataTextBox;
            this.textEdit1item.Location = new System.Drawing.Point(201, 0);
            this.textEdit1item.Name = "textEdit1item";
            this.textEdit1item.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.textEdit1item.Size = new System.Drawing.Size(356, 296);
            this.textEdit1item.Text = "Serial Data Window";
            this.textEdit1item.TextSize = new System.Drawing.Size(0, 0);
            this.textEdit1item.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ConnectButton;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem2.Location = new System.Drawing.Point(143, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(46, 42);
            this.layoutControlItem2.Text = "Connect / Disconnect";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "Splitter";
            this.splitterItem1.Location = new System.Drawing.Point(189, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 296);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 80);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(189, 7);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ConfigurationButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(43, 42);
            this.layoutControlItem6.Text = "Configuration";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 10F);
            this.layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem8.Control = this.RecentCommandsListBox;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(189, 209);
            this.layoutControlItem8.Text = "Command History Window";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(147, 15);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ProgramInfoHyperlink;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem4.CustomizationFormText = "Program Version";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 296);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(557, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // NoDelayTimer
            // 
            this.NoDelayTimer.Interval = 20000;
            this.NoDelayTimer.Tick += new System.EventHandler(this.NoDelayTimer_Tick);
            // 
            // FormToolTipController
            // 
            this.FormToolTipController.DefaultController.AllowHtmlText = true;
            this.FormToolTipController.DefaultController.AutoPopDelay = 100000;
            this.FormToolTipController.DefaultController.KeepWhileHovered = true;
            this.FormToolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.FormToolTipController_DefaultController_GetActiveObjectInfo);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // serialCommandBindingSource
            // 
            this.serialCommandBindingSource.DataSource = typeof(SmartSerial.Classes.SerialCommand);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 12F);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.SerialPortComboBox;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem1.ImageOptions.SvgImage = global::SmartSerial.Properties.Resources.network_wired_solid;
            this.layoutControlItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlItem1.Location = new System.Drawing.Point(43, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem1.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem1.Text = " Select Serial Port";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(13, 14);
            this.layoutControlItem1.TextToControlDistance = 5;
            this.layoutControlItem1.TrimClientAreaToControl = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 12F);
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.Control = this.CommandTextBox;
            this.layoutControlItem3.ImageOptions.SvgImage = global::SmartSerial.Properties.Resources.paper_plane_solid;
            this.layoutControlItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(189, 38);
            this.layoutControlItem3.Text = "Command text";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(12, 14);
            this.layoutControlItem3.TextToControlDistance = 5;
            this.layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // StartForm
            // 
            this.FormToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 321);
            this.Controls.Add(this.StartFormlayoutControl1ConvertedLayout);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StartForm.IconOptions.Icon")));
            this.Name = "StartForm";
            this.Text = "Smart Serial";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.StartFormlayoutControl1ConvertedLayout)).EndInit();
            this.StartFormlayoutControl1ConvertedLayout.ResumeLayout(false);
            this.StartFormlayoutControl1ConvertedLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecentCommandsListBox)).EndInit();
            this.CommandHistoryContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommandTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialPortComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialDataTextBox.Properties)).EndInit();
            this.SerialDataContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFormBehaviourManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialCommandBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SmartSerial.SkinRegistration skinRegistration1;
        private DevExpress.XtraLayout.LayoutControl StartFormlayoutControl1ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem textEdit1item;
        private DevExpress.XtraEditors.TextEdit CommandTextBox;
        private DevExpress.XtraEditors.SimpleButton ConnectButton;
        private DevExpress.XtraEditors.ComboBoxEdit SerialPortComboBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.Timer NoDelayTimer;
        private DevExpress.XtraEditors.MemoEdit SerialDataTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.Utils.Behaviors.BehaviorManager StartFormBehaviourManager;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.SimpleButton ConfigurationButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ListBoxControl RecentCommandsListBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.XtraSaveFileDialog SaveFileDialog;
        private DevExpress.XtraEditors.HyperlinkLabelControl ProgramInfoHyperlink;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.DefaultToolTipController FormToolTipController;
        private System.Windows.Forms.BindingSource serialCommandBindingSource;
        private System.Windows.Forms.ContextMenuStrip CommandHistoryContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteAllStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportListStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportStripMenuItem;
        private DevExpress.XtraEditors.XtraOpenFileDialog OpenFileDialog;
        private System.Windows.Forms.ContextMenuStrip SerialDataContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openListToolStripMenuItem;
    }
}
