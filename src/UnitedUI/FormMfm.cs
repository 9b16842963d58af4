using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Shows the 13 MFM entries (sense and reference) of CH1..CH4 and DM while MFM monitoring runs.
    /// Opening it starts MFM monitoring and closing it stops it.
    /// </summary>
    public partial class FormMfm : Form
    {
        /// <summary>
        /// Monitor slots shown, one column pair each: CH1..CH4 and DM.
        /// </summary>
        private static readonly int[] C_MFM_CH_IDX = { 0, 1, 2, 3, DefineIc.ORG_DM_CH_IDX };
        private static readonly string[] C_MFM_CH_NAME = { "CH1", "CH2", "CH3", "CH4", "DM" };

        public FormMfm()
        {
            InitializeComponent();
            InitDgvMfm();
        }

        private void InitDgvMfm()
        {
            this.dgvMfm.Columns.Add("colMfm", "MFM");
            for (int c = 0; c < C_MFM_CH_IDX.Length; c++)
            {
                this.dgvMfm.Columns.Add($"colSense{c}", $"{C_MFM_CH_NAME[c]} Sense");
                this.dgvMfm.Columns.Add($"colRef{c}", $"{C_MFM_CH_NAME[c]} Ref");
            }
            foreach (DataGridViewColumn col in this.dgvMfm.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 64;
            }
            this.dgvMfm.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgvMfm.RowCount = DefineIc.MAX_MFM_CNT;
            for (int i = 0; i < DefineIc.MAX_MFM_CNT; i++)
            {
                this.dgvMfm[0, i].Value = $"MFM{i}";
            }
        }

        private void FormMfm_Load(object sender, EventArgs e)
        {
            for (int ch = 0; ch < DefineIc.MAX_CH_CNT; ch++)
            {
                DefineIc.MonData.GetData(ch).ClearMfm();
            }
            DisplayMfm();
            this.dgvMfm.ClearSelection();

            DefineIc.T_frmMfm = this;
            DefineIc.displayMfm = new DefineIc.DisplayMfmDelegate(DisplayMfm);
            DefineIc.T_frmMain.MFM_Start();
        }

        /// <summary>
        /// Called on the UI thread when MFM data comes in. The DM reference is shown raw, the
        /// others scaled (F3), as in ChannelData.GetMfmDataString.
        /// </summary>
        private void DisplayMfm()
        {
            for (int c = 0; c < C_MFM_CH_IDX.Length; c++)
            {
                ChannelData cd = DefineIc.MonData.GetData(C_MFM_CH_IDX[c]);
                for (int i = 0; i < DefineIc.MAX_MFM_CNT; i++)
                {
                    CMfmData md = cd.MFMData[i];
                    this.dgvMfm[1 + c * 2, i].Value = md.Sense.ToString();
                    this.dgvMfm[2 + c * 2, i].Value = (C_MFM_CH_IDX[c] == DefineIc.ORG_DM_CH_IDX)
                        ? md.Reference.ToString() : md.fReference.ToString("F3");
                }
            }
        }

        private void FormMfm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DefineIc.T_frmMain.MFM_Stop();
            DefineIc.T_frmMfm = null;
            DefineIc.displayMfm = null;
        }
    }
}
