using System;
using System.Collections.Generic;

namespace UnitedUI
{
    /// <summary>
    /// Jig protocol. Every frame is ASCII: '$' + two-letter code + data + '#', numbers in
    /// upper-case hex, e.g. "$RR020147#" asks for registers 01 and 47 and "$RR0201FF4720#" answers.
    /// The jig answers with the same code; MT, MP, MO and MM stream between a start ("1") and a
    /// stop ("0") request. A received frame is parsed by the constructor; IsPacket is false when
    /// the code is unknown or the data does not fit its kind.
    /// </summary>
    class Packet
    {
        public enum Kinds
        {
            HwReadRelayStatus,
            HwSetRelayStatus,
            HwReadJigFwVer,
            HwReadJigLibVer,
            MonReadI2cSpeed,
            MonSetI2cSpeed,
            MonReadMonInterval,
            MonSetMonInterval,
            RegRead,
            RegSingleRead,
            RegReadBaseInfo,
            RegWrite,
            RegReadChipId,
            RegWriteChipId,
            RegSwReset,
            RegMonTouch,
            RegMonPercent,
            RegMonPercentOneCh,
            RegMonMfm,
            /// <summary>
            /// Has no code: no frame carries it.
            /// </summary>
            RegMon
        }

        static Dictionary<Kinds, string> C_DIC_CODE = new Dictionary<Kinds, string>
        {
            {Kinds.HwReadRelayStatus, "HR"},
            {Kinds.HwSetRelayStatus, "HW"},
            {Kinds.HwReadJigFwVer, "HV"},
            {Kinds.HwReadJigLibVer, "HL"},
            {Kinds.MonReadI2cSpeed, "IR"},
            {Kinds.MonSetI2cSpeed, "IW"},
            {Kinds.MonReadMonInterval, "MR"},
            {Kinds.MonSetMonInterval, "MW"},
            {Kinds.RegRead, "RR"},
            {Kinds.RegSingleRead, "RS"},
            {Kinds.RegReadBaseInfo, "RB"},
            {Kinds.RegWrite, "RW"},
            {Kinds.RegReadChipId, "RC"},
            {Kinds.RegWriteChipId, "RI"},
            {Kinds.RegSwReset, "RX"},
            {Kinds.RegMonTouch, "MT"},
            {Kinds.RegMonPercent, "MP"},
            {Kinds.RegMonPercentOneCh, "MO"},
            {Kinds.RegMonMfm, "MM"}
        };

        /// <summary>
        /// Holds the HV / HL fields, cut by CJigInfo's own parsers.
        /// </summary>
        Class.Data.CJigInfo m_jigInfo = new Class.Data.CJigInfo();

        public bool IsPacket { get; private set; }
        public Kinds Kind { get; private set; }
        /// <summary>
        /// Everything between the code and the '#'.
        /// </summary>
        public string Data { get; private set; } = "";

        public int RCount { get; private set; }
        /// <summary>
        /// RCount address/value pairs, "AAVV" each.
        /// </summary>
        public string RegData { get; private set; } = "";
        public string Succ { get; private set; } = "";
        public string ChipID { get; private set; } = "";
        public string Touch { get; private set; } = "";
        public string Channel { get; private set; } = "";
        public string Percent { get; private set; } = "";
        public int MfmNo { get; private set; }
        public string[] MfmData { get; private set; } = new string[DefineIc.MAX_CH_CNT];

        public string FWVersion { get { return m_jigInfo.Version; } }
        public string FWMakeDate { get { return m_jigInfo.MakeDate; } }
        public string FWTargetIC { get { return m_jigInfo.TargetIC; } }
        public string JigLibVer { get { return m_jigInfo.LibVersion; } }

        public static string GetSendPacketString(Kinds kind)
        {
            return GetSendPacketString(kind, "");
        }

        public static string GetSendPacketString(Kinds kind, string data)
        {
            return "$" + C_DIC_CODE[kind] + data + "#";
        }

