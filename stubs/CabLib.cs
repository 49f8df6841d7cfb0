// Stand-in for CabLib, the cabinet extraction library: hands the work to Debian's cabextract.
using System;
using System.Diagnostics;

namespace CabLib
{
    public class Extract
    {
        public void ExtractFile(string cabFile, string folder)
        {
            ProcessStartInfo start = new ProcessStartInfo("cabextract", "-q -d \"" + folder + "\" \"" + cabFile + "\"");
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception("cabextract could not extract " + cabFile);
                }
            }
        }
    }
}
