using System;
using System.Diagnostics;
using System.IO;

namespace BlackListsNETCore
{
    // Runs the program's options in a process of their own.
    public class CLS_Execute
    {
        // Called before every option. The start (Program.LoadConfig) has already read the settings, and reading them
        // again here would undo a project switch made earlier in the session, so there is nothing left to read.
        public void GetParameters()
        {
        }

        // Starts BlackListsNET.exe of folder with commandLine ("USR PASS CODE params..."), without waiting for it;
        // outside Windows through mono.
        public void ExecuteOption(string processId, string commandLine, string folder)
        {
            string exe = Path.Combine(folder, "BlackListsNET.exe");
            if (!File.Exists(exe))
                throw new FileNotFoundException(string.Format("No se encontró el programa {0}.", exe), exe);
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            Process.Start(new ProcessStartInfo(windows ? exe : "mono", windows ? commandLine : "\"" + exe + "\" " + commandLine)
            {
                WorkingDirectory = folder,
                UseShellExecute = false
            });
        }
    }
}
