using Xunit;

namespace UnitedUI.Tests
{
    public class MonitoringTests
    {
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
            ch.SetPercent("12FF34");
            Assert.Equal("1.000", ch.Percent);
            ch.SetPercent("FFFFF6");
            Assert.Equal("-0.100", ch.Percent);
        }

        [Fact]
        public void OneChannelPercentIsNotAveraged()
        {
            DefineIc.T_AverageCnt = 4;
            var ch = new ChannelData(0);
            ch.SetPercentOneChannel("0000C8");
            Assert.Equal("2.000", ch.Percent);
        }
    }
}
