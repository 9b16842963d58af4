/*
 * Keeps a jig's firmware and library versions, make dates, target IC, chip ID, I2C speed and
 * monitor upload speed, filled by parsing text. Firmware strings are cut at fixed character
 * offsets, and the chip ID and speeds are parsed from hexadecimal text. Clear resets every field
 * and Set copies every field from another instance. The two constructors reuse these two methods.
 */
using System;

namespace Class.Data
{
    class CJigInfo
    {
        #region Private Variables...
        private string m_sFWVer = "";
        private string m_sMakeDate = "";
        private string m_sFWTargetIC = "";
        private byte m_iChipID;
        private int m_iMonDataUpSpeed;
        private bool m_bNewJig;
        private string m_sFWLibVer = "";
        private string m_sFWLibMakeDate = "";
        private int m_iJigI2CSpd;
        #endregion
        #region Properties...
        public string Version
        {
            get 
            {
                return m_sFWVer;
            }
            set 
            {
                m_sFWVer = value;
            }
        }
        public string MakeDate
        {
            get 
            {
                return m_sMakeDate;
            }
            set 
            {
                m_sMakeDate = value;
            }
        }
        public string TargetIC
        {
            get 
            {
                return m_sFWTargetIC;
            }
            set 
            {
                m_sFWTargetIC = value;
            }
        }
        public byte ChipID
        {
            get 
            {
                return m_iChipID;
            }
            set 
            {
                m_iChipID = value;
            }
        }
        public int MonDataUpSpeed
        {
            get 
            {
                return m_iMonDataUpSpeed;
            }
            set 
            {
                m_iMonDataUpSpeed = value;
            }
        }
        public bool IsNewJig
        {
            get 
            {
                return m_bNewJig;
            }
            set 
            {
                m_bNewJig = value;
            }
        }
        public string LibVersion
        {
            get 
            { 
                return m_sFWLibVer; 
            }
            set 
            { 
                m_sFWLibVer = value; 
            }
        }
        public string LibMakeDate
        { 
            get 
            { 
                return m_sFWLibMakeDate; 
            } 
            set 
            { 
                m_sFWLibMakeDate = value; 
            } 
        }
        public int JigI2CSpd
        {
            get { return m_iJigI2CSpd; }
            set { m_iJigI2CSpd = value; }
        }

        #endregion
        #region Constructor & Destructor
        public CJigInfo()
        {
            Clear();
        }
        /// <summary>
        /// Copies another instance through Set, which reads ji's fields directly, so ji must not be
        /// null.
        /// </summary>
        public CJigInfo(CJigInfo ji)
        {
            Set(ji);
        }

        #endregion

        #region Private Constants...
        /// <summary>
        /// Firmware layout: a 5-character version at offset 0, an 8-character make date at offset
        /// 5, and the target IC from offset 13 (5 + 8) to the end.
        /// </summary>
        private const int C_OFFSET_FW_VER = 0x00;
        private const int C_OFFSET_FW_MKDATE = 0x05;
        private const int C_OFFSET_FW_TARGETIC = 0x0D;
        private const int C_SZ_FW_VER = 0x5;
        private const int C_SZ_FW_MKDATE = 0x8;

        /// <summary>
        /// Library text uses the same version and date layout but has no target IC.
        /// </summary>
        private const int C_OFFSET_FWLIB_VER = 0x00;
        private const int C_OFFSET_FWLIB_MKDATE = 0x05;
        private const int C_SZ_FWLIB_VER = 0x5;
        private const int C_SZ_FWLIB_MKDATE = 0x8;
        #endregion

        #region Public
        public void Clear()
        {
            m_sFWVer = "";
            m_sMakeDate = "";
            m_sFWTargetIC = "";
            // After Clear the chip ID is 88 decimal, not zero.
            m_iChipID = 88;
            m_iMonDataUpSpeed = 0;
            m_bNewJig = false;

            m_sFWLibVer = "";
            m_sFWLibMakeDate = "";
            m_iJigI2CSpd = 0x00;
        }

        public void Set(CJigInfo ji)
        {
            m_sFWVer = ji.m_sFWVer;
            m_sMakeDate = ji.m_sMakeDate;
            m_sFWTargetIC = ji.m_sFWTargetIC;
            m_iChipID = ji.m_iChipID;
            m_iMonDataUpSpeed = ji.m_iMonDataUpSpeed;
            m_bNewJig = ji.m_bNewJig;

            m_sFWLibVer = ji.m_sFWLibVer;
            m_sFWLibMakeDate = ji.m_sFWLibMakeDate;
            m_iJigI2CSpd = ji.m_iJigI2CSpd;
        }
        /// <summary>
        /// data needs at least 13 characters, or Substring throws ArgumentOutOfRangeException and
        /// leaves any fields already assigned changed. For example, a 20-character string gives a
        /// 5-character version, an 8-character date and a 7-character target IC.
        /// </summary>
        public void SetFWInfo(string data)
        {
            m_sFWVer = data.Substring(C_OFFSET_FW_VER, C_SZ_FW_VER);
            m_sMakeDate = data.Substring(C_OFFSET_FW_MKDATE, C_SZ_FW_MKDATE);
            m_sFWTargetIC = data.Substring(C_OFFSET_FW_TARGETIC);
        }
        /// <summary>
        /// Also needs at least 13 characters, and anything after offset 13 is ignored.
        /// </summary>
        public void SetFWLibInfo(string data)
        {
            m_sFWLibVer = data.Substring(C_OFFSET_FWLIB_VER, C_SZ_FWLIB_VER);
            m_sFWLibMakeDate = data.Substring(C_OFFSET_FWLIB_MKDATE, C_SZ_FWLIB_MKDATE);
        }
        public void SetJigChipID(string data)
        {
            // Parses hexadecimal text, so "1A" gives 26. Any value above FF throws
            // OverflowException.
            this.ChipID = System.Convert.ToByte(data, 0x10);
        }
        public void SetJigI2cSpeed(string data)
        {
            // ToInt16 in base 16 reads the text as two's complement, so "FFFF" gives -1 before it
            // widens to int. More than four hex digits overflow.
            this.JigI2CSpd = System.Convert.ToInt16(data, 0x10);
        }
        public void SetMonDataUpSpeed(string data)
        {
            // Uses the same hexadecimal and sign rules as the I2C speed.
            this.MonDataUpSpeed = System.Convert.ToInt16(data, 0x10);
        }
        #endregion
    }
}
