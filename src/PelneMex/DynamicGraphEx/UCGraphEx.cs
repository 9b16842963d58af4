using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PelneMex.DynamicGraphEx
{
    /// <summary>
    /// One chart of the graph window: a title with the latest values above a chart with three
    /// line series. Y1 is the chart's primary Y axis, Y2 its secondary one.
    /// </summary>
    public partial class UCGraphEx : UserControl
    {
        /// <param name="index">The chart's place in the owner's list (not used by the chart).</param>
        /// <param name="name">The name shown in the title.</param>
        /// <param name="owner">The graph window holding the chart (not used by the chart).</param>
        public UCGraphEx(int index, string name, FormGraphEx owner)
        {
            this.InitializeComponent();
            this.lblName.Text = name;
        }

        /// <summary>
        /// Shows X 0..count, dropping the oldest points beyond count so the newest stay in view.
        /// </summary>
        public void SetXCount(double count)
        {
            this.m_orgXCount = count;
            this.chart1.ChartAreas[0].AxisX.Minimum = 0;
            this.chart1.ChartAreas[0].AxisX.Maximum = count;
            this.chart1.ChartAreas[0].AxisX.Interval = count / 4;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = count / 4;
            for (int i = 0; i < 3; i++)
            {
                while (this.chart1.Series[i].Points.Count > count)
                {
                    this.chart1.Series[i].Points.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Records the current location and size as the chart's original layout.
        /// </summary>
        public void SetOrgLocationSize()
        {
            this.m_orgLocation = this.Location;
            this.m_orgSize = this.Size;
        }
    }
}
