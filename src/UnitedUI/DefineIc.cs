/*
 * Holds program-wide static state shared between forms and worker code: open form references,
 * channel and display limits, monitor and register objects, inbound queues, display flags and
 * per-channel thresholds.
 */
using PelneMex;
using System.Collections.Generic;

namespace UnitedUI
{
    class DefineIc
    {
        public static volatile FormMain T_frmMain = null;
        public static volatile FormMfm T_frmMfm = null;

        public static FormChangeI2cSpeed FrmChangeI2cSpeed { get; set; }
        public static FormChangeMonInterval FrmChangeMonInterval { get; set; }

        public static string T_ChipID = "48";
        public const int MAX_CH_CNT = 9;
        /// <summary>
        /// Index of the last channel, 8, since MAX_CH_CNT is 9; DISPLAY_DM_CH_IDX is likewise 4.
        /// </summary>
        public const int ORG_DM_CH_IDX = MAX_CH_CNT - 1;
        public const int MAX_MFM_CNT = 13;
        public static int T_AverageCnt = 4;
        public static int T_SenseLoop = 0;
        public static MonitorData m_monitorData = new MonitorData();
        /// <summary>
        /// None is -1, so Touch is 0 and ALL is 1.
        /// </summary>
        public enum MDDisplay { None = -1, Touch, ALL, }
        public static MDDisplay T_MDDisplay = MDDisplay.None;
        public static MonitorData MonData { get { return m_monitorData; } }

        public const int MAX_DISPLAY_CH_CNT = 5;
        public const int DISPLAY_DM_CH_IDX = MAX_DISPLAY_CH_CNT - 1;

        public const string REG_ADDR_CHIP_ID = "06";

        public static RegisterController m_regControl = new RegisterController();
        public static RegisterController RegControl { get { return m_regControl; } }

        /// <summary>
        /// volatile only makes the field reference visible across threads; Queue itself adds no
        /// locking for its contents.
        /// </summary>
        public static volatile Queue<string>   m_recvDataQue = new Queue<string>();
        public static volatile Queue<Packet>   m_rpkQue = new Queue<Packet>();
        public static Queue<string> RecvDataQue { get { return m_recvDataQue; } }
        public static Queue<Packet> RpkQue { get { return m_rpkQue; } }

        public static volatile bool m_percent = true;
        public static volatile bool T_MonMfm = false;

        public delegate void DisplayMfmDelegate();
        /// <summary>
        /// Null until some code assigns a handler, so callers must check for null before invoking
        /// it.
        /// </summary>
        public static DisplayMfmDelegate displayMfm;

        private static double[] m_threshold = new double[MAX_CH_CNT];
        public static double[] Threshold
        {
            get { return m_threshold; }
            // The setter swaps in the whole array, so its length is whatever the caller supplies
            // rather than MAX_CH_CNT.
            set { m_threshold = value; }
        }
        public static volatile bool m_percentFilter = false;
        public static bool PercentFilter
        {
            get { return m_percentFilter; }
            set { m_percentFilter = value; }
        }
    }
}
