/*
 * Appends time-stamped lines to a text file whose name is built from Path and PrefixFileName. It
 * creates the directory and the file on first use, and writes HeaderText as the first line of a
 * new file. A static mutex shared by every instance serializes Print calls within the process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace PelneMex
{
    class MonitoringLog
    {
        /// <summary>
        /// Path is joined directly to the file name, so it must end with a backslash.
        /// </summary>
        public string Path { get; set; } = Application.StartupPath + @"\";
        public string PrefixFileName { get; set; } = "";
        public string HeaderText { get; set; } = "";
      
        static Mutex m_PrtMutex = new Mutex();

        public MonitoringLog() { }
        public MonitoringLog(string path)
        {
            Path = path;
        }

        public void Print(string msg)
        {
            string sLogFile;
            string sPreMsg;
            string sMsg;
            FileStream fs;
            DateTime time = DateTime.Now;
            // Only the time of day is written, for example "[09:05:07:042] ", with no date.
            sPreMsg = $"[{time.Hour:D2}:{time.Minute:D2}:{time.Second:D2}:{time.Millisecond:D3}] ";

            sLogFile = $"{Path}{PrefixFileName}.txt";
            sMsg = sPreMsg + msg;


            m_PrtMutex.WaitOne();
            try
            {
                if (Directory.Exists(Path) == false)
                    Directory.CreateDirectory(Path);

                // The header goes only into a newly created file; an existing file is appended to
                // without one.
                if (File.Exists(sLogFile) == false)
                {
                    fs = new FileStream(sLogFile, FileMode.CreateNew);
                    fs.Close();

                    using (StreamWriter sw = new StreamWriter(sLogFile, true))
                    {
                        sw.WriteLine(HeaderText);
                    }
                }
            
                using (StreamWriter sw = new StreamWriter(sLogFile, true))
                {
                    sw.WriteLine(sMsg);
                }
            }
            finally
            {
                // The mutex is released in finally, so a failed directory or file operation cannot
                // leave later Print calls blocked.
                m_PrtMutex.ReleaseMutex();
            }
        }
    }
}
