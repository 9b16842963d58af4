/*
 * Models one 8-bit register: its address, its value as a hex byte string, per-bit names and enable
 * flags, and admin-only and preserve flags. Every constructor fills all eight bit names and
 * enables every bit. SetVal merges a new hex value with the current one and keeps the current bit
 * wherever that bit is disabled. ForceSetVal overwrites the value without masking.
 */
using System;

namespace PelneMex
{
    class SingleRegister
    {
        string m_addr = "";
        string m_value = "";

        /// <summary>
        /// m_bitEnabled is read at index 7 - i against element i of the arrays filled by
        /// Function.IntToBinArr, so the two arrays use opposite index order.
        /// </summary>
        string[] m_bitName = new string[8];
        bool[] m_bitEnabled = new bool[8];


        readonly bool m_adminOnly = false;
        readonly bool m_isPreserve = false;
        readonly string m_regName = "";


        public bool IsPreserve { get { return m_isPreserve; } }

        public string RegName { get { return m_regName; } }
        public string Addr { get { return m_addr; } }
        public string Value { get { return m_value; } }
        public bool AdminOnly { get { return m_adminOnly; } }


        public string[] BitName { get { return m_bitName; } }
        public bool[] BitEnabled { get { return m_bitEnabled; } set { m_bitEnabled = value; } }


        /// <summary>
        /// bitNames needs at least eight entries or the loop throws. With this constructor RegName
        /// stays empty.
        /// </summary>
        public SingleRegister(string addr, string value, bool adminOnly, bool isFdutyReg, string[] bitNames)
        {
            m_addr = addr;
            m_value = value;
            m_adminOnly = adminOnly;

            this.m_isPreserve = isFdutyReg;

            for (int i = 0; i < 8; i++)
            {
                m_bitName[i] = bitNames[i];
                m_bitEnabled[i] = true;
            }
        }

        /// <summary>
        /// A register built this way starts at "00".
        /// </summary>
        public SingleRegister(string addr, bool adminOnly, bool isPreserve, string regName, params string[] bitNames)
        {
            m_addr = addr;
            m_value = "00";
            m_adminOnly = adminOnly;
            m_isPreserve = isPreserve;
            m_regName = regName;

            for (int i = 0; i < 8; i++)
            {
                m_bitName[i] = bitNames[i];
                m_bitEnabled[i] = true;
            }
        }


        /// <summary>
        /// Bit names are empty and IsPreserve stays false.
        /// </summary>
        public SingleRegister(string addr, string value)
        {
            m_addr = addr;
            m_value = value;
            m_adminOnly = false;

            for (int i = 0; i < 8; i++)
            {
                m_bitName[i] = "";
                m_bitEnabled[i] = true;
            }
        }

        public void SetVal(string val)
        {

            int value;
            bool[] Val = new bool[8];
            bool[] CurVal = new bool[8];

            // Both values are parsed as hex, so a string that is not valid hex throws
            // FormatException.
            value = Convert.ToInt16(val, 16);
            Function.IntToBinArr(value, Val, 8);

            value = Convert.ToInt16(m_value, 16);
            Function.IntToBinArr(value, CurVal, 8);


            // Enabled bits take the new value and disabled bits keep the current one.
            for (int i = 0; i < 8; i++)
            {
                if (m_bitEnabled[7 - i] == false)
                    Val[i] = CurVal[i];
            }

            value = Function.BinArrToInt(Val, 8);

            // The result is stored as two upper-case hex digits, for example 10 becomes "0A".
            m_value = value.ToString("X2");


        }

        /// <summary>
        /// The string is stored exactly as given, with no parse, mask or format check.
        /// </summary>
        public void ForceSetVal(string val)
        {
            m_value = val;
        }

    }
}
