/*
 * Prepares a per-user data folder, loads or rebuilds the program configuration, applies an
 * optional command-line file choice and then starts the skinned DevExpress UI, unless another
 * process holds the named mutex. The public static fields hold the paths and configuration objects
 * that the rest of the program reads. The XML helpers write and read any serializable object, and
 * they can pass the bytes through Crypto with the class key. The configuration load and the layout
 * resets run before the mutex check, so a second instance still performs them before it shows its
 * message.
 */
using Alphaleonis.Win32.Filesystem;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartSerial.Classes;
using Microsoft.Win32;

namespace SmartSerial
{
    static class Program
    {
        /// <summary>
        /// The false argument means the mutex is not owned when created. Ownership is taken only by
        /// the WaitOne call in Main.
        /// </summary>
        private static readonly Mutex mutex = new Mutex(false, "TorvaNex Smart Serial");

        /// <summary>
        /// The same key is passed to Crypto.Encrypt and Crypto.Decrypt, so a file written with
        /// encryption can be read back only with this constant unchanged.
        /// </summary>
        private const string CipherKey = "YOUR_CIPHER_KEY";

        public static string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Every file path below is built on this folder, and Main creates the folder before
        /// anything reads or writes these files.
        /// </summary>
        public static string LocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SmartSerial";
        public static ProgramConfiguration ProgramConfiguration = new ProgramConfiguration();
        public static string ProgramConfigurationFile = LocalAppDataPath + "\\Program.config";
        public static string PersistenceDirectoryPath = LocalAppDataPath + "\\Persistence";

        /// <summary>
        /// Main can repoint SerialCommandsFile and SerialConfigurationFile from the command line
        /// before the first form is shown.
        /// </summary>
        public static SerialConfiguration SerialConfiguration = new SerialConfiguration();        
        public static string SerialHistoryFile = LocalAppDataPath + "\\SerialHistory.txt";
        public static string SerialCommandsFile = LocalAppDataPath + "\\Default.SerialCommands";
        public static string SerialConfigurationFile = LocalAppDataPath + "\\Default.SerialConfig";

        public static void ResetFormLayouts()
        {
            if (Directory.Exists(PersistenceDirectoryPath))
            {
                // The true flag deletes the folder recursively, with every file and subfolder
                // inside it.
                Directory.Delete(PersistenceDirectoryPath, true);
            }
        }

        public static void SerializeDataToFile(object ObjectToSerialize, string FilePath, bool UseEncryption = false)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(ObjectToSerialize.GetType());

                if (UseEncryption)
                {
                    // With encryption on, the XML is built in memory first, because Crypto works
                    // on a whole byte array and not on a stream.
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(100);
                    System.Xml.XmlWriter myXmlWriter = new System.Xml.XmlTextWriter(memoryStream, System.Text.Encoding.Unicode);

                    mySerializer.Serialize(myXmlWriter, ObjectToSerialize);
                    // The writer is closed before ToArray so that all buffered XML reaches the
                    // memory stream. ToArray still works on a closed MemoryStream.
                    myXmlWriter.Close();
                    byte[] FileBytes = Crypto.Encrypt(memoryStream.ToArray(), CipherKey);
                    memoryStream.Dispose();

                    // FileMode.Create truncates an existing file, so the encrypted bytes replace
                    // its old contents.
                    using (System.IO.FileStream Stream = new System.IO.FileStream(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        Stream.Write(FileBytes, 0, FileBytes.Length);
                    }
                }
                else
                {
                    // Both branches write UTF-16 XML, which XmlSerializer can detect from the byte
                    // order mark when the file is read back.
                    System.IO.FileStream myFileStream = new System.IO.FileStream(FilePath, System.IO.FileMode.Create);                    
                    System.Xml.XmlWriter myXmlWriter = new System.Xml.XmlTextWriter(myFileStream, System.Text.Encoding.Unicode);

                    mySerializer.Serialize(myXmlWriter, ObjectToSerialize);
                    myXmlWriter.Close();
                    myFileStream.Close();
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Unlike the writer, this method catches nothing. A missing file, a decrypt failure or
        /// malformed XML reaches the caller, and Main depends on that to fall back to a default
        /// configuration.
        /// </summary>
        public static T DeserializeDataFromFile<T>(string FilePath, bool UseEncryption = false) 
        {
            T Result;

            System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));


            if (UseEncryption)
            {
                // The whole file is read and decrypted in one step before parsing.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(Crypto.Decrypt(Alphaleonis.Win32.Filesystem.File.ReadAllBytes(FilePath), CipherKey));
                Result = (T)mySerializer.Deserialize(memoryStream);
            }
            else
            {                
                // FileMode.Open throws if the file does not exist.
                using (System.IO.Stream myStreamReader = new System.IO.FileStream(FilePath, System.IO.FileMode.Open))
                {
                    Result = (T)mySerializer.Deserialize(myStreamReader);
                }
            }

            return Result;
        }

