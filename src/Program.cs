using System;
using System.Diagnostics;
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

        /// <summary>
        /// Opens a page or a file with the desktop's opener. Mono's shell execute does not reach
        /// xdg-open, so there the opener is started directly.
        /// </summary>
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + target + "\"");
            }
            else
            {
                Process.Start(target);
            }
        }
    }
}
