/*
 * Fills the dialog from Program.ProgramConfiguration, opens its home page when the link is
 * clicked, and writes the help switch back to that configuration, saving it at once.
 */
using System;
using DevExpress.XtraEditors;

namespace SmartSerial.Forms
{
    public partial class AboutForm : XtraForm
    {
        public AboutForm()
        {
            InitializeComponent();

            ProgramNameLabel.Text = Program.ProgramConfiguration.GetProgramName();
            ProgramInfoLabel.Text = Program.ProgramConfiguration.GetProgramInfoString();
            HomePageHyperlink.Text = Program.ProgramConfiguration.HomePage;
            ShowHelpCheckBox.Checked = Program.ProgramConfiguration.ShowHelp;
        }

        private void HomePageHyperlink_Click(object sender, EventArgs e)
        {
            Program.ShellOpen(Program.ProgramConfiguration.HomePage);
        }

        //The help tooltips of the main window are shown only while this switch is on
        private void ShowHelpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in the constructor raises CheckedChanged when the value differs from
            // the box's unchecked default. For example, opening with ShowHelp true checks the box,
            // the handler runs, finds both values equal and returns without saving.
            if (Program.ProgramConfiguration.ShowHelp == ShowHelpCheckBox.Checked) return;
            Program.ProgramConfiguration.ShowHelp = ShowHelpCheckBox.Checked;
            Program.ProgramConfiguration.Save();
        }
    }
}