        //Opens a folder or a web page as the system's shell does. Mono's shell execute opens neither, so there xdg-open is run.
        public static void ShellOpen(string Target)
        {
            // The target is wrapped in quotes so that a path with spaces reaches xdg-open as a
            // single argument.
            if (Type.GetType("Mono.Runtime") != null) System.Diagnostics.Process.Start("xdg-open", "\"" + Target + "\"");
            else System.Diagnostics.Process.Start(Target);
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {                        
            //Check if the local app data path exists, if not, create it
            if (!Directory.Exists(LocalAppDataPath))
            {
                Directory.CreateDirectory(LocalAppDataPath);
            }

            //Check if the program config exists, if not, create a default one.
            //If it does exist and the version is different, reset the form layouts 
            //and create a default one.
            if (Alphaleonis.Win32.Filesystem.File.Exists(ProgramConfigurationFile))
            {
                //A program config that cannot be read is replaced by a default one, as a missing one is
                try
                {
                    // If this throws, the assignment never happens and the field keeps its initial
                    // new instance. CreateDefaultProgramConfiguration then copies ShowHelp from
                    // that fresh object.
                    ProgramConfiguration = DeserializeDataFromFile<ProgramConfiguration>(ProgramConfigurationFile, false);
                }
                catch (Exception)
                {
                    CreateDefaultProgramConfiguration();
                }
            }
            else
            {
                CreateDefaultProgramConfiguration();
            }

            // A version mismatch discards the stored layouts and rebuilds the configuration,
            // carrying over only the ShowHelp value that was loaded.
            if (ProgramConfiguration.FileVersion != ProgramConfiguration.GetCurrentFileVersion())
            {
                if (Directory.Exists(PersistenceDirectoryPath))
                {
                    ResetFormLayouts();
                }

                CreateDefaultProgramConfiguration();

            }


            // The comparison is exact, so Shift alone resets layouts and Shift held together with
            // Ctrl does not.
            if (Control.ModifierKeys == Keys.Shift)
            {
                ResetFormLayouts();
            }

            // This waits up to five seconds for another holder of the system-wide named mutex to
            // release it before treating this launch as a second instance.
            if (mutex.WaitOne(TimeSpan.FromSeconds(5), false))
            {
                Alphaleonis.Win32.Filesystem.FileInfo ProgramArgumentFile;

                if (args.Length != 0)
                {
                    // Only the first argument is looked at. Any other switch, a wrong argument
                    // count, a missing file or a wrong extension leaves the default path unchanged
                    // without any message.
                    switch (args[0])
                    {
                        //Load Serial Configuration
                        case "-c":
                        {
                            if (args.Length == 2)
                            {
                                ProgramArgumentFile = new FileInfo(args[1]);
                                // The extension check is case-sensitive, so "x.serialconfig" is
                                // ignored while "x.SerialConfig" is accepted.
                                if (ProgramArgumentFile.Exists && ProgramArgumentFile.Extension == ".SerialConfig")
                                {
                                    SerialConfigurationFile = ProgramArgumentFile.FullName;
                                }
                            }   
                            
                            break;
                        }

                        //Load history file
                        case "-h":
                        {
                          
                            if (args.Length == 2)
                            {
                                ProgramArgumentFile = new FileInfo(args[1]);
                                if (ProgramArgumentFile.Exists && ProgramArgumentFile.Extension == ".SerialCommands")
                                {
                                    SerialCommandsFile = ProgramArgumentFile.FullName;
                                }
                            }

                            break;
                        }                            
                        default:
                            break;
                    }
                }

                                
                WindowsFormsSettings.LoadApplicationSettings();
                
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                Assembly VisualStudio2013DarkSkinAssembly = typeof(DevExpress.UserSkins.TorvaNexWinforms).Assembly;
                // The skin assembly has to be registered before SkinName is set at the end of this
                // block, or the skin name cannot be resolved.
                SkinManager.Default.RegisterAssembly(VisualStudio2013DarkSkinAssembly);
                                             
                AppearanceObject.DefaultFont = new System.Drawing.Font("Calibri", 11, System.Drawing.FontStyle.Regular);
                                
                DevExpress.Skins.SkinManager.EnableFormSkins();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "TorvaNexDark";

                                
                Application.Run(new StartForm());
            }
            else
            {
                XtraMessageBoxArgs xtraMessageBoxArgs = new XtraMessageBoxArgs();
                xtraMessageBoxArgs.Caption = "Oops...";
                xtraMessageBoxArgs.Text = "Only one instance of the application can be run. Switch to the running application.";                
                xtraMessageBoxArgs.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK };
                // The box closes itself after 5000 ms and shows the countdown on the OK button.
                // The returned result is not used.
                xtraMessageBoxArgs.AutoCloseOptions.Delay = 5000;
                xtraMessageBoxArgs.AutoCloseOptions.ShowTimerOnDefaultButton = true;
                XtraMessageBox.Show(xtraMessageBoxArgs).ToString();
            }
        }

        private static void CreateDefaultProgramConfiguration()
        {
            ProgramConfiguration newProgramConfiguration = new ProgramConfiguration();

            // This must run before the static field is replaced on the next line, because it reads
            // the old configuration's value.
            UpdateConfigurationProperty(ref newProgramConfiguration, "ShowHelp");
            ProgramConfiguration = newProgramConfiguration;
            ProgramConfiguration.Save();
        }

        private static void UpdateConfigurationProperty(ref ProgramConfiguration newProgramConfiguration, string propertyName)
        {
            // The property is looked up by exact name on the current configuration. If no property
            // has that name, the new object keeps its constructor default.
            var passedProperty = ProgramConfiguration.GetType().GetProperties().FirstOrDefault(x => x.Name == propertyName);
            if (passedProperty != null)
            {
                var passedPropertyValue = passedProperty.GetValue(ProgramConfiguration);
                passedProperty.SetValue(newProgramConfiguration, passedPropertyValue);
            }

        }

    
    }
}
