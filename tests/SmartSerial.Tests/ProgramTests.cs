/*
 * Startup and shutdown tests for the program. Each test runs inside an AppDataFolder block and
 * checks the files written there, the skin settings, the data window text and message boxes. The
 * first two tests cover a missing folder, an empty Program.config, an older FileVersion and a held
 * Shift key. They check that the configuration is rewritten with the current version, that
 * ShowHelp survives, and that a saved StartForm layout is discarded. The others cover the -c and
 * -h arguments, refusing a second start while another thread holds ProgramMutex, and the closing
 * banner in SerialHistory.txt.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using SmartSerial.Classes;
using Xunit;

namespace SmartSerial.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Job1_StartCreatesTheFolderAndConfigurationAndOpensStartForm()
        {
            using (var appData = new AppDataFolder())
            {
                // Deleting the folder first makes this start a first run, where neither the folder
                // nor Program.config exists yet.
                Directory.Delete(appData.Path);
                using (var ui = Ui.Main().WaitForStartForm())
                {
                    Assert.True(File.Exists(appData["Program.config"]));
                    Assert.Contains(typeof(DevExpress.UserSkins.TorvaNexWinforms).Assembly, SkinManager.Default.RegisteredAssemblies);
                    Assert.Equal("TorvaNexDark", UserLookAndFeel.Default.SkinName);
                    Assert.Contains("Program started", ui.DataWindow);
                }

                // An empty Program.config must be replaced by the next start with a file whose
                // FileVersion equals GetCurrentFileVersion().
                File.WriteAllText(appData["Program.config"], "");
                Ui.Main().WaitForStartForm().Close();
                var written = Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile);
                Assert.Equal(written.GetCurrentFileVersion(), written.FileVersion);
            }
        }

        [Fact]
        public void Job1_OtherVersionOrShiftHeldResetsTheLayoutsAndKeepsShowHelp()
        {
            using (var appData = new AppDataFolder())
            {
                // Version "0.9" differs from the current one, and ShowHelp is set false to check
                // that this one setting survives the version change.
                Program.SerializeDataToFile(new ProgramConfiguration {FileVersion = "0.9", ShowHelp = false}, Program.ProgramConfigurationFile, false);
                Directory.CreateDirectory(appData["Persistence"]);
                // This is a marker layout. After each start, the assertions check that "<Layout
                // />" is gone, meaning the saved layout was reset.
                File.WriteAllText(appData["Persistence/StartForm.xml"], "<Layout />");
                Ui.Main().WaitForStartForm().Close();

                var written = Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile, false);
                Assert.Equal(written.GetCurrentFileVersion(), written.FileVersion);
                Assert.False(written.ShowHelp);
                Assert.DoesNotContain("<Layout />", File.ReadAllText(appData["Persistence/StartForm.xml"]));

                File.WriteAllText(appData["Persistence/StartForm.xml"], "<Layout />");
                // The version now matches, so only the held Shift key can cause this second reset.
                Ui.HoldKeys(Keys.Shift);
                using (Ui.Main().WaitForStartForm())
                {
                    // Keys are cleared at once, so the held Shift does not carry into later steps
                    // or tests.
                    Ui.HoldKeys(Keys.None);
                    Assert.DoesNotContain("<Layout />", File.ReadAllText(appData["Persistence/StartForm.xml"]));
                }
            }
        }

        [Fact]
        public void Job2_ArgumentsNameTheConfigurationAndCommandFiles()
        {
            using (var appData = new AppDataFolder())
            {
                var configurationFile = appData["Lab.SerialConfig"];
                // BaudRate 9600 makes "Bps:9600 " in the title prove that the file given with -c
                // was the one loaded.
                Program.SerializeDataToFile(new SerialConfiguration {BaudRate = 9600}, configurationFile);
                using (var ui = Ui.Main("-c", configurationFile).WaitForStartForm())
                {
                    Assert.Equal(configurationFile, Program.SerialConfigurationFile);
                    Assert.Contains("Bps:9600 ", ui.Title);
                }

                var commandsFile = appData["Lab.SerialCommands"];
                // This commands file is not valid data. The start must report it in an "Oops..."
                // message box and then show the single "AT" entry from Default.SerialCommands.
                File.WriteAllText(commandsFile, "not a list of commands");
                Program.SerializeDataToFile(new[] {new SerialCommand("AT", "\r\n")}.ToList(), appData["Default.SerialCommands"]);
                using (var ui = Ui.Main("-h", commandsFile))
                {
                    Assert.Contains("command history file you used cannot be read", Ui.ReadMessageBox("Oops..."));
                    ui.WaitForStartForm();
                    Assert.Equal("AT", ui.HistoryList.Single().Text);
                }
            }
        }

        [Fact]
        public void Job3_ASecondInstanceIsToldOnlyOneCanRun()
        {
            using (new AppDataFolder())
            using (var held = new ManualResetEventSlim())
            using (var release = new ManualResetEventSlim())
            {
                // The holder thread takes ProgramMutex and keeps it until release is set. Waiting
                // on held ensures the mutex is owned before the program starts.
                var holder = new Thread(() =>
                {
                    Ui.ProgramMutex.WaitOne();
                    held.Set();
                    release.Wait();
                    // A mutex must be released by the thread that acquired it, which is why
                    // ReleaseMutex runs here and not in the finally block.
                    Ui.ProgramMutex.ReleaseMutex();
                });
                holder.Start();
                held.Wait();
                try
                {
                    var ui = Ui.Main();
                    Assert.Contains("Only one instance of the application can be run", Ui.ReadMessageBox("Oops..."));
                    // After the message, the program has to end by itself, leaving no StartForm
                    // open.
                    Ui.WaitUntil(() => ui.HasEnded, 10);
                    Assert.Empty(Ui.OpenForms<StartForm>());
                }
                finally
                {
                    // Setting release even when an assertion fails lets the holder thread finish,
                    // so Join cannot block forever.
                    release.Set();
                    holder.Join();
                }
            }
        }

        [Fact]
        public void Job17_CloseWritesTheClosingBanner()
        {
            using (var appData = new AppDataFolder())
            {
                Ui.Start().Close();
                // The history file must end with the closing text, then the dashed line, then a
                // blank line.
                Assert.EndsWith("Program closed\r\n-----------------------\r\n\r\n", File.ReadAllText(appData["SerialHistory.txt"]));
            }
        }
    }
}
