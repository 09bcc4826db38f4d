/*
 * Start form tests. Each one prepares files or state under an AppDataFolder, starts the form and
 * checks its title, controls, dialogs and saved files. They cover loading the saved serial
 * configuration, command history and earlier session text, and the help tip on hover with its
 * ShowHelp switch. They also cover keeping the window bounds until Program.ResetFormLayouts, the
 * configuration dialog's OK, Cancel and Ctrl+click save paths, and writing back the About dialog's
 * ShowHelp box. Clicks that open dialogs go through ui.Post, and their result is waited on with a
 * 20-second limit once the dialog is done.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartSerial.Classes;
using SmartSerial.Forms;
using Xunit;

namespace SmartSerial.Tests
{
    public class StartFormTests
    {
        [Fact]
        public void Job4_LoadShowsTheSavedConfigurationHistoryAndProgramInfo()
        {
            using (var appData = new AppDataFolder())
            {
                // BaudRate 57600 and one ATI entry with a CR ending are saved before the start, so
                // the title and history checked below must come from these files.
                Program.SerializeDataToFile(new SerialConfiguration {BaudRate = 57600}, Program.SerialConfigurationFile);
                Program.SerializeDataToFile(new[] {new SerialCommand("ATI", "\r")}.ToList(), Program.SerialCommandsFile);
                // Earlier session text in the history file must be shown again in the data window.
                File.WriteAllText(appData["SerialHistory.txt"], "earlier session\r\n");
                using (var ui = Ui.Start())
                {
                    // The title lists the other settings at their saved values, with RTS and
                    // AutoConnect shown and no DTR.
                    Assert.StartsWith("Smart Serial (Bps:57600 Parity:None Bits:8 Stop:One RTS AutoConnect)", ui.Title);
                    Assert.Equal("ATI+LF", ui.HistoryList.Single().DisplayText);
                    var dataWindow = ui.DataWindow;
                    Assert.Contains("earlier session", dataWindow);
                    Assert.Contains("Loaded serial configuration from file", dataWindow);
                    Assert.Contains("Loaded serial command history from file", dataWindow);
                    // Splitting on "Program started" and subtracting one counts its occurrences.
                    // For example, a text with one occurrence splits into two parts, giving 1.
                    Assert.Equal(1, dataWindow.Split(new[] {"Program started"}, StringSplitOptions.None).Length - 1);
                    var programInfo = ui.Invoke(() => ui.Find<Control>("ProgramInfoHyperlink").Text);
                    Assert.StartsWith("SmartSerial 1.0.0", programInfo);
                    Assert.Contains("Copyright", programInfo);
                }
            }
        }

        [Fact]
        public void Job14_HoveringShowsTheHelpTipOnlyWithShowHelpOn()
        {
            using (new AppDataFolder())
            using (var ui = Ui.Start())
            {
                // Hover and leave are raised within one Invoke, and the tip is looked for between
                // them by its "Send command" title and its visibility.
                bool HoverShowsTip() => ui.Invoke(() =>
                {
                    Ui.Raise(ui.Find<Control>("CommandTextBox"), "OnMouseHover", EventArgs.Empty);
                    var shown = Ui.OpenForms<Form>().Any(x => x.Text == "Send command" && x.Visible);
                    Ui.Raise(ui.Find<Control>("CommandTextBox"), "OnMouseLeave", EventArgs.Empty);
                    return shown;
                });

                Assert.True(HoverShowsTip());
                // ShowHelp is changed in memory only, and the second hover must then show no tip.
                Program.ProgramConfiguration.ShowHelp = false;
                Assert.False(HoverShowsTip());
            }
        }

        [Fact]
        public void Job16_LayoutIsKeptUntilAReset()
        {
            using (new AppDataFolder())
            {
                // This rectangle must come back on the next start, but not after ResetFormLayouts.
                var moved = new Rectangle(40, 50, 700, 420);
                using (var ui = Ui.Start())
                {
                    ui.Invoke(() => ui.Form.Bounds = moved);
                    // The test relies on this close to keep the bounds for the second start.
                    ui.Close();
                }

                using (var ui = Ui.Start())
                {
                    Assert.Equal(moved, ui.Invoke(() => ui.Form.Bounds));
                }

                Program.ResetFormLayouts();
                using (var ui = Ui.Start())
                {
                    Assert.NotEqual(moved, ui.Invoke(() => ui.Form.Bounds));
                }
            }
        }

        [Fact]
        public void Job12_ConfigurationFormOkSavesAndCancelChangesNothing()
        {
            using (new AppDataFolder())
            using (var ui = Ui.Start())
            {
                void Configure(string baudRate, string parity, string buttonName)
                {
                    // The click is posted rather than invoked, so this thread stays free to reach
                    // the dialog while the click is still running.
                    var clicked = ui.Post(() => Ui.Raise(ui.Find<Control>("ConfigurationButton"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    var form = Ui.WaitForDialog<ConfigurationForm>();
                    form.Invoke((Action) (() =>
                    {
                        Ui.Find<Control>(form, "BaudRateComboBox").Text = baudRate;
                        Ui.Find<Control>(form, "ParityComboBox").Text = parity;
                        Ui.Find<CheckBox>(form, "DtrEnableCheckBox").Checked = true;
                        // buttonName chooses whether OK or Cancel ends the dialog.
                        Ui.Find<Button>(form, buttonName).PerformClick();
                    }));
                    Assert.True(clicked.Wait(TimeSpan.FromSeconds(20)));
                }

                Configure("9600", "Even", "OkButton");
                // DTR now appears in the title because the DTR check box was ticked.
                Assert.Contains("(Bps:9600 Parity:Even Bits:8 Stop:One DTR RTS AutoConnect)", ui.Title);
                // The file text is kept so the check after Cancel can prove that Cancel wrote
                // nothing.
                var saved = File.ReadAllText(Program.SerialConfigurationFile);
                Assert.Equal(9600, Program.DeserializeDataFromFile<SerialConfiguration>(Program.SerialConfigurationFile).BaudRate);

                Configure("300", "Odd", "CancelSettingsButton");
                // After Cancel with 300 and Odd, the title still shows 9600 and Even.
                Assert.Contains("(Bps:9600 Parity:Even", ui.Title);
                Assert.Equal(saved, File.ReadAllText(Program.SerialConfigurationFile));
            }
        }

        [Fact]
        public void Job12_CtrlClickSavesTheSettingsToAFileNamedFromThem()
        {
            using (var appData = new AppDataFolder())
            {
                // These settings give the suggested name 9600-None-8-One-DTR: baud, parity, data
                // bits, stop bits and DTR, with RTS off so it is left out.
                Program.SerializeDataToFile(new SerialConfiguration {BaudRate = 9600, DtrEnable = true, RtsEnable = false}, Program.SerialConfigurationFile);
                using (var ui = Ui.Start())
                {
                    Ui.HoldKeys(Keys.Control);
                    var clicked = ui.Post(() => Ui.Raise(ui.Find<Control>("ConfigurationButton"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    var dialog = Ui.WaitForDialog<Form>(x => x.Text == "Save As");
                    Ui.HoldKeys(Keys.None);
                    // The dialog's text is polled until the suggested name appears, since the
                    // dialog may be found before that text is in place.
                    Ui.WaitUntil(() => (string) dialog.Invoke((Func<string>) (() => Ui.AllText(dialog))) is var text && text.Contains("9600-None-8-One-DTR"));

                    var chosen = appData["Lab.SerialConfig"];
                    Ui.ChooseFile("Save As", chosen);
                    Assert.Contains("configuration was saved", Ui.ReadMessageBox("Configuration"));
                    Assert.True(clicked.Wait(TimeSpan.FromSeconds(20)));
                    // The chosen file must hold the same text as the current configuration file,
                    // and no ConfigurationForm may be left open.
                    Assert.Equal(File.ReadAllText(Program.SerialConfigurationFile), File.ReadAllText(chosen));
                    Assert.Empty(Ui.OpenForms<ConfigurationForm>());
                }
            }
        }

        [Fact]
        public void Job13_AboutShowsTheProgramAndItsHelpSwitchTurnsHelpOff()
        {
            using (new AppDataFolder())
            using (var ui = Ui.Start())
            {
                var clicked = ui.Post(() => Ui.Raise(ui.Find<Control>("ProgramInfoHyperlink"), "OnClick", EventArgs.Empty));
                var about = Ui.WaitForDialog<AboutForm>();
                var text = (string) about.Invoke((Func<string>) (() => Ui.AllText(about)));
                Assert.Contains("SmartSerial 1.0.0", text);
                // The About text must include the configured HomePage.
                Assert.Contains(Program.ProgramConfiguration.HomePage, text);

                about.Invoke((Action) (() =>
                {
                    // ShowHelp is unchecked before closing, and the change must reach both the
                    // in-memory configuration and Program.config.
                    Ui.Find<CheckBox>(about, "ShowHelpCheckBox").Checked = false;
                    about.Close();
                }));
                Assert.True(clicked.Wait(TimeSpan.FromSeconds(20)));
                Assert.False(Program.ProgramConfiguration.ShowHelp);
                Assert.False(Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile).ShowHelp);
            }
        }
    }
}
