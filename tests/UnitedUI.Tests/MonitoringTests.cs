/*
 * Checks how ChannelData turns 24-bit hex percent samples into a three-decimal string, through
 * averaging, the FF-byte filter and a one-channel path, and that log writes land in a file or fail
 * without blocking another thread. The constructor resets the shared static DefineIc settings
 * before each test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelneMex;
using Xunit;

namespace UnitedUI.Tests
{
    public class MonitoringTests
    {
        /// <summary>
        /// Every percent below is worked as sum / samples / 10 × 0.1, with the sense loop of 10 set
        /// here.
        /// </summary>
        public MonitoringTests()
        {
            DefineIc.PercentFilter = false;
            DefineIc.T_SenseLoop = 10;
        }

        [Fact]
        public void PercentIsAveragedOverTheAverageCount()
        {
            DefineIc.T_AverageCnt = 2;
            var ch = new ChannelData(0);
            // With one of two samples taken, the percent still reads 0.000.
            ch.SetPercent("000064");
            Assert.Equal("0.000", ch.Percent);
            ch.SetPercent("0000C8");
            // (100 + 200) / 2 / 10 x 0.1
            Assert.Equal("1.500", ch.Percent);

            // A count lowered below the samples already taken averages over those taken.
            DefineIc.T_AverageCnt = 3;
            ch.SetPercent("000064");
            ch.SetPercent("000064");
            DefineIc.T_AverageCnt = 1;
            // FFFF9C is a signed 24-bit -100, so three samples sum to 100: 100 / 3 / 10 × 0.1 =
            // 0.333.
            ch.SetPercent("FFFF9C");
            Assert.Equal("0.333", ch.Percent);
        }

        [Fact]
        public void FilterDropsSamplesWithAnFFByteButKeepsSmallNegatives()
        {
            DefineIc.T_AverageCnt = 1;
            DefineIc.PercentFilter = true;
            var ch = new ChannelData(1);
            ch.SetPercent("000064");
            // 12FF34 has an FF byte and is dropped, so 0x64 still shows as 1.000.
            ch.SetPercent("12FF34");
            Assert.Equal("1.000", ch.Percent);
            // FFFFF6 reads as -10 and is kept: -10 / 1 / 10 × 0.1 = -0.100.
            ch.SetPercent("FFFFF6");
            Assert.Equal("-0.100", ch.Percent);
        }

        [Fact]
        public void OneChannelPercentIsNotAveraged()
        {
            DefineIc.T_AverageCnt = 4;
            var ch = new ChannelData(0);
            // 0xC8 = 200 gives 200 / 10 × 0.1 = 2.000; the count of 4 plays no part.
            ch.SetPercentOneChannel("0000C8");
            Assert.Equal("2.000", ch.Percent);
        }

        [Fact]
        public void LogsGoInsideTheirFolderAndAFailedWriteHoldsNoLock()
        {
            string file = Path.Combine(Application.StartupPath, "LOG_TEST.txt");
            new MonitoringLog { PrefixFileName = "LOG_TEST" }.Print("x");
            Assert.True(File.Exists(file));
            File.Delete(file);

            // A file where the log folder belongs makes every write throw; a writer on another
            // thread still gets its turn.
            string blocker = Path.GetTempFileName();
            // SystemLog keeps its folder in a private static field, so it is swapped by reflection
            // and restored in finally.
            FieldInfo sysPath = typeof(SystemLog).GetField("m_sPath", BindingFlags.NonPublic | BindingFlags.Static);
            object oldPath = sysPath.GetValue(null);
            sysPath.SetValue(null, blocker);
            SystemLog.SysLogEnabled = true;
            try
            {
                var log = new MonitoringLog(blocker + Path.DirectorySeparatorChar);
                Action[] writes = { () => log.Print("x"), () => SystemLog.LOGOUT("x"), () => SystemLog.ERROUT("x"), () => SystemLog.DBGOUT("x") };
                foreach (Action write in writes)
                {
                    // The rerun on a pool thread must finish within five seconds, which it cannot
                    // if the failed write left a lock held; Record.Exception swallows its error.
                    Assert.ThrowsAny<IOException>(write);
                    Assert.True(Task.Run(() => Record.Exception(write)).Wait(5000));
                }
            }
            finally
            {
                SystemLog.SysLogEnabled = false;
                sysPath.SetValue(null, oldPath);
                File.Delete(blocker);
            }
        }
    }
}
