using System.Collections.Generic;

namespace PelneMex
{
    /// <summary>
    /// Address-keyed register map. Addresses and values are two-digit upper-case hex strings, and
    /// every string sent to or read from the jig is a count (2 hex) followed by addresses (AA) or
    /// address/value pairs (AAVV).
    /// </summary>
    abstract class RegisterCotrollerBase
    {
        protected Dictionary<string, SingleRegister> m_dicReg = new Dictionary<string, SingleRegister>();
        protected int m_iTotalRegCnt = 0;
        string m_oneByteVal = "";

        public Dictionary<string, SingleRegister> Datas { get { return m_dicReg; } }
        public int TotalRegCnt { get { return m_iTotalRegCnt; } }
        /// <summary>
        /// The value last stored by SetVals, or received for an address the map does not hold: the
        /// answer of a single-register read.
        /// </summary>
        public string OneByteVal { get { return m_oneByteVal; } }

        public abstract void RegistRegisters();
        public abstract void SetBitEnabled();

        public string GetReadStr()
        {
            string str = m_dicReg.Count.ToString("X2");
            foreach (string addr in m_dicReg.Keys) str += addr;
            return str;
        }

        /// <summary>
        /// The FDUTY registers (IsPreserve) are written only when withPreserve is true.
        /// </summary>
        public string GetWriteStr(bool withPreserve)
        {
            int cnt = 0;
            string pairs = "";
            foreach (SingleRegister reg in m_dicReg.Values)
            {
                if (reg.IsPreserve && !withPreserve) continue;
                pairs += reg.Addr + reg.Value;
                cnt++;
            }
            return cnt.ToString("X2") + pairs;
        }

        /// <summary>
        /// Stores count AAVV pairs. An admin sets every bit; other logins keep the locked bits. An
        /// address the map does not hold is skipped, but its value becomes OneByteVal.
        /// </summary>
        public void SetVals(int count, string data, bool isAdmin)
        {
            for (int i = 0; i < count; i++)
            {
                string addr = data.Substring(i * 4, 2);
                string val = data.Substring(i * 4 + 2, 2);
                if (!HasRegister(addr)) { m_oneByteVal = val; continue; }

                if (isAdmin) m_dicReg[addr].ForceSetVal(val);
                else m_dicReg[addr].SetVal(val);
                m_oneByteVal = m_dicReg[addr].Value;
            }
        }

        public void SetVal(string addr, string val)
        {
            if (HasRegister(addr)) m_dicReg[addr].SetVal(val);
        }

        public string GetRegisterValue(string addr)
        {
            return m_dicReg[addr].Value;
        }

        public bool HasRegister(string addr)
        {
            return addr != null && m_dicReg.ContainsKey(addr);
        }

        public string GetRegisterName(string addr)
        {
            return HasRegister(addr) ? m_dicReg[addr].RegName : "";
        }

        /// <summary>
        /// Index 0 is bit 7, the first name given at registration.
        /// </summary>
        public string GetBitName(string addr, int idx)
        {
            return m_dicReg[addr].BitName[idx];
        }

        public bool GetRegisterBitEnabled(string addr, int idx)
        {
            return m_dicReg[addr].BitEnabled[idx];
        }

        public int GetRegCntForCustomer(bool isAdmin)
        {
            int cnt = 0;
            foreach (SingleRegister reg in m_dicReg.Values)
            {
                if (isAdmin || !reg.AdminOnly) cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Every AAVV pair on one line, the layout a register file is read back in.
        /// </summary>
        public string GetFileSaveStr()
        {
            return GetWriteStr(true).Substring(2);
        }
    }
}
