/*
 * Checks RegisterController: the read and write request strings and which registers each carries,
 * how values from the chip or a saved file are stored, and how bits locked for a login keep their
 * value. Make sets Define.LoginId before construction because the locks follow the login only when
 * registers are registered. The assembly-wide attribute turns off parallel runs because the test
 * classes all set the static Define and DefineIc state. The last tests cover bit naming and the
 * bit-array helpers.
 */
using System;
using System.Linq;
using PelneMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnitedUI.Tests
{
    public class RegisterTests
    {
        static RegisterController Make(Define.LoginIds login)
        {
            Define.LoginId = login;
            return new RegisterController();
        }

        /// <summary>
        /// Reads the two hex count digits, checks that one four-character pair follows per
        /// register, and returns each pair's address: "023950470A" gives 39 and 47.
        /// </summary>
        static string[] PairAddrs(string writeStr)
        {
            int cnt = Convert.ToInt32(writeStr.Substring(0, 2), 16);
            Assert.Equal(2 + cnt * 4, writeStr.Length);
            return Enumerable.Range(0, cnt).Select(i => writeStr.Substring(2 + i * 4, 2)).ToArray();
        }

        [Fact]
        public void ReadAnswerLandsInTheRegistersAndTheWriteString()
        {
            var rc = Make(Define.LoginIds.Admin);
            string read = rc.GetReadStr();
            // The read request is the count as two hex digits and then every address in Datas key
            // order; 0105 means the first two are 01 and 05.
            Assert.Equal(rc.TotalRegCnt.ToString("X2") + string.Concat(rc.Datas.Keys), read);
            Assert.StartsWith("0105", read.Substring(2));

            rc.SetVals(2, "3950470A", true);
            Assert.Equal("50", rc.GetRegisterValue("39"));
            Assert.Contains("3950", rc.GetWriteStr(false));
            Assert.Contains("470A", rc.GetWriteStr(false));
        }

        [Fact]
        public void FdutyRegistersAreWrittenOnlyWithFduty()
        {
            var rc = Make(Define.LoginIds.Admin);
            string[] fduty = { "20", "21", "22", "23", "24", "25" };
            string[] normal = PairAddrs(rc.GetWriteStr(false));
            // True adds the six Fduty registers 20 to 25; without it the other addresses come in
            // the same order.
            string[] all = PairAddrs(rc.GetWriteStr(true));

            Assert.Equal(rc.TotalRegCnt, all.Length);
            Assert.Equal(all.Except(fduty), normal);
        }

        [Fact]
        public void LockedBitsOfOtherLoginsKeepTheirValue()
        {
            var rc = Make(Define.LoginIds.Work);
            // Under Work, FF written with false stores 0F: the upper four bits keep their 0 and
            // the lower four take the write, so A5 later becomes 05. Passing true stores all eight
            // bits.
            rc.SetVals(1, "01FF", false);
            Assert.Equal("0F", rc.GetRegisterValue("01"));
            Assert.Equal("0F", rc.OneByteVal);
            rc.SetVal("01", "A5");
            Assert.Equal("05", rc.GetRegisterValue("01"));

            rc.SetVals(1, "01FF", true);
            Assert.Equal("FF", rc.GetRegisterValue("01"));
        }

        [Fact]
        public void BitLocksFollowTheLoginOnlyWhenRegistRegistersRunsAgain()
        {
            var rc = Make(Define.LoginIds.Work);
            Assert.False(rc.GetRegisterBitEnabled("01", 0));
            Assert.True(rc.GetRegisterBitEnabled("01", 7));

            Define.LoginId = Define.LoginIds.Admin;
            // Changing the login alone leaves the locks as built; only RegistRegisters rebuilds
            // them for Admin.
            Assert.False(rc.GetRegisterBitEnabled("01", 0));
            rc.RegistRegisters();
            Assert.True(rc.GetRegisterBitEnabled("01", 0));
            // The 1C and 5D masks hold for every login.
            Assert.False(rc.GetRegisterBitEnabled("5D", 7));
        }

        [Fact]
        public void UnknownAddressesAreSkippedButTheirValueIsShown()
        {
            var rc = Make(Define.LoginIds.Admin);
            // Address 02 is not in the table, so its pair is skipped while 3A takes 10, and SetVal
            // on 02 adds nothing.
            rc.SetVals(2, "3A100277", true);
            rc.SetVal("02", "11");
            Assert.False(rc.HasRegister("02"));
            Assert.Equal("10", rc.GetRegisterValue("3A"));
            // A single read shows what the chip answered, for an address outside the table too.
            Assert.Equal("77", rc.OneByteVal);
            Assert.Equal("", rc.GetRegisterName("02"));
            Assert.Equal("", rc.GetRegisterName(null));
        }

        [Fact]
        public void SavedRegisterFileOpensWithTheSameValues()
        {
            var rc = Make(Define.LoginIds.Admin);
            rc.SetVals(3, "0103393C2105", true);
            string line = rc.GetFileSaveStr();

            var opened = Make(Define.LoginIds.Admin);
            // The save line holds four characters per register, so its length / 4 is the pair
            // count fed back into SetVals.
            opened.SetVals(line.Length / 4, line, true);
            Assert.Equal(rc.Datas.Values.Select(r => r.Value), opened.Datas.Values.Select(r => r.Value));
            Assert.Equal("3C", opened.GetRegisterValue("39"));
        }

        [Fact]
        public void BitNamesCountFromTheTopBitAndCheckBoxesFromBitZero()
        {
            var rc = Make(Define.LoginIds.Admin);
            // Names count down from the top bit, index 7 being CH1_EN and index 4 CH4_EN; the
            // lower four, as index 3 shows, have none.
            Assert.Equal("CH1_EN", rc.GetBitName("01", 7));
            Assert.Equal("CH4_EN", rc.GetBitName("01", 4));
            Assert.Equal("", rc.GetBitName("01", 3));

            bool[] bits = new bool[8];
            // IntToBinArr puts bit 0 at index 0, so 0x05 sets indexes 0 and 2; BinArrToInt
            // reverses it.
            Function.IntToBinArr(0x05, bits);
            Assert.Equal(new[] { true, false, true, false, false, false, false, false }, bits);
            Assert.Equal(0x05, Function.BinArrToInt(bits));
        }

        [Fact]
        public void OtherLoginsSeeOnlyTheRegistersThatAreNotAdminOnly()
        {
            var rc = Make(Define.LoginIds.Test);
            // For the Test login, false counts only registers not marked AdminOnly while true
            // counts all; both kinds must exist for the check to mean anything.
            int open = rc.Datas.Values.Count(r => !r.AdminOnly);
            Assert.Equal(open, rc.GetRegCntForCustomer(false));
            Assert.Equal(rc.TotalRegCnt, rc.GetRegCntForCustomer(true));
            Assert.True(open > 0 && open < rc.TotalRegCnt);
        }
    }
}
