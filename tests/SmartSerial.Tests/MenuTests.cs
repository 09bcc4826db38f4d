/*
 * Drives the recent-commands list and the serial data window through their context menus, then
 * checks both what is shown and what was written to disk. Each test gets its own app-data folder
 * and seeds the commands file through Program.SerializeDataToFile before Ui.Start opens StartForm,
 * so the form loads that list. Menu clicks that open a file dialog or message box are not waited
 * on, because their handlers stay inside the modal loop. The test thread then answers those forms
 * with ChooseFile and ReadMessageBox. Saved lists are read back with
 * Program.DeserializeDataFromFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartSerial.Classes;
using Xunit;

namespace SmartSerial.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Times count back from now, so a smaller minutesAgo makes a newer command. For example,
        /// AT at 1 minute is newer than ATZ at 3.
        /// </summary>
        private static SerialCommand Command(string text, int minutesAgo) => new SerialCommand(text, "\r\n") {Time = DateTime.Now.AddMinutes(-minutesAgo)};

        private static List<SerialCommand> SavedCommands(string file) => Program.DeserializeDataFromFile<List<SerialCommand>>(file);

        [Fact]
        public void Job10_DeleteSelectedAndDeleteAll()
        {
            using (new AppDataFolder())
            {
                Program.SerializeDataToFile(new List<SerialCommand> {Command("AT", 1), Command("ATI", 2), Command("ATZ", 3)}, Program.SerialCommandsFile);
                using (var ui = Ui.Start())
                {
                    // The list is shown newest first, so index 1 is ATI. Deleting it must leave AT
                    // and ATZ both on screen and in the saved file.
                    ui.Invoke(() => ui.Find<ListBox>("RecentCommandsListBox").SelectedIndex = 1);
                    // Wait returns once the click handler has run on the UI thread, so the list
                    // and file can be checked at once.
                    ui.ClickMenuItem("RecentCommandsListBox", "DeleteStripMenuItem").Wait();
                    Assert.Equal(new[] {"AT", "ATZ"}, ui.HistoryList.Select(x => x.Text));
                    Assert.Equal(new[] {"AT", "ATZ"}, SavedCommands(Program.SerialCommandsFile).Select(x => x.Text));

                    ui.ClickMenuItem("RecentCommandsListBox", "DeleteAllStripMenuItem").Wait();
                    Assert.Empty(ui.HistoryList);
                    Assert.Empty(SavedCommands(Program.SerialCommandsFile));
                }
            }
        }

        [Fact]
        public void Job10_ExportImportAndOpenList()
        {
            using (var appData = new AppDataFolder())
            {
                Program.SerializeDataToFile(new List<SerialCommand> {Command("AT", 5), Command("ATI", 6)}, Program.SerialCommandsFile);
                var imported = appData["Imported.SerialCommands"];
                Program.SerializeDataToFile(new List<SerialCommand> {Command("ATI", 1), Command("ATZ", 10)}, imported);
                using (var ui = Ui.Start())
                {
                    var exported = appData["Exported.SerialCommands"];
                    // Not waited on: the handler stays in the Save As dialog until ChooseFile
                    // answers it.
                    ui.ClickMenuItem("RecentCommandsListBox", "ExportListStripMenuItem");
                    Ui.ChooseFile("Save As", exported);
                    Assert.Contains("list of commands was saved", Ui.ReadMessageBox("Serial Commands"));
                    Assert.Equal(new[] {"AT", "ATI"}, SavedCommands(exported).Select(x => x.Text));

                    ui.ClickMenuItem("RecentCommandsListBox", "ImportStripMenuItem");
                    Ui.ChooseFile("Open", imported);
                    // Polled because the import finishes only after the dialog closes.
                    Ui.WaitUntil(() => ui.HistoryList.Length == 3);
                    // ATI from the file (1 minute ago) merges with the existing ATI (6) into one
                    // entry, so three commands remain. They are ordered by time: ATI 1, AT 5, ATZ
                    // 10.
                    Assert.Equal(new[] {"ATI", "AT", "ATZ"}, ui.HistoryList.Select(x => x.Text));
                    // The merged list is also written to the default commands file, not only
                    // shown.
                    Assert.Equal(new[] {"ATI", "AT", "ATZ"}, SavedCommands(appData["Default.SerialCommands"]).Select(x => x.Text));

                    var notAList = appData["Broken.SerialCommands"];
                    File.WriteAllText(notAList, "not a list of commands");
                    ui.ClickMenuItem("RecentCommandsListBox", "ImportStripMenuItem");
                    Ui.ChooseFile("Open", notAList);
                    // A file that does not read as a list brings up the Oops... box and leaves the
                    // list as it was.
                    Assert.Contains("cannot be read", Ui.ReadMessageBox("Oops..."));
                    Assert.Equal(new[] {"ATI", "AT", "ATZ"}, ui.HistoryList.Select(x => x.Text));

                    ui.ClickMenuItem("RecentCommandsListBox", "openListToolStripMenuItem");
                    Ui.ChooseFile("Open", exported);
                    Ui.WaitUntil(() => ui.HistoryList.Length == 2);
                    // Open list makes the chosen file the commands file and replaces the list with
                    // its contents instead of merging.
                    Assert.Equal(exported, Program.SerialCommandsFile);
                    Assert.Equal(new[] {"AT", "ATI"}, ui.HistoryList.Select(x => x.Text));
                }
            }
        }

        [Fact]
        public void Job11_ClearDataAndExportData()
        {
            using (var appData = new AppDataFolder())
            using (var ui = Ui.Start())
            {
                var exported = appData["Exported data.txt"];
                ui.ClickMenuItem("SerialDataTextBox", "exportToolStripMenuItem");
                Ui.ChooseFile("Save As", exported);
                Assert.Contains("serial data was saved", Ui.ReadMessageBox("Serial Data"));
                // The export must hold exactly the history file's text; reading that file also
                // requires it to exist before any data has arrived.
                Assert.Equal(File.ReadAllText(appData["SerialHistory.txt"]), File.ReadAllText(exported));

                ui.ClickMenuItem("SerialDataTextBox", "clearToolStripMenuItem").Wait();
                Assert.Equal("", ui.DataWindow);
                // Clear empties the window and removes the history file rather than truncating it.
                Assert.False(File.Exists(appData["SerialHistory.txt"]));
            }
        }
    }
}
