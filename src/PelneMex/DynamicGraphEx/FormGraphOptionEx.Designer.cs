namespace PelneMex.DynamicGraphEx
{
    partial class FormGraphOptionEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nudXCount = new System.Windows.Forms.NumericUpDown();
            this.dgvAxis = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGridY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGridY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudXCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "X Points";
            // 
            // nudXCount
            // 
            this.nudXCount.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudXCount.Location = new System.Drawing.Point(80, 12);
            this.nudXCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudXCount.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudXCount.Name = "nudXCount";
            this.nudXCount.Size = new System.Drawing.Size(80, 23);
            this.nudXCount.TabIndex = 1;
            this.nudXCount.ThousandsSeparator = true;
            this.nudXCount.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // dgvAxis
            // 
            this.dgvAxis.AllowUserToAddRows = false;
            this.dgvAxis.AllowUserToDeleteRows = false;
            this.dgvAxis.AllowUserToResizeRows = false;
            this.dgvAxis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAxis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAxis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colMinY1,
            this.colMaxY1,
            this.colGridY1,
            this.colMinY2,
            this.colMaxY2,
            this.colGridY2});
            this.dgvAxis.Location = new System.Drawing.Point(12, 44);
            this.dgvAxis.Name = "dgvAxis";
            this.dgvAxis.RowHeadersVisible = false;
            this.dgvAxis.RowTemplate.Height = 23;
            this.dgvAxis.Size = new System.Drawing.Size(515, 220);
            this.dgvAxis.TabIndex = 2;
            // 
            // colName
            // 
            this.colName.HeaderText = "Chart";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 80;
            // 
            // colMinY1
            // 
            this.colMinY1.HeaderText = "Y1 Min";
            this.colMinY1.Name = "colMinY1";
            this.colMinY1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMinY1.Width = 72;
            // 
            // colMaxY1
            // 
            this.colMaxY1.HeaderText = "Y1 Max";
            this.colMaxY1.Name = "colMaxY1";
            this.colMaxY1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMaxY1.Width = 72;
            // 
            // colGridY1
            // 
            this.colGridY1.HeaderText = "Y1 Grid";
            this.colGridY1.Name = "colGridY1";
            this.colGridY1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGridY1.Width = 72;
            // 
            // colMinY2
            // 
            this.colMinY2.HeaderText = "Y2 Min";
            this.colMinY2.Name = "colMinY2";
            this.colMinY2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMinY2.Width = 72;
            // 
            // colMaxY2
            // 
            this.colMaxY2.HeaderText = "Y2 Max";
            this.colMaxY2.Name = "colMaxY2";
            this.colMaxY2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMaxY2.Width = 72;
            // 
            // colGridY2
            // 
            this.colGridY2.HeaderText = "Y2 Grid";
            this.colGridY2.Name = "colGridY2";
            this.colGridY2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGridY2.Width = 72;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Btn_OK.Location = new System.Drawing.Point(351, 274);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(85, 26);
            this.Btn_OK.TabIndex = 3;
            this.Btn_OK.Text = "OK(&O)";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Btn_Cancel.Location = new System.Drawing.Point(442, 274);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(85, 26);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = "Cancel(&C)";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // FormGraphOptionEx
            // 
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(539, 311);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudXCount);
            this.Controls.Add(this.dgvAxis);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGraphOptionEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graph Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudXCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudXCount;
        private System.Windows.Forms.DataGridView dgvAxis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinY1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxY1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGridY1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinY2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxY2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGridY2;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

        private readonly FormGraphEx m_owner;
        private readonly bool m_useSecondaryYAxis;
    }
}
