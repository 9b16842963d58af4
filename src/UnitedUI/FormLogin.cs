using System;
using System.Windows.Forms;

namespace UnitedUI
{
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
            this.Text = "Login " + Define.T_Version;

            foreach (Define.LoginIds id in Enum.GetValues(typeof(Define.LoginIds)))
            {
                if (id != Define.LoginIds.None) cbbLoginId.Items.Add(id);
            }
            cbbLoginId.SelectedIndex = 0;
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            Define.LoginId = (Define.LoginIds)cbbLoginId.SelectedItem;
            Define.FrmLogin = this;
            // The bit locks read the login only while the registers are registered.
            DefineIc.RegControl.RegistRegisters();

            // FormMain shows this form again on logout, or ends the program on exit.
            this.Hide();
            new FormMain().Show();
        }

        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            // This is the form Application.Run runs, so closing it ends the program.
            this.Close();
        }
    }
}
