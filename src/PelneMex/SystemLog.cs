/*
 * Appends timestamped lines to per-day text files in a system folder beside the executable, with
 * separate files for log, error and debug output, but only while the static enable flag is on.
 * Each writer reads the clock once, builds the dated file name from it, then, under a mutex, makes
 * sure the folder and file exist and appends one line. Log and error writers share one mutex,
 * while the debug writer has its own, so debug lines never wait on the other two.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PelneMex
{
    class SystemLog
    {
        #region Variable
        /// <summary>
        /// Off by default, so every writer returns at once and touches no file until a caller sets
        /// SysLogEnabled to true.
        /// </summary>
        private static bool m_sysLogEnabled = false;
                
        /// <summary>
        /// Unnamed mutexes order threads of this process only; the first guards the debug file, and
        /// the second is shared by the log and error files.
        /// </summary>
        static Mutex    mDBGMutex = new Mutex();
        static Mutex    mLGGMutex = new Mutex();

        /// <summary>
        /// Computed once when the type is first used, from the executable's startup directory.
        /// </summary>
        static string   m_sPath = Application.StartupPath + @"\system\";
        #endregion Variable

        #region Function
        public static bool SysLogEnabled
        {
            get { return m_sysLogEnabled; }
            set { m_sysLogEnabled = value; }
        }

        public static void LOGOUT(string msg)
        {
            if (false == m_sysLogEnabled)
                return;

            string sLogName;
            string str;
            string sTime;

            // The clock is read once so that the timestamp and the dated file name agree, even if
            // the call spans midnight.
            DateTime t_datetime = System.DateTime.Now;
            // For 9:05:03.007 this gives "[09:05:03:007] ", with a colon before the milliseconds
            // and a trailing space before the message.
            sTime = String.Format("[{0:D2}:{1:D2}:{2:D2}:{3:D3}] ", t_datetime.Hour, t_datetime.Minute, t_datetime.Second, t_datetime.Millisecond);

            // The name is the product name, an underscore, a four-digit year, two-digit month and
            // two-digit day, then .log, so a new file starts each day.
            sLogName = m_sPath + "\\" + Application.ProductName + "_" + String.Format("{0:D4}{1:D2}{2:D2}", t_datetime.Year, t_datetime.Month, t_datetime.Day) + ".log";
            str = sTime + msg;

            // Serializes directory creation, file creation and the append across threads; the
            // mutex is released even if one of these throws.
            mLGGMutex.WaitOne();
            try
            {
                if(false == Directory.Exists(m_sPath))
                {
                    Directory.CreateDirectory(m_sPath);
                }
                // An empty file is created first if absent; CreateNew throws if the file appeared
                // in between, and the finally still releases the mutex as the exception leaves.
                if(false == File.Exists(sLogName))
                {
                    FileStream sws = new FileStream(sLogName, FileMode.CreateNew);
                    sws.Close();
                }
                // The file is opened in append mode and disposed at once, so each line is flushed
                // and the file is not held open between calls.
                using (StreamWriter sw = new StreamWriter(sLogName, true))
                {
                    sw.WriteLine(str);
                }
            }
            finally
            {
                mLGGMutex.ReleaseMutex();
            }
        }

        public static void ERROUT(string msg)
        {
            if (false == m_sysLogEnabled)
                return;

            string sErrName;
            string str;
            string sTime;

            DateTime t_datetime = System.DateTime.Now;
            // Unlike the log prefix, no space follows the closing bracket, so the message sits
            // right against the timestamp.
            sTime = String.Format("[{0:D2}:{1:D2}:{2:D2}:{3:D3}]", t_datetime.Hour, t_datetime.Minute, t_datetime.Second, t_datetime.Millisecond);

            sErrName = m_sPath + "\\" + Application.ProductName + "_" + String.Format("{0:D4}{1:D2}{2:D2}", t_datetime.Year, t_datetime.Month, t_datetime.Day) + ".err";
            str = sTime + msg;

            // Same mutex as LOGOUT, so a log write and an error write never run at once, even
            // though they go to different files.
            mLGGMutex.WaitOne();
            try
            {
                if(false == Directory.Exists(m_sPath))
                {
                    Directory.CreateDirectory(m_sPath);
                }
                if(false == File.Exists(sErrName))
                {
                    FileStream sws = new FileStream(sErrName, FileMode.CreateNew);
                    sws.Close();
                }
                using (StreamWriter sw = new StreamWriter(sErrName, true))
                {
                    sw.WriteLine(str);
                }
            }
            finally
            {
                mLGGMutex.ReleaseMutex();
            }
        }

        public static void DBGOUT(string msg)
        {
            if (false == m_sysLogEnabled)
                return;

            string sDBGName;
            string str;
            string sTime;

            DateTime t_datetime = System.DateTime.Now;
            // The word DEBUG precedes the time to mark these lines.
            sTime = String.Format("[DEBUG {0:D2}:{1:D2}:{2:D2}:{3:D3}] ", t_datetime.Hour, t_datetime.Minute, t_datetime.Second, t_datetime.Millisecond);

            sDBGName = m_sPath + "\\" + Application.ProductName + "_" + String.Format("{0:D4}{1:D2}{2:D2}", t_datetime.Year, t_datetime.Month, t_datetime.Day) + ".dbg";
            str = sTime + msg;

            // A separate mutex lets debug writes proceed alongside log and error writes.
            mDBGMutex.WaitOne();
            try
            {
                if(false == Directory.Exists(m_sPath))
                {
                    Directory.CreateDirectory(m_sPath);
                }
                if(false == File.Exists(sDBGName))
                {
                    FileStream sws = new FileStream(sDBGName, FileMode.CreateNew);
                    sws.Close();
                }
                using (StreamWriter sw = new StreamWriter(sDBGName, true))
                {
                    sw.WriteLine(str);
                }
            }
            finally
            {
                mDBGMutex.ReleaseMutex();
            }
        }
        #endregion functions
    }
}
