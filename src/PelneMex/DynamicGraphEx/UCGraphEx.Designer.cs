namespace PelneMex.DynamicGraphEx
{
    partial class UCGraphEx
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTouch = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblName);
            this.flowLayoutPanel1.Controls.Add(this.lblTouch);
            this.flowLayoutPanel1.Controls.Add(this.lblValue1);
            this.flowLayoutPanel1.Controls.Add(this.lblValue2);
            this.flowLayoutPanel1.Controls.Add(this.lblValue3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 20);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "CH";
            // 
            // lblTouch
            // 
            this.lblTouch.AutoSize = true;
            this.lblTouch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTouch.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTouch.Location = new System.Drawing.Point(49, 3);
            this.lblTouch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTouch.Name = "lblTouch";
            this.lblTouch.Size = new System.Drawing.Size(0, 15);
            this.lblTouch.TabIndex = 1;
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.Font = new System.Drawing.Font("Arial", 9F);
            this.lblValue1.ForeColor = System.Drawing.Color.Red;
            this.lblValue1.Location = new System.Drawing.Point(55, 3);
            this.lblValue1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(0, 15);
            this.lblValue1.TabIndex = 2;
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblValue2.ForeColor = System.Drawing.Color.Black;
            this.lblValue2.Location = new System.Drawing.Point(61, 3);
            this.lblValue2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(0, 15);
            this.lblValue2.TabIndex = 3;
            // 
            // lblValue3
            // 
            this.lblValue3.AutoSize = true;
            this.lblValue3.Font = new System.Drawing.Font("Arial", 9F);
            this.lblValue3.ForeColor = System.Drawing.Color.Green;
            this.lblValue3.Location = new System.Drawing.Point(67, 3);
            this.lblValue3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Size = new System.Drawing.Size(0, 15);
            this.lblValue3.TabIndex = 4;
            // 
            // chart1
            // 
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Interval = 20D;
            chartArea1.AxisY.MajorGrid.Interval = 20D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.AxisY2.Maximum = 100D;
            chartArea1.AxisY2.Interval = 20D;
            chartArea1.AxisY2.MajorGrid.Interval = 20D;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 20);
            this.chart1.Name = "chart1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Black;
            series2.Name = "Series2";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Green;
            series3.Name = "Series3";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Size = new System.Drawing.Size(300, 180);
            this.chart1.TabIndex = 1;
            // 
            // UCGraphEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UCGraphEx";
            this.Size = new System.Drawing.Size(300, 200);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataVisualization.Charting.Chart Chart
        {
            get
            {
                return this.chart1;
            }
        }

        /// <summary>
        /// The name shown in the title.
        /// </summary>
        public string GraphName
        {
            get
            {
                return this.lblName.Text;
            }
        }

        public System.Windows.Forms.Label LblTouch
        {
            get
            {
                return this.lblTouch;
            }
        }

        public System.Windows.Forms.Label LblValue1
        {
            get
            {
                return this.lblValue1;
            }
        }

        public System.Windows.Forms.Label LblValue2
        {
            get
            {
                return this.lblValue2;
            }
        }

        public System.Windows.Forms.Label LblValue3
        {
            get
            {
                return this.lblValue3;
            }
        }

        /// <summary>
        /// The X point count last given to SetXCount.
        /// </summary>
        public double OrgXCount
        {
            get
            {
                return this.m_orgXCount;
            }
        }

        public double MinimumY1
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY.Minimum;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY.Minimum = value;
            }
        }

        public double MaximumY1
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY.Maximum;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY.Maximum = value;
            }
        }

        public double GridIntervalY1
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = value;
            }
        }

        public double LabelIntervalY1
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY.Interval;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY.Interval = value;
            }
        }

        public double MinimumY2
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY2.Minimum;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY2.Minimum = value;
            }
        }

        public double MaximumY2
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY2.Maximum;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY2.Maximum = value;
            }
        }

        public double GridIntervalY2
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = value;
            }
        }

        public double LabelIntervalY2
        {
            get
            {
                return this.chart1.ChartAreas[0].AxisY2.Interval;
            }
            set
            {
                this.chart1.ChartAreas[0].AxisY2.Interval = value;
            }
        }

        /// <summary>
        /// Whether the chart plots the readings; UpdateGraph plots zeros instead when it is false.
        /// </summary>
        public bool DisplayEnabled
        {
            get
            {
                return this.m_displayEnabled;
            }
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTouch;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        private double m_orgXCount;
        private System.Drawing.Point m_orgLocation;
        private System.Drawing.Size m_orgSize;
        private bool m_displayEnabled = true;
    }
}
