/*
 * CMfmData decodes one 8-hex-digit MFM sample into a 14-bit sense value and a signed reference,
 * which is scaled into fReference unless the entry is flagged DM. ChannelData holds per-channel
 * state: a touch flag, a running percent average, and MAX_MFM_CNT CMfmData entries, which are
 * DM-flagged on ORG_DM_CH_IDX. SetPercent accumulates signed 24-bit samples and publishes their
 * average once T_AverageCnt samples have arrived. SetPercentOneChannel publishes a single sample
 * directly. GetMfmDataString formats the sense and reference values into one log row.
 */
using System;
using System.Collections.Generic;

namespace UnitedUI
{
    class CMfmData
    {
        /// <summary>
        /// This factor converts the raw reference to fReference, for example 400 becomes 10.0.
        /// </summary>
        public const float C_REFPER_UNIT = 0.025f;
        bool m_bDMFlag = false;
        int m_iSense = 0;
        int m_iReference = 0;
        float m_fReference = 0.0f;

        public bool DMFlag { get { return m_bDMFlag; } set { m_bDMFlag = value; } }
        public int Sense { get { return m_iSense; } }
        public int Reference { get { return m_iReference; } }
        public float fReference { get { return m_fReference; } }

        public CMfmData() {
            Clear();
        }

        public CMfmData(CMfmData md) {
            Set(md);
        }

        public void Clear() {
            m_bDMFlag = false;
            m_iSense = 0;
            m_iReference = 0;
            m_fReference = 0.0F;
        }

        public void Set(CMfmData md) {
            m_bDMFlag = md.m_bDMFlag;
            m_iSense = md.m_iSense;
            m_iReference = md.m_iReference;
            m_fReference = md.m_fReference;
        }

        /// <summary>
        /// data must hold at least eight hex digits, read as bytes b0 to b3.
        /// </summary>
        public void Set(string data)
        {
            int[] intData = new int[4];

            for (int i=0; i<4 ; i++)
            {
                intData[i] = Convert.ToInt16(data.Substring(i * 2, 2), 16);
            }
            // Sense is built from the low 6 bits of b1 as the high part and b2 as the low part.
            // For example, b1=0x41 and b2=0x23 give (0x01<<8)+0x23 = 291.
            m_iSense = ((intData[1] & 0x3F) << 8) + intData[2];
            // Reference is b3<<10, plus b0<<2, plus the top two bits of b1. For example, b0=0x10,
            // b1=0xC1 and b3=0x05 give 5120+64+3 = 5187. Values from 0x8000 up become negative, so
            // 0xFFFF gives -1.
            m_iReference = (intData[3] << 10) + (intData[0]<<2) + ((intData[1] & 0xC0) >> 6);
            if (m_iReference >= 0x8000)
                m_iReference -= 0x10000;
            // DM entries leave fReference untouched; for them GetMfmDataString prints the raw
            // Reference instead.
            if (m_bDMFlag == false)
                m_fReference = m_iReference * C_REFPER_UNIT;


        }

        
    }


    class ChannelData
    {
        public const double C_BIT_UNIT_VAL = 0.1;
        int m_iChannel = 0;

        /// <summary>
        /// m_iDCnt and m_dSumPercent count and total the samples gathered since the last published
        /// average.
        /// </summary>
        int m_iDCnt = 0;
        double m_dSumPercent = 0;
        double m_dAvgPercent = 0;
        bool m_bTouch = false;

        public double DAvgPercent { get { return m_dAvgPercent; } }
        public string Percent { get { return m_dAvgPercent.ToString("F3"); } }
        public bool Touch { get { return m_bTouch; } set { m_bTouch = value; } }

        List<CMfmData> m_MfmData = new List<CMfmData>();
        public List<CMfmData> MFMData { get { return m_MfmData; } }


        public ChannelData(int ch)
        {
            m_iChannel = ch;
            Clear();
            for (int i = 0; i < DefineIc.MAX_MFM_CNT; i++)
            {
                m_MfmData.Add(new CMfmData());
                if (m_iChannel == DefineIc.ORG_DM_CH_IDX)
                    m_MfmData[i].DMFlag = true;
            }


        }

        public void Clear()
        {
            ClearPercent();
            ClearTouch();
        }

        public void ClearTouch()
        {
            m_bTouch = false;
        }

        public void ClearPercent()
        {
            m_iDCnt = 0;
            m_dSumPercent = 0;
            m_dAvgPercent = 0;
        }


