/*
 * Drives CRecvThread end to end: chunks queued on DefineIc.RecvDataQue are split by a worker
 * thread into frames from '$' to '#', and the tests check where each frame's data lands and which
 * Packet kinds reach DefineIc.RpkQue. Frames may span chunks or share one, and bad frames must
 * change nothing. Packet.GetSendPacketString is checked for the outgoing direction. The
 * constructor resets the shared static state so each test sees only its own packets and channel
 * data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace UnitedUI.Tests
{
    /// <summary>
    /// Received text goes through DefineIc.RecvDataQue and CRecvThread, as serialPort_DataReceived
    /// hands it on.
    /// </summary>
    public class ProtocolTests
    {
        public ProtocolTests()
        {
            Define.LoginId = Define.LoginIds.Admin;
            DefineIc.RegControl.RegistRegisters();
            DefineIc.PercentFilter = false;
            DefineIc.MonData.SetChEnable("0F");
            DefineIc.MonData.Clear();
            DefineIc.RpkQue.Clear();
        }

        /// <summary>
        /// Queues every chunk before the worker starts, waits up to five seconds for the queue to
        /// drain, then stops and joins the worker and returns a snapshot of RpkQue.
        /// </summary>
        static List<Packet> Receive(params string[] chunks)
        {
            var recv = new CRecvThread();
            foreach (string chunk in chunks) DefineIc.RecvDataQue.Enqueue(chunk);
            var thread = new Thread(recv.DoWork);
            thread.Start();
            Assert.True(SpinWait.SpinUntil(() => DefineIc.RecvDataQue.Count == 0, 5000));
            // A dequeued chunk is handled before the loop looks at the stop flag again.
            recv.Stop();
            thread.Join();
            return DefineIc.RpkQue.ToList();
        }

        [Fact]
        public void RegisterAnswersLandInRegControl()
        {
            // The RR frame is split over two chunks, and the second chunk also opens the RS frame:
            // RR carries count 02 with 39=55 and 47=0A, RS carries 01 with 3A=1E, which also sets
            // OneByteVal.
            var got = Receive("$RR0239", "55470A#$RS01", "3A1E#");
            Assert.Equal("55", DefineIc.RegControl.GetRegisterValue("39"));
            Assert.Equal("0A", DefineIc.RegControl.GetRegisterValue("47"));
            Assert.Equal("1E", DefineIc.RegControl.GetRegisterValue("3A"));
            Assert.Equal("1E", DefineIc.RegControl.OneByteVal);
            Assert.Equal(new[] { Packet.Kinds.RegRead, Packet.Kinds.RegSingleRead }, got.Select(p => p.Kind).ToArray());
        }

        [Fact]
        public void MonitoringFramesLandInMonData()
        {
            // With one sample and a loop of 10, 0x64 = 100 gives 1.000 and FFFF9C = -100 gives
            // -1.000.
            DefineIc.T_AverageCnt = 1;
            DefineIc.T_SenseLoop = 10;
            // b0=10 b1=41 b2=10 b3=00: sense 0x110, reference (0x10 << 2) + 1 = 65.
            string mfm = "$MM00" + string.Concat(Enumerable.Repeat("10411000", 9)) + "#";
            // Nine identical eight-digit groups follow the 00, one for each of channels 0 to 8.
            var got = Receive("$MT05#", "$MP0400000064#$MP0200FFFF9C#", mfm);

            // MT 05 sets bits 0 and 2, so channels 0 and 2 report a touch and channel 1 does not.
            Assert.True(DefineIc.MonData.GetData(0).Touch);
            Assert.False(DefineIc.MonData.GetData(1).Touch);
            Assert.True(DefineIc.MonData.GetData(2).Touch);
            Assert.Equal("1.000", DefineIc.MonData.GetData(0).Percent);
            Assert.Equal("-1.000", DefineIc.MonData.GetData(8).Percent);
            Assert.Equal(272, DefineIc.MonData.GetData(0).MFMData[0].Sense);
            // The raw reference of 65 reads back as 1.625 on an ordinary channel.
            Assert.Equal(1.625f, DefineIc.MonData.GetData(0).MFMData[0].fReference);
            // The DM channel keeps only the raw reference.
            Assert.Equal(65, DefineIc.MonData.GetData(8).MFMData[0].Reference);
            Assert.Equal(0f, DefineIc.MonData.GetData(8).MFMData[0].fReference);
            // Percent frames are not handed on to the UI.
            Assert.Equal(new[] { Packet.Kinds.RegMonTouch, Packet.Kinds.RegMonMfm }, got.Select(p => p.Kind).ToArray());
        }

        [Fact]
        public void ChipIdRelaysAndJigInfoLand()
        {
            // HR carries five digits read in order as the 12V, 5V, I2C, reset and new-jig flags;
            // the IR and MW payloads are hex, 0x190 = 400 and 0x64 = 100.
            Receive("$RC4A#$HR01101#", "$HVV1.0020261214STANDIN#$HLL2.0120261201#$IR0190#$MW0064#");
            Assert.Equal("4A", DefineIc.T_ChipID);
            Assert.False(Define.GV.Relay.HW12V);
            Assert.True(Define.GV.Relay.HW5V);
            Assert.True(Define.GV.Relay.HWI2C);
            Assert.False(Define.GV.Relay.HWReset);
            Assert.True(Define.GV.Relay.NewJig);
            Assert.Equal("V1.00", Define.GV.JigInfo.Version);
            Assert.Equal("STANDIN", Define.GV.JigInfo.TargetIC);
            Assert.Equal("L2.01", Define.GV.JigInfo.LibVersion);
            Assert.Equal(400, Define.GV.JigInfo.JigI2CSpd);
            Assert.Equal(100, Define.GV.JigInfo.MonDataUpSpeed);
        }

        [Fact]
        public void BadFramesAreRefused()
        {
            DefineIc.T_ChipID = "48";
            // Each frame breaks one rule: an unknown command, a count of 02 with one pair, one
            // digit where two are needed, an RW payload of X, four relay digits instead of five,
            // no '$', or a percent payload cut short.
            var got = Receive("$ZZ12#", "$RR0239#", "$MT5#", "$RWX#", "$RC4#", "$HR0110#", "junk#", "$MP04000000#");
            Assert.Empty(got);
            Assert.Equal("48", DefineIc.T_ChipID);

            // Of several '$' before a '#', the last starts the frame.
            Receive("$12$RC33#");
            Assert.Equal("33", DefineIc.T_ChipID);
        }

        [Fact]
        public void RequestsAreFramed()
        {
            Define.GV.Relay.HW12V = false;
            Define.GV.Relay.HW5V = true;
            Define.GV.Relay.HWI2C = true;
            Define.GV.Relay.HWReset = false;
            // GetHWStr yields four digits for the four relays, one fewer than the HR answer
            // carries.
            Assert.Equal("$HW0110#", Packet.GetSendPacketString(Packet.Kinds.HwSetRelayStatus, Define.GV.Relay.GetHWStr()));
            // A bool payload goes out as 1 or 0, and a call with no payload sends the command
            // alone between '$' and '#'.
            Assert.Equal("$MT1#", Packet.GetSendPacketString(Packet.Kinds.RegMonTouch, true));
            Assert.Equal("$MM0#", Packet.GetSendPacketString(Packet.Kinds.RegMonMfm, false));
            Assert.Equal("$RC#", Packet.GetSendPacketString(Packet.Kinds.RegReadChipId));
        }
    }
}
