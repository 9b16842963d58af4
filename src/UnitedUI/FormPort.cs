using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace UnitedUI
{
    public partial class FormPort : Form
    {
        public FormPort()
        {
            InitializeComponent();
            // A typed name is taken too: a port outside this list (e.g. a linked path) still opens.
            cbbPort.Items.AddRange(SerialPort.GetPortNames());
            if (cbbPort.Items.Count > 0) cbbPort.SelectedIndex = 0;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            Define.T_ComPort = cbbPort.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
