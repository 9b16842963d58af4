// JigStub: a stand-in for the test jig and its touch-sensor chip, for running UnitedUI without
// hardware. It speaks the jig's serial protocol (shared/DESIGN.md) on stdin/stdout, which socat
// links to a pseudo-terminal, and keeps the jig's state: the relays, the chip register file, the
// I2C speed and the monitoring interval. Monitoring values are computed from an input file that
// the user writes and may edit while it runs ("CH1 2.5" ... "CH4 0", "DM 0.3", in percent).
// Every frame received and sent is printed on stderr.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace JigStub
{
    class Program
    {
        /// <summary>
        /// Every address RegisterController knows, in its order.
        /// </summary>
        static readonly string[] C_ADDRS = ("01 05 06 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B 1C "
            + "20 21 22 23 24 25 34 35 36 37 38 39 3A 3B 3C 41 42 43 44 47 48 49 4A 4F "
            + "59 5A 5B 5C 5D 5E 5F 60 61 62 63 64 65 66 67 68 69 AA").Split(' ');
        /// <summary>
        /// Monitoring channel codes by slot: CH1..CH4 are slots 0..3, DM is slot 8.
        /// </summary>
        static readonly Dictionary<int, string> C_CH_CODE = new Dictionary<int, string>
        {
            {0, "0400"}, {1, "0800"}, {2, "1000"}, {3, "2000"}, {8, "0200"}
        };
        const int C_SENSE_BASE = 8000;

        static readonly object m_lock = new object();
        static readonly Dictionary<string, int> m_dicReg = new Dictionary<string, int>();
        static string m_sRelay = "0000";    // 12V, 5V/VDD, I2C, Reset
        static int m_iI2cSpeed = 400;
        static int m_iInterval = 100;
        static bool m_bTouch, m_bPercent, m_bOneCh, m_bMfm;
        static string m_sInput;
        static string m_sInputErr;
        static Stream m_out;

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono JigStub.exe INPUT_FILE");
                return 2;
            }
            m_sInput = args[0];
            m_out = Console.OpenStandardOutput();
            RestoreDefaults();
            new Thread(StreamLoop) { IsBackground = true }.Start();

            Stream inp = Console.OpenStandardInput();
            byte[] buf = new byte[256];
            StringBuilder frame = new StringBuilder();
            int n;
            while ((n = inp.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (c == '$') frame.Clear();
                    else if (frame.Length == 0) continue;
                    frame.Append(c);
                    if (c != '#') continue;

                    string f = frame.ToString();
                    frame.Clear();
                    lock (m_lock)
                    {
                        Log("RECV", f);
                        try { Handle(f.Substring(1, 2), f.Substring(3, f.Length - 4)); }
                        catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                        {
                            Log("BAD ", f + " (" + ex.Message + ")");
                        }
                    }
                }
            }
            Log("EOF ", "input closed");
            return 0;
        }

        static void RestoreDefaults()
        {
            foreach (string a in C_ADDRS) m_dicReg[a] = 0x00;
            m_dicReg["01"] = 0x0F;      // CH1..CH4 enabled
            m_dicReg["06"] = 0x48;      // chip ID
            m_dicReg["47"] = 0x0A;      // sense loop
            foreach (string a in new[] { "39", "3A", "3B", "3C" }) m_dicReg[a] = 0x28;  // 1.0 %
        }

        static void Handle(string code, string data)
        {
            switch (code)
            {
                case "HR": Send(code, m_sRelay + "1"); return;
                case "HW":
                    if (data.Length != 4 || data.Any(ch => ch != '0' && ch != '1'))
                        throw new FormatException("relay data");
                    m_sRelay = data;
                    Send(code, m_sRelay);
                    return;
                case "HV": Send(code, "V1.00" + "20261214" + "STANDIN"); return;
                case "HL": Send(code, "V1.00" + "20261214"); return;
                case "IW": m_iI2cSpeed = Convert.ToInt32(data, 16); goto case "IR";
                case "IR": Send(code, m_iI2cSpeed.ToString("X4")); return;
                case "MW": m_iInterval = Convert.ToInt32(data, 16); goto case "MR";
                case "MR": Send(code, m_iInterval.ToString("X4")); return;
            }

            // Everything else goes to the chip, which answers only with VDD and I2C on.
            if (!ChipOn())
            {
                Log("----", "chip not reached (VDD or I2C off), no answer");
                return;
            }
            switch (code)
            {
                case "RR":
                case "RS":
                case "RB":
                    {
                        int cnt = Convert.ToInt32(data.Substring(0, 2), 16);
                        if (data.Length != 2 + cnt * 2) throw new FormatException("count");
                        // The chip answers any address; one the register file lacks reads 00.
                        var addrs = Enumerable.Range(0, cnt).Select(i => data.Substring(2 + i * 2, 2).ToUpper()).ToList();
                        Send(code, addrs.Count.ToString("X2") + string.Concat(addrs.Select(a => a + (m_dicReg.ContainsKey(a) ? m_dicReg[a] : 0).ToString("X2"))));
                        return;
                    }
                case "RW":
                    {
                        int cnt = Convert.ToInt32(data.Substring(0, 2), 16);
                        if (data.Length != 2 + cnt * 4) throw new FormatException("count");
                        var pairs = Enumerable.Range(0, cnt).Select(i => data.Substring(2 + i * 4, 4).ToUpper()).ToList();
                        if (pairs.Any(p => !m_dicReg.ContainsKey(p.Substring(0, 2))))
                        {
                            Send(code, "F");
                            return;
                        }
                        foreach (string p in pairs) m_dicReg[p.Substring(0, 2)] = Convert.ToInt32(p.Substring(2, 2), 16);
                        Send(code, "S");
                        return;
                    }
                case "RX": RestoreDefaults(); Send(code, ""); return;
                case "RI": m_dicReg["06"] = Convert.ToByte(data, 16); goto case "RC";
                case "RC": Send(code, m_dicReg["06"].ToString("X2")); return;
                case "MT": m_bTouch = OnOff(data); return;
                case "MP": m_bPercent = OnOff(data); return;
                case "MO": m_bOneCh = OnOff(data); return;
                case "MM": m_bMfm = OnOff(data); return;
            }
            throw new FormatException("unknown code");
        }

        static bool ChipOn() { return m_sRelay[1] == '1' && m_sRelay[2] == '1'; }

        static bool OnOff(string data)
        {
            if (data != "0" && data != "1") throw new FormatException("expected 1 or 0");
            return data == "1";
        }

        /// <summary>
        /// Every monitoring interval, streams the frames of each monitoring kind that is on.
        /// </summary>
        static void StreamLoop()
        {
            while (true)
            {
                int ms;
                lock (m_lock) ms = m_iInterval;
                Thread.Sleep(Math.Max(ms, 10));
                lock (m_lock)
                {
                    if (!(m_bTouch || m_bPercent || m_bOneCh || m_bMfm) || !ChipOn()) continue;
                    double[] pct = ReadInput();
                    int en = m_dicReg["01"];
                    Func<int, bool> on = ch => ch == 8 || (en & (1 << ch)) != 0;

                    if (m_bTouch)
                    {
                        int bits = 0;
                        for (int ch = 0; ch < 4; ch++)
                            if (on(ch) && pct[ch] + 1e-9 >= m_dicReg[(0x39 + ch).ToString("X2")] * 0.025) bits |= 1 << ch;
                        Send("MT", bits.ToString("X2"));
                    }
                    if (m_bPercent)
                        foreach (var kv in C_CH_CODE.Where(kv => on(kv.Key)))
                            Send("MP", kv.Value + Count(pct[kv.Key]));
                    if (m_bOneCh && on(0))
                        Send("MO", C_CH_CODE[0] + Count(pct[0]));
                    if (m_bMfm)
                        for (int mfm = 0; mfm <= 12; mfm++)
                            Send("MM", mfm.ToString("X2") + string.Concat(Enumerable.Range(0, 9)
                                .Select(ch => C_CH_CODE.ContainsKey(ch) && on(ch) ? Mfm(mfm, pct[ch]) : "00000000")));
                }
            }
        }

        /// <summary>
        /// Percent count: percent / 0.1 x register 47, as 24-bit two's complement (6 hex).
        /// </summary>
        static string Count(double percent)
        {
            int cnt = (int)Math.Round(percent / 0.1 * m_dicReg["47"]);
            return (cnt & 0xFFFFFF).ToString("X6");
        }

        /// <summary>
        /// One MFM channel in the layout CMfmData.Set decodes: reference (16 bits, x 0.025 = percent)
        /// in b3[5:0] b0[7:0] b1[7:6], sense (14 bits) in b1[5:0] b2[7:0]. The sense count is the
        /// MFM's base count (one per MFM number) raised by the percent.
        /// </summary>
        static string Mfm(int mfm, double percent)
        {
            int rf = (int)Math.Round(percent / 0.025) & 0xFFFF;
            int sense = Math.Max(0, Math.Min(0x3FFF, (int)Math.Round((C_SENSE_BASE + 250 * mfm) * (1 + percent / 100))));
            int b0 = (rf >> 2) & 0xFF, b1 = ((rf & 3) << 6) | (sense >> 8), b2 = sense & 0xFF, b3 = rf >> 10;
            return b0.ToString("X2") + b1.ToString("X2") + b2.ToString("X2") + b3.ToString("X2");
        }

        /// <summary>
        /// Reads the input file afresh: "CH1".."CH4" go to slots 0..3, "DM" to slot 8.
        /// </summary>
        static double[] ReadInput()
        {
            double[] pct = new double[9];
            string err = null;
            try
            {
                foreach (string line in File.ReadAllLines(m_sInput))
                {
                    string[] w = line.Split(new[] { ' ', '\t', '=', ':' }, StringSplitOptions.RemoveEmptyEntries);
                    double v;
                    if (w.Length < 2 || !double.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) continue;
                    string key = w[0].ToUpper();
                    if (key == "DM") pct[8] = v;
                    else if (key.Length == 3 && key.StartsWith("CH") && key[2] >= '1' && key[2] <= '4') pct[key[2] - '1'] = v;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) { err = ex.Message; }
            if (err != m_sInputErr && err != null) Log("----", "input file: " + err + " (values 0)");
            m_sInputErr = err;
            return pct;
        }

        static void Send(string code, string data)
        {
            string f = "$" + code + data + "#";
            byte[] b = Encoding.ASCII.GetBytes(f);
            m_out.Write(b, 0, b.Length);
            m_out.Flush();
            Log("SEND", f);
        }

        static void Log(string dir, string text)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + dir + " " + text);
        }
    }
}
