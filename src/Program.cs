/*
 * Starts a Windows Forms application after ending every other running process whose name matches
 * this one's. Names are compared lower-cased, with the same suffix trimming applied to both. Main
 * stores the executable path and the application data folder in shared global settings before the
 * form is created. Log messages come from strings looked up by numeric id. Any exception that
 * escapes startup or the message loop is logged, not rethrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using OCR340Library;
using OCR3_4;

namespace SingleInstance
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Runs before any form exists, so other same-named processes are ended before this
                // instance shows its window.
                KillOtherInstances(Process.GetCurrentProcess());
                GlobalParams.GlobalMemory.AppStartFile = Application.ExecutablePath;
                GlobalParams.GlobalMemory.AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                var form = new Form1();
                LogFile.WriteLog(LoadString(94));
                Application.Run(form);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(LoadString(156), ex);
            }
        }

        static void KillOtherInstances(Process current)
        {
            string ownName = current.ProcessName.ToLower();
            // The fixed lengths trimmed here must equal the lengths of the looked-up suffix
            // strings; the loop below trims each other process's name the same way, so the names
            // compare equally.
            if (ownName.EndsWith(LoadString(186)))
                ownName = ownName.Substring(0, ownName.Length - 4);
            if (ownName.EndsWith(LoadString(198)))
                ownName = ownName.Substring(0, ownName.Length - 7);

            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                Process process = processes[i];
                if (process.StartInfo != null)
                {
                    string name = process.ProcessName.ToLower();
                    if (name.EndsWith(LoadString(186)))
                        name = name.Substring(0, name.Length - 4);
                    if (name.EndsWith(LoadString(198)))
                        name = name.Substring(0, name.Length - 7);

                    if (name == ownName && process.Id != current.Id)
                    {
                        try
                        {
                            // Any exception from Kill is swallowed so that one failure does not
                            // stop the loop over the remaining processes.
                            process.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
                // Each Process object is disposed, whether or not it matched.
                process.Dispose();
            }
        }

        /// <summary>
        /// Maps a numeric id to a string through a helper class; every log message and name suffix
        /// in this class comes from here.
        /// </summary>
        static string LoadString(int id)
        {
            return yUCCn7YJErPQKEkPL3.BL79YSUDi4wNqttI28.biNOxiZHM(id);
        }
    }
}
