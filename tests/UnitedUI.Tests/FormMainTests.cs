/*
 * Runs the program's forms through reflection and checks what they show and what they store in the
 * static Define and DefineIc state. Login picks a LoginIds value in the login form and clicks it,
 * then takes the main window from DefineIc.T_frmMain. Answer queues jig frames, waits until the
 * receive thread has taken them, then runs one packet-timer tick so the main window acts on them.
 * Because that state is static and outlives each test, Dispose logs out, hides the login form and
 * clears DefineIc.RpkQue before the next test starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace UnitedUI.Tests
{
    /// <summary>
    /// Drives the program from its login form, as a user would, with the jig's answers handed to
    /// DefineIc.RecvDataQue the way serialPort_DataReceived hands them on. No port is open, so
    /// nothing the program sends reaches a jig.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Lets Get and Call reach private instance fields and handlers as well as public ones.
        /// </summary>
        const BindingFlags C_ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Main window of the latest Login; Dispose logs it out if it is still open.
        /// </summary>
        FormMain m_main;

        static T Get<T>(object o, string name)
        {
            // A misspelt field name makes GetField return null, so the test fails with a
            // NullReferenceException rather than an assertion message.
            return (T)o.GetType().GetField(name, C_ANY).GetValue(o);
        }

        static void Call(object o, string name)
        {
            // Handlers get a null sender and EventArgs.Empty, so only (object, EventArgs) handlers
            // that do not read the sender can be driven this way.
            o.GetType().GetMethod(name, C_ANY).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        FormMain Login(Define.LoginIds id)
        {
            // After a logout the program keeps its login form in Define.FrmLogin, so it is reused
            // instead of creating a second one.
            var login = Define.FrmLogin ?? new FormLogin();
            Get<ComboBox>(login, "cbbLoginId").SelectedItem = id;
            Call(login, "Btn_Login_Click");
            // Lets pending window messages run before the new main window is read from
            // DefineIc.T_frmMain.
            Application.DoEvents();
            m_main = DefineIc.T_frmMain;
            return m_main;
        }

        /// <summary>
        /// Hands the frames to the program's receive thread and runs one packet-timer tick.
        /// </summary>
        void Answer(params string[] frames)
        {
            foreach (string frame in frames) DefineIc.RecvDataQue.Enqueue(frame);
            // An empty queue only means every frame was taken off it; the 100 ms pause gives the
            // receive thread time to finish the last frame before the tick runs.
            Assert.True(SpinWait.SpinUntil(() => DefineIc.RecvDataQue.Count == 0, 5000));
            Thread.Sleep(100);
            Call(m_main, "timer_PKProc_Tick");
            Application.DoEvents();
        }

        /// <summary>
        /// VDD and I2C on: the status poll, the base info, and the next poll that redraws.
        /// </summary>
        void RelaysOn()
        {
            // In the stub's relay order (12V, VDD, I2C, Reset), 0110 is VDD and I2C on; the RB
            // answer gives 01=0F, 47=0A and thresholds 39..3C = 28, 14, 28, 28.
            Answer("$HR01101#", "$RB06010F470A39283A143B283C28#", "$HR01101#");
        }

        public void Dispose()
        {
            if (m_main != null && !m_main.IsDisposed)
            {
                // Logout keeps the test host's message loop alone; the login form comes back.
                Call(m_main, "FM_Logout_Click");
                Application.DoEvents();
            }
            Define.FrmLogin?.Hide();
            // Packets this test caused must not be waiting when the next test logs in.
            DefineIc.RpkQue.Clear();
        }

        [Fact]
        public void EachLoginOpensTheMainWindowWithItsPermissions()
        {
            FormMain main = Login(Define.LoginIds.Admin);
            Assert.True(Get<GroupBox>(main, "gbSingleRegister").Visible);
            Assert.True(Get<ToolStripMenuItem>(main, "tsmiSysLog").Available);
            Assert.True(DefineIc.RegControl.GetRegisterBitEnabled("01", 0));

            Call(main, "FM_Logout_Click");
            Application.DoEvents();
            // Logging out brings the login form back, ready for the next Login.
            Assert.True(Define.FrmLogin.Visible);

            main = Login(Define.LoginIds.Work);
            Assert.False(Get<GroupBox>(main, "gbSingleRegister").Visible);
            Assert.False(Get<ToolStripMenuItem>(main, "tsmiSysLog").Available);
            // With the Work login, bit 0 of register 01 can't be edited, and even with the relays
            // on the register buttons stay disabled.
            Assert.False(DefineIc.RegControl.GetRegisterBitEnabled("01", 0));
            RelaysOn();
            Assert.False(Get<ToolStripButton>(main, "tsbtnReadReg").Enabled);
            Assert.False(Get<ToolStripButton>(main, "tsbtnWriteReg").Enabled);
        }

        [Fact]
        public void RelayStatusAndBaseInfoUnlockTheControls()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            Assert.False(Get<ToolStripButton>(main, "tsbtnReadReg").Enabled);

            RelaysOn();
            Assert.True(Get<ToolStripButton>(main, "tsbtnVdd").Checked);
            Assert.True(Get<ToolStripButton>(main, "tsbtnI2c").Checked);
            Assert.True(Get<ToolStripMenuItem>(main, "tsmiSetI2cSpeed").Available);
            Assert.True(Get<ToolStripButton>(main, "tsbtnReadReg").Enabled);
            Assert.True(Get<ToolStripButton>(main, "tsbtnTouch").Enabled);
            Assert.Equal(10, DefineIc.T_SenseLoop);
            // Register 47 = 0x0A gives a sense loop of 10; register 3A = 0x14 = 20, and 20 x 0.025
            // = 0.5 %.
            Assert.Equal(0.5, DefineIc.Threshold[1]);

            // 0100 turns I2C off while VDD stays on, which is enough to lock the register controls
            // again.
            Answer("$HR01001#");
            Assert.False(Get<ToolStripButton>(main, "tsbtnI2c").Checked);
            Assert.False(Get<ToolStripButton>(main, "tsbtnReadReg").Enabled);
        }

        [Fact]
        public void JigVersionsShowInTheStatusBar()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            var status = Get<ToolStripStatusLabel>(main, "StatusLabel");
            // The HV data is version, date and name in that order; the status bar shows them as
            // name, version, date.
            Answer("$HVV1.0020261214STANDIN#");
            Assert.Equal("[STANDIN : V1.00 : 20261214]", status.Text);
            // The HL answer shows only its version part; the date is not displayed.
            Answer("$HLL2.0120261201#");
            Assert.Equal("JIG Lib. Ver. : L2.01", status.Text);
        }

        [Fact]
        public void JigDialogsShowTheCurrentValue()
        {
            Login(Define.LoginIds.Engineer);
            using (var speed = new FormChangeI2cSpeed())
            using (var interval = new FormChangeMonInterval())
            {
                // Both dialogs are open before the answers arrive: 0x0190 = 400 and 0x0064 = 100.
                Answer("$IR0190#", "$MR0064#");
                Assert.Equal("400", Get<TextBox>(speed, "txtOldValue").Text);
                Assert.Equal("100", Get<TextBox>(interval, "txtOldValue").Text);

                // An interval below the dialog's range shows its minimum.
                Answer("$MR0005#");
                // 0x0005 is 5, below the dialog's range, so the new-value box holds 10.
                Assert.Equal(10m, Get<NumericUpDown>(interval, "nudNewValue").Value);
            }
        }

        [Fact]
        public void RegisterReadFillsTheGridAndSensitivities()
        {
            FormMain main = Login(Define.LoginIds.Admin);
            RelaysOn();
            Call(main, "GM_RegRead_Click");
            // Count 03, then pairs 01=1F, 39=3C and 3A=14; 0x3C = 60, and 60 x 0.025 = 1.5 % for
            // the first sensitivity row.
            Answer("$RR03011F393C3A14#");

            var grid = Get<DataGridView>(main, "dgvRegister");
            Assert.Equal("01", grid[0, 0].Value);
            Assert.Equal("1F", grid[1, 0].Value);
            Assert.Equal(1.500m, Convert.ToDecimal(Get<DataGridView>(main, "dgvSensitivity")[1, 0].Value));
            Assert.Equal("I2C Read Success.", Get<ToolStripStatusLabel>(main, "StatusLabel").Text);

            // Selecting a register shows its bits and leaves its value alone.
            DataGridViewCell reg39 = null;
            // The grid holds address and value columns side by side, so addresses sit in every
            // second column.
            foreach (DataGridViewRow row in grid.Rows)
                for (int c = 0; c < grid.ColumnCount; c += 2)
                    if ("39".Equals(row.Cells[c].Value)) reg39 = row.Cells[c + 1];
            grid.CurrentCell = reg39;
            Assert.Equal("3C", reg39.Value);
            // 0x3C is 0011 1100, so bit 5 is set.
            Assert.True(Get<CheckBox>(main, "chkBit5").Checked);

            // Bit check box 4 sets bit 4 of the selected register 01.
            grid.CurrentCell = grid[1, 0];
            // 0x1F with bit 4 cleared is 0x0F.
            Get<CheckBox>(main, "chkBit4").Checked = false;
            Assert.Equal("0F", DefineIc.RegControl.GetRegisterValue("01"));

            // A sensitivity sets its threshold register and leaves the current one alone.
            Get<DataGridView>(main, "dgvSensitivity")[1, 0].Value = "2.000";
            // 2.000 / 0.025 = 80 = 0x50.
            Assert.Equal("50", DefineIc.RegControl.GetRegisterValue("39"));
            Assert.Equal("0F", DefineIc.RegControl.GetRegisterValue("01"));

            // So does a single-register edit.
            var one = Get<DataGridView>(main, "dgvOneRegister");
            one.CurrentCell = one[1, 0];
            one[0, 0].Value = "47";
            one[1, 0].Value = "0B";
            // Setting a cell value from code does not end an edit, so the end-edit handler is
            // called by hand.
            main.GetType().GetMethod("dgvOneRegister_CellEndEdit", C_ANY)
                .Invoke(main, new object[] { one, new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal("0B", DefineIc.RegControl.GetRegisterValue("47"));
            Assert.Equal("0F", DefineIc.RegControl.GetRegisterValue("01"));
            Assert.Equal("47", one[0, 0].Value);

            Call(main, "GM_RegWrite_Click");
            Answer("$RWS#");
            Assert.Equal("I2C Write Success.", Get<ToolStripStatusLabel>(main, "StatusLabel").Text);

            // A read that gets no answer in time ends as failed; its fail window is closed as a
            // user would.
            Call(main, "GM_RegRead_Click");
            // The fail window is shown modally and would block the loop below; this timer keeps
            // ticking inside the modal loop and closes it.
            using (var ok = new System.Windows.Forms.Timer { Interval = 10 })
            {
                ok.Tick += (s, e) => Application.OpenForms.OfType<FormProgress>().FirstOrDefault(f => f.Modal)?.Close();
                ok.Start();
                // Ticks keep running with no answer queued, so the pending read ends as failed.
                for (int i = 0; i <= 300; i++) Call(main, "timer_PKProc_Tick");
            }
            Assert.Equal("I2C Read Fail !!", Get<ToolStripStatusLabel>(main, "StatusLabel").Text);
            // The progress mode returns to None once the failed read is over.
            Assert.Equal("None", Get<object>(main, "m_ProgressMod").ToString());
        }

        [Fact]
        public void ChipIdAnswerShowsAndResetEnds()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            // The chip ID answer is shown even though the relays were never reported on.
            Answer("$RC4A#");
            Assert.Equal("4A", Get<DataGridView>(main, "dgvChipID")[0, 0].Value);

            RelaysOn();
            Call(main, "GM_ChipReset_Click");
            Answer("$RX#");
            Assert.Equal("Chip Reset Success.", Get<ToolStripStatusLabel>(main, "StatusLabel").Text);
        }

        [Fact]
        public void TouchAndPercentShowInTheMonitorGridAndGraph()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            RelaysOn();
            // With an average count of 2, the two MP frames per channel are averaged: CH1 (0400)
            // gets 0x64 = 100 and 0xC8 = 200, averaging 150; 150 / 10 (sense loop) x 0.1 = 1.5 %.
            DefineIc.T_AverageCnt = 2;
            Get<ToolStripButton>(main, "tsbtnPercent").Checked = true;
            Call(main, "TBar_Percent_Click");
            Call(main, "MM_Graph_Click");

            Answer("$MT01#", "$MP0400000064#", "$MP04000000C8#", "$MP0200000032#", "$MP0200000032#");
            var grid = Get<DataGridView>(main, "dgvTouchStatus");
            Assert.Equal("1.500 %", grid[1, 0].Value);
            // DM (0200) gets 0x32 = 50 twice, which is 0.5 %, shown in row 4.
            Assert.Equal("0.500 %", grid[1, 4].Value);
            // MT 01 sets touch bit 0, so the CH1 row is highlighted.
            Assert.Equal(System.Drawing.SystemColors.HotTrack, grid.Rows[0].DefaultCellStyle.BackColor);

            var graph = Get<PelneMex.DynamicGraphEx.FormGraphEx>(main, "m_frmGraph");
            Assert.Equal(1.5, graph.ListUCGraph[0].Chart.Series[0].Points[0].YValues[0]);
            Assert.Equal(System.Drawing.Color.DodgerBlue, graph.ListUCGraph[0].Chart.BackColor);

            // The graph's settings come back when it opens again.
            graph.ListUCGraph[0].MaximumY1 = 4;
            graph.Close();
            // No frames; this only runs a tick and pending messages so the graph's closing
            // completes.
            Answer();
            Call(main, "MM_Graph_Click");
            Application.DoEvents();
            graph = Get<PelneMex.DynamicGraphEx.FormGraphEx>(main, "m_frmGraph");
            Assert.Equal(4, graph.ListUCGraph[0].MaximumY1);
            graph.Close();
        }

        [Fact]
        public void MfmWindowShowsTheStreamedValues()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            RelaysOn();
            Call(main, "MM_Mfm_Click");
            Application.DoEvents();
            Assert.NotNull(DefineIc.T_frmMfm);

            // Reference 400 (0x190: b0=64, b1=00, b3=00) is 10 %; the DM channel shows it raw.
            Answer("$MM00" + string.Concat(System.Linq.Enumerable.Repeat("64001100", 9)) + "#");
            var grid = Get<DataGridView>(DefineIc.T_frmMfm, "dgvMfm");
            Assert.Equal("10.000", grid[2, 0].Value);
            // Column 10 is the DM channel, shown as the raw reference 400, not as a percentage.
            Assert.Equal("400", grid[10, 0].Value);

            DefineIc.T_frmMfm.Close();
            // Closing the MFM window also sets DefineIc.displayMfm back to null.
            Assert.Null(DefineIc.displayMfm);
        }

        [Fact]
        public void PercentFilterSwitchIsKeptInSettings()
        {
            FormMain main = Login(Define.LoginIds.Engineer);
            Get<ToolStripMenuItem>(main, "tsmiPerDataFilter").Checked = true;
            Call(main, "HM_PerDataFilter_Click");
            Assert.True(DefineIc.PercentFilter);

            Call(main, "FM_Logout_Click");
            // The logout wrote the option to this file; the flag is reset and the file deleted so
            // later tests start with the filter off.
            string file = Path.Combine(Application.StartupPath, "settings", "options.dat");
            Assert.Equal("Percent Filter:1", File.ReadAllText(file));
            DefineIc.PercentFilter = false;
            File.Delete(file);
        }
    }
}