        /// <summary>
        /// This also resets the percent accumulator. The DM flag is set again because
        /// CMfmData.Clear resets it.
        /// </summary>
        public void ClearMfm()
        {
            m_iDCnt = 0;
            m_dSumPercent = 0;
            m_dAvgPercent = 0;

            for (int i = 0; i < DefineIc.MAX_MFM_CNT; i++)
            {
                m_MfmData[i].Clear();
                if (m_iChannel == DefineIc.ORG_DM_CH_IDX)
                    m_MfmData[i].DMFlag = true;
            }
        }


        public void SetPercent(string Val)
        {
            double dVal;

            // A filtered sample returns early and is not counted toward the average.
            if (CheckByteFF(Val))
            {

                PelneMex.SystemLog.DBGOUT($"[CH:{m_iChannel.ToString("D2")}][DATA DEL][{Val}]");
                return;
            }


            // The sample is a 24-bit two's-complement value. For example, "FFFFF6" = 16777206 is
            // at least 2^23, so it becomes -(16777216-16777206) = -10.
            dVal = Convert.ToInt32(Val,16);
            if(dVal >= Math.Pow(2,23)) // +- calc
            {
                dVal = -(Math.Pow(2, 24) - dVal);
            }

            m_dSumPercent += dVal;
            m_iDCnt++;

            // If T_AverageCnt is lowered below the current count, AverageOver divides by the
            // actual count instead. For example, with T_AverageCnt=4, T_SenseLoop=10 and four
            // samples summing to 200, the result is 200/4/10*0.1 = 0.5.
            if (m_iDCnt == DefineIc.T_AverageCnt)       Average();
            else if(m_iDCnt > DefineIc.T_AverageCnt)    AverageOver();
        }

        public void SetPercentOneChannel(string Val)
        {
            double dVal;

            dVal = Convert.ToInt32(Val, 16);

            if (CheckByteFF(Val))
            {

                PelneMex.SystemLog.DBGOUT($"[CH:{m_iChannel.ToString("D2")}][DATA DEL][{Val}]");
                return;
            }
            
            if (dVal >= Math.Pow(2, 23)) // +- calc
            {
                dVal = -(Math.Pow(2, 24) - dVal);
            }

            // For example, a sample of 250 with T_SenseLoop 10 gives 25*0.1 = 2.5.
            dVal = dVal / DefineIc.T_SenseLoop;
            m_dAvgPercent = dVal * C_BIT_UNIT_VAL;


        }

        void Average()
        {
            double dVal = m_dSumPercent;
            dVal /= DefineIc.T_AverageCnt;
            dVal /= DefineIc.T_SenseLoop;
            dVal *= C_BIT_UNIT_VAL;


            m_dAvgPercent = dVal;
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }

        void AverageOver()
        {
            double dVal = m_dSumPercent;
            dVal /= m_iDCnt;
            dVal /= DefineIc.T_SenseLoop;
            dVal *= C_BIT_UNIT_VAL;


            m_dAvgPercent = dVal;
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }


        /// <summary>
        /// Returns true (drop the sample) only when PercentFilter is on and one of the three byte
        /// pairs is "FF". Exceptions are exactly "0000FF" and values starting "FFFFF" or "FFFFE",
        /// which are small negatives from -32 to -1. For example, "12FF34" is dropped and "FFFFF0"
        /// (-16) is kept. Val needs at least six characters.
        /// </summary>
        bool CheckByteFF(string Val)
        {
            if (DefineIc.PercentFilter == false)
                return false;

            if (Val == "0000FF")
                return false;

            if (Val.Substring(0, 5) == "FFFFF" || Val.Substring(0, 5) == "FFFFE")
                return false;

            for (int i = 0; i < 6; i = i + 2)
            {
                if (Val.Substring(i, 2) == "FF")
                    return true;
            }
            return false;


        }

        


        public void SetMfm(int mfm, string val)
        {
            MFMData[mfm].Set(val);
        }

        public string GetMfmDataString()
        {
            string Str = "";

            // Admin logins write MFM entries 0 to 12 (13 each); other logins write only entry 0.
            int max = Define.LoginId == Define.LoginIds.Admin ? 12 : 0;

            // All sense values come first, then all references. The DM channel prints the integer
            // Reference; other channels print fReference to three decimals.
            for (int i = 0; i <= max; i++) Str += $" {MFMData[i].Sense}";
            for (int i = 0; i <= max; i++)
            {
                if (m_iChannel == DefineIc.ORG_DM_CH_IDX)
                    Str += $" {MFMData[i].Reference}";
                else Str += $" {MFMData[i].fReference:F3}";
            }


            return Str;
        }

    }
}