        /// <summary>
        /// Start or stop of a monitoring stream: "1" or "0".
        /// </summary>
        public static string GetSendPacketString(Kinds kind, bool start)
        {
            return GetSendPacketString(kind, start ? "1" : "0");
        }

        public Packet(string frame)
        {
            if (frame == null || frame.Length < 4 || frame[0] != '$'
                || frame[frame.Length - 1] != '#')
                return;

            string code = frame.Substring(1, 2);
            foreach (KeyValuePair<Kinds, string> kv in C_DIC_CODE)
            {
                if (kv.Value == code)
                {
                    Kind = kv.Key;
                    Data = frame.Substring(3, frame.Length - 4);
                    IsPacket = Parse(Data);
                    return;
                }
            }
        }

        /// <summary>
        /// Checks the data against Kind (length, '0'/'1' or upper-case hex) and fills the members.
        /// </summary>
        private bool Parse(string data)
        {
            switch (Kind)
            {
                case Kinds.HwReadRelayStatus:
                    // 12V, 5V, I2C, Reset, then the new-jig flag.
                    return IsOf(data, 5, "01");
                case Kinds.HwSetRelayStatus:
                    return IsOf(data, 4, "01");
                case Kinds.HwReadJigFwVer:
                    // Version (5) + make date (8) + target IC (the rest, may be empty).
                    if (data.Length < 13)
                        return false;
                    m_jigInfo.SetFWInfo(data);
                    return true;
                case Kinds.HwReadJigLibVer:
                    // Version (5) + make date (8).
                    if (data.Length != 13)
                        return false;
                    m_jigInfo.SetFWLibInfo(data);
                    return true;
                case Kinds.MonReadI2cSpeed:
                case Kinds.MonSetI2cSpeed:
                case Kinds.MonReadMonInterval:
                case Kinds.MonSetMonInterval:
                    return IsHex(data, 4);
                case Kinds.RegRead:
                case Kinds.RegSingleRead:
                case Kinds.RegReadBaseInfo:
                    // Count (2 hex) + count AAVV pairs; a single read carries one, base info six.
                    if (data.Length < 2 || !IsHex(data, data.Length))
                        return false;
                    RCount = Convert.ToInt32(data.Substring(0, 2), 16);
                    RegData = data.Substring(2);
                    if ((Kind == Kinds.RegSingleRead && RCount != 1)
                        || (Kind == Kinds.RegReadBaseInfo && RCount != 6))
                        return false;
                    return RegData.Length == RCount * 4;
                case Kinds.RegWrite:
                    Succ = data;
                    return data == "S" || data == "F";
                case Kinds.RegReadChipId:
                case Kinds.RegWriteChipId:
                    ChipID = data;
                    return IsHex(data, 2);
                case Kinds.RegSwReset:
                    return data.Length == 0;
                case Kinds.RegMonTouch:
                    Touch = data;
                    return IsHex(data, 2);
                case Kinds.RegMonPercent:
                case Kinds.RegMonPercentOneCh:
                    // Channel code (4 hex) + value (6 hex).
                    if (!IsHex(data, 10))
                        return false;
                    Channel = data.Substring(0, 4);
                    Percent = data.Substring(4, 6);
                    return true;
                case Kinds.RegMonMfm:
                    // MFM number (2 hex, below MAX_MFM_CNT) + 8 hex for each channel 0..8.
                    if (!IsHex(data, 2 + 8 * DefineIc.MAX_CH_CNT))
                        return false;
                    MfmNo = Convert.ToInt32(data.Substring(0, 2), 16);
                    for (int i = 0; i < DefineIc.MAX_CH_CNT; i++)
                        MfmData[i] = data.Substring(2 + i * 8, 8);
                    return MfmNo < DefineIc.MAX_MFM_CNT;
            }
            return false;
        }

        private static bool IsHex(string s, int len)
        {
            return IsOf(s, len, "0123456789ABCDEF");
        }

        private static bool IsOf(string s, int len, string chars)
        {
            if (s.Length != len)
                return false;
            foreach (char c in s)
            {
                if (chars.IndexOf(c) < 0)
                    return false;
            }
            return true;
        }
    }
}
