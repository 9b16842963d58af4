namespace UnitedUI
{
    partial class FormMfm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvMfm = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMfm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMfm
            // 
            this.dgvMfm.AllowUserToAddRows = false;
            this.dgvMfm.AllowUserToDeleteRows = false;
            this.dgvMfm.AllowUserToResizeColumns = false;
            this.dgvMfm.AllowUserToResizeRows = false;
            this.dgvMfm.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMfm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMfm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMfm.ColumnHeadersHeight = 40;
            this.dgvMfm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvMfm.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMfm.Location = new System.Drawing.Point(12, 12);
            this.dgvMfm.MultiSelect = false;
            this.dgvMfm.Name = "dgvMfm";
            this.dgvMfm.ReadOnly = true;
            this.dgvMfm.RowHeadersVisible = false;
            this.dgvMfm.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMfm.RowTemplate.Height = 22;
            this.dgvMfm.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMfm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMfm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMfm.Size = new System.Drawing.Size(704, 326);
            this.dgvMfm.TabIndex = 0;
            // 
            // FormMfm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 350);
            this.Controls.Add(this.dgvMfm);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMfm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MFM";
            this.Load += new System.EventHandler(this.FormMfm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMfm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMfm)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvMfm;
    }
}
