/*
 * Lets the user set the X point count shared by all charts and each chart's Y1 range and grid
 * interval, plus Y2 when the secondary axis is used, then writes them into the owner's charts. The
 * constructor adds one grid row per chart in ListUCGraph order, and the OK handler relies on row
 * index matching chart index. Every row is parsed and checked before any chart is touched, so one
 * bad cell leaves all charts unchanged.
 */
using System;
using System.Windows.Forms;

namespace PelneMex.DynamicGraphEx
{
    /// <summary>
    /// The graph window's settings: the X point count of every chart and each chart's Y1 (and Y2)
    /// minimum, maximum and grid interval, applied to the charts on OK.
    /// </summary>
    public partial class FormGraphOptionEx : Form
    {
        public FormGraphOptionEx(FormGraphEx owner, bool useSecondaryYAxis)
        {
            this.InitializeComponent();
            this.m_owner = owner;
            this.m_useSecondaryYAxis = useSecondaryYAxis;
            this.colMinY2.Visible = useSecondaryYAxis;
            this.colMaxY2.Visible = useSecondaryYAxis;
            this.colGridY2.Visible = useSecondaryYAxis;

            // Every chart has the same X count, so the first one stands for all.
            decimal xCount = (decimal)owner.ListUCGraph[0].OrgXCount;
            // NumericUpDown throws when Value falls outside Minimum..Maximum, so the count is
            // clamped first: 5 becomes 10 and 20000 becomes 10000.
            this.nudXCount.Value = Math.Min(this.nudXCount.Maximum, Math.Max(this.nudXCount.Minimum, xCount));
            foreach (UCGraphEx graph in owner.ListUCGraph)
            {
                // The Y2 cells are filled even when their columns are hidden.
                this.dgvAxis.Rows.Add(graph.GraphName, graph.MinimumY1.ToString(), graph.MaximumY1.ToString(), graph.GridIntervalY1.ToString()
                                     , graph.MinimumY2.ToString(), graph.MaximumY2.ToString(), graph.GridIntervalY2.ToString());
            }
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that its typed text is in Value before parsing.
            this.dgvAxis.EndEdit();
            int axisCount = this.m_useSecondaryYAxis ? 2 : 1;
            // vals[row][axis * 3 + 0..2] holds minimum, maximum and grid interval, read from the
            // grid columns in the same order.
            double[][] vals = new double[this.dgvAxis.Rows.Count][];
            for (int row = 0; row < vals.Length; row++)
            {
                // Six slots are always allocated; with one axis, slots 3 to 5 stay 0 and are not
                // read.
                vals[row] = new double[6];
                for (int col = 0; col < axisCount * 3; col++)
                {
                    // The + 1 skips the chart name column.
                    DataGridViewCell cell = this.dgvAxis.Rows[row].Cells[col + 1];
                    if (!double.TryParse(Convert.ToString(cell.Value), out vals[row][col]))
                    {
                        this.ShowError(cell, "is not a number.");
                        return;
                    }
                }
                for (int axis = 0; axis < axisCount; axis++)
                {
                    // The negated test also rejects NaN, since any comparison with NaN is false.
                    if (!(vals[row][axis * 3] < vals[row][axis * 3 + 1]))
                    {
                        // axis * 3 + 1 is that axis's minimum column: 1 for Y1, 4 for Y2.
                        this.ShowError(this.dgvAxis.Rows[row].Cells[axis * 3 + 1], "must be less than the maximum.");
                        return;
                    }
                    if (!(vals[row][axis * 3 + 2] > 0))
                    {
                        // axis * 3 + 3 is that axis's grid column: 3 for Y1, 6 for Y2.
                        this.ShowError(this.dgvAxis.Rows[row].Cells[axis * 3 + 3], "must be greater than 0.");
                        return;
                    }
                }
            }

            for (int row = 0; row < vals.Length; row++)
            {
                UCGraphEx graph = this.m_owner.ListUCGraph[row];
                // SetXCount also drops the oldest points beyond the new count.
                graph.SetXCount((double)this.nudXCount.Value);
                graph.MinimumY1 = vals[row][0];
                graph.MaximumY1 = vals[row][1];
                graph.GridIntervalY1 = vals[row][2];
                // The label interval follows the grid interval, so the labels sit on the grid
                // lines.
                graph.LabelIntervalY1 = vals[row][2];
                graph.Chart.ChartAreas[0].AxisY.LabelStyle.Format = LabelFormat(vals[row][2]);
                if (this.m_useSecondaryYAxis)
                {
                    graph.MinimumY2 = vals[row][3];
                    graph.MaximumY2 = vals[row][4];
                    graph.GridIntervalY2 = vals[row][5];
                    graph.LabelIntervalY2 = vals[row][5];
                    graph.Chart.ChartAreas[0].AxisY2.LabelStyle.Format = LabelFormat(vals[row][5]);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The label format FormGraphEx gives a loaded axis: one decimal below a grid interval of 2,
        /// grouped whole numbers from 2.
        /// </summary>
        private static string LabelFormat(double gridInterval)
        {
            // A grid interval of 0.5 gives "{0:F1}", and 20 gives "{0:#,##0}".
            return gridInterval < 2.0 ? "{0:F1}" : "{0:#,##0}";
        }

        private void ShowError(DataGridViewCell cell, string message)
        {
            this.dgvAxis.CurrentCell = cell;
            // Builds a message such as "CH Y1 Min must be less than the maximum." from the row's
            // name cell and the column header.
            MessageBox.Show(string.Format("{0} {1} {2}", cell.OwningRow.Cells[0].Value, cell.OwningColumn.HeaderText, message), this.Text);
        }
    }
}
