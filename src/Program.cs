using System;
using System.IO;
using System.Windows.Forms;

namespace VisoneNote
{
    static class Program
    {
        /// <summary>
        /// The folder the package is extracted to. It ends with a separator because file names are
        /// appended to it directly.
        /// </summary>
        public static string tempPath = Path.Combine(Path.GetTempPath(), "VisoneNote") + Path.DirectorySeparatorChar;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Directory.CreateDirectory(tempPath);
            Application.Run(new MainForm());
        }
    }
}
