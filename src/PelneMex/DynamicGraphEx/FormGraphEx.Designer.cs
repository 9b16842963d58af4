using System.Collections.Generic;

namespace PelneMex.DynamicGraphEx
{
    partial class FormGraphEx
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraphEx));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAutoRange = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSettings,
            this.tsbtnAutoRange});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnSettings
            // 
            this.tsbtnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSettings.Image = global::GarvoVelUI.Properties.Resources.settings;
            this.tsbtnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSettings.Name = "tsbtnSettings";
            this.tsbtnSettings.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSettings.Text = "Settings";
            this.tsbtnSettings.Click += new System.EventHandler(this.tsbtnSettings_Click);
            // 
            // tsbtnAutoRange
            // 
            this.tsbtnAutoRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAutoRange.Name = "tsbtnAutoRange";
            this.tsbtnAutoRange.Size = new System.Drawing.Size(75, 22);
            this.tsbtnAutoRange.Text = "Auto Range";
            this.tsbtnAutoRange.Click += new System.EventHandler(this.tsbtnAutoRange_Click);
            // 
            // FormGraphEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGraphEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graph";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FormGraphEx_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGraph_FormClosed);
            this.Resize += new System.EventHandler(this.FormGraph_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public bool UseSecondaryYAxis
        {
            get
            {
                return this.m_useSecondaryYAxis;
            }
        }

        public bool DisplayOn
        {
            get
            {
                return this.m_displayOn;
            }
            set
            {
                this.m_displayOn = value;
            }
        }

        public System.Windows.Forms.ToolStrip ToopStrip1
        {
            get
            {
                return this.toolStrip1;
            }
        }

        public System.Windows.Forms.ToolStripButton TsbtnSettings
        {
            get
            {
                return this.tsbtnSettings;
            }
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSettings;
        private System.Windows.Forms.ToolStripButton tsbtnAutoRange;
        public readonly string PATH_FOR_SETTINGS;
        private readonly string SETTING_FILE_NAME;

        private int m_rowCount;
        private int m_colCount;
        private int m_width;
        private int m_height;

        public string DataName
        {
            get
            {
                return this.m_dataName;
            }
            set
            {
                this.m_dataName = value;
            }
        }
        public List<UCGraphEx> ListUCGraph
        {
            get
            {
                return m_listUCGraph;
            }
            set
            {
                m_listUCGraph = value;
            }
        }
        private static List<UCGraphEx> m_listUCGraph = new List<UCGraphEx>();
        private bool m_displayOn;
        private string m_dataName;
        
        private bool m_useSecondaryYAxis;

        private int m_decimalPlaces;
        
        private const int C_MAX_CONTROL_CNT = 42;
    }
}
