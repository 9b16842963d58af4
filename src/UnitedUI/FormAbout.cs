using System;
using System.Windows.Forms;

namespace UnitedUI
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            this.lblProduct.Text = Application.ProductName;
            this.lblVersion.Text = "Version " + Define.T_Version;
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
