/*
 * Owns MAX_CH_CNT ChannelData objects and their enable flags, and routes incoming monitor packets
 * to them. When GV.gMonLogEnabled is set, results are also written to touch, percent and MFM log
 * files. Packet channel codes map through C_DIC_CHANNEL_IDX to indices, and getChannel redirects a
 * disabled channel to the nearest enabled lower index. Only channels 0 to 3 and ORG_DM_CH_IDX
 * store percent and MFM data; the DM channel's logs use the DISPLAY_DM_CH_IDX slot.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows.Forms;

using PelneMex;

namespace UnitedUI
{
    class MonitorData
    {
        public bool[] ChannelEnable { get { return m_baChEnable; } }
        /// <summary>
        /// Clear and SetChEnable force ORG_DM_CH_IDX back on.
        /// </summary>
        bool[] m_baChEnable = new bool[DefineIc.MAX_CH_CNT];

        List<ChannelData> m_listChannelData = new List<ChannelData>();



        /// <summary>
        /// Only the first MAX_DISPLAY_CH_CNT log slots are created. Logging indexes only channels 0
        /// to 3 and DISPLAY_DM_CH_IDX.
        /// </summary>
        PelneMex.MonitoringLog[] m_mfmLog = new MonitoringLog[DefineIc.MAX_CH_CNT];
        PelneMex.MonitoringLog[] m_percentLog = new MonitoringLog[DefineIc.MAX_CH_CNT];
        PelneMex.MonitoringLog m_touchLog = new MonitoringLog();
        /// <summary>
        /// Keys are four-hex-digit channel codes, each with a single bit set. getChannel rejects
        /// any code not listed here.
        /// </summary>
        static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>
        {
            {"0100", 7},
            {"0200", 8},
            {"0400", 0},
            {"0800" ,1},
            {"1000" ,2},
            {"2000" ,3},
            {"4000" ,4},
            {"8000" , 5},
            {"0001" , 6}
        };

        public MonitorData()
        {
            
            m_touchLog.Path = Application.StartupPath + @"\log\touch\";
            m_touchLog.PrefixFileName = "TOUCH_OUTPUT";

            for (int i = 0; i < DefineIc.MAX_CH_CNT; i++) {
                m_listChannelData.Add(new ChannelData(i));
                m_baChEnable[i] = true;
            }



            for (int i = 0; i < DefineIc.MAX_DISPLAY_CH_CNT; i++)
            {
                m_mfmLog[i] = new MonitoringLog();
                m_percentLog[i] = new MonitoringLog();
                // The += leaves a leading space, giving the header " PERCNET(%)".
                m_percentLog[i].HeaderText += " PERCNET(%)";
                m_mfmLog[i].Path = Application.StartupPath + @"\log\mfm\";
                m_percentLog[i].Path = Application.StartupPath + @"\log\percent\";

                if (i == DefineIc.DISPLAY_DM_CH_IDX)
                {
                    m_mfmLog[i].PrefixFileName = "MFM_DATA_CH_DM";
                    m_percentLog[i].PrefixFileName = "PERCENT_CH_DM";
                }
                else
                {
                    // The touch log header gets one column for each non-DM display channel.
                    m_touchLog.HeaderText += $" CH_{i + 1}";
                    m_mfmLog[i].PrefixFileName = $"MFM_DATA_CH_{i + 1}";
                    m_percentLog[i].PrefixFileName = $"PERCENT_CH_{i + 1}";
                }

                // LoginId is read only here, at construction. As in GetMfmDataString, admins get
                // 13 sense and 13 reference columns; other logins get one of each.
                int max = Define.LoginId == Define.LoginIds.Admin ? 12 : 0;
                for (int j = 0; j <= max; j++)  
                    m_mfmLog[i].HeaderText += $" SEN_MFM{j}" ;
                for (int j = 0; j <= max; j++)
                    m_mfmLog[i].HeaderText += $" REF_MFM{j}";

            }
        }

        public void Clear()
        {
            for (int i = 0; i < DefineIc.MAX_CH_CNT; i++)
            {
                m_listChannelData[i].Clear();
            }

            // Channel data is reset, but the DM channel is kept enabled.
            m_baChEnable[DefineIc.ORG_DM_CH_IDX] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < DefineIc.MAX_CH_CNT; i++)
            {
                m_listChannelData[i].ClearTouch();
            }
        }

        public void ClearPercent()
        {
            for (int i = 0; i < DefineIc.MAX_CH_CNT; i++)
            {
                m_listChannelData[i].ClearPercent();
            }
        }

       


        public void SetPercent(Packet rp)
        {


            {
                int i = getChannel(rp.Channel);
                if (i == -1)
                    return;

                // Packets that map to any other channel are ignored.
                if (i < 4 || i == DefineIc.ORG_DM_CH_IDX)
                {
                    m_listChannelData[i].SetPercent(rp.Percent);

                    if (Define.GV.gMonLogEnabled)
                    {
                        // The DM channel's percent is written to the log in the DISPLAY_DM_CH_IDX
                        // slot.
                        if (i < 4)
                            m_percentLog[i].Print(m_listChannelData[i].Percent);

                        else
                            m_percentLog[DefineIc.DISPLAY_DM_CH_IDX].Print(m_listChannelData[DefineIc.ORG_DM_CH_IDX].Percent);
                    }

                }
            }

        }

        public void SetPercentOneChannel(Packet rp)
        {
            int i = getChannel(rp.Channel);
            if (i == -1)
                return;

            if (i < 4 || i == DefineIc.ORG_DM_CH_IDX)
            {
                m_listChannelData[i].SetPercentOneChannel(rp.Percent);
            }
        }

        public ChannelData GetData(int channel)
        {
            return m_listChannelData[channel];
        }


        public void SetTouch(string touchStr)
        {

            bool[] Touch = new bool[8];

            // Elements 0 to 3 of the bit array become the touch flags of channels 0 to 3.
            PelneMex.Function.IntToBinArr(Convert.ToInt16(touchStr, 16), Touch);

            for (int i = 0; i < 4; i++)
                m_listChannelData[i].Touch = Touch[i];

            if (Define.GV.gMonLogEnabled)
            {
                string sT = "";
                for (int i = 0; i < 4; i++)
                    sT += m_listChannelData[i].Touch ? " 1" : " 0";


                // Each row holds one 0/1 per channel, for example " 1 0 0 1".
                m_touchLog.Print(sT);
            }
        }

        public void SetChEnable(string Val)
        {

            // Whatever bits arrive, the DM channel is then forced on.
            PelneMex.Function.IntToBinArr(Convert.ToInt16(Val, 16), m_baChEnable);
            m_baChEnable[DefineIc.ORG_DM_CH_IDX] = true;
        }

        private int getChannel(string chStr)
        {
            int Idx = 0;

            if (C_DIC_CHANNEL_IDX.Keys.Contains(chStr) == false)
                return -1;

            Idx = C_DIC_CHANNEL_IDX[chStr];
            int next = Idx;
            // The search steps down past disabled channels and wraps from -1 to ORG_DM_CH_IDX. For
            // example, "2000" maps to 3; if 3 is disabled and 2 is enabled, the result is 2. It
            // stops if it returns to the start index.
            while (!m_baChEnable[next])
            {
                next--;
                if (next == -1) { next = DefineIc.ORG_DM_CH_IDX; }
                if (next == Idx) break;
            }
            return next;
        }



        public void SetMfmData(int ch, int mfm, string Val)
        {

            if (ch < 4 || ch == DefineIc.ORG_DM_CH_IDX)
            {

                m_listChannelData[ch].SetMfm(mfm, Val);

                if (Define.GV.gMonLogEnabled)
                {
                    if (ch < 4)
                    {
                        // A row is logged only when entry 12 arrives, so each full MFM sweep
                        // yields one line.
                        if (mfm == 12)
                            m_mfmLog[ch].Print(m_listChannelData[ch].GetMfmDataString());
                    }
                    else
                    {
                        if (mfm == 12)
                            m_mfmLog[DefineIc.DISPLAY_DM_CH_IDX].Print(m_listChannelData[DefineIc.ORG_DM_CH_IDX].GetMfmDataString());
                    }
                }
            }
        }



     
    }
}
