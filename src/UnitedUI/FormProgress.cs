using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnitedUI
{
    public partial class FormProgress : Form
    {
        private readonly string m_name;

        /// <summary>
        /// Centred at (x, y), e.g. the middle of FormMain, and names the running operation.
        /// </summary>
        public FormProgress(int x, int y, string name)
        {
            InitializeComponent();
            m_name = name;
            this.lblMessage.Text = name + " ...";
            this.Location = new Point(x - this.Width / 2, y - this.Height / 2);
        }

        /// <summary>
        /// Turns the window into the failure message, closed by its OK button.
        /// </summary>
        public void SetFail()
        {
            this.lblMessage.Text = m_name + " Fail !!";
            this.lblMessage.ForeColor = Color.Red;
            this.pbProgress.Visible = false;
            this.Btn_OK.Visible = true;
            this.AcceptButton = this.Btn_OK;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
