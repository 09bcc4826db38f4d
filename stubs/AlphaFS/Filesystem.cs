// Stand-in for AlphaFS (Alphaleonis.Win32.Filesystem): the package is served, but under Mono its first
// call fails, since it calls Windows' kernel32. Only the members that SmartSerial calls, each handing
// on to System.IO.
using System.Text;

namespace Alphaleonis.Win32.Filesystem
{
    public static class File
    {
        public static bool Exists(string path) => System.IO.File.Exists(path);
        public static byte[] ReadAllBytes(string path) => System.IO.File.ReadAllBytes(path);
        public static string ReadAllText(string path) => System.IO.File.ReadAllText(path);
        public static void AppendAllText(string path, string contents) => System.IO.File.AppendAllText(path, contents, Encoding.UTF8);
        public static System.IO.FileStream Create(string path) => System.IO.File.Create(path);
        public static void Delete(string path) => System.IO.File.Delete(path);
        public static void Copy(string source, string destination, bool overwrite) => System.IO.File.Copy(source, destination, overwrite);
    }

    public static class Directory
    {
        public static bool Exists(string path) => System.IO.Directory.Exists(path);
        public static void CreateDirectory(string path) => System.IO.Directory.CreateDirectory(path);
        public static void Delete(string path, bool recursive) => System.IO.Directory.Delete(path, recursive);
    }

    /// <summary>
    /// AlphaFS's FileInfo mirrors System.IO.FileInfo with members such as Length and Delete. This
    /// stub offers only these four read-only properties over a wrapped System.IO.FileInfo.
    /// </summary>
    public class FileInfo
    {
        private readonly System.IO.FileInfo info;

        public FileInfo(string fileName)
        {
            info = new System.IO.FileInfo(fileName);
        }

        public bool Exists => info.Exists;
        public string Extension => info.Extension;
        public string FullName => info.FullName;
        public string DirectoryName => info.DirectoryName;
    }
}
