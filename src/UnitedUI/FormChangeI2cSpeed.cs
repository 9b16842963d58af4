using System;
using System.Windows.Forms;
using PelneMex;

namespace UnitedUI
{
    /// <summary>
    /// Reads the jig's I2C speed (kHz) and sends a new one.
    /// </summary>
    public partial class FormChangeI2cSpeed : Form
    {
        public FormChangeI2cSpeed()
        {
            InitializeComponent();
            // The speed reply is shown through this delegate (FormMain.PacketProcess).
            Define.GV.delDisplaySpeed = new Class.CGlobalVariable.DelDisplaySpeed(DisplaySpeed);
        }

        private void FormChangeI2cSpeed_Load(object sender, EventArgs e)
        {
            try
            {
                // Only sends the read request; the reply comes through DisplaySpeed.
                string sendST = Packet.GetSendPacketString(Packet.Kinds.MonReadI2cSpeed);

                if (DefineIc.T_frmMain.SendData(sendST) == false)
                {
                    SystemLog.ERROUT($"[Packet Send Fail] [Read I2C Speed]");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Btn_Change_Click(object sender, EventArgs e)
        {
            // The control range 10..1000 fits a ushort.
            ushort val = (ushort)this.nudNewValue.Value;

            try
            {
                // "X4" gives four uppercase hex digits, e.g. 400 -> "0190".
                string sendST = Packet.GetSendPacketString(Packet.Kinds.MonSetI2cSpeed, val.ToString("X4"));

                if (DefineIc.T_frmMain.SendData(sendST) == false)
                {
                    SystemLog.ERROUT($"[Packet Send Fail] [Set I2C Speed]");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DisplaySpeed(ushort speed)
        {
            this.txtOldValue.Text = speed.ToString();
            // A speed outside the control's range is clamped to it.
            nudNewValue.Value = Math.Max(nudNewValue.Minimum, Math.Min(nudNewValue.Maximum, speed));
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormChangei2cSpeed_FormClosing(object sender, FormClosingEventArgs e)
        {
            DefineIc.FrmChangeI2cSpeed = null;
        }

        private void nudNewI2cSpeed_Enter(object sender, EventArgs e)
        {
            DefineIc.T_frmMain.NudSelectAll(sender);
        }

        private void nudNewI2cSpeed_MouseDown(object sender, MouseEventArgs e)
        {
            DefineIc.T_frmMain.NudSelectAll(sender);
        }
    }
}
