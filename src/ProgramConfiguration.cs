/*
 * Serializable settings that record the running build's file version, a home page and a help flag.
 * Helpers read product details from the executing assembly's version resource, and Save passes the
 * object to Program.SerializeDataToFile.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SmartSerial
{
    [System.Serializable]
    public class ProgramConfiguration
    {
        public string FileVersion { get; set; }
        public string HomePage { get; set; }
        public bool ShowHelp { get; set; }

        public ProgramConfiguration()
        {
            FileVersion = GetCurrentFileVersion();
            HomePage = "https://vendor.example/page/SmartSerial";
            ShowHelp = true;
        }

        public void Save()
        {
            Program.SerializeDataToFile(this, Program.ProgramConfigurationFile, false);
        }

        public string GetProgramName()
        {
            // ProductName can be null when the resource lacks it, so an empty string is returned
            // instead.
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductName ?? "";
        }

        public string GetCurrentFileVersion()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        public string GetProgramInfoString()
        {
            var fvi = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Null parts concatenate as empty text, so missing fields leave extra spaces rather
            // than throwing.
            return fvi.ProductName + " " + fvi.FileVersion + " " + fvi.LegalCopyright;
        }

    }
}
