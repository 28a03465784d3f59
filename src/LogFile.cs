using System;
using System.IO;

namespace OCR340Library
{
    public static class LogFile
    {
        public static void WriteLog(string message)
        {
            WriteLog(message, null);
        }

        // Appends one line, the time and the message, to OCR3_4.log in the AppData folder, which
        // an error at start-up may come before Main records.
        public static void WriteLog(string message, Exception ex)
        {
            string folder = GlobalParams.GlobalMemory.AppData ?? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(folder);
            string text = ex == null ? message : message + " " + ex.GetType() + ": " + ex.Message;
            File.AppendAllText(Path.Combine(folder, "OCR3_4.log"), DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
        }
    }
}
