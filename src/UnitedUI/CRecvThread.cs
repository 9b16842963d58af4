/*
 * Runs a background loop that drains DefineIc.RecvDataQue into a text buffer and splits it into
 * frames that start with '$' and end with '#'. Each frame is parsed into a Packet. A valid packet
 * updates shared state according to its Kind: register values, monitor data, chip ID, and relay
 * and jig information. Except for RegMon and RegMonPercent, it is then queued on DefineIc.RpkQue.
 * An invalid frame is logged as an error. The loop runs until Stop sets the volatile flag.
 */
using System.Threading;

namespace UnitedUI
{
    class CRecvThread
    {
        /// <summary>
        /// The flag is volatile so that the loop sees a Stop call made from another thread.
        /// </summary>
        private volatile bool m_bStop = false;
        public void Stop()
        {
            m_bStop = true;
        }

       

        /// <summary>
        /// Holds any incomplete frame left over between dequeues.
        /// </summary>
        volatile string m_sRData = "";


        public void DoWork()
        {
            while (!m_bStop)
            {
              

                // The queue is polled, sleeping 5 ms whenever it is empty.
                if (DefineIc.RecvDataQue.Count == 0)
                {
                    Thread.Sleep(5);
                    continue;
                }

                m_sRData += DefineIc.RecvDataQue.Dequeue();


                while (m_sRData.Length > 0)
                {
                    int startIdx = m_sRData.IndexOf('$');
                    int endIdx;

                    // Text before the first '$' is dropped, so that the frame starts at index 0.
                    // For example, "xx$AB#" becomes "$AB#".
                    if (startIdx > 0)
                    {
                        m_sRData = m_sRData.Substring(startIdx);
                        startIdx = 0;
                    }

                    endIdx = m_sRData.IndexOf('#');
                    // With no '#' the frame is still incomplete; the buffer is kept until more
                    // data arrives.
                    if ( endIdx == -1)
                        break;

                    // A '#' with no '$' before it means a broken frame. Everything up to and
                    // including that '#' is discarded, so "AB#$C" becomes "$C".
                    if (startIdx == -1)
                    {
                        m_sRData = m_sRData.Substring(endIdx + 1);
                        continue;
                    }


                    // startIdx is 0 here, so the length endIdx + 1 includes the '#'. For example,
                    // "$AB#$CD" gives endIdx 3 and the frame "$AB#".
                    string sPacket = m_sRData.Substring(startIdx, endIdx + 1);
                    int idx;

                    // If a frame holds more than one '$', as in "$A$BC#", only the part from the
                    // last '$' is parsed ("$BC#"). The truncated earlier frame is dropped.
                    idx = sPacket.LastIndexOf('$');
                    if (idx != 0)
                        sPacket = sPacket.Substring(idx);
                    Packet Rp = new Packet(sPacket);

                    PelneMex.SystemLog.DBGOUT($"[RECV][{sPacket}]");

                    if (Rp.IsPacket)
                    {
                        switch (Rp.Kind)
                        {
                            case Packet.Kinds.RegRead:
                            case Packet.Kinds.RegSingleRead:
                                DefineIc.RegControl.SetVals(Rp.RCount, Rp.RegData, Define.LoginId == Define.LoginIds.Admin);
                                break;
                            case Packet.Kinds.RegMonTouch:
                                DefineIc.MonData.SetTouch(Rp.Touch);
                                break;
                            case Packet.Kinds.RegMonPercent:
                                DefineIc.MonData.SetPercent(Rp);
                                break;
                            case Packet.Kinds.RegMonPercentOneCh:
                                DefineIc.MonData.SetPercentOneChannel(Rp);
                                break;
                            case Packet.Kinds.RegReadChipId:
                            case Packet.Kinds.RegWriteChipId:
                                DefineIc.T_ChipID = Rp.ChipID;
                                break;
                            case Packet.Kinds.RegMonMfm:
                                {
                                    // One packet carries a single MFM index plus one data string
                                    // for each of the MAX_CH_CNT channels.
                                    int mfm = Rp.MfmNo;
                                    for (int i = 0; i < DefineIc.MAX_CH_CNT; i++)
                                        DefineIc.MonData.SetMfmData(i, mfm, Rp.MfmData[i]);
                                    break;
                                }
                            case Packet.Kinds.HwReadRelayStatus:
                                // Relays 12V, 5V, I2C, Reset, then the new-jig flag, '0'/'1' each.
                                Define.GV.Relay.HW12V = Rp.Data[0] == '1';
                                Define.GV.Relay.HW5V = Rp.Data[1] == '1';
                                Define.GV.Relay.HWI2C = Rp.Data[2] == '1';
                                Define.GV.Relay.HWReset = Rp.Data[3] == '1';
                                Define.GV.Relay.NewJig = Rp.Data[4] == '1';
                                break;
                            case Packet.Kinds.HwReadJigFwVer:
                                Define.GV.JigInfo.SetFWInfo(Rp.Data);
                                break;
                            case Packet.Kinds.HwReadJigLibVer:
                                Define.GV.JigInfo.SetFWLibInfo(Rp.Data);
                                break;
                            case Packet.Kinds.MonReadI2cSpeed:
                            case Packet.Kinds.MonSetI2cSpeed:
                                Define.GV.JigInfo.SetJigI2cSpeed(Rp.Data);
                                break;
                            case Packet.Kinds.MonReadMonInterval:
                            case Packet.Kinds.MonSetMonInterval:
                                Define.GV.JigInfo.SetMonDataUpSpeed(Rp.Data);
                                break;
                        }

                        if(Rp.Kind != Packet.Kinds.RegMon && Rp.Kind != Packet.Kinds.RegMonPercent)
                            DefineIc.RpkQue.Enqueue(Rp);
                    }
                    else
                    {
                        PelneMex.SystemLog.ERROUT($"[RECV][ERROR PACKET][{sPacket}]");
                    }
                    // The processed frame, including its '#', is removed whether the packet was
                    // valid or not.
                    m_sRData = m_sRData.Substring(endIdx + 1);
                }

            }
        }




    }
}
