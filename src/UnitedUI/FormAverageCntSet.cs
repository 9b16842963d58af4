using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Sets DefineIc.T_AverageCnt, the number of percent samples averaged per displayed value.
    /// </summary>
    public partial class FormAverageCntSet : Form
    {
        public FormAverageCntSet()
        {
            InitializeComponent();
            this.nudAverageCnt.Value = DefineIc.T_AverageCnt;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            DefineIc.T_AverageCnt = (int)this.nudAverageCnt.Value;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
