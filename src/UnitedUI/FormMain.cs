/*
 * Runs the main window of a jig tool that talks to a chip over a serial port: it toggles supply
 * and I2C relays, reads and writes a register table, and shows per-channel touch and percent
 * monitoring. Outgoing packets are built by Packet.GetSendPacketString and sent through SendData.
 * Incoming bytes are queued by serialPort_DataReceived for the worker thread started in
 * FormMain_Load, and parsed packets are taken from DefineIc.RpkQue on every timer_PKProc tick by
 * PacketProcess. A long operation is bracketed by StartProgress and EndProgress; m_ProgressMod is
 * non-None while a reply is awaited, and the tick counter fails it if none comes. m_bRelayOnFlag,
 * set by a base-info reply and cleared when either relay is off, decides through BtnDisplay which
 * register and monitoring controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent; 
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using PelneMex;

namespace UnitedUI
{
    public partial class FormMain : Form
    {
        //STATUS LABEL 유지 시간
        private const int C_StatusLableDisplayTime = 10;

        //체크섬 실패 인정 횟수
        private const int C_BaseInfo_Fail_MaxCnt = 5;

        //프로세스 바 최대 지속시간(Interval 1ms)
        private const int C_Progess_Delay_Cnt = 300;
        /// <summary>
        /// Rows in dgvRegister; addresses are laid out column-major, 18 per address/value column
        /// pair, by both InitDgvRegister and DisplayRegDgv, which must agree.
        /// </summary>
        private const int C_REGDGV_ROW_CNT = 18;
        /// <summary>
        /// Number of leading columns in each row that InitDgvRegister blanks before placing
        /// addresses.
        /// </summary>
        private const int C_REGDGV_COL_CNT = 5;

        /// <summary>
        /// Shared by all instances and held around each m_frmGraph.UpdateGraph call in UpdateGraph.
        /// </summary>
        private static Mutex m_TDMutex = new Mutex();

        /// <summary>
        /// Operation kinds for the progress window; the integer value indexes C_PM_NAME, so None is
        /// -1 and I2CRead starts at 0.
        /// </summary>
        private enum ProgressMod
        {
            /// <summary>
            /// Order from I2CRead to ICReset must match the nine names in C_PM_NAME, e.g.
            /// (int)ICReset is 8 and picks "Chip Reset".
            /// </summary>
            None = -1, I2CRead, I2CWrite,
            MTPEEPRead, MTPEEPWrite, ICEEPWrite, ICEEPVerify, ICEEPClear,
            ChipIDChange,ICReset
        };

        /// <summary>
        /// Outcome passed to EndProgress; None only resets the progress state, without a message or
        /// dialog.
        /// </summary>
        private enum Result
        {
            None, SUCC, FAIL
        };

        //폼 UI 생성자
        public FormMain()
        {
            // Must run first, because the chkBit controls added to m_lsBitVal below are created
            // here.
            InitializeComponent();

            // Publishes this form through a static field so code outside the form can reach it.
            DefineIc.T_frmMain = this;

            // List index equals bit number (chkBit0 at index 0 through chkBit7 at index 7);
            // DGV_RegToChkBox, ChkBoxToRegister and ChkBox_BitName_Set all rely on that order.
            m_lsBitVal.Add(chkBit0);
            m_lsBitVal.Add(chkBit1);
            m_lsBitVal.Add(chkBit2);
            m_lsBitVal.Add(chkBit3);
            m_lsBitVal.Add(chkBit4);
            m_lsBitVal.Add(chkBit5);
            m_lsBitVal.Add(chkBit6);
            m_lsBitVal.Add(chkBit7);

            // Folder and file used by SaveSettings on close and LoadSettings when the form is
            // shown.
            PATH_FOR_SETTINGS = Application.StartupPath + "\\settings\\";
            SETTING_FILE_NAME = "options.dat";
        }

        /// <summary>
        /// Operation names for the progress window and status label, indexed by (int)ProgressMod.
        /// </summary>
        private static string[] C_PM_NAME = { "I2C Read", "I2C Write", "MTP EEPRom Read", "MTP EEPRom Write",
                                                "IC EEPRom Write", "IC EEPRom Verify", "IC EEPRom Clear", "Chip ID Change","Chip Reset"};

        List<CheckBox> m_CHBoxValList = new List<CheckBox>();
        List<TextBox> m_TP_TBList = new List<TextBox>();
        List<Label> m_TP_LBList = new List<Label>();
        List<Panel> m_TP_PNList = new List<Panel>();
        /// <summary>
        /// LoadSettings accepts the settings file only when it has exactly this many lines.
        /// </summary>
        private int OPTION_CNT = 1;
        List<CheckBox> m_lsBitVal = new List<CheckBox>();

        private readonly string PATH_FOR_SETTINGS;
        private readonly string SETTING_FILE_NAME;
        /// <summary>
        /// Remaining timer_HWStat ticks (1000 ms each) before StatusLabel is cleared;
        /// SetStatusLabel resets it to C_StatusLableDisplayTime.
        /// </summary>
        private int m_iStatusLabelDisTime;
        /// <summary>
        /// Chosen by Logout or Exit before Close(); FormMain_FormClosed then shows the login form
        /// or ends the application.
        /// </summary>
        private bool m_bLogoutFlag;
        /// <summary>
        /// True once a base-info reply has been processed by BIProc, false after either relay is
        /// seen off; BtnDisplay uses it to enable register and monitoring controls.
        /// </summary>
        private bool m_bRelayOnFlag;
        /// <summary>
        /// Ticks of timer_PKProc since the pending operation started; compared with
        /// C_Progess_Delay_Cnt.
        /// </summary>
        private int m_iProgessCnt;
        /// <summary>
        /// Worker thread running m_RTH.DoWork, started in FormMain_Load and aborted in
        /// FormMain_FormClosed.
        /// </summary>
        private Thread m_RecvDataThread;
        private CRecvThread m_RTH;
        /// <summary>
        /// Progress window for the pending operation; EndProgress closes it and, on failure,
        /// replaces it with a modal failure window.
        /// </summary>
        private FormProgress m_FormProgress;
        /// <summary>
        /// None when idle; otherwise the operation whose reply is awaited, which blocks HWProc and
        /// arms the timeout in timer_PKProc_Tick.
        /// </summary>
        private ProgressMod m_ProgressMod;
        /// <summary>
        /// Created in MM_Mfm_Click; closed from several places only while DefineIc.T_MonMfm is
        /// true.
        /// </summary>
        private FormMfm m_FormMfm;
        /// <summary>
        /// Null until Graph is clicked; UpdateGraph sets it back to null once the window reports
        /// DisplayOn false, so a later click can open a new one.
        /// </summary>
        private PelneMex.DynamicGraphEx.FormGraphEx m_frmGraph;
        /// <summary>
        /// When true, dgvRegister_CellValueChanged selects each changed value cell and shows its
        /// register; turned off while reads, file loads and edits update the grid.
        /// </summary>
        private bool m_autoSelectEn;
        /// <summary>
        /// Set in FormMain_Shown; sensitivity and register handlers return early before that, so
        /// values set during Load do not write registers.
        /// </summary>
        private bool m_formShown;

        
        /// <summary>
        /// Starts the receive worker, then builds every grid and control state; the port is still
        /// closed here, so BtnDisplay leaves connection-dependent items disabled.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;

            //수신 데이터 처리 스레드 시작
            m_RTH = new CRecvThread();
            m_RecvDataThread = new Thread(new ThreadStart(m_RTH.DoWork));
            // The empty loop that follows Start spins until IsAlive is true, so the worker is
            // running before the rest of the form is set up.
            m_RecvDataThread.Start();
            while (!m_RecvDataThread.IsAlive);

            // With m_bRelayOnFlag false, BtnDisplay_Monitoring also fills dgvTouchStatus through
            // InitDgvTouchPercent.
            BtnDisplay();
            InitDGV();
            SetStatusLabel_ID();
            DisplayChipID();
            InitStatusStrip();
            m_ProgressMod = ProgressMod.None;
            SetPermissions();
            // Must follow InitDGV, since the channel items added here index rows of
            // dgvSensitivity.
            InitSensitivities();
        }

        //하단 상태바를 초기화 해주는 함수(상태 바에 ID, Port, FirmwareVer 등 표시)
        private void InitStatusStrip()
        {
            // StatusLabel takes the width the other three labels leave, less 18; with the designer
            // sizes that is 668 - 35 - 50 - 60 - 18 = 505.
            StatusLabel.Width = statusStrip.Width - StatusLabel_FirmwareVer.Width - StatusLabel_Port.Width - StatusLabel_ID.Width - C_REGDGV_ROW_CNT;
        }

        //센서티비티를 초기화 해주는 함수(CH1~CH4까지 목록 넣어줌)
        private void InitSensitivities()
        {
            // Appends "CH 1".."CH 4" after the designer's "All" item, so combo index 0 means every
            // channel and index n means channel n, stored in dgvSensitivity row n - 1.
            for(int ch=0; ch<4;ch++)
            {
                cbbSensitivity.Items.Add("CH "+(ch+1).ToString()); 
            }

            // Selects "All"; the SelectedIndexChanged handler returns at once here because
            // m_formShown is still false.
            cbbSensitivity.SelectedIndex = 0;
        }

        //실행 권한 설정
        private void SetPermissions()
        {
            // Admin only turns items on and leaves the rest at their designer defaults; Test, Work
            // and any other login fall to the last branch, which hides Help, MFM and the admin
            // items.
            if(Define.LoginId == Define.LoginIds.Admin)  //Define.LoginID(실행권한) = ADMIN
            {
                gbSingleRegister.Visible = true;
                tsmiWriteRegFduty.Visible = true;
                tsmiSysLog.Visible = true;
            }
            else if(Define.LoginId == Define.LoginIds.Engineer)  //Define.LoginID(실행권한) = Engineer
            {
                // Several items are set twice in this branch and the later value wins, so Engineer
                // ends with Help and MFM visible and the single-register box, FDUTY write, system
                // log and one-channel percent hidden.
                gbSingleRegister.Visible = true;
                tsmiWriteRegFduty.Visible = true;
                tsmiSysLog.Visible = true;
                tsmiPercentOneChannel.Visible = false;
                tsmiMfm.Visible = true;
                tsbtnMfm.Visible = true;
                gbSingleRegister.Visible = false;
                tsmiWriteRegFduty.Visible = false;
                tsmiHelp.Visible = true;
                tsmiSysLog.Visible = false;
            }
            else //실행권한 이런거 모른다..!!(숨김)
            {
                tsmiHelp.Visible = false;
                tsmiPercentOneChannel.Visible = false;
                tsmiMfm.Visible = false;
                tsbtnMfm.Visible = false;
                gbSingleRegister.Visible = false;
                tsmiWriteRegFduty.Visible = false;
                tsmiSysLog.Visible = false;
                tsmiMonLog.Visible = false;
            }
        }

        //폼 최초 닫을시 셋팅
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disconnect runs first so the relays are switched off while the port is still open,
            // then the receive worker is stopped.
            FM_Disconnect_Click(sender, e);
            m_RecvDataThread.Abort();

            if (m_bLogoutFlag)
            {
                Define.FrmLogin.Show();
            }
            else
            {
                Application.Exit();
            }

            // Runs after the login form is shown or Application.Exit is called, so the filter
            // choice is written in both cases.
            SaveSettings();
        }

        //설정값을 테스트 interface PC에 저장해주는 함수
        private void SaveSettings()
        {
            // Writes one line such as "Percent Filter:1", the format LoadSettings splits on ':';
            // any file error is ignored.
            try
            {
                if (!Directory.Exists(PATH_FOR_SETTINGS))
                {
                    Directory.CreateDirectory(PATH_FOR_SETTINGS);
                }
                // DefineIc.PercentFilter true is stored as "1", false as "0".
                string str = string.Format("Percent Filter:{0}"
                    , DefineIc.PercentFilter ? "1":"0");
                File.WriteAllText(PATH_FOR_SETTINGS+SETTING_FILE_NAME, str);
            }
            catch (Exception) { }
        }

        //연결 버튼 클릭시 시리얼 포트를 연다.
        private void FM_Connect_Click(object sender, EventArgs e)
        {
            // The chosen port name is read from Define.T_ComPort after the dialog closes with OK;
            // Cancel does nothing.
            FormPort formPort = new FormPort();
            formPort.ShowDialog(this);

            if (formPort.DialogResult == DialogResult.OK)
            {
                try
                {
                    //바이너리 큐 제거
                    DefineIc.RecvDataQue.Clear();
                    // Received strings, parsed packets and monitoring data from a previous session
                    // are dropped so they are not processed on the new connection.
                    DefineIc.RpkQue.Clear();

                    // MON DATA
                    DefineIc.MonData.Clear();

                    // COM port open
                    serialPort.PortName = Define.T_ComPort;
                    // Open throws when the port cannot be opened, which the catch below reports;
                    // the IsOpen test covers a port that is still closed without an exception.
                    serialPort.Open();
                    if (!serialPort.IsOpen)
                    {
                        MessageBox.Show("Can not open Com Port !!", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SystemLog.ERROUT("Com Port Open Fail !!");
                    }
                    else
                    {
                        // timer_HWStat polls relay status once a second and timer_PKProc processes
                        // received packets; both stop again in DisconnectProc.
                        timer_HWStat.Enabled = true;  //하단 상태바에 포트정보 표시
                        timer_PKProc.Enabled = true;  //에러 타임인터벌
                        SetStatusLabel_Port();         //하단 상태바에 포트 표시

                        // Asks the chip for its ID as soon as the port is open.
                        btnReadChipID_Click(sender, e);  //Chip ID 읽기
                    }

                    // Runs after success or failure so the connect and disconnect items match the
                    // actual port state.
                    BtnDisplay();  //폼에 테두리 및 선 그리기
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString(),
                    "Port open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //연결 해제시 포트 연결 끊어주는 함수
        private void FM_Disconnect_Click(object sender, EventArgs e)
        {
            DisconnectProc();
        }

        /// <summary>
        /// Switches every relay off and sends that state while the port is open, then closes the
        /// port; closing first would make SendData return false and leave the jig powered.
        /// </summary>
        private void DisconnectProc()
        {
            // HW RESET
            Define.GV.Relay.HW12V = false;
            Define.GV.Relay.HW5V = false;
            Define.GV.Relay.HWI2C = false;
            Define.GV.Relay.HWReset = false;
            // Besides sending the relay packet, ProcRelay stops running monitoring streams and
            // closes the MFM and graph windows because the relays are now off.
            ProcRelay();

            //Error Proofing
            try
            {
                if (serialPort.IsOpen) serialPort.Close();

                timer_HWStat.Enabled = false;
                timer_PKProc.Enabled = false;

                // Cleared so SetStatusLabel_Port shows an empty port name.
                Define.T_ComPort = "";

                SetStatusLabel_Port();
            }
            catch (Exception err)
            {
                SystemLog.ERROUT("[FormMainANAG08][FM_Disconnect_Click()]");
                SystemLog.ERROUT(err.ToString());
            }

            BtnDisplay();
        }

        //로그아웃 버튼 클릭시 이벤트
        private void FM_Logout_Click(object sender, EventArgs e)
        {
            m_bLogoutFlag = true;
            Close();
        }

        //종료 버튼 클릭시 이벤트
        private void FM_Exit_Click(object sender, EventArgs e)
        {
            m_bLogoutFlag = false;
            Close();
        }

        //Vdd on & off 체크 박스 변경시 이벤트 처리, JIG 업데이트시 활성화
        private void RM_5V_Click(object sender, EventArgs e)
        {
            // Menu item and toolbar button each write their own Checked state; the other one is
            // brought in line when HWProc handles the next relay status reply.
            Define.GV.Relay.HW5V = tsmiVdd.Checked;
            ProcRelay();
        }

        //Vdd on & off 버튼 클릭시 이벤트 처리
        private void TBar_5V_Click(object sender, EventArgs e)
        {
            Define.GV.Relay.HW5V = tsbtnVdd.Checked;
            ProcRelay();
        }

        //I2C on & off 체크 박스 변경시 이벤트 처리, JIG 업데이트시 활성화
        private void RM_I2C_Click(object sender, EventArgs e)
        {
            Define.GV.Relay.HWI2C = tsmiI2c.Checked;
            ProcRelay();
        }

        //I2C on & off 버튼 클릭시 이벤트 처리
        private void TBar_I2C_Click(object sender, EventArgs e)
        {
            Define.GV.Relay.HWI2C = tsbtnI2c.Checked;
            ProcRelay();
        }

        //Clear 버튼 클릭시 이벤트 처리
        // 12V 기능 삭제 2017.11.22
        private void RM_Clear_Click(object sender, EventArgs e)
        {
            // Turns only VDD and I2C off; HW12V and HWReset keep their current values.
            Define.GV.Relay.HW5V = false;
            Define.GV.Relay.HWI2C = false;
            ProcRelay();
        }

        //F/W info 버튼 클릭시 이벤트 처리
        private void RM_FWInfo_Click(object sender, EventArgs e)
        {
            Send_FWInfo();
        }

        //버튼 클릭시 릴레이 업데이트 함수
        private void ProcRelay()
        {
            // If either relay is now off, every monitoring stream is unchecked before its
            // ProcTouchPercent call, so the packet sent carries the stop state.
            if (!Define.GV.Relay.HW5V || !Define.GV.Relay.HWI2C)
            {
                if (tsbtnPercent.Checked)
                {
                    tsmiPercent.Checked = false;
                    tsbtnPercent.Checked = false;
                    ProcTouchPercent(1);
                }
                if (tsmiPercentOneChannel.Checked)
                {
                    tsmiPercentOneChannel.Checked = false;
                    ProcTouchPercent(2);
                }
                if (tsbtnTouch.Checked)
                {
                    tsmiTouch.Checked = false;
                    tsbtnTouch.Checked = false;
                    ProcTouchPercent(0);
                }
                // The MFM window is closed only while its stream is marked running.
                if (DefineIc.T_MonMfm)
                {
                    m_FormMfm.Close();
                }
                if (m_frmGraph != null)
                {
                    m_frmGraph.Close();
                }

                // Register and monitoring controls stay disabled until a new base-info reply sets
                // the flag again in BIProc.
                m_bRelayOnFlag = false;
            }

            // Sends the relay state in every case, then re-reads it through Send_HWRead.
            Send_HWWrite();

            // With both relays on, the base-info read restores m_bRelayOnFlag through BIProc and
            // the chip ID is read again.
            if (Define.GV.Relay.HW5V && Define.GV.Relay.HWI2C)
            {
                Send_BInfo();
                ReadChipId();
            }
        }

        //파일 열기 버튼 클릭시 이벤트 처리
        private void GM_FileOpen_Click(object sender, EventArgs e)
        {
            //txt 파일만 열수 있음
            openFileDialog.ShowDialog();
        }

        //read한 값을 파일로 저장
        private void GM_FileSave_Click(object sender, EventArgs e)
        {
            //txt 파일로 저장함 
            saveFileDialog.ShowDialog();
        }

        // Ic change 버튼 클릭시 이벤트 처리 
        private void GM_ChipIDChange_Click(object sender, EventArgs e)
        {
            // Same action as btnChangChipID; the menu item itself is hidden in the designer.
            ChipIDChage();
        }

        //IC reset 버튼 클릭시 이벤트 처리
        private void GM_ChipReset_Click(object sender, EventArgs e)
        {
            // Progress starts before the send, so that SendData can end it as failed when writing
            // to the port throws; the RegSwReset reply ends it as a success.
            StartProgress(ProgressMod.ICReset);

            //S/W RESET
            string PKStr = Packet.GetSendPacketString(
                Packet.Kinds.RegSwReset);
            if (!SendData(PKStr))
            {
                SystemLog.ERROUT("[Chip Reset Send Fail !!][" + PKStr + "]");
            }
        }

        //read 버튼 클릭시 이벤트 처리
        private void GM_RegRead_Click(object sender, EventArgs e)
        {
            // Auto selection stays off until the RegRead reply has been drawn, so the bulk grid
            // update does not jump the selection around.
            m_autoSelectEn = false;
            StartProgress(ProgressMod.I2CRead);

            string PKStr = Packet.GetSendPacketString(
                Packet.Kinds.RegRead, DefineIc.RegControl.GetReadStr());
            if (!SendData(PKStr))
            {
                SystemLog.ERROUT("[Register Read Send Fail !!][" + PKStr + "]");
            }
        }

        //write 버튼 클릭시 이벤트 처리
        private void GM_RegWrite_Click(object sender, EventArgs e)
        {
            // The chip ID held in the register table is shown first, and SetBaseInfo applies the
            // channel enable and thresholds being written, so monitoring uses them before any
            // reply.
            CheckChipID();
            SetBaseInfo();
            StartProgress(ProgressMod.I2CWrite);

            // GetWriteStr(false) builds the payload for this normal write; the FDUTY item passes
            // true instead.
            string PKStr = Packet.GetSendPacketString(
                Packet.Kinds.RegWrite, DefineIc.RegControl.GetWriteStr(false));
            if (!SendData(PKStr))
            {
                SystemLog.ERROUT("[Register Write Send Fail !!][" + PKStr + "]");
            }
        }

        //터치 버튼 클릭시 그래프 표시
        private void MM_Touch_Click(object sender, EventArgs e)
        {
            // Turning Touch off also stops both percent streams, since percent is only shown
            // together with touch; turning it on closes the MFM window.
            tsbtnTouch.Checked = tsmiTouch.Checked;

            if ((!tsmiTouch.Checked) && tsbtnPercent.Checked)
            {
                tsbtnPercent.Checked = false;
                tsmiPercent.Checked = false;
                ProcTouchPercent(1);   //Touch = 0, Percent = 1, Percent One ch = 2
            }
            if ((!tsmiTouch.Checked) && tsmiPercentOneChannel.Checked)
            {
                tsmiPercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }
            if (tsmiTouch.Checked && DefineIc.T_MonMfm)
            {
                m_FormMfm.Close();
            }

            // Sends the touch start or stop packet, taken from tsbtnTouch.Checked, and recomputes
            // the display mode.
            ProcTouchPercent(0);
        }

        private void TBar_Touch_Click(object sender, EventArgs e)
        {
            // Toolbar twin of MM_Touch_Click with the roles of the menu item and the button
            // swapped.
            tsmiTouch.Checked = tsbtnTouch.Checked;

            if ((!tsbtnTouch.Checked) && tsbtnPercent.Checked)
            {
                tsbtnPercent.Checked = false;
                tsmiPercent.Checked = false;
                ProcTouchPercent(1);
            }
            if ((!tsbtnTouch.Checked) && tsmiPercentOneChannel.Checked)
            {
                tsmiPercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }
            if (tsbtnTouch.Checked && DefineIc.T_MonMfm)
            {
                m_FormMfm.Close();
            }

            ProcTouchPercent(0);
        }

        //퍼샌트 그래프 표시 버튼 클릭시 
        private void MM_Percent_Click(object sender, EventArgs e)
        {
            // Turning Percent on also turns Touch on and starts its stream first, because
            // ProcTouchPercent shows percent data only when touch is checked too.
            tsbtnPercent.Checked = tsmiPercent.Checked;

            if (tsmiPercent.Checked && DefineIc.T_MonMfm) 
                m_FormMfm.Close();  //mfm이 체크되어 있으면 mfr에 대한 분석화면ㅈ종료

            if (tsmiPercent.Checked && !tsbtnTouch.Checked)
            {
                tsbtnTouch.Checked = true;
                tsmiTouch.Checked = true;
                ProcTouchPercent(0);   //퍼센트 툴팁버튼 누르면서 동작
            }
            
            // Sends percent start or stop according to tsbtnPercent.Checked, whichever control was
            // clicked.
            ProcTouchPercent(1);
        }

        //퍼샌트 그래프 표시 버튼 클릭시 
        private void TBar_Percent_Click(object sender, EventArgs e)
        {
            // Toolbar twin of MM_Percent_Click.
            tsmiPercent.Checked = tsbtnPercent.Checked;

            if (tsbtnPercent.Checked && DefineIc.T_MonMfm) 
                m_FormMfm.Close();

            if (tsbtnPercent.Checked && !tsbtnTouch.Checked)
            {
                tsbtnTouch.Checked = true;
                tsmiTouch.Checked = true;
                ProcTouchPercent(0);
            }
            
            ProcTouchPercent(1);
        }

        //퍼샌트 그래프 1채널 표시 버튼 클릭시, 
        private void MM_PercentOneChannel_Click(object sender, EventArgs e)
        {
            // This item has no toolbar twin; its own CheckOnClick state is what
            // Send_PercentOneChannel sends.
            if (tsmiPercentOneChannel.Checked && DefineIc.T_MonMfm) 
                m_FormMfm.Close();

            if (tsmiPercentOneChannel.Checked && !tsbtnTouch.Checked)
            {
                tsbtnTouch.Checked = true;
                tsmiTouch.Checked = true;
                ProcTouchPercent(0);
            }
            
            ProcTouchPercent(2);
        }

        //그래프 버튼 클릭시 그래프 표시 처리
        private void MM_Graph_Click(object sender, EventArgs e)
        {
            // Opens a single graph window; a second click while it exists does nothing.
            if (m_frmGraph == null)
            {
                // One series set per displayed row, DM row included; DefineIc.DISPLAY_DM_CH_IDX is
                // passed so the graph knows that row.
                uint gCH = DefineIc.MAX_DISPLAY_CH_CNT;
                m_frmGraph = new PelneMex.DynamicGraphEx.FormGraphEx(gCH, "PERCENT", DefineIc.DISPLAY_DM_CH_IDX, false, true, 2, "percent_graph.dat", false, 3);

                for (int i = 0; i < gCH; i++)
                {
                    // Each channel has a PER series and a THRES series, fed by UpdateGraph.
                    m_frmGraph.SetSeriesNames(i, "PER", "THRES", "");
                    //y축 디스플레이에 대한 상하한선 및 단위 조정
                    m_frmGraph.SetViewOptionY1(i, -2, 8, 2);
                }

                // Percent values reach the graph only from DisplayTouchPercent in ALL mode.
                m_frmGraph.Show();
            }
        }

        //모든 옵션들은 ProcTouchPercent 를 통해 진행
        private void ProcTouchPercent(int flag) //Touch = 0, Percent = 1, Percent One ch = 2  라는 플래그이며, 클릭시 수신하도록 하여 그래프를 그림
        {
            // SEND PACKET
            if (flag == 0) Send_Touch();
            else if (flag == 1) Send_Percent();
            else if (flag == 2) Send_PercentOneChannel();

            // SET DISPLAY MODE
            if (tsbtnTouch.Checked && !tsbtnPercent.Checked && !tsmiPercentOneChannel.Checked) //터치만 클릭
            {
                // Only touch is checked: rows are coloured by touch state while the percent text
                // is not updated.
                DefineIc.T_MDDisplay = DefineIc.MDDisplay.Touch;
            }
            else if (tsbtnTouch.Checked && (tsbtnPercent.Checked || tsmiPercentOneChannel.Checked)) //터치 + 퍼센트 클릭
            {
                // Touch plus either percent mode: percent text and graph updates are drawn as
                // well.
                DefineIc.T_MDDisplay = DefineIc.MDDisplay.ALL;
            }
            else //아무것도 클릭 안함
            {
                // Percent without touch also lands here, so nothing is drawn.
                DefineIc.T_MDDisplay = DefineIc.MDDisplay.None;
            }

            // CLEAR DISPLAY DATA             //터치 클릭시 touch 함수 작동, 퍼센트 클릭시 퍼센트 함수 작동
            if (!tsbtnTouch.Checked) DefineIc.MonData.ClearTouch();
            // Data of stopped streams is cleared so old values are not drawn when the stream
            // restarts.
            if (!tsbtnPercent.Checked && !tsmiPercentOneChannel.Checked) DefineIc.MonData.ClearPercent();
        }

        //Average 값을 조정해주면서 발생하는 이벤트 처리
        private void MM_AverCntSet_Click(object sender, EventArgs e)
        {
            FormAverageCntSet frmSet = new FormAverageCntSet();
            frmSet.ShowDialog();
        }

        //mfm 버튼 클릭시 이벤트 처리
        private void MM_Mfm_Click(object sender, EventArgs e)
        {
            // Does nothing while MFM is already running.
            if (!DefineIc.T_MonMfm)
            {
                // Opening MFM first stops touch and both percent streams, with unchecked buttons,
                // so the stop packets are sent.
                if (tsmiTouch.Checked || tsbtnTouch.Checked)
                {
                    tsmiTouch.Checked = false;
                    tsbtnTouch.Checked = false;

                    // Touch and percent stops are sent directly, without ProcTouchPercent; only
                    // the one-channel branch below also recomputes the display mode and clears
                    // data.
                    Send_Touch();
                }

                if (tsmiPercent.Checked || tsbtnPercent.Checked)
                {
                    tsmiPercent.Checked = false;
                    tsbtnPercent.Checked = false;

                    Send_Percent();
                }

                if (tsmiPercentOneChannel.Checked)
                {
                    tsmiPercentOneChannel.Checked = false;
                    ProcTouchPercent(2);
                }

                // graph off
                if (m_frmGraph != null)
                {
                    m_frmGraph.Close();
                }

                // DefineIc.T_MonMfm becomes true only when MFM_Start succeeds in sending its start
                // packet.
                m_FormMfm = new FormMfm();
                m_FormMfm.Show();
            }
        }

        //시스템 로그 버튼 클릭시 이벤트 처리
        private void HM_Log_Click(object sender, EventArgs e)
        {
            // Turns system logging on or off for the running session.
            SystemLog.SysLogEnabled = tsmiSysLog.Checked;
        }

        // Filter 해제/장착 버튼 클릭시 이벤트 처리
        private void HM_PerDataFilter_Click(object sender, EventArgs e)
        {
            // Applied at once, and saved by SaveSettings when the form closes.
            DefineIc.PercentFilter = tsmiPerDataFilter.Checked;
        }

        //포트 연결/연결해제버튼, 터치/퍼샌트 버튼, 읽기/쓰기 버튼에 대한 전반적인 UI 제어 
        private void BtnDisplay()
        {
            // Recomputes enabled states from serialPort.IsOpen, m_bRelayOnFlag and Define.LoginId;
            // it is called after each change of connection, relay or progress state.
            BtnDisplay_File();
            BtnDisplay_Relay();
            BtnDisplay_Register();
            BtnDisplay_Monitoring();
        }

        //포트 연결 상태별 파일 메뉴 버튼 제어
        private void BtnDisplay_File()
        {
            // While connected only Disconnect is offered; while disconnected only Connect. Logout
            // and Exit stay enabled in both cases.
            if (serialPort.IsOpen)
            {
                // Menu Strip
                tsmiConnect.Enabled = false;
                tsmiDisconnect.Enabled = true;
                tsmiLogout.Enabled = true;
                tsmiExit.Enabled = true;

                // Tool Strip
                tsbtnConnect.Enabled = false;
                tsbtnDisconnect.Enabled = true;
            }
            else
            {
                // Menu Strip
                tsmiConnect.Enabled = true;
                tsmiDisconnect.Enabled = false;
                tsmiLogout.Enabled = true;
                tsmiExit.Enabled = true;

                // Tool Strip
                tsbtnDisconnect.Enabled = false;
                tsbtnConnect.Enabled = true;
            }
        }

        //Vdd, I2C, Clear 버튼 제어
        private void BtnDisplay_Relay()
        {
            // Menu Strip
            tsmiVdd.Enabled = serialPort.IsOpen;
            tsmiI2c.Enabled = serialPort.IsOpen;
            tsmiClear.Enabled = serialPort.IsOpen;
            tsmiJigFwVer.Enabled = serialPort.IsOpen;

            // Tool Strip
            tsbtnVdd.Enabled = serialPort.IsOpen;            
            tsbtnI2c.Enabled = serialPort.IsOpen;            
            tsbtnClear.Enabled = serialPort.IsOpen;

            this.gbChipID.Enabled = serialPort.IsOpen;

            tsmiJigFwVer.Enabled = serialPort.IsOpen;
            tsmiJigLibVer.Enabled = serialPort.IsOpen;
            tsmiSetI2cSpeed.Enabled = serialPort.IsOpen;
            tsmiSetMonInterval.Enabled = serialPort.IsOpen;
        }

        //Open File, Save File, ChangeChipID, Chip Reset, One_register, Threshold 제어
        private void BtnDisplay_Register()
        {
            // Menu Strip
            tsmiOpenFile.Enabled = true;
            tsmiSaveFile.Enabled = true;
            
            // Tool Strip
            tsbtnOpenFile.Enabled = true;
            tsbtnSaveFile.Enabled = true;

            // I2C + Clear ON일 경우 (항시 제어 말고 계조건일때 활성화에 대한 처리)
            if (m_bRelayOnFlag)
            {
                // Chip ID change, chip reset, single register and threshold editing need both
                // relays on and a base-info reply.
                tsmiChangeChipId.Enabled = true;
                tsmiChipReset.Enabled = true;

                this.gbSingleRegister.Enabled = true;
                this.gbSensitivity.Enabled = true;
            }
            else
            {
                tsmiChangeChipId.Enabled = false;
                tsmiChipReset.Enabled = false;
                this.gbSingleRegister.Enabled = false;
                this.gbSensitivity.Enabled = false;
            }

            // Any login not matched here leaves the read and write items as they were.
            if (Define.LoginId == Define.LoginIds.Admin || Define.LoginId == Define.LoginIds.Engineer)
            {
                BtnDisplay_Register_Engineer();
            }
            else if (Define.LoginId == Define.LoginIds.Test)
            {
                BtnDisplay_Register_Test();
            }
            else if (Define.LoginId == Define.LoginIds.Work)
            {
                BtnDisplay_Register_Work();
            }
        }

        //현재 로그인 ID에 대한 버튼 제어를 함수 실행시키로고 활성화시키는 코드
        private void BtnDisplay_Register_Engineer()
        {
            // Read, write and FDUTY write follow the relay flag.
            if (m_bRelayOnFlag)
            {
                tsmiReadReg.Enabled = true;
                tsmiWriteReg.Enabled = true;
                tsmiWriteRegFduty.Enabled = true;
                tsbtnReadReg.Enabled = true;
                tsbtnWriteReg.Enabled = true;
            }
            else
            {
                tsmiReadReg.Enabled = false;
                tsmiWriteReg.Enabled = false;
                tsmiWriteRegFduty.Enabled = false;
                tsbtnReadReg.Enabled = false;
                tsbtnWriteReg.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as for Engineer.
        /// </summary>
        private void BtnDisplay_Register_Test()
        {
            if (m_bRelayOnFlag)
            {
                tsmiReadReg.Enabled = true;
                tsmiWriteReg.Enabled = true;
                tsmiWriteRegFduty.Enabled = true;
                tsbtnReadReg.Enabled = true;
                tsbtnWriteReg.Enabled = true;
            }
            else
            {
                tsmiReadReg.Enabled = false;
                tsmiWriteReg.Enabled = false;
                tsmiWriteRegFduty.Enabled = false;
                tsbtnReadReg.Enabled = false;
                tsbtnWriteReg.Enabled = false;
            }
        }

        /// <summary>
        /// Work logins can never read or write registers.
        /// </summary>
        private void BtnDisplay_Register_Work()
        {
            tsmiReadReg.Enabled = false;
            tsmiWriteReg.Enabled = false;
            tsmiWriteRegFduty.Enabled = false;
            tsbtnReadReg.Enabled = false;
            tsbtnWriteReg.Enabled = false;
        }

        //normal touch, normal percent, percent on ch1, average tool bar 등의 모니터링 관련 버튼 제어
        private void BtnDisplay_Monitoring()
        {
            // On
            if (m_bRelayOnFlag)
            {
                // Relays on: every monitoring command is offered.
                tsmiPercent.Enabled = true;
                tsmiTouch.Enabled = true;
                tsbtnPercent.Enabled = true;
                tsbtnTouch.Enabled = true;

                tsmiPercentOneChannel.Enabled = true;
                tsmiSetAvgCnt.Enabled = true;

                tsmiMfm.Enabled = true;
                tsbtnMfm.Enabled = true;
            }
            // Off
            else
            {
                // Relays off: check states are cleared without sending stop packets; ProcRelay
                // sends those when it switches a relay off.
                tsmiPercent.Checked = false;
                tsmiTouch.Checked = false;
                tsbtnPercent.Checked = false;
                tsbtnTouch.Checked = false;
                tsmiPercentOneChannel.Checked = false;

                
                // display data Clear    //터치, 퍼센트 OFF 상태인 경우
                InitDgvTouchPercent();
                // Both tests pass once the boxes above are unchecked, so touch and percent data
                // are cleared here.
                if (!tsbtnTouch.Checked) DefineIc.MonData.ClearTouch();
                if (!tsbtnPercent.Checked && !tsmiPercentOneChannel.Checked) DefineIc.MonData.ClearPercent();
                

                tsmiPercent.Enabled = false;
                tsmiTouch.Enabled = false;
                tsbtnPercent.Enabled = false;
                tsbtnTouch.Enabled = false;

                tsmiPercentOneChannel.Enabled = false;
                tsmiSetAvgCnt.Enabled = false;

                tsmiMfm.Enabled = false;
                tsbtnMfm.Enabled = false;

            }

            // only engineer, admin user is able to see Graph mode.
            if (Define.LoginId == Define.LoginIds.Admin || Define.LoginId == Define.LoginIds.Engineer)
            {
                // Graph needs touch plus a percent stream, the only mode in which
                // DisplayTouchPercent feeds it.
                if (tsbtnTouch.Checked && (tsbtnPercent.Checked || tsmiPercentOneChannel.Checked))
                {
                    tsmiGraph.Enabled = true;
                    tsbtnGraph.Enabled = true;
                }
                else
                {
                    tsmiGraph.Enabled = false;
                    tsbtnGraph.Enabled = false;
                }
            }
            // not use graph mode for test, work users.
            else if (Define.LoginId == Define.LoginIds.Test || Define.LoginId == Define.LoginIds.Work)
            {
                tsmiGraph.Enabled = false;
                tsbtnGraph.Enabled = false;
            }
        }

        // 전체 버튼 비활성화
        private void BtnDisplay_AllDisable()
        {
            // Used by StartProgress so nothing can be started while a reply is awaited;
            // EndProgress restores the states through BtnDisplay.
            tsmiConnect.Enabled = false;
            tsmiDisconnect.Enabled = false;
            tsmiLogout.Enabled = false;
            tsmiExit.Enabled = false;
            tsbtnConnect.Enabled = false;
            tsbtnDisconnect.Enabled = false;

            tsmiVdd.Enabled = false;
            tsmiI2c.Enabled = false;
            tsmiClear.Enabled = false;
            tsbtnVdd.Enabled = false;
            tsbtnI2c.Enabled = false;
            tsbtnClear.Enabled = false;

            tsmiOpenFile.Enabled = false;
            tsmiSaveFile.Enabled = false;
            tsbtnOpenFile.Enabled = false;
            tsbtnSaveFile.Enabled = false;

            tsmiChangeChipId.Enabled = false;
            tsmiChipReset.Enabled = false;
            tsmiReadReg.Enabled = false;
            tsmiWriteReg.Enabled = false;
            tsmiWriteRegFduty.Enabled = false;
            tsbtnReadReg.Enabled = false;
            tsbtnWriteReg.Enabled = false;

            tsmiPercent.Enabled = false;
            tsmiTouch.Enabled = false;
            tsbtnPercent.Enabled = false;
            tsbtnTouch.Enabled = false;
            tsmiPercentOneChannel.Enabled = false;
            tsmiMfm.Enabled = false;
            tsbtnMfm.Enabled = false;
            tsmiGraph.Enabled = false;
            tsbtnGraph.Enabled = false;
            gbChipID.Enabled = false;
            gbSensitivity.Enabled = false;
        }

        /// <summary>
        /// Raised on a serial-port thread, not the UI thread, so it only queues the text;
        /// timer_PKProc_Tick also calls it on Mono with a null event argument, which is not used.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // data 읽어 queue에 집어넣어 줌
            if (serialPort.BytesToRead > 0)
            {
                // Takes every byte available now; one chunk may hold part of a packet or several
                // packets, and splitting them is left to later stages.
                int RecvBytes = serialPort.BytesToRead;
                byte[] ReadData = new byte[RecvBytes];
                serialPort.Read(ReadData, 0, RecvBytes);

                // Bytes are decoded with Encoding.Default, the system default encoding.
                string Recvstr = Encoding.Default.GetString(ReadData);

                DefineIc.RecvDataQue.Enqueue(Recvstr);
            }
        }

        //시리얼 포트로 패킷 전송
        public bool SendData(string PKStr)
        {
            // A closed port returns false with nothing logged.
            if (!serialPort.IsOpen) return false;

            try
            {
                
                serialPort.Write(PKStr);
                // Packets containing "HR" are sent without a log line.
                if (!PKStr.Contains("HR"))
                {
                    SystemLog.LOGOUT("[SEND][" + PKStr + "]");
                }
            }
            catch (Exception err)
            {
                SystemLog.ERROUT("[FormMainANAG08][SendData()][Write Data:" + PKStr + "]");
                SystemLog.ERROUT(err.ToString());

                // A pending operation is ended as failed, which opens the modal failure window
                // before false is returned.
                if (m_ProgressMod != ProgressMod.None)
                    EndProgress(Result.FAIL);

                return false;
            }

            return true;
        }

        //하드웨어 읽기
        private void Send_HWRead()
        {
            // The reply is handled by HWProc via PacketProcess when no operation is pending.
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.HwReadRelayStatus);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [Hardware status read packet]");
        }

        private void Send_BInfo()
        {
            // The payload is a two-digit count followed by the addresses, giving "06" +
            // "0147393A3B3C"; BIProc reads the reply.
            byte RCount = 6;
            // CH_EN/SL/TH_1/TH_2/TH_3/TH_4
            string RegData = "";
            RegData += 0x01.ToString("X2");
            RegData += 0x47.ToString("X2");
            RegData += 0x39.ToString("X2");
            RegData += 0x3A.ToString("X2");
            RegData += 0x3B.ToString("X2");
            RegData += 0x3C.ToString("X2");

            //1읽기, 47 sense loop, 39,3a,3b,3c 각채널 감도 읽기
            string readStr = RCount.ToString("X2") + RegData;
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegReadBaseInfo, readStr);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [Base Info packet]");
        }

        private void Send_HWWrite()
        {
            // Encodes Define.GV.Relay as the relay packet payload.
            string hw_stat = Define.GV.Relay.GetHWStr();

            string PKStr = Packet.GetSendPacketString(Packet.Kinds.HwSetRelayStatus, hw_stat);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [Hardware Status packet]");

            // 전원의 상태가 변경 되었으니 status 변경된 상태 획득
            BtnDisplay();
            // Controls are refreshed at once and the relay status is read back, so HWProc can
            // correct the check states.
            Send_HWRead();
        }

        private void Send_FWInfo()
        {
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.HwReadJigFwVer);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [Firmware Infomation]");
        }

        private void Send_Touch()
        {
            // The bool argument selects a start or stop packet from the button's current Checked
            // state.
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegMonTouch, tsbtnTouch.Checked);

            if (!SendData(PKStr)) SystemLog.ERROUT(
                "[Packet Send Fail] [Touch packet" + (tsbtnTouch.Checked ? "START" : "END") + "]");
        }

        private void Send_Percent()
        {
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegMonPercent, tsbtnPercent.Checked);

            if (!SendData(PKStr)) SystemLog.ERROUT(
                "[Packet Send Fail] [Percent packet" + (tsbtnPercent.Checked ? "START" : "END") + "]");
        }

        private void Send_PercentOneChannel()
        {
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegMonPercentOneCh, tsmiPercentOneChannel.Checked);

            if (!SendData(PKStr)) SystemLog.ERROUT(
                "[Packet Send Fail] [Percent One Channel packet" + (tsmiPercentOneChannel.Checked ? "START" : "END") + "]");
        }

        private void Send_Mfm(bool flag)
        {
            // Nothing is sent when the stream is already in the requested state.
            if (flag == DefineIc.T_MonMfm) return;

            string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegMonMfm, flag);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [MFM packet"
                    + (flag ? "START" : "END") + "]");
            else
                DefineIc.T_MonMfm = flag;
        }

        /// <summary>
        /// Public so code outside this form can start the MFM stream.
        /// </summary>
        public void MFM_Start()
        {
            // MFM Start packet
            Send_Mfm(true);
        }

        /// <summary>
        /// Public counterpart of MFM_Start.
        /// </summary>
        public void MFM_Stop()
        {
            // MFM Stop Packet
            Send_Mfm(false);
        }

        /// <summary>
        /// Disabled during the tick and re-enabled at the end, so the handler cannot re-enter while
        /// it is running, for instance while a failure window opened by SendData is shown.
        /// </summary>
        private void timer_HWStat_Tick(object sender, EventArgs e)
        {
            //disable timer
            timer_HWStat.Enabled = false;

            // send packet : Hardware normal read
            Send_HWRead();

            // status label display time count down
            if (m_iStatusLabelDisTime > 0)
            {
                // Counts down once per second; with the reset value 10 the text is cleared on the
                // tenth tick. StartProgress stops this timer, so the countdown pauses during an
                // operation.
                if ((--m_iStatusLabelDisTime) == 0)
                {
                    StatusLabel.Text = "";
                }
            }

            //enable timer
            timer_HWStat.Enabled = true;
        }

        /// <summary>
        /// Disabled for the tick because EndProgress can open a modal failure window here, and
        /// ticks must not run inside it.
        /// </summary>
        private void timer_PKProc_Tick(object sender, EventArgs e)
        {
            timer_PKProc.Enabled = false;
            // Mono's SerialPort never raises DataReceived, so there the open port is read here.
            if (Type.GetType("Mono.Runtime") != null && serialPort.IsOpen) serialPort_DataReceived(serialPort, null);
            // 수신큐의 패킷을 분석
            PacketProcess();

            // percent, touch를 그림
            DisplayTouchPercent();

            // Window 종료시 mfm, graph 종료 시킴
            if (!m_bRelayOnFlag)
            {
                // Relay off closes the MFM and graph windows on every tick.
                if (DefineIc.T_MonMfm) m_FormMfm.Close();
                if (m_frmGraph != null) m_frmGraph.Close();
            }

            if (m_ProgressMod != ProgressMod.None)
            {
                // Interval is 1 ms, so after roughly 300 ticks with no reply to the pending
                // operation it ends as failed and the port is closed. Real tick spacing is coarser
                // than 1 ms, so the wall-clock timeout is longer.
                if (++m_iProgessCnt > C_Progess_Delay_Cnt)
                {
                    // The failure window is modal, so the port is closed only after it is
                    // dismissed.
                    EndProgress(Result.FAIL);
                    DisconnectProc();
                }
            }

            timer_PKProc.Enabled = true;
        }

        // Packet 분석
        private void PacketProcess()
        {
            // Drains every queued packet on each tick.
            while (DefineIc.RpkQue.Count > 0)
            {
                Packet RPK = DefineIc.RpkQue.Dequeue();

                switch (RPK.Kind)
                {
                    case Packet.Kinds.RegReadChipId:
                    case Packet.Kinds.RegWriteChipId:
                        // DefineIc.T_ChipID is shown in the chip ID cell for both a read and a
                        // write reply.
                        this.dgvChipID[0, 0].Value = DefineIc.T_ChipID;
                        break;

                    case Packet.Kinds.RegRead:
                        // Shows the values now in RegControl, then closes the progress window and
                        // restores auto selection after the grid update.
                        DisplayRegDgv();
                        EndProgress(Result.SUCC);
                        m_autoSelectEn = true;

                        // Applies the channel enable and thresholds just read.
                        SetBaseInfo();
                        break;

                    case Packet.Kinds.RegWrite:
                        // "S" in the reply marks success.
                        if ((RPK.Succ) == "S")
                            EndProgress(Result.SUCC);
                        else
                        {
                            // On a failed write the base info is read back, so thresholds and
                            // channel enables follow the chip again instead of the values
                            // SetBaseInfo applied before sending.
                            EndProgress(Result.FAIL);

                            // (basi information read
                            Send_BInfo();
                        }
                        break;

                    case Packet.Kinds.RegReadBaseInfo:
                        BIProc(RPK);
                        break;

                    case Packet.Kinds.RegSwReset:
                        EndProgress(Result.SUCC);
                        break;

                    case Packet.Kinds.HwReadRelayStatus:
                        // Ignored while an operation is pending, because HWProc ends with
                        // BtnDisplay, which would re-enable the controls StartProgress disabled.
                        if (m_ProgressMod == ProgressMod.None)
                            HWProc(RPK);
                        break;

                    case Packet.Kinds.HwReadJigFwVer:
                        string firmwareInfo = string.Format("[{0} : {1} : {2}]"
                            , RPK.FWTargetIC, RPK.FWVersion, RPK.FWMakeDate);
                        SetStatusLabel(firmwareInfo, false);
                        break;

                    case Packet.Kinds.RegSingleRead:

                        // Handled like a full read, plus the single-register value cell.
                        DisplayRegDgv();
                        this.dgvOneRegister[1, 0].Value = DefineIc.RegControl.OneByteVal;
                        EndProgress(Result.SUCC);
                        SetBaseInfo();
                        m_autoSelectEn = true;
                        break;

                    case Packet.Kinds.HwReadJigLibVer:
                        string libVer = string.Format("JIG Lib. Ver. : {0}", RPK.JigLibVer);
                        SetStatusLabel(libVer, false);
                        break;

                    case Packet.Kinds.MonReadI2cSpeed:
                    case Packet.Kinds.MonSetI2cSpeed:
                        // Forwarded only when a display delegate has been registered.
                        if (Define.GV.delDisplaySpeed != null)
                            Define.GV.delDisplaySpeed((ushort)Define.GV.JigInfo.JigI2CSpd);
                        break;

                    case Packet.Kinds.MonReadMonInterval:
                    case Packet.Kinds.MonSetMonInterval:
                        if (Define.GV.delDisplayMonInterval != null)
                            Define.GV.delDisplayMonInterval((ushort)Define.GV.JigInfo.MonDataUpSpeed);
                        break;

                    case Packet.Kinds.RegMonMfm:
                        // Forwarded only when an MFM display delegate is set.
                        if (DefineIc.displayMfm != null)
                            DefineIc.displayMfm();
                        break;
                }
            }
        }

        //릴레이 상태를 읽어서 display함.
        private void HWProc(Packet RPK)
        {
            // Jig info
            Define.GV.JigInfo.IsNewJig = Define.GV.Relay.NewJig;
            // The I2C speed, monitoring interval and library version items are shown only for a
            // jig reported as new.
            tsmiSetI2cSpeed.Visible = Define.GV.Relay.NewJig;
            tsmiSetMonInterval.Visible = Define.GV.Relay.NewJig;
            tsmiJigLibVer.Visible = Define.GV.Relay.NewJig;

            // Vdd relay
            tsmiVdd.Checked = Define.GV.Relay.HW5V;
            // I2C relay
            tsmiI2c.Checked = Define.GV.Relay.HWI2C;
            // Vdd relay
            tsbtnVdd.Checked = Define.GV.Relay.HW5V;
            // I2C relay
            tsbtnI2c.Checked = Define.GV.Relay.HWI2C;

            // Relay 무언가 OFF인 경우 mfm, graph off
            if (!Define.GV.Relay.HW5V || !Define.GV.Relay.HWI2C)
            {
                // This handler only clears the flag; it is set again by BIProc.
                m_bRelayOnFlag = false;
            }

            // Runs after every relay status reply while idle.
            BtnDisplay();
        }

        //레지스터 값으로 base info 설정
        private void SetBaseInfo()
        {
            // The write string is walked from offset 2 in four-character steps: two hex digits of
            // address, then two of data.
            string info = DefineIc.RegControl.GetWriteStr(true);
            int i = 2;

            for (int cnt = 0; cnt < DefineIc.RegControl.TotalRegCnt; cnt++)
            {
                string addrStr = info.Substring(i, 2);
                i += 2;
                string dataStr = info.Substring(i, 2);
                i += 2;

                // Matching is on exact strings, so only uppercase "3A".."3C" hit the threshold
                // cases.
                switch (addrStr)
                {
                    case "01":
                        DefineIc.MonData.SetChEnable(dataStr);
                        break;

                    case "47":
                        DefineIc.T_SenseLoop = Convert.ToInt16(dataStr, 16);
                        break;

                    case "39":
                        // One step is 0.025, so a byte "50" (80) gives a threshold of 2.000.
                        DefineIc.Threshold[0] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3A":
                        DefineIc.Threshold[1] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3B":
                        DefineIc.Threshold[2] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3C":
                        DefineIc.Threshold[3] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;
                }
            }
        }

        //데이터 리드시 base information read를 읽어들임.
        private void BIProc(Packet RPK)
        {
            // Here the data has no leading two characters: register n is at offset n*4, so with
            // "0103472A" the second register is address "47", data "2A".
            int regcnt = RPK.RCount;
            string datastr = RPK.RegData;
            // Any base-info reply marks the relays usable for register and monitoring work.
            m_bRelayOnFlag = true;

            for (int cnt = 0; cnt < regcnt; cnt++)
            {
                // ADDR
                string addrStr = datastr.Substring(cnt * 4, 2);
                // DATA
                string dataStr = datastr.Substring(cnt * 4 + 2, 2);

                switch (addrStr)
                {
                    case "01":
                        DefineIc.MonData.SetChEnable(dataStr);
                        break;

                    case "47":
                        DefineIc.T_SenseLoop = Convert.ToInt16(dataStr, 16);
                        break;

                    case "39":
                        DefineIc.Threshold[0] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3A":
                        DefineIc.Threshold[1] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3B":
                        DefineIc.Threshold[2] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;

                    case "3C":
                        DefineIc.Threshold[3] = Convert.ToDouble(Convert.ToByte(dataStr, 16)) * 0.025;
                        break;
                }
            }
        }

        /// <summary>
        /// Public so other code can show a message; the text stays for C_StatusLableDisplayTime
        /// timer_HWStat ticks.
        /// </summary>
        public void SetStatusLabel(string statStr, bool ErrFlag)
        {
            // StatusLabel.Text update time count reset
            this.m_iStatusLabelDisTime = C_StatusLableDisplayTime;

            // error flag
            if (ErrFlag) this.StatusLabel.ForeColor = Color.DarkRed;
            else this.StatusLabel.ForeColor = SystemColors.ControlText;

            this.StatusLabel.Text = statStr;
        }

        public void SetStatusLabel_ID()
        {
            // Shows the login level by its enum name.
            this.StatusLabel_ID.Text = Define.LoginId.ToString();
        }

        private void SetStatusLabel_Port()
        {
            this.StatusLabel_Port.Text = Define.T_ComPort;
        }

        /// <summary>
        /// Order does not matter here; each grid is filled on its own.
        /// </summary>
        private void InitDGV()
        {
            InitDgvRegister();
            InitDgvTouchPercent();
            InitDgvOneRegister();
            InitDgvChipId();
            InitDgvThreshold();
        }

        //sensitivity cell(4) 초기화
        private void InitDgvThreshold()
        {
            // Four rows, one per channel; row r is channel r + 1 and register 0x39 + r.
            this.dgvSensitivity.RowCount = 4;
            this.dgvSensitivity[0, 0].Selected = false;
            for (int i = 0; i < this.dgvSensitivity.Rows.Count; i++)
            {
                this.dgvSensitivity.Rows[i].Height = 21;
                this.dgvSensitivity.Rows[i].DefaultCellStyle.Font =
                    new Font(this.dgvSensitivity.Font, FontStyle.Regular);
                // Column 0 shows the channel number; column 1 holds the threshold written by
                // BitsToSensitivity.
                this.dgvSensitivity[0, i].Value = (i + 1).ToString();
            }
        }

//Chip ID Cell 초기화 
private void InitDgvChipId()
        {
            // One cell holding the chip ID as two hex digits.
            this.dgvChipID.RowCount = 1;
            this.dgvChipID[0, 0].Selected = false;
            this.dgvChipID[0, 0].Value = "00";
        }

        private void InitDgvOneRegister()
        {
            // Address cell at column 0, value at column 1, both starting as "00".
            this.dgvOneRegister.RowCount = 1;
            this.dgvOneRegister[0, 0].Selected = false;
            this.dgvOneRegister[0, 0].Value = "00";
            this.dgvOneRegister[1, 0].Value = "00";
        }

        //touch 와 % 출력값 초기화
        public void InitDgvTouchPercent()
        {
            // Public so BtnDisplay_Monitoring can reset it; row count comes from
            // DefineIc.MAX_DISPLAY_CH_CNT.
            this.dgvTouchStatus.RowCount = DefineIc.MAX_DISPLAY_CH_CNT;
            for (int i = 0; i < this.dgvTouchStatus.Rows.Count; i++)
            {
                // The row at DefineIc.DISPLAY_DM_CH_IDX is labelled "D M"; the others show their
                // 1-based number.
                if (i == DefineIc.DISPLAY_DM_CH_IDX)
                {
                    this.dgvTouchStatus[0, i].Value = "D M";
                }
                else
                {
                    this.dgvTouchStatus[0, i].Value = (i + 1).ToString();
                }
                this.dgvTouchStatus.Rows[i].Height = 31;
                this.dgvTouchStatus.Rows[i].Resizable = DataGridViewTriState.False;
                this.dgvTouchStatus.Rows[i].DefaultCellStyle.BackColor = Color.White;
                this.dgvTouchStatus.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                this.dgvTouchStatus[1, i].Value = "0.000 %";
            }

            this.dgvTouchStatus[0, 0].Selected = false;
        }

        private void InitDgvRegister()
        {
            // Rows must exist before their cells are set below.
            this.dgvRegister.RowCount = C_REGDGV_ROW_CNT;

            int cCol = 0;
            int cRow = 0;
            for (int i = 0; i < C_REGDGV_ROW_CNT; i++)
            {
                for (int j = 0; j < C_REGDGV_COL_CNT; j++)
                {
                    this.dgvRegister.Rows[i].Cells[j].Value = "";
                }
            }

            // Register k among the shown ones goes to row k % 18 and column 2 * (k / 18), e.g. the
            // nineteenth lands in row 0, column 2; ten columns hold 90 addresses.
            foreach (KeyValuePair<string, SingleRegister> kv in DefineIc.RegControl.Datas)
            {
                // Non-admin logins skip registers marked AdminOnly, so the grid and DisplayRegDgv
                // both count only the rest.
                if (Define.LoginId == Define.LoginIds.Admin || kv.Value.AdminOnly == false)
                {
                    this.dgvRegister.Rows[cRow].Cells[cCol].Value = kv.Value.Addr;
                    this.dgvRegister.Rows[cRow].Cells[cCol + 1].Value = "";

                    if (++cRow == C_REGDGV_ROW_CNT)
                    {
                        cCol += 2;
                        cRow = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same column-major layout as InitDgvRegister and fills each value cell from
        /// RegControl by the address in its left cell.
        /// </summary>
        private void DisplayRegDgv()
        {
            int cCol = 0;
            int cRow = 0;
            DataGridView dgv = this.dgvRegister;

            // The count follows the login the same way InitDgvRegister filters registers.
            int regCnt = DefineIc.RegControl.GetRegCntForCustomer(Define.LoginId == Define.LoginIds.Admin);

            for (int i = 0; i < regCnt; i++)
            {
                // A blank address cell ends the layout, so the walk stops there.
                if ((dgv.Rows[cRow].Cells[cCol].Value == null)
                    || (dgv.Rows[cRow].Cells[cCol].Value.ToString() == ""))
                {
                    break;
                }
                else
                {
                    string val = DefineIc.RegControl.Datas[
                            (string)dgv.Rows[cRow].Cells[cCol].Value].Value;
                    // Mono raises CellValueChanged for an equal value too, whose handler selects
                    // the cell; .NET raises it only on a change.
                    if (!val.Equals(dgv.Rows[cRow].Cells[cCol + 1].Value))
                        dgv.Rows[cRow].Cells[cCol + 1].Value = val;

                    if (++cRow == C_REGDGV_ROW_CNT)
                    {
                        cCol += 2;
                        cRow = 0;
                    }
                }
            }

            // The single-register value is refreshed only when its address cell names a register
            // that RegControl has.
            if ((this.dgvOneRegister[0, 0].Value.ToString() != null) &&
                (this.dgvOneRegister[0, 0].Value.ToString() != "") &&
                (DefineIc.RegControl.HasRegister(this.dgvOneRegister[0, 0].Value.ToString())))
            {
                this.dgvOneRegister[1, 0].Value
                       = DefineIc.RegControl.Datas[
                           this.dgvOneRegister[0, 0].Value.ToString()].Value;
            }

            try
            {
                // The bit boxes follow the current cell, which ChkBoxToRegister writes to; a
                // changed cell is only selected, not made current. Throws when there is none; the
                // catch leaves the bit boxes as they are.
                DGV_RegToChkBox(dgv, dgv.CurrentCell.RowIndex,
                    dgv.CurrentCell.ColumnIndex);
            }
            catch (Exception) { }

            // Refreshes the threshold grid from registers 0x39..0x3C.
            DisplayRegHexToSelection();
        }

		//레지스터 값을 읽어 Threshold 표에 적어준다.
		private void DisplayRegHexToSelection()
        {
            //no data display before form shown and data read
            if (!m_formShown) return;

            // Channel 1..4 plus 56 gives 57..60, i.e. "39".."3C".
            for (int ch = 1; ch <= 4; ch++)
            {
                BitsToSensitivity((ch + 56).ToString("X2"));
            }
        }

        //sensitivities 읽어서 display
        private void BitsToSensitivity(string regAddr)
        {
            // Address "3A" is 58, so i is 2 and the value goes to dgvSensitivity row 1.
            string hex = DefineIc.RegControl.GetRegisterValue(regAddr);
            byte regVal = Convert.ToByte(hex, 16);
            int i = Convert.ToInt32(regAddr, 16) - 56;
            int r = i - 1;
            int c = 1;

            try
            {
                // One register step is 0.025 %, so a byte of 0x28 (40) displays as 1.000 and 0xFF
                // (255) as 6.375, the nudSensitivity maximum.
                // Mono raises CellValueChanged even for an equal value, which would write the
                // register back and come here again without end; .NET raises it only on a change.
                decimal sensitivity = Convert.ToDecimal(regVal) * 0.025m;
                if (!sensitivity.Equals(dgvSensitivity[c, r].Value)) dgvSensitivity[c, r].Value = sensitivity;
            }
            catch (Exception)
            {
                // An unreadable register shows 0.
                dgvSensitivity[c, r].Value = 0;
            }
        }

        //값 쓰기 완료시 
        private void RegisterCellEndEdit(DataGridView dgv)
        {
            // Uses the grid's current cell instead of the event's cell.
            m_autoSelectEn = false;

            int cRow = dgv.CurrentCell.RowIndex;
            int cCol = dgv.CurrentCell.ColumnIndex;
            // Even columns hold addresses; only value cells are handled.
            if ((cCol % 2) == 0) return;

            string str = (string)dgv.Rows[cRow].Cells[cCol].Value;

            // Empty or non-hex input is stored as "00".
            if ((str == null) || (str == "")) str = "00";
            try
            {
                Convert.ToInt16(str, 16);
            }
            catch (FormatException)
            {
                 str = "00";
            }

            // Value cells with no address next to them are blanked instead of stored.
            if ((dgv.Rows[cRow].Cells[cCol - 1].Value != null)&&((string)dgv.Rows[cRow].Cells[cCol - 1].Value != ""))
            {
                string addrStr = (string)dgv.Rows[cRow].Cells[cCol - 1].Value;

                str = str.ToUpper();
                DefineIc.RegControl.SetVal(addrStr, str);

                // Shows whatever RegControl now holds for the address.
                dgv.Rows[cRow].Cells[cCol].Value = DefineIc.RegControl.Datas[addrStr].Value;
            }
            else
            {
                dgv.Rows[cRow].Cells[cCol].Value = "";
            }
            // The edited register may be one of the thresholds.
            DisplayRegHexToSelection();
            m_autoSelectEn = true;
        }

        //Register tooling 에서 선택한 address 값과 그에 따른 value 값을 Single register에 적용
        private void DgvRegisterSelectionChanged(DataGridView dgv)
        {
            // Single-register box first, then the bit boxes, then their names.
            int cRow = dgv.CurrentCell.RowIndex;
            int cCol = dgv.CurrentCell.ColumnIndex;
            DisplayRegInfo(dgv, cRow, cCol);
            DGV_RegToChkBox(dgv, cRow, cCol);
            ChkBox_BitName_Set(dgv);
        }

        //address에 해당하는 register name을 bit 위에 표시함.
        private void ChkBox_BitName_Set(DataGridView dgv)
        {
            int cRow = dgv.CurrentCell.RowIndex;
            int cCol = dgv.CurrentCell.ColumnIndex;
            // Steps back to the address column when a value cell is selected.
            if ((cCol % 2) == 1) cCol--;

            if (dgv.Rows[cRow].Cells[cCol].Value != null && dgv.Rows[cRow].Cells[cCol].Value.ToString() != "")
            {
                string addrStr = dgv.Rows[cRow].Cells[cCol].Value.ToString();

                for (int i = 0; i < 8; i++)
                {
                    // Checkbox index i is bit i of the register, whose names and locks are kept
                    // from bit 7 down. For that reason the RegControl calls use 7 - i.
                    m_lsBitVal[i].Enabled = DefineIc.RegControl.GetRegisterBitEnabled(addrStr, 7 - i);

                    // Admin and Engineer see real bit names; other logins see "Bit n" for enabled
                    // bits and nothing for locked ones.
                    if (Define.LoginId == Define.LoginIds.Admin
                    || Define.LoginId == Define.LoginIds.Engineer) //panel change request, 2017.11.07
                    {
                        toolTip.SetToolTip(m_lsBitVal[i], DefineIc.RegControl.GetBitName(addrStr, 7 - i));
                        m_lsBitVal[i].Text = DefineIc.RegControl.GetBitName(addrStr, 7 - i);
                    }
                    else if (m_lsBitVal[i].Enabled)
                    {
                        toolTip.SetToolTip(m_lsBitVal[i], "Bit " + i.ToString());
                        m_lsBitVal[i].Text = "Bit " + i.ToString();
                    }
                    else if (!m_lsBitVal[i].Enabled)
                    {
                        toolTip.SetToolTip(m_lsBitVal[i], "");
                        m_lsBitVal[i].Text = "";
                    }
                }
            }
            else
            {
                // No register here: every bit box is blanked and disabled.
                for (int i = 0; i < 8; i++)
                {
                    toolTip.SetToolTip(m_lsBitVal[i], "");
                    m_lsBitVal[i].Text = "";
                    m_lsBitVal[i].Enabled = false;
                }
            }
        }

        //선택한 register value를 bit 체크박스에 표시
        private void DGV_RegToChkBox(DataGridView dgv, int row, int col)
        {
            int iVal;
            bool[] bitval = new bool[8];

            // Steps to the value column when an address cell is selected.
            if ((col % 2) == 0) col++;

            if ((string)dgv.Rows[row].Cells[col].Value != "" && (string)dgv.Rows[row].Cells[col].Value != null)
            {
                try
                {
                    iVal = Convert.ToInt16((string)dgv.Rows[row].Cells[col].Value, 16);
                }
                catch (Exception)
                {
                    // Non-hex text clears every box.
                    iVal = 0;
                }
            }
            else
            {
                iVal = 0;
                // An empty value returns early, leaving the boxes as they were.
                return;
            }
            Function.IntToBinArr(iVal, bitval);

            // Each box that changes raises CheckedChanged, so ChkBoxToRegister rewrites the
            // current cell with partly updated bits until the last box is set.
            for (int i = 0; i < 8; i++) m_lsBitVal[i].Checked = bitval[i];
        }

        private void DisplayRegInfo(DataGridView dgv, int row, int col)
        {
            // Steps back to the address column.
            if ((col % 2) == 1) col--;

            string s1 = (string)dgv.Rows[row].Cells[col].Value;
            if (s1 != null && s1 != "")
            {
                // Copies address and value to the single-register box only when the address is not
                // empty.
                dgvOneRegister[0, 0].Value = s1;
                dgvOneRegister[1, 0].Value = dgv[(col + 1), row].Value;
            }


            //2017.11.07 address에 대한 register name을 bit 표 상단에 표시
            this.lblRegName.Text = DefineIc.RegControl.GetRegisterName(s1);
        }

        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Only the first line of the file is read; a missing line gives an empty string.
            string lines = "";

            using (StreamReader sr = new StreamReader(openFileDialog.FileName))
            {
                lines = sr.ReadLine() ?? "";
            }

            // Each register takes four hex characters, address then value, so a line "0103472A"
            // gives a count of 2.
            DefineIc.RegControl.SetVals(lines.Length / 4, lines, Define.LoginId == Define.LoginIds.Admin);
            // Auto selection is off while the loaded values are drawn.
            m_autoSelectEn = false;
            DisplayRegDgv();
            m_autoSelectEn = true;
        }

        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string s = DefineIc.RegControl.GetFileSaveStr();
            // Removes the old file so the append-mode writer below starts empty and the file holds
            // one line.
            if (File.Exists(saveFileDialog.FileName)) File.Delete(saveFileDialog.FileName);

            using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName, true))
            {
                sw.WriteLine(s);
            }
        }

        /// <summary>
        /// Stops relay polling, disables every command, records the operation and shows the
        /// progress window at the form's centre.
        /// </summary>
        private void StartProgress(ProgressMod pm)
        {
            timer_HWStat.Enabled = false;
            BtnDisplay_AllDisable();

            this.m_ProgressMod = pm;
            // The window title comes from C_PM_NAME, so m_ProgressMod must be set just before this
            // line.
            m_FormProgress = new FormProgress(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2, C_PM_NAME[(int)this.m_ProgressMod]);
            m_FormProgress.Show();

            this.m_iProgessCnt = 0;
        }

        private void EndProgress(Result rs)
        {
            // With no operation pending there is nothing to end.
            if (this.m_ProgressMod == ProgressMod.None) return;

            if (rs == Result.SUCC)
            {
                SetStatusLabel(C_PM_NAME[(int)this.m_ProgressMod] + " Success.", false);
                m_FormProgress.Close();
            }
            else if (rs == Result.FAIL)
            {
                SetStatusLabel(C_PM_NAME[(int)this.m_ProgressMod] + " Fail !!", true);

                m_FormProgress.Close();
                // On failure the progress window is replaced by a modal failure window, which
                // blocks until dismissed.
                m_FormProgress = new FormProgress(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2, C_PM_NAME[(int)this.m_ProgressMod]);
                m_FormProgress.SetFail();
                m_FormProgress.ShowDialog(this);
            }

            // Clears the pending state before restarting the poll and re-enabling controls.
            this.m_ProgressMod = ProgressMod.None;
            this.m_iProgessCnt = 0;

            timer_HWStat.Enabled = true;
            BtnDisplay();
        }

        //on, off 여부에따라 touch & percent값 비우고 채우기
        public void DisplayTouchPercent()
        {
            // Rows of disabled channels are reset to white with "0.000 %"; enabled rows are
            // coloured by touch state.
            bool[] chEn = DefineIc.MonData.ChannelEnable;

            // Five rows: channels 1-4 plus the "D M" row, whose enable is that of monitor slot 8.
            for (int ch = 0; ch < DefineIc.MAX_DISPLAY_CH_CNT; ch++)
            {
                if (!chEn[ch == DefineIc.DISPLAY_DM_CH_IDX ? DefineIc.ORG_DM_CH_IDX : ch])
                {
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.BackColor = Color.White;
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.ForeColor = Color.Black;
                    this.dgvTouchStatus[1, ch].Value = "0.000 %";
                    continue;
                }

                // The DM row reads its data from DefineIc.ORG_DM_CH_IDX; other rows read their own
                // index.
                ChannelData ch_data = DefineIc.MonData.GetData(ch);
                if (ch == DefineIc.DISPLAY_DM_CH_IDX)
                {
                    ch_data = DefineIc.MonData.GetData(DefineIc.ORG_DM_CH_IDX);
                }
                else
                {
                    ch_data = DefineIc.MonData.GetData(ch);
                }

                // TOUCH + Percent
                if (ch_data.Touch)
                {
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.BackColor = SystemColors.HotTrack;
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.BackColor = Color.White;
                    this.dgvTouchStatus.Rows[ch].DefaultCellStyle.ForeColor = Color.Black;
                }

                // Text
                if (DefineIc.T_MDDisplay == DefineIc.MDDisplay.ALL)
                {
                    // Percent text and graph points are updated only in ALL mode.
                    this.dgvTouchStatus[1, ch].Value = ch_data.Percent + " %";
                    UpdateGraph(ch, ch_data);
                }
            }
        }

        private void UpdateGraph(int ch, ChannelData ch_data)
        {
            // The graph receives data only while it exists and reports DisplayOn.
            if (m_frmGraph != null)
            {
                if (m_frmGraph.DisplayOn)
                {
                    m_TDMutex.WaitOne();
                    //dm chennel 임계값 구하지 x, 화면 표시 x
                    if (ch == DefineIc.DISPLAY_DM_CH_IDX)
                    {
                        // The DM row is plotted with a threshold of 0.
                        m_frmGraph.UpdateGraph(ch, ch_data.Touch, ch_data.DAvgPercent, 0);
                    }
                    else
                    {
                        // Other rows use the threshold for that channel, set by BIProc or
                        // SetBaseInfo.
                        m_frmGraph.UpdateGraph(ch, ch_data.Touch, ch_data.DAvgPercent,
                            DefineIc.Threshold[ch]);
                    }
                    m_TDMutex.ReleaseMutex();
                }
                else
                {
                    // Drops the reference, so MM_Graph_Click can open a new window.
                    m_frmGraph = null;
                }
            }
        }

        //레지스터 값을 읽어서 Chip ID cell로 표시
        private void CheckChipID()
        {
            // Takes the chip ID from the register table and redraws it only when it differs.
            string str = DefineIc.RegControl.GetRegisterValue(DefineIc.REG_ADDR_CHIP_ID);
            if (str != DefineIc.T_ChipID)
            {
                DefineIc.T_ChipID = str;
                DisplayChipID();
            }
        }

        private void DisplayChipID()
        {
            this.dgvChipID[0, 0].Value = DefineIc.T_ChipID;
        }

        //Chip ID 값 write
        private void ChipIDChage()
        {
            // Does nothing while the cell is empty.
            for (int col = 0; col < this.dgvChipID.Columns.Count; col++)
            {
                if ((this.dgvChipID[col, 0].Value == null)
                        || (this.dgvChipID[col, 0].Value.ToString() == ""))
                {
                    return;
                }
            }

            try
            {
                // Parses hex and re-formats to two uppercase digits, e.g. "a" becomes "0A".
                int id = Convert.ToInt16(this.dgvChipID[0, 0].Value.ToString(), 16);
                string idHex = string.Format("{0:X2}", id);
                // The new ID is stored before the send, whether or not it succeeds.
                DefineIc.T_ChipID = idHex;

                string PKStr = Packet.GetSendPacketString(
                    Packet.Kinds.RegWriteChipId, DefineIc.T_ChipID);
                if (!SendData(PKStr))
                {
                    SystemLog.ERROUT("[Chip ID Change Send Fail !!][" + PKStr + "]");
                }
            }
            catch (FormatException)
            {
                // Invalid input restores the previous ID in the cell.
                this.dgvChipID[0, 0].Value = DefineIc.T_ChipID;
            }
        }

        private void GM_RegWriteFduty_Click(object sender, EventArgs e)
        {
            // Same as a normal write, but the payload comes from GetWriteStr(true) and SetBaseInfo
            // is not called first.
            CheckChipID();
            StartProgress(ProgressMod.I2CWrite);

            string PKStr = Packet.GetSendPacketString(
                Packet.Kinds.RegWrite, DefineIc.RegControl.GetWriteStr(true));
            if (!SendData(PKStr))
            {
                SystemLog.ERROUT("[Register Write Send Fail !!][" + PKStr + "]");
            }
        }

        //cell을 업데이트 하는 UI 기능을 함수로 구현
        private void DgvCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Normalises the edited cell to two uppercase hex digits, e.g. "7" becomes "07"; empty
            // or invalid input becomes "00".
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
                string str = (string)dgv[e.ColumnIndex, e.RowIndex].Value;
                try
                {
                    if (str == null) throw new Exception();

                    int val = Convert.ToInt16(str, 16);
                    str = string.Format("{0:X2}", val);
                }
                catch (Exception)
                {
                    str = "00";
                }
                finally
                {
                    dgv[e.ColumnIndex, e.RowIndex].Value = str;
                }
            }
        }

        //Chip ID change 버튼 클릭시 ChipID 교체 작업
        private void dgvChipID_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Delegates to DgvCellEndEdit.
            DgvCellEndEdit(sender, e);
        }

        //single register r/w test
        private void dgvOneRegister_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            // Delegates to DgvCellEndEdit.
            DgvCellEndEdit(sender, e);
        }

        //누드 셀 클릭시 전체 선택하여 삭제하기 용이
        public void NudSelectAll(object sender)
        {
            NumericUpDown nud = sender as NumericUpDown;
            // Selects as many characters as the value has in three-decimal form, e.g. 1.250
            // selects 5.
            if (nud != null) nud.Select(0, nud.Value.ToString("F3").Length);
        }

        private void tsmiMonLog_Click(object sender, EventArgs e)
        {
            // Turns monitoring logging on or off.
            Define.GV.gMonLogEnabled = tsmiMonLog.Checked;
        }

        private void chkBit7_CheckedChanged(object sender, EventArgs e)
        {
            // Each bit box passes its bit number to SetBitProcess.
            SetBitProcess(7);
        }

        private void chkBit6_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(6);
        }

        private void chkBit5_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(5);
        }

        private void chkBit4_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(4);
        }

        private void chkBit3_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(3);
        }

        private void chkBit2_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(2);
        }

        private void chkBit1_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(1);
        }

        private void chkBit0_CheckedChanged(object sender, EventArgs e)
        {
            SetBitProcess(0);
        }

        //2017-11-21 비트별 값을 넣기 위해 포인터 적용
        private void SetBitProcess(int idx)
        {
            // A checked box is shown highlighted.
            if (this.m_lsBitVal[idx].Checked)
            {
                this.m_lsBitVal[idx].BackColor = SystemColors.Highlight;
            }
            else
            {
                this.m_lsBitVal[idx].BackColor = Color.Transparent;
            }

            // Writes the boxes back to the current register cell, then refreshes the thresholds in
            // case that register is one of them.
            ChkBoxToRegister(this.dgvRegister);
            DisplayRegHexToSelection();
        }

        //2017-11-21 check box를 register 값으로 선택함
        private void ChkBoxToRegister(DataGridView dgv)
        {
            // Writes to the grid's current cell, stepping from an address cell to its value cell.
            int cRow = dgv.CurrentCell.RowIndex;
            int cCol = dgv.CurrentCell.ColumnIndex;
            bool[] bBoolVal = new bool[8];

            if ((cCol % 2) == 0) cCol++;

            for (int i = 0; i < 8; i++)
            {
                bBoolVal[i] = m_lsBitVal[i].Checked;
            }

            int iRegVal = Function.BinArrToInt(bBoolVal);
            // The value is written as two uppercase hex digits, e.g. 9 becomes "09".
            string hexVal = string.Format("{0:X2}", iRegVal);

            int regCnt = DefineIc.RegControl.GetRegCntForCustomer(Define.LoginId == Define.LoginIds.Admin);

            // Writes only when the row index is below the register count.
            if (cRow < regCnt)
            {
                dgv.Rows[cRow].Cells[cCol].Value = hexVal;

                if ((dgv.Rows[cRow].Cells[cCol - 1].Value != null && (string)dgv.Rows[cRow].Cells[cCol - 1].Value != ""))
                {
                    // The register table is updated only when an address sits next to the value.
                    DefineIc.RegControl.SetVal((string)dgv.Rows[cRow].Cells[cCol - 1].Value, hexVal);
                }
            }
        }

        private void dgvRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Passes the register grid to RegisterCellEndEdit.
            RegisterCellEndEdit(this.dgvRegister);
        }

        private void dgvRegister_SelectionChanged(object sender, EventArgs e)
        {
            // Passes the register grid to DgvRegisterSelectionChanged.
            DgvRegisterSelectionChanged(this.dgvRegister);
        }

        //2017-11-21 I2C speed 버튼 생성
        private void tsmiChangeI2cSpeed_Click(object sender, EventArgs e)
        {
            // VDD and I2C are switched off, stopping every stream, before the speed dialog opens.
            RM_Clear_Click(sender, e);
            DefineIc.FrmChangeI2cSpeed = new FormChangeI2cSpeed();
            DefineIc.FrmChangeI2cSpeed.ShowDialog();
        }

        //2017-11-21 JIG 버전 출력
        private void tsmiJigLibVer_Click(object sender, EventArgs e)
        {
            Send_FWLibInfo();
        }

        //2017-11-21 JIG Lib 버전 요청
        private void Send_FWLibInfo()
        {
            // The reply is shown in the status label by PacketProcess.
            string PKStr = Packet.GetSendPacketString(Packet.Kinds.HwReadJigLibVer);

            if (!SendData(PKStr))
                SystemLog.ERROUT("[Packet Send Fail] [Read JIG Lib. Ver.]");
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            // Same action as RM_Clear_Click.
            Define.GV.Relay.HW5V = false;
            Define.GV.Relay.HWI2C = false;
            ProcRelay();
        }

        private void btnChangChipID_Click(object sender, EventArgs e)
        {
            // Same action as the Change Chip ID menu item.
            ChipIDChage();
        }

        private void btnReadChipID_Click(object sender, EventArgs e)
        {
            ReadChipId();
        }

        //chip id addr : 06 - chip id 읽어옴
        private void ReadChipId()
        {
            try
            {
                // The reply is handled in PacketProcess, which shows DefineIc.T_ChipID.
                string PKStr = Packet.GetSendPacketString(Packet.Kinds.RegReadChipId);
                
                if (!SendData(PKStr))
                {
                    SystemLog.ERROUT("[Chip ID Read Send Fail !!][" + PKStr + "]");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //single register r/w test
        private void btnWriteOneReg_Click(object sender, EventArgs e)
        {
            // Both cells must be filled before anything is sent.
            if (this.dgvOneRegister[0, 0].Value != null
                && this.dgvOneRegister[0, 0].Value.ToString() != ""
                && this.dgvOneRegister[1, 0].Value != null
                && this.dgvOneRegister[1, 0].Value.ToString() != "")
            {
                // Same preparation as a full write, so thresholds follow the written value before
                // the reply.
                CheckChipID();
                SetBaseInfo();
                StartProgress(ProgressMod.I2CWrite);

                // Count "01" followed by address and value, e.g. "39" and "28" give "013928".
                string regValStr = string.Format("01{0}{1}"
                    , this.dgvOneRegister[0, 0].Value, this.dgvOneRegister[1, 0].Value);
                string PKStr = Packet.GetSendPacketString(
                    Packet.Kinds.RegWrite, regValStr);
                if (!SendData(PKStr))
                {
                    SystemLog.ERROUT("[Register write one byte send failed !!][" + PKStr + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS and VALUE.",
                    "Enter Address and Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnReadOneReg_Click(object sender, EventArgs e)
        {
            // The address cell must be filled.
            if (this.dgvOneRegister[0, 0].Value != null
                && (string)this.dgvOneRegister[0, 0].Value != "")
            {
                //Auto selection stop
                m_autoSelectEn = false;

                StartProgress(ProgressMod.I2CRead);
                
                // Count "01" followed by the address, e.g. "0139".
                string regAddrStr = string.Format("01{0}"
                    , this.dgvOneRegister[0, 0].Value);
                string PKStr = Packet.GetSendPacketString(
                    Packet.Kinds.RegSingleRead, regAddrStr);
                if (!SendData(PKStr))
                {
                    SystemLog.ERROUT("[Register read one byte send failed !!][" + PKStr + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS.",
                    "Enter Address", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //센서티비티 cell에 0.000으로 표시
        private void dgvSensitivity_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Compares the row index with the row count before converting.
            if (e.RowIndex == dgvSensitivity.Rows.Count)   //마지막줄에 새로운 줄을 추가시 해당 키워드입력안하면 0으로 채우기
            {
                dgvSensitivity[e.ColumnIndex, e.RowIndex].Value = "";
                return;
            }

            if (e.RowIndex > -1)
            {
                try
                {
                    // Rounds to the nearest 0.025 step: 1.03 / 0.025 = 41.2, Convert.ToByte gives
                    // 41, shown as 1.025; values above 6.375 overflow the byte and become 0.000.
                    decimal sensitivity = Convert.ToDecimal(dgvSensitivity[e.ColumnIndex, e.RowIndex].Value);
                    byte hexVal = Convert.ToByte(sensitivity / 0.025m);
                    sensitivity = Convert.ToDecimal(hexVal) * 0.025m;
                    dgvSensitivity[e.ColumnIndex, e.RowIndex].Value = sensitivity.ToString("F3");
                }
                catch (Exception)
                {
                    dgvSensitivity[e.ColumnIndex, e.RowIndex].Value = (0).ToString("F3");
                }
            }
        }

        //선택한 cell의 채널을 콤보박스에 반영
        private void dgvSensitivity_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Columns 0 and 1 give row + 1, so row 0 selects "CH 1"; an index outside the list
                // throws and clears the selection.
                cbbSensitivity.SelectedIndex = e.ColumnIndex /2 * 10 + e.RowIndex + 1;
            }
            catch (Exception)
            {
                cbbSensitivity.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Row r is channel r + 1 and register r + 57, e.g. row 2 writes "3B".
        /// </summary>
        private void dgvSensitivity_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_formShown) return;

            try
            {
                int ch = e.RowIndex + 1;
                int r = e.RowIndex;
                int c = 1;
                decimal sensitivity = 0;

                try
                {
                    sensitivity = Convert.ToDecimal(dgvSensitivity[c, r].Value);
                }
                catch (Exception)
                {
                    sensitivity = 0;
                }

                string cmd = (ch + 56).ToString("X2");
                // A string from SetSensitivties or CellEndEdit is replaced by the decimal from
                // BitsToSensitivity, which raises this handler once more with the same value; that
                // second pass finds the cell equal and stops.
                SensitivityToRegVal(sensitivity, cmd);
            }
            catch (Exception) { }
        }

        private void cbbSensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_formShown) return;

            ComboBox cmb = sender as ComboBox;
            // Index 0 ("All") leaves the spin box as it is; a single channel loads its threshold
            // into it.
            if ((cmb != null) && (cmb.SelectedIndex > 0))
            {
                int r = cmb.SelectedIndex - 1;
                int c = 1;
                try
                {
                    decimal sensitivity = Convert.ToDecimal(dgvSensitivity[c, r].Value);
                    // Setting Value raises ValueChanged, which writes the same value back to the
                    // row.
                    nudSensitivity.Value = sensitivity;
                }
                catch (Exception)
                {
                    nudSensitivity.Value = 0;
                }
            }
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // From here on, sensitivity and register handlers react to changes.
            m_autoSelectEn = true;
            m_formShown = true;
            LoadSettings();
        }

        /// <summary>
        /// Reads the file SaveSettings writes and restores the percent filter.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                //최초실행이 아닐 경우
                if (Directory.Exists(PATH_FOR_SETTINGS) &&
                    File.Exists(PATH_FOR_SETTINGS + SETTING_FILE_NAME))
                {
                    string[] settings = File.ReadAllLines(PATH_FOR_SETTINGS + SETTING_FILE_NAME);

                    // Only a one-line file is used: "Percent Filter:1" splits into two parts and
                    // gives true.
                    if (settings.Length == OPTION_CNT)
                    {
                        string set0 = settings[0];
                        string[] vals = set0.Split(':');
                        DefineIc.PercentFilter = vals[1] == "1";
                    }
                }
            }
            catch (Exception) {}
            finally
            {
                // Runs even after an error, so the menu item always matches
                // DefineIc.PercentFilter.
                tsmiPerDataFilter.Checked = DefineIc.PercentFilter;
            }
        }

        //sensitivity 로 display
        private void nudSensitivity_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                // Snaps the value to the 0.025 step; when that changes it, ValueChanged runs once
                // more with the snapped value, which no longer changes.
                SetNudValAsSensitivityUnit(nud);
                SetSensitivties();
            }
        }

        private void nudSensitivity_Enter(object sender, EventArgs e)
        {
            NudSelectAll(sender);
        }

        private void nudSensitivity_MouseDown(object sender, MouseEventArgs e)
        {
            NudSelectAll(sender);
        }

        //nurmeic value 0.025의 배수처럼 변환해줌
        private static void SetNudValAsSensitivityUnit(NumericUpDown nud)
        {
            try
            {
                // 1.030 / 0.025 = 41.2 rounds to 41, giving 1.025; a value that does not fit a
                // byte is set to 0.
                byte val = Convert.ToByte(nud.Value / 0.025m);
                decimal sensitivity = Convert.ToDecimal(val) * 0.025m;
                nud.Value = sensitivity;
            }
            catch (Exception)
            {
                nud.Value = 0;
            }
        }

        private void SetSensitivties()
        {
            // "All" writes the same text into every row, each raising CellValueChanged and writing
            // its own register.
            if (cbbSensitivity.SelectedIndex == 0)
            {
                for (int r = 0; r < this.dgvSensitivity.Rows.Count; r++)
                {
                    this.dgvSensitivity[1, r].Value = nudSensitivity.Value.ToString("F3");
                }
            }
            else
            {
                // Other indexes write only row index - 1.
                int r = cbbSensitivity.SelectedIndex - 1;
                int c = 1;
                try
                {
                    dgvSensitivity[c, r].Value = nudSensitivity.Value.ToString("F3");
                }
                catch (Exception)
                {
                    dgvSensitivity[c, r].Value = 0.0;
                }
            }
        }

        private void SensitivityToRegVal(decimal sensitivity, string regAddr)
        {
            if (!m_formShown) return;

            // One step is 0.025, so 1.000 becomes 40, written as "28"; over 6.375 the byte
            // overflows and the caller's catch drops it.
            byte val = Convert.ToByte(sensitivity / 0.025m);
            DefineIc.RegControl.SetVal(regAddr, val.ToString("X2"));
            // Redraws the grid, which also re-reads the thresholds through
            // DisplayRegHexToSelection.
            this.DisplayRegDgv();
        }

        //사용자 선택한 cell에 address/value, 비트값, 네임을 표시
        private void dgvRegister_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_formShown) return;

            // Column 0 is skipped; auto selection must be on, so changes made during reads and
            // edits are not followed.
            if (m_autoSelectEn && e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                if (dgvRegister[e.ColumnIndex, e.RowIndex].Value != null
                    && dgvRegister[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                {
                    // Selects the changed cell without making it the current cell.
                    dgvRegister.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    string s = dgvRegister.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value.ToString();
                }

                // Shows the changed register in the single-register box and its name above the bit
                // boxes.
                DisplayRegInfo(dgvRegister, e.RowIndex, e.ColumnIndex);
            }
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            FormAbout frmAbout = new FormAbout();
            frmAbout.ShowDialog();
        }

        //single register의 입력값을 2자리 hex code로 변환처리
        private void dgvOneRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Normalises the edited cell to two uppercase hex digits, with "00" for empty or
            // invalid input.
            int colIndex = dgvOneRegister.CurrentCellAddress.X;
            string str = (string)dgvOneRegister[colIndex, 0].Value;
            try
            {
                if (str == null) throw new Exception();

                int val = Convert.ToInt16(str, 16);
                str = string.Format("{0:X2}", val);
            }
            catch (Exception)
            {
                str = "00";
            }
            finally
            {
                dgvOneRegister[colIndex, 0].Value = str;

                //addr & value 값이 둘다있을때
                if (colIndex == 1 && dgvOneRegister[0, 0].Value != null
                    && dgvOneRegister[0, 0].Value.ToString() != ""
                    && dgvOneRegister[1, 0].Value != null
                    && dgvOneRegister[1, 0].Value.ToString() != "")
                {
                    string addrStr = (string)dgvOneRegister[0, 0].Value;

                    str = str.ToUpper();
                    DefineIc.RegControl.SetVal(addrStr, str);

                    DisplayRegDgv();                   
                }
            }
        }

        private void tsmiChangeMonInterval_Click(object sender, EventArgs e)
        {
            // VDD and I2C are switched off, stopping every stream, before the interval dialog
            // opens.
            RM_Clear_Click(sender, e);
            DefineIc.FrmChangeMonInterval = new FormChangeMonInterval();
            DefineIc.FrmChangeMonInterval.ShowDialog();
        }
    }
}
