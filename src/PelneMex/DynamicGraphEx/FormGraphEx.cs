/*
 * Lays out one chart control per channel in a grid below a toolbar and feeds them live samples.
 * The constructor builds the shared static chart list and the grid, and Resize recomputes the grid
 * from the current client size. Callers push samples by channel index through the UpdateGraph
 * overloads, each of which appends to a fixed-length rolling window. When the form is shown,
 * per-channel axis settings are read back from a colon-separated text file; when it closes,
 * m_displayOn is cleared and the same file is rewritten. The toolbar either opens a modal options
 * dialog or fits each primary Y axis to ±5 around the channel's latest value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PelneMex.DynamicGraphEx
{
    public partial class FormGraphEx : Form
    {
        /// <summary>
        /// Creates the charts and fixes the grid size; settingFileName is joined to the settings
        /// folder under the application's startup path for both loading and saving.
        /// </summary>
        public FormGraphEx(uint controlCount, string dataName, int dummyChannelIndex, bool useSecondaryYAxis
                         , bool isChStartsFrom1, int secondaryYAxisSeriesIndex, string settingFileName
                         , bool use3rdSeries, int decimalPlaces)
        {
            this.InitializeComponent();
            this.PATH_FOR_SETTINGS = Application.StartupPath + "\\settings\\";
            this.SETTING_FILE_NAME = settingFileName;
            // Counts above C_MAX_CONTROL_CNT are cut to that cap, so no more than that many charts
            // are created.
            if (controlCount > C_MAX_CONTROL_CNT)
            {
                controlCount = C_MAX_CONTROL_CNT;
            }
            // Rows are the rounded square root and columns the ceiling. For 5 channels the root is
            // 2.236, giving 2 rows and 3 columns; for 7 it is 2.646, giving 3 rows and 3 columns.
            // With 0 channels both are 0 and no chart is created.
            this.m_rowCount = (int)Math.Round(Math.Sqrt(controlCount));
            this.m_colCount = (int)Math.Ceiling(Math.Sqrt(controlCount));
            // The list is static, so clearing it here also empties the list that any earlier
            // instance of this form reads.
            m_listUCGraph.Clear();
            for (int i = 0; i < controlCount; i++)
            {
                // A dummyChannelIndex outside 0 to controlCount-1 marks no channel. Other channels
                // keep their index-based number, so with a dummy at 0 and numbering from 1 the
                // names are "CH DM", "CH2", "CH3".
                if (i == dummyChannelIndex)
                {
                    m_listUCGraph.Add(new UCGraphEx(i, "CH DM", this));
                }
                else
                {
                    if (isChStartsFrom1)
                    {
                        m_listUCGraph.Add(new UCGraphEx(i, "CH" + (i + 1).ToString(), this));
                    }
                    else
                    {
                        m_listUCGraph.Add(new UCGraphEx(i, "CH" + i.ToString(), this));
                    }
                }
                this.Controls.Add(m_listUCGraph[i]);
                // These are start-up defaults; LoadSettings runs later from Shown and replaces the
                // label format and X count when a matching settings file exists.
                m_listUCGraph[i].Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:#,##0}";
                m_listUCGraph[i].LblTouch.Text = "";
                m_listUCGraph[i].LblTouch.Visible = false;
                m_listUCGraph[i].SetXCount(200);
                if (useSecondaryYAxis)
                {
                    m_listUCGraph[i].Chart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                }

                m_listUCGraph[i].Chart.Series[2].Enabled = use3rdSeries;
                m_listUCGraph[i].LblValue3.Visible = use3rdSeries;

                // The chosen series is moved to the secondary axis even when useSecondaryYAxis is
                // false; only the visibility of that axis depends on the flag.
                m_listUCGraph[i].Chart.Series[secondaryYAxisSeriesIndex].YAxisType = AxisType.Secondary;
            }
            this.SetSizeAndLocation();
            m_displayOn = true;
            m_dataName = dataName;
            m_useSecondaryYAxis = useSecondaryYAxis;

            m_decimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// Gives every chart an equal cell. Width is the client width divided by columns, and
        /// height is the client height minus the toolbar, divided by rows.
        /// </summary>
        private void SetSizeAndLocation()
        {
            for (int i = 0; i < m_listUCGraph.Count; i++)
            {
                m_width = ClientSize.Width / m_colCount;
                m_height = (ClientSize.Height - toolStrip1.Height) / m_rowCount;
                m_listUCGraph[i].Size = new Size(m_width, m_height);
                int x = (i % m_colCount) * m_width;
                int y;
                // Round and ceiling of the same root differ by at most one. When they differ,
                // columns equal rows + 1, so both branches divide the index by the column count.
                // For 5 channels in 2×3, index 4 lands at column 1, row 1.
                if (m_rowCount == m_colCount)
                {
                    y = (i / m_rowCount) * m_height;
                }
                else
                {
                    y = (i / (m_rowCount + 1)) * m_height;
                }
                // Every row is shifted down by the toolbar height so no chart is placed under the
                // toolbar.
                y = y + toolStrip1.Height;
                m_listUCGraph[i].Location = new Point(x, y);
                // Called only after Size and Location are final, so the chart sees its placed
                // geometry.
                m_listUCGraph[i].SetOrgLocationSize();
            }
        }

        private void FormGraph_Resize(object sender, EventArgs e)
        {
            // Auto-scaling in InitializeComponent raises Resize before the constructor has set
            // the grid, while the static list may still hold the charts of a closed graph.
            if (m_colCount == 0) return;
            this.SetSizeAndLocation();
        }

        /// <summary>
        /// Indexes at or above the chart count are ignored without error.
        /// </summary>
        public void SetSeriesNames(int index, string name1, string name2, string name3)
        {
            if (index < m_listUCGraph.Count)
            {
                m_listUCGraph[index].Chart.Series[0].Name = name1;
                m_listUCGraph[index].Chart.Series[1].Name = name2;
                m_listUCGraph[index].Chart.Series[2].Name = name3;
            }
        }

        public void SetSeriesColors(int index, Color color1, Color color2, Color color3)
        {
            if (index < m_listUCGraph.Count)
            {
                m_listUCGraph[index].Chart.Series[0].Color = color1;
                m_listUCGraph[index].Chart.Series[1].Color = color2;
                m_listUCGraph[index].Chart.Series[2].Color = color3;
            }
        }

        /// <summary>
        /// Writes the same slot as name1 in SetSeriesNames; the other two series keep their names.
        /// </summary>
        public void SetName(int index, string name)
        {
            if (index < m_listUCGraph.Count)
            {
                m_listUCGraph[index].Chart.Series[0].Name = name;
            }
        }

        /// <summary>
        /// Index -1 and out-of-range indexes are ignored. The label interval is tied to the grid
        /// interval, so every gridline carries a label.
        /// </summary>
        public void SetViewOptionY1(int index, double min, double max, double gridInterval)
        {            
            if (-1 < index && index < m_listUCGraph.Count)
            {
                m_listUCGraph[index].MinimumY1 = min;
                m_listUCGraph[index].MaximumY1 = max;
                m_listUCGraph[index].GridIntervalY1 = gridInterval;
                m_listUCGraph[index].LabelIntervalY1 = gridInterval;
            }
        }

        public void SetViewOptionY2(int index, double min, double max, double gridInterval)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                m_listUCGraph[index].MinimumY2 = min;
                m_listUCGraph[index].MaximumY2 = max;
                m_listUCGraph[index].GridIntervalY2 = gridInterval;
                m_listUCGraph[index].LabelIntervalY2 = gridInterval;
            }
        }

        /// <summary>
        /// m_displayOn is cleared before saving, so code polling DisplayOn stops treating the form
        /// as live even if the save fails.
        /// </summary>
        private void FormGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_displayOn = false;
            this.SaveSettings();
        }

        private void SaveSettings()
        {
            try
            {
                if(!Directory.Exists(PATH_FOR_SETTINGS))
                {
                    Directory.CreateDirectory(PATH_FOR_SETTINGS);
                }
                // Only the first chart's X count is stored and later applied to every channel.
                // With an empty list this throws, so no file is written.
                string text = m_listUCGraph[0].OrgXCount.ToString() + "\n";
                for (int i = 0; i < m_listUCGraph.Count; i++)
                {
                    // For channel 2 with Y1 from 0 to 1000 every 100 and Y2 from 0 to 100 every
                    // 10, this gives "2:1000:0:100:100:0:10". LoadSettings matches lines by
                    // position and never reads the leading index.
                    text += string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}", i, m_listUCGraph[i].MaximumY1, m_listUCGraph[i].MinimumY1, m_listUCGraph[i].GridIntervalY1
                                                                       , m_listUCGraph[i].MaximumY2, m_listUCGraph[i].MinimumY2, m_listUCGraph[i].GridIntervalY2);
                    text += "\n";
                }
                // The whole file is replaced on each close.
                File.WriteAllText(PATH_FOR_SETTINGS + SETTING_FILE_NAME, text);
            }
            catch(Exception)
            {

            }
        }

        private void tsbtnAutoRange_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_listUCGraph.Count; i++)
            {
                // cnt is the last point's index, so a channel needs at least two points in series
                // 1 to be ranged.
                int cnt = m_listUCGraph[i].Chart.Series[1].Points.Count - 1;
                if (cnt > 0)
                {
                    var lastVal = m_listUCGraph[i].Chart.Series[1].Points[cnt].YValues[0];
                    double min, max, interval;

                    try
                    {
                        // Convert.ToInt32 rounds to whole hundredths, and the division by 100.0
                        // keeps them. For lastVal 1234.5, min becomes 1229.5 and max becomes
                        // 1239.5, giving an interval of 1.0.
                        min = Convert.ToInt32((lastVal - 5) * 100) / 100.0;
                        max = Convert.ToInt32((lastVal + 5) * 100) / 100.0;

                        // The interval is taken before the negative clamp below. For lastVal 3,
                        // min -2 and max 8 give an interval of 1.0, and min is then raised to 0,
                        // leaving 0 to 8 in steps of 1.0.
                        interval = (max - min) / 10.0;
                    }
                    catch (Exception)
                    {
                        // Convert.ToInt32 throws on NaN or on values outside the int range.
                        // Zeroing everything leaves that channel's axis untouched, because of the
                        // interval check below.
                        min = max = interval = 0.0;
                    }

                    if (min < 0) min = 0;
                    if (max < 0) max = 0;
                    if (interval < 0) interval = 0;

                    // An interval of 0 means no usable range, for example when lastVal is -5 or
                    // lower and both bounds clamp to 0 while the interval is already 0.
                    if (interval > 0.0)
                    {
                        // Only the primary Y axis is changed, and it is written on the chart
                        // directly, not through the chart control's MinimumY1 and MaximumY1
                        // properties.
                        m_listUCGraph[i].Chart.ChartAreas[0].AxisY.Maximum = max;
                        m_listUCGraph[i].Chart.ChartAreas[0].AxisY.Minimum = min;
                        m_listUCGraph[i].Chart.ChartAreas[0].AxisY.Interval = interval;
                        m_listUCGraph[i].Chart.ChartAreas[0].AxisY.MajorGrid.Interval = interval;
                    }

                }
            }
        }

        private void tsbtnSettings_Click(object sender, EventArgs e)
        {
            FormGraphOptionEx frmSet = new FormGraphOptionEx(this, m_useSecondaryYAxis);

            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed on
            // close, so it is disposed here.
            frmSet.ShowDialog();
            frmSet.Dispose();
        }

        public void UpdateGraph(int index, bool touch, double value, double value2, double value3)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                // The bool overloads only recolour the chart, and they always clear the touch
                // label text.
                if (!touch)
                {
                    m_listUCGraph[index].Chart.BackColor = Color.White;
                }
                else
                {
                    m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                }
                // The window length is read from the X axis maximum. With a maximum of 200 and 200
                // points, the oldest point of each series is dropped before the new one is added,
                // so the count stays at 200. Only series 0 is counted, which holds because all
                // series are always trimmed and appended together.
                if (m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[2].Points.RemoveAt(0);
                }
                m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                m_listUCGraph[index].Chart.Series[1].Points.Add(value2);
                m_listUCGraph[index].Chart.Series[2].Points.Add(value3);

                m_listUCGraph[index].LblTouch.Text = "";
                m_listUCGraph[index].LblValue1.Text = value.ToString();
                m_listUCGraph[index].LblValue2.Text = value2.ToString();
                // The third value always shows three decimals here, unlike the int overload below,
                // which uses m_decimalPlaces.
                m_listUCGraph[index].LblValue3.Text = value3.ToString("F3") + " %";
            }
        }

        public void UpdateGraph(int index, bool touch, int value, int value2, double value3)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                if (!touch)
                {
                    m_listUCGraph[index].Chart.BackColor = Color.White;
                }
                else
                {
                    m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                }
                if (m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[2].Points.RemoveAt(0);
                }
                m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                m_listUCGraph[index].Chart.Series[1].Points.Add(value2);
                m_listUCGraph[index].Chart.Series[2].Points.Add(value3);

                m_listUCGraph[index].LblTouch.Text = "";
                m_listUCGraph[index].LblValue1.Text = value.ToString();
                m_listUCGraph[index].LblValue2.Text = value2.ToString();
                // With m_decimalPlaces 2, a value3 of 12.3456 is shown as "12.35 %".
                m_listUCGraph[index].LblValue3.Text = value3.ToString("F" + m_decimalPlaces.ToString()) + " %";
            }
        }

        public void UpdateGraph(int index, bool touch, double value, double value2)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                if (!touch)
                {
                    m_listUCGraph[index].Chart.BackColor = Color.White;
                }
                else
                {
                    m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                }
                if (m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                }
                m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                m_listUCGraph[index].Chart.Series[1].Points.Add(value2);

                m_listUCGraph[index].LblTouch.Text = "";
                // In this overload both values are shown as percentages with m_decimalPlaces
                // decimals.
                m_listUCGraph[index].LblValue1.Text = value.ToString("F" + m_decimalPlaces.ToString()) + " %";
                m_listUCGraph[index].LblValue2.Text = value2.ToString("F" + m_decimalPlaces.ToString()) + " %";
            }
        }

        public void UpdateGraph(int index, bool touch, int value, double value2)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                if (!touch)
                {
                    m_listUCGraph[index].Chart.BackColor = Color.White;
                }
                else
                {
                    m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                }
                if (m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                }
                m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                m_listUCGraph[index].Chart.Series[1].Points.Add(value2);

                m_listUCGraph[index].LblTouch.Text = "";
                m_listUCGraph[index].LblValue1.Text = value.ToString();
                // The second value always shows three decimals as a percentage, whatever
                // m_decimalPlaces is.
                m_listUCGraph[index].LblValue2.Text = value2.ToString("F3") + " %";
            }
        }

        public void UpdateGraph(int index, bool touch, int value, int value2)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                if (!touch)
                {
                    m_listUCGraph[index].Chart.BackColor = Color.White;
                }
                else
                {
                    m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                }
                if (m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                }
                m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                m_listUCGraph[index].Chart.Series[1].Points.Add(value2);

                m_listUCGraph[index].LblTouch.Text = "";
                m_listUCGraph[index].LblValue1.Text = value.ToString();
                m_listUCGraph[index].LblValue2.Text = value2.ToString();
            }
        }

        public void UpdateGraph(int index, byte touch, ushort value, ushort value2, double value3)
        {
            if (-1 < index && index < m_listUCGraph.Count)
            {
                // Touch levels 0 to 3 select a background colour and a label word. Any other byte
                // leaves the previous colour in place and the label empty.
                string strTouch = "";
                switch (touch)
                {
                    case 0: //Not Touched
                        m_listUCGraph[index].Chart.BackColor = Color.White;
                        break;
                    case 1: //Low
                        m_listUCGraph[index].Chart.BackColor = Color.PaleTurquoise;
                        strTouch = "Low";
                        break;
                    case 2: //Middle
                        m_listUCGraph[index].Chart.BackColor = Color.DeepSkyBlue;
                        strTouch = "Middle";
                        break;
                    case 3: //High
                        m_listUCGraph[index].Chart.BackColor = Color.DodgerBlue;
                        strTouch = "High";
                        break;
                }
                if(m_listUCGraph[index].Chart.Series[0].Points.Count >= m_listUCGraph[index].Chart.ChartAreas[0].AxisX.Maximum)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[1].Points.RemoveAt(0);
                    m_listUCGraph[index].Chart.Series[2].Points.RemoveAt(0);
                }
                // When the chart's display is disabled, zeros are added in place of the samples,
                // so the time axis still advances one point per call.
                if (m_listUCGraph[index].DisplayEnabled)
                {
                    m_listUCGraph[index].Chart.Series[0].Points.Add(value);
                    m_listUCGraph[index].Chart.Series[1].Points.Add(value2);
                    m_listUCGraph[index].Chart.Series[2].Points.Add(value3);
                }
                else
                {
                    m_listUCGraph[index].Chart.Series[0].Points.Add(0);
                    m_listUCGraph[index].Chart.Series[1].Points.Add(0);
                    m_listUCGraph[index].Chart.Series[2].Points.Add(0);
                }

                m_listUCGraph[index].LblTouch.Text = strTouch;
                m_listUCGraph[index].LblValue1.Text = value.ToString();
                m_listUCGraph[index].LblValue2.Text = value2.ToString();
                m_listUCGraph[index].LblValue3.Text = value3.ToString("F" + m_decimalPlaces) + " %";
            }
        }

        /// <summary>
        /// Applies saved X counts and Y-axis ranges. A missing file, or one whose line count does
        /// not match the charts, changes nothing. If a parse fails, the exception is swallowed, and
        /// channels already processed keep their new values.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                if (Directory.Exists(PATH_FOR_SETTINGS) && File.Exists(PATH_FOR_SETTINGS + SETTING_FILE_NAME))
                {
                    string[] lines = File.ReadAllLines(PATH_FOR_SETTINGS + SETTING_FILE_NAME);
                    // One X-count line plus one line per chart is required, so a file saved for a
                    // different channel count is ignored.
                    if (lines.Length == m_listUCGraph.Count + 1)
                    {
                        var originalX = Convert.ToDouble(lines[0]);
                        for (int i = 1; i < m_listUCGraph.Count + 1; i++)
                        {
                            string[] aParam = lines[i].Split(':');
                            m_listUCGraph[i - 1].SetXCount(originalX);
                            m_listUCGraph[i - 1].MaximumY1 = Convert.ToDouble(aParam[1]);
                            m_listUCGraph[i - 1].MinimumY1 = Convert.ToDouble(aParam[2]);
                            m_listUCGraph[i - 1].GridIntervalY1 = Convert.ToDouble(aParam[3]);
                            m_listUCGraph[i - 1].LabelIntervalY1 = Convert.ToDouble(aParam[3]);
                            // Grid steps below 2.0 get one decimal in the labels (0.5 steps show
                            // 12.5); larger steps use thousand separators (100 steps show 1,000).
                            if (m_listUCGraph[i - 1].GridIntervalY1 < 2.0)
                            {
                                m_listUCGraph[i - 1].Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:F1}";
                            }
                            else
                            {
                                m_listUCGraph[i - 1].Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:#,##0}";
                            }
                            m_listUCGraph[i - 1].MaximumY2 = Convert.ToDouble(aParam[4]);
                            m_listUCGraph[i - 1].MinimumY2 = Convert.ToDouble(aParam[5]);
                            m_listUCGraph[i - 1].GridIntervalY2 = Convert.ToDouble(aParam[6]);
                            m_listUCGraph[i - 1].LabelIntervalY2 = Convert.ToDouble(aParam[6]);
                            if (m_listUCGraph[i - 1].GridIntervalY2 < 2.0)
                            {
                                m_listUCGraph[i - 1].Chart.ChartAreas[0].AxisY2.LabelStyle.Format = "{0:F1}";
                            }
                            else
                            {
                                m_listUCGraph[i - 1].Chart.ChartAreas[0].AxisY2.LabelStyle.Format = "{0:#,##0}";
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loading here, not in the constructor, lets the saved values replace the defaults the
        /// constructor set.
        /// </summary>
        private void FormGraphEx_Shown(object sender, EventArgs e)
        {
            LoadSettings();
        }
    }
}
