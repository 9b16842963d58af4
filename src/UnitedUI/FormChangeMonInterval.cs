/*
 * Provides a dialog that reads and changes the jig's monitoring interval in milliseconds. On load
 * it sends a read request. The reply is shown later through GV.delDisplayMonInterval, which the
 * constructor points at this instance. Change sends a set packet carrying the chosen value, and
 * closing clears DefineIc.FrmChangeMonInterval.
 */
using System;
using System.Windows.Forms;
using PelneMex;

namespace UnitedUI
{
    public partial class FormChangeMonInterval : Form
    {
        public FormChangeMonInterval()
        {
            InitializeComponent();
            // This replaces any display callback registered earlier with this instance's method.
            Define.GV.delDisplayMonInterval = new Class.CGlobalVariable.DelDisplayMonInverval(DisplayMonInverval);
        }

        private void FormChangeMonInterval_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed send is only logged; exceptions are shown in a message box.
                string sendST = Packet.GetSendPacketString(Packet.Kinds.MonReadMonInterval);

                if (DefineIc.T_frmMain.SendData(sendST) == false)
                {
                    SystemLog.ERROUT($"[Packet Send Fail] [Read Monitoring Interval]");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Btn_Change_Click(object sender, EventArgs e)
        {
            ushort val = 0;
            try
            {
                // The control's 10..65535 range keeps the value within ushort. If conversion fails
                // anyway, 0 is sent.
                val = Convert.ToUInt16(this.nudNewValue.Value);
            }
            catch (Exception)
            {
                val = 0;
            }

            try
            {
                // The value is sent as four upper-case hex digits, for example 100 becomes "0064".
                string sendST = Packet.GetSendPacketString(Packet.Kinds.MonSetMonInterval, val.ToString("X4"));

                if (DefineIc.T_frmMain.SendData(sendST) == false)
                {
                    SystemLog.ERROUT($"[Packet Send Fail] [Set Monitoring Interval]");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DisplayMonInverval(ushort interval)
        {
            // The "#,###" format shows 1500 as "1,500" and shows 0 as an empty string.
            this.txtOldValue.Text = $"{interval:#,###}";

            try
            {
                // Setting Value outside the control's 10..65535 range throws
                // ArgumentOutOfRangeException; an interval below it shows the minimum.
                nudNewValue.Value = Convert.ToDecimal(interval);
            }
            catch (Exception)
            {
                nudNewValue.Value = nudNewValue.Minimum;
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormChangeMonInterval_FormClosing(object sender, FormClosingEventArgs e)
        {
            DefineIc.FrmChangeMonInterval = null;
        }

        /// <summary>
        /// The text is selected on focus and on click so that typing replaces it.
        /// </summary>
        private void nudNewValue_Enter(object sender, EventArgs e)
        {
            DefineIc.T_frmMain.NudSelectAll(sender);
        }

        private void nudNewValue_MouseDown(object sender, MouseEventArgs e)
        {
            DefineIc.T_frmMain.NudSelectAll(sender);
        }
    }
}
