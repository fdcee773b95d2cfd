/*
 * Shows a live single-axis tilt reading and records timed samples of it into a grid that can be
 * saved as CSV or XLSX. A parent supplies the raw channel value and the stand state through
 * write-only properties. A 10 ms UI timer turns the raw value into degrees, subtracts the
 * alternate-zero and absolute-level offsets, plots the result and shows it in the selected unit.
 * Capture runs on a BackgroundWorker that wakes on a fixed schedule, repeats the same conversion
 * on its own locals and hands each row to ProgressChanged, which adds it to the grid on the UI
 * thread. StartToCapture, the offsets and the unit radio buttons are shared by the timer, the
 * worker and the buttons, and a five-minute timer started with each capture autosaves the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace DWL8500PCSYNC
{
    /// <summary>
    /// Except for alt_offset, all state lives in instance fields. Load must run before capture
    /// works, because it starts the display timer and builds the grid columns that the worker's
    /// rows fill.
    /// </summary>
    public class SingleAngleForm : Form
    {
        private const int ori_col = 4;
        private const int fixed_col_row = 1;
        private const int ori_row = 100;
        private const int max_row = ori_row * 560;
        int j = 1;
        TimeSpan hold_time = new TimeSpan(0, 0, 0);
        TimeSpan put_time = new TimeSpan(0, 0, 0, 0, 20);
        int new_col;
        int new_row;
        int dataadd = 0;
        int durationadd = 0;
        TimeSpan wait = new TimeSpan(00, 00, 25);
        /// <summary>
        /// Raw channel reading as last set through ChildSingleAngleChannelX. Both the tick and the
        /// worker convert it as (raw - 90000000) / 1000000 degrees, so 91500000 gives 1.5.
        /// </summary>
        int SAngleValue_x;
        /// <summary>
        /// Degrees after offsets, written by each display tick. Alternate zero, both absolute-level
        /// readings and the worker's over-range test all read this last-shown value.
        /// </summary>
        float SingleRealAngleX;
        /// <summary>
        /// Worker-side counterpart of SingleRealAngleX. It is recomputed from the raw value at each
        /// sample rather than taken from the display tick.
        /// </summary>
        float SingleRealAngleX_save;
        int SAngleTempC;
        /// <summary>
        /// True while the worker should take readings. Stop and freezing clear it; Start and
        /// unfreezing set it. While it is false the worker still emits rows on schedule, but leaves
        /// their value text as it was.
        /// </summary>
        bool StartToCapture = false;
        public System.Drawing.Point ClickPoint = new System.Drawing.Point();
        public System.Drawing.Point CurrentTopLeft = new System.Drawing.Point();
        public System.Drawing.Point CurrentBottomRight = new System.Drawing.Point();
        DateTime recorddata_start;
        DateTime target_time;
        TimeSpan Interval;
        TimeSpan Interval_fixed;
        long h = 1;
        DateTime put2_graph_time;
        /// <summary>
        /// Degrees subtracted from every reading while alt is checked.
        /// </summary>
        static float alt_offset;
        /// <summary>
        /// Length in seconds of each absolute-level reading; abs_timer scales the progress bar to
        /// it.
        /// </summary>
        const int countdown = 25;
        /// <summary>
        /// When the current absolute-level reading began; set by button4_Click.
        /// </summary>
        DateTime start;
        TimeSpan diff;
        /// <summary>
        /// False while the first absolute-level position is pending, true once it has been read and
        /// the second is due.
        /// </summary>
        bool get_front = false;
        /// <summary>
        /// Readings from the two positions. abs_offset is their sum, and half of it is subtracted
        /// from every angle while absolute_yes is set.
        /// </summary>
        float front_value = 0, back_value = 0, abs_offset;
        bool absolute_yes = false;
        double angleconvert_x;
        double OnDispVal;
        bool ms;
        int k;
        int number_of_sample;
        bool stop_button = false;
        /// <summary>
        /// Records that freezing paused a running capture, so that unfreezing resumes only a
        /// capture that was actually running.
        /// </summary>
        bool switch_starttocapture_change = false;
        float x_temp;

        /// <summary>
        /// Set by the parent. When false, the display shows the single-axis prompt instead of a
        /// reading and the worker records Over Range.
        /// </summary>
        bool Stand = false;
        bool btMode = false;
        bool autosaveRunning = false;
        int sampleCounter = 0;  // Track sample IDs across captures

        /// <summary>
        /// Relabels the controls for the parent's selected language and fills the unit combo box.
        /// The item order, seconds first and milliseconds second, is what button_start_Click and
        /// cmbBox_time_TextChanged index by.
        /// </summary>
        public SingleAngleForm()
        {
            InitializeComponent();
            if (DWL8500ParentForm.languages == DWL8500ParentForm.english)
            {
                groupBox3.Text = "Absolute Level";
                groupBox1.Text = "CONTROL PANEL";
                button_start.Text = "CAPTURE";
                button_save.Text = "SAVE";
                button_clear.Text = "CLEAR";
                button_exit.Text = "EXIT";
                button_stop.Text = "STOP";
                label2.Text = "NUMBER OF SAMPLE/S:";
                label3.Text = "TIME DURATION PER CAPTURE:";
                // The placeholder text differs per language, so button_start_Click also checks
                // SelectedIndex to catch an unselected box.
                cmbBox_time.Text = "Select the unit";
                cmbBox_time.Items.Add("Second(s)");
                cmbBox_time.Items.Add("Millisecond(ms)");
                label5.Text = "          FREEZE/UNFREEZE";
                groupBox4.Text = "Unit Conversion";
                radioButton_mm.Text = "mm/M";
                radioButton_inch.Text = "Inch/Feet";
                radioButton_mil.Text = "Milliradian (NATO)";
                radioButton_mrad.Text = "Milliradian";
                groupBox2.Text = "Features";
                atled.Caption = "Alternate Zero";
                absLED.Caption = "Absolute Level";
                label15.Text = "Ref:";
                label8.Text = "Absolute Level On";
                button4.Text = "Start";
                label1.Text = "© LORVINIA TECHNOLOGIES INC. All Rights Reserved";
            }
            else if (DWL8500ParentForm.languages == DWL8500ParentForm.chinese)
            {
                groupBox3.Text = "绝对水平";
                groupBox1.Text = "数据记录面板";
                button_start.Text = "开启";
                button_save.Text = "保存";
                button_clear.Text = "清除";
                button_exit.Text = "退出";
                button_stop.Text = "暂停";
                label2.Text = "样本数量:";
                label3.Text = "每次捕捉的持续时间:";
                cmbBox_time.Text = "选择单位";
                cmbBox_time.Items.Add("秒(s)");
                cmbBox_time.Items.Add("毫秒(ms)");
                label5.Text = "                     冻结/解冻    ";
                groupBox4.Text = "单位转换";
                radioButton_mm.Text = "mm/M";
                radioButton_inch.Text = "英寸/英尺";
                radioButton_mil.Text = "毫弧度 (NATO)";
                radioButton_mrad.Text = "毫弧度";
                groupBox2.Text = "功能";
                atled.Caption = "相对置零";
                absLED.Caption = "绝对水平";
                button4.Text = "启动";
                label15.Text = "参照值:";
                label8.Text = "       绝对水平开启";
                label1.Text = "© LORVINIA TECHNOLOGIES INC. 版权所有";
            }
            else if (DWL8500ParentForm.languages == DWL8500ParentForm.japanese)
            {
                groupBox3.Text = "アブソリュートレベル";
                groupBox1.Text = "コントロールパネル";
                button_start.Text = "キャプチャー";
                button_save.Text = "保存";
                button_clear.Text = "クリアー";
                button_exit.Text = "閉じる";
                button_stop.Text = "停止";
                label2.Text = "サンプル番号:";
                label3.Text = "キャプチャータイム間隔:";
                // The Japanese layout uses the English unit names.
                cmbBox_time.Text = "Select the unit";
                cmbBox_time.Items.Add("Second(s)");
                cmbBox_time.Items.Add("Millisecond(ms)");
                label5.Text = "                  固定/非固定";
                groupBox4.Text = "単位変換";
                radioButton_mm.Text = "単位: mm/M";
                radioButton_inch.Text = "単位： インチ/フィート";
                radioButton_mil.Text = "ミリラジアン (NATO)";
                radioButton_mrad.Text = "ミリラジアン";
                groupBox2.Text = "特性";
                atled.Caption = "オルタネート ゼロ";
                absLED.Caption = "アブソリュートレベル";
                button4.Text = "スター";
                label15.Text = "Ref:";
                label8.Text = "Absolute Level On";
                label1.Text = "© Lorvinia Technologies inc All Rights Reserved";

            }
            else if (DWL8500ParentForm.languages == DWL8500ParentForm.german)
            {
                groupBox3.Text = "Absolute Nivellierung";
                groupBox1.Text = "BEDIENFELD";
                button_start.Text = "AUFNAHME";
                button_save.Text = "SPEICHERN";
                button_clear.Text = "LÖSCHEN";
                button_exit.Text = "BEENDEN";
                button_stop.Text = "STOP";
                label2.Text = "Anzahl der Proben:";
                label3.Text = "Länge pro Aufnahme:";
                cmbBox_time.Text = "Einheit wählen";
                cmbBox_time.Items.Add("Sekunde(s)");
                cmbBox_time.Items.Add("Millisekunde(ms)");
                label5.Text = "ANHALTEN/FORTFAHREN";
                groupBox4.Text = "Umrechnung Einheiten";
                radioButton_mm.Text = "mm/M";
                radioButton_inch.Text = "Inch/Feet";
                radioButton_mil.Text = "Milliard (NATO)";
                radioButton_mrad.Text = "Miliard";
                groupBox2.Text = "Features";
                atled.Caption = "Abw. Nullpunkt";
                absLED.Caption = "   Absolute\nNivellierung";
                label15.Text = "Ref:";
                label8.Text = "Absolute Nivellierung eingeschaltet";
                button4.Text = "Start";
                label1.Text = "© LORVINIA TECHNOLOGIES INC. Alle Rechte vorbehalten";
            }
        }
        /// <summary>
        /// Write-only. The display timer and the worker pick up the new value on their next tick or
        /// sample.
        /// </summary>
        public bool ChildMeter_Stand
        {
            set
            {
                Stand = value;
            }
        }
        public bool ChildBt_Mode
        {
            set
            {
                btMode = value;
            }
        }

        /// <summary>
        /// Runs every 10 ms on the UI thread. It converts the raw value to degrees. Only when the
        /// stand is in single-axis position and the angle is within ±4 degrees does it apply the
        /// offsets, plot the point and write the reading in the chosen unit; otherwise it shows a
        /// prompt or Over-Range. The ±4 check is made before the offsets are subtracted.
        /// </summary>
        private void SingleAngleWaveTimer_Tick(object sender, EventArgs e)
        {
            if (Stand)
            {
                // Example: raw 90750000 gives 750000 / 1000000 = 0.75 degrees.
                SingleRealAngleX = (SAngleValue_x - 90000000) / 1000000f;

                if (Math.Abs(SingleRealAngleX) <= 4)
                {
                    label4.Visible = false;


                    if (alt.Checked)
                    {
                        // Offsets apply in this order: alternate zero first, then half of the
                        // two-position sum found by abs_timer_Tick.
                        SingleRealAngleX -= alt_offset;

                    }
                    if (absolute_yes == true)
                    {
                        SingleRealAngleX -= abs_offset / 2.0f;
                    }

                    // Arcseconds, used by the default unit and by the alternate-zero reference
                    // label: 0.75 degrees gives 2700.
                    x_temp = SingleRealAngleX * 3600;

                    // Passes 0.001 times the Milliseconds component of the time since the previous
                    // point, about 0.01 at the 10 ms tick rate.
                    SingleWavePlot.PlotYAppend(SingleRealAngleX, (DateTime.Now - put2_graph_time).Milliseconds * 0.001);
                    put2_graph_time = DateTime.Now;

                    angleconvert_x = SingleRealAngleX;
                    OnDispVal = angleconvert_x;

                    if (angleconvert_x < 0)
                    {
                        angleconvert_x = -angleconvert_x;
                    }

                    if (angleconvert_x == 45)
                    {
                        angleconvert_x = 1;
                    }
                    else
                    {
                        if (angleconvert_x > 90)
                        {
                            angleconvert_x = angleconvert_x - 90;
                        }
                        else if (angleconvert_x > 45)
                        {
                            angleconvert_x = 90 - angleconvert_x;
                        }

                        if (OnDispVal < 0)
                        {
                            angleconvert_x = -angleconvert_x;
                        }
                    }

                    // Every unit branch restarts from SingleRealAngleX, so angleconvert_x ends up
                    // as the value in the shown unit, which alt_CheckedChanged later reads for its
                    // reference label.
                    if (radioButton_inch.Checked == true)
                    {

                        angleconvert_x = SingleRealAngleX;
                        OnDispVal = angleconvert_x;

                        // Slope from the angle: tan of the angle in radians times 12. For 1
                        // degree, tan is 0.0174551, and times 12 gives 0.209461 inches per foot.
                        angleconvert_x = (float)Math.Tan(angleconvert_x / 180 * Math.PI);
                        angleconvert_x = (angleconvert_x) * 12;

                        // Doubling, rounding to 4 places and halving rounds to the nearest
                        // 0.00005. Here 0.209461 becomes 0.418922, then 0.4189, then 0.20945,
                        // shown as 0.20945.
                        angleconvert_x = angleconvert_x * 2;
                        angleconvert_x = Math.Round(angleconvert_x, 4, MidpointRounding.AwayFromZero);
                        angleconvert_x = angleconvert_x / 2;

                        SingleAngleXout.Text = "X: " + angleconvert_x.ToString("N5") + " In/FT";
                    }

                    else if (radioButton_mm.Checked == true)
                    {
                        angleconvert_x = SingleRealAngleX;
                        OnDispVal = angleconvert_x;

                        // tan times 1000 gives mm per metre; 1 degree gives 17.4551.
                        angleconvert_x = (float)Math.Tan(angleconvert_x / 180 * Math.PI);
                        angleconvert_x = (angleconvert_x) * 1000;

                        // Rounds to the nearest 0.005 the same way: 34.9102 rounds to 34.91 and
                        // halves to 17.455.
                        angleconvert_x = angleconvert_x * 2;
                        angleconvert_x = Math.Round(angleconvert_x, 2, MidpointRounding.AwayFromZero);
                        angleconvert_x = angleconvert_x / 2;
                        SingleAngleXout.Text = "X: " + angleconvert_x.ToString("N3") + " mm/M";
                    }

                    else if (radioButton_mrad.Checked == true)
                    {

                        angleconvert_x = SingleRealAngleX;
                        OnDispVal = angleconvert_x;

                        // 17.4532925 is 1000·π/180, so 1 degree shows 17.4533 Mrad.
                        angleconvert_x = angleconvert_x * 17.4532925;
                        SingleAngleXout.Text = "X: " + angleconvert_x.ToString("N4") + " Mrad";
                    }

                    else if (radioButton_mil.Checked == true)
                    {

                        angleconvert_x = SingleRealAngleX;
                        OnDispVal = angleconvert_x;

                        // 17.777778 is 6400/360, so 1 degree shows 17.7778 mil and 0.75 degrees
                        // shows 13.3333.
                        angleconvert_x = angleconvert_x * 17.777778;
                        SingleAngleXout.Text = "X: " + angleconvert_x.ToString("N4") + " mil";
                    }

                    else
                    {
                        // Arcsec is the default radio button and has no branch of its own. It
                        // lands here and shows x_temp with no decimals, followed by the character
                        // with code 34, a double quote.
                        angleconvert_x = SingleRealAngleX;
                        OnDispVal = angleconvert_x;
                        SingleAngleXout.Text = "X: " + (x_temp).ToString("N0")
                                    + Convert.ToChar(34);
                    }
                }
                else
                {
                    // Outside ±4 degrees nothing is plotted, and the reading labels hold
                    // Over-Range until the angle returns into range.
                    label4.Visible = true;
                    label4.Text = "  Over-Range";
                    SingleAngleXout.Text = "  Over-Range";
                    AngleXoutmm.Text = "  Over-Range";
                }
            }
            else
            {
                // When Stand is false, the same labels carry the position prompt instead.
                label4.Visible = true;
                label4.Text = "Turn device to\nSingle Axis Position";
                SingleAngleXout.Text = "  Over-Range";
                AngleXoutmm.Text = "  Over-Range";
            }
        }
        /// <summary>
        /// Set from outside on each new raw reading. The value is only stored here; the display
        /// tick and the worker do the conversion.
        /// </summary>
        public int ChildSingleAngleChannelX
        {   // it handles the event from childform and set the value
            set
            {
                SAngleValue_x = value;
            }
        }
   
        public int ChildSingleAngleTempC
        {   // it handles the event from childform and set the value
            set
            {
                SAngleTempC = value;
            }
        }

     
        /// <summary>
        /// Starts the display timer and adds the three grid columns that the worker's rows fill in
        /// order: sample number, value text and timestamp text.
        /// </summary>
        private void SingleAngleForm_Load(object sender, EventArgs e)
        {
            SingleAngleWaveTimer.Enabled = true;
            Excel_count.Text = "0 Sample";
            // Seeds the plot step, so the first point's step is measured from the moment of
            // loading.
            put2_graph_time = DateTime.Now;
            SetupDataGridView();
        }

        /// <summary>
        /// Columns are added in code because AutoGenerateColumns is off and the grid has no data
        /// source. Both exports take their header text from these columns, so renaming a header
        /// changes the CSV and XLSX headers.
        /// </summary>
        private void SetupDataGridView()
        {
            sampleDataGridView.AutoGenerateColumns = false;
            sampleDataGridView.Columns.Add("SampleNo", "N-Sample");
            sampleDataGridView.Columns.Add("XAxisData", "X-Axis Value");
            sampleDataGridView.Columns.Add("DateTime", "Date & Time");
        }

       
        /// <summary>
        /// Validates the time unit, asks before discarding rows already in the grid, then locks the
        /// inputs and starts the worker with the sample count and the interval in milliseconds.
        /// Unit index 0 is seconds, so 2 s with 5 samples passes noOfSample 5 and 2000 ms.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
            {

                if (cmbBox_time.Text == "Select the unit" || cmbBox_time.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select the unit for the time duration per capture!!",
                        "Selection of Unit");
                    return;
                }

            // Check for existing data
            int existingRowCount = sampleDataGridView.AllowUserToAddRows
                                ? sampleDataGridView.Rows.Count - 1
                                : sampleDataGridView.Rows.Count;

            if (existingRowCount > 0)
            {
                DialogResult result = MessageBox.Show(
                    "Starting a new capture will clear all existing data in the grid.\n\n" +
                    "Do you want to proceed?",
                    "Clear Existing Data",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);

                if (result == DialogResult.No)
                {
                    return;
                }

                sampleDataGridView.Rows.Clear();
                // The worker numbers rows from sampleCounter, so the counter must return to zero
                // together with the grid, or numbering would continue from the old rows.
                sampleCounter = 0; // Reset sample ID for a fresh start
            }
            // RunWorkerAsync throws while the worker is still busy. That happens, for example,
            // when Stop has requested cancellation but the loop has not yet returned.
            if (!BckGndWorkerGridData.IsBusy)
                {
                    // Set before the worker starts, so that its first sample already records a
                    // reading.
                    StartToCapture = true;

                    button_start.Enabled = false;
                    button_stop.Enabled = true;
                    button_clear.Enabled = false;
                    button_save.Enabled = true;
                    sampleinput.Enabled = false;
                    durationinput.Enabled = false;

                    int noOfSample = (int)sampleinput.Value;
                    double timeDuration = (double)durationinput.Value;
                    double timeInMilliseconds;

                    // Convert to milliseconds if necessary
                    if (cmbBox_time.SelectedIndex == 0)
                    {
                        timeInMilliseconds = timeDuration * 1000;
                    }
                    else
                    {
                        timeInMilliseconds = timeDuration;
                    }

                    // Pass arguments to the background worker
                    BckGndWorkerGridData.RunWorkerAsync(new { noOfSample, timeInMilliseconds });

                // Autosave fires every 300000 ms, five minutes, from here until a save dialog is
                // confirmed.
                autosaveTimer.Start();
            }
                else
                {
                    MessageBox.Show("The background worker is already running.");
                }
            }

        /// <summary>
        /// Acts only when no capture is running. It empties the grid, resets numbering and restores
        /// the idle button and input state.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            if (!BckGndWorkerGridData.IsBusy)
            {
                sampleCounter = 0; // Reset sample counter for fresh start

                // Clear the DataGridView
                if (sampleDataGridView.InvokeRequired)
                    sampleDataGridView.Invoke((Action)(() => sampleDataGridView.Rows.Clear()));
                else
                    sampleDataGridView.Rows.Clear();

                // Reset UI
                button_start.Enabled = true;
                button_save.Enabled = false;
                button_clear.Enabled = false;
                button_stop.Enabled = false;
                sampleinput.Enabled = true;
                durationinput.Enabled = true;
                button_start.Text = "CAPTURE";
            }
        }

        /// <summary>
        /// Requests cancellation. The worker sees it within about a millisecond of its wait loop,
        /// and RunWorkerCompleted then re-enables Start and Clear; until then Start stays disabled.
        /// The input boxes are re-enabled right away.
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            button_start.Enabled = false;
            button_save.Enabled = true;

            if (BckGndWorkerGridData.IsBusy)
            {
                BckGndWorkerGridData.CancelAsync();
                stop_button = true;
                // Any sample the worker completes before it sees the cancellation therefore takes
                // no new reading.
                StartToCapture = false;
                button_stop.Enabled = false;
                button_clear.Enabled = true;
                sampleinput.Enabled = true;
                durationinput.Enabled = true;
                dataadd = 0;
            }
            else
            {
                MessageBox.Show("There is no data recording");
            }
        }

        /// <summary>
        /// Offers CSV, the default filter, or XLSX and writes the grid in the chosen format.
        /// Cancelling the dialog writes nothing and leaves autosave running.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // A save during a capture takes what the grid holds so far; the capture goes on, and
            // Stop stays the way to end it.
            if (!BckGndWorkerGridData.IsBusy)
            {
                StartToCapture = false;
                button_start.Enabled = true;
                button_stop.Enabled = false;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV file (*.csv)|*.csv|Excel file (*.xlsx)|*.xlsx";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = $"DataExport_{DateTime.Now:yyyyMMdd_HHmmss}";

                                                                                                                     
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A confirmed dialog stops autosave even while the capture continues; the next
                // Capture restarts it.
                autosaveTimer.Stop();
                // The extension is compared in lower case, so .CSV or .XLSX typed by hand still
                // match. Any other extension writes nothing.
                string extension = Path.GetExtension(saveFileDialog.FileName).ToLower();
                if (extension == ".csv")
                {
                    ExportDataGridViewToCSV(saveFileDialog.FileName);
                }
                else if (extension == ".xlsx")
                {
                    ExportDataGridViewToExcel(saveFileDialog.FileName);
                }
            }
        }

        // Export to XLSx format
        private void ExportDataGridViewToExcel(string filePath)
        {
            // Writes one worksheet named Data: a bold grey header row from the grid's header text,
            // then one row per data row from row 2, skipping the new-row placeholder. Cells are
            // typed: DateTime values get a date format, text that parses as double becomes a
            // number, and anything else stays text. Sample numbers become numbers. Values such as
            // 17.455 mm/M carry their unit and the timestamp is a string, so both stay text.
            using (var workbook = new ClosedXML.Excel.XLWorkbook())
            {
                var worksheet = workbook.Worksheets.Add("Data");

                // Add headers with styling
                for (int i = 0; i < sampleDataGridView.Columns.Count; i++)
                {
                    worksheet.Cell(1, i + 1).Value = sampleDataGridView.Columns[i].HeaderText;
                    worksheet.Cell(1, i + 1).Style.Font.Bold = true;
                    worksheet.Cell(1, i + 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.LightGray;
                    worksheet.Cell(1, i + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                }

                int rowIndex = 2; // Start after the header row
                foreach (DataGridViewRow row in sampleDataGridView.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        for (int cellIndex = 0; cellIndex < sampleDataGridView.Columns.Count; cellIndex++)
                        {
                            var cellValue = row.Cells[cellIndex].Value;
                            // Null cells are left empty in the sheet.
                            if (cellValue != null)
                            {
                                // Write values based on type
                                if (cellValue is DateTime dateValue)
                                {
                                    worksheet.Cell(rowIndex, cellIndex + 1).Value = dateValue;
                                    worksheet.Cell(rowIndex, cellIndex + 1).Style.DateFormat.Format = "yyyy-MM-dd HH:mm:ss";
                                }
                                else if (double.TryParse(cellValue.ToString(), out double numericValue))
                                {
                                    // TryParse uses the current culture, so the same text can come
                                    // out as a number on one machine and as text on another.
                                    worksheet.Cell(rowIndex, cellIndex + 1).Value = numericValue; // Numeric type
                                }
                                else
                                {
                                    worksheet.Cell(rowIndex, cellIndex + 1).Value = cellValue.ToString(); // Text
                                }
                            }
                        }
                        // rowIndex advances only for data rows, so after the loop it is one past
                        // the last written row.
                        rowIndex++;
                    }
                }

                // Auto-fit columns
                worksheet.Columns().AdjustToContents();

                // Add borders around the range with data
                var usedRange = worksheet.Range(1, 1, rowIndex - 1, sampleDataGridView.Columns.Count);
                // The bordered range runs from row 1 to rowIndex - 1. With 3 data rows, rowIndex
                // ends at 5 and the range covers rows 1 to 4; with no data rows, it covers only
                // the header row.
                usedRange.Style.Border.OutsideBorder = ClosedXML.Excel.XLBorderStyleValues.Thin;
                usedRange.Style.Border.InsideBorder = ClosedXML.Excel.XLBorderStyleValues.Thin;

                // Freeze the header row
                worksheet.SheetView.FreezeRows(1);

                // Save the workbook
                workbook.SaveAs(filePath);
            }

            // Notify the user of success
            MessageBox.Show($"Data successfully exported to:\n{filePath}", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Autosave CSV
        private void AutoExportDataGridViewToCSV(string filePath)
        {
            // Builds the same CSV text as ExportDataGridViewToCSV but shows no message box, so the
            // timer can call it without a prompt. Write errors propagate to autosaveTimer_Tick.
            StringBuilder sb = new StringBuilder();

            // Get headers dynamically from the DataGridView
            var headers = sampleDataGridView.Columns
                                 .Cast<DataGridViewColumn>()
                                 .Select(column => $"\"{column.HeaderText}\"")
                                 .ToArray();
            // Every header and value is wrapped in double quotes, so a comma inside a value cannot
            // split a field.
            sb.AppendLine(string.Join(",", headers));

            // Loop through each row and add data dynamically
            foreach (DataGridViewRow row in sampleDataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Embedded quotes are doubled, and a null value becomes an empty quoted field.
                    // Cells are taken in column order, so each line lines up with the header.
                    var rowData = row.Cells
                                     .Cast<DataGridViewCell>()
                                     .Select(cell => $"\"{cell.Value?.ToString().Replace("\"", "\"\"")}\"")
                                     .ToArray();
                    sb.AppendLine(string.Join(",", rowData));
                }
            }

            // Write to the file
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                // The file is overwritten whole. Encoding.UTF8 makes the writer emit a byte-order
                // mark first.
                writer.Write(sb.ToString());
            }
        }

        // Save as CSV
        private void ExportDataGridViewToCSV(string filePath)
        {
            // Writes the header line and one quoted line per data row, then shows the path. Any
            // exception from opening or writing the file reaches button_save_Click, and then no
            // message appears.
            StringBuilder sb = new StringBuilder();

            // Get headers dynamically from the DataGridView
            var headers = sampleDataGridView.Columns
                                 .Cast<DataGridViewColumn>()
                                 .Select(column => $"\"{column.HeaderText}\"")
                                 .ToArray();
            sb.AppendLine(string.Join(",", headers));

            // Loop through each row and add data dynamically
            foreach (DataGridViewRow row in sampleDataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    var rowData = row.Cells
                                     .Cast<DataGridViewCell>()
                                     .Select(cell => $"\"{cell.Value?.ToString().Replace("\"", "\"\"")}\"")
                                     .ToArray();
                    sb.AppendLine(string.Join(",", rowData));
                }
            }

            // Write to the file
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                writer.Write(sb.ToString());
            }

            MessageBox.Show($"Data successfully exported to:\n{filePath}", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Freeze switch. Turning it on stops the display timer and pauses recording, remembering
        /// whether a capture was running. Turning it off restarts the display, resumes that capture
        /// and resets the plot step so that the first new point is not measured from before the
        /// freeze. The worker keeps its schedule throughout, so rows keep arriving while frozen.
        /// </summary>
        private void switch1_StateChanged(object sender, ActionEventArgs e)
        {
            if (switch1.Value)
            {
                if (StartToCapture)
                {
                    StartToCapture = false;
                    switch_starttocapture_change = true;
                }
                SingleAngleWaveTimer.Enabled = false;
            }
            else 
            {
                SingleAngleWaveTimer.Enabled = true;

                if (switch_starttocapture_change)
                {
                    switch_starttocapture_change = false;
                    StartToCapture = true;
                }


                if (StartToCapture == true)
                {
                    Interval = new TimeSpan(0, 0, 0);
                    recorddata_start = DateTime.Now;
                    target_time = DateTime.Now;
                }
                put2_graph_time = DateTime.Now;
            }
        }
        /// <summary>
        /// Toggles the hidden alt checkbox, whose CheckedChanged handler does the work, and mirrors
        /// the state on the LED.
        /// </summary>
        private void atled_Click(object sender, EventArgs e)
        {
            if (alt.Checked == true)
            {
                alt.Checked = false;
                atled.Enabled = true;
                atled.Value = false;
            }
            else
            {
                alt.Checked = true;
                atled.Value = true;
            }
        }
        /// <summary>
        /// When turned on, stores the reference and shows it in the selected unit, using
        /// angleconvert_x and x_temp from the last display tick. Turning it off only hides the
        /// label; alt_offset keeps its value until the feature is turned on again.
        /// </summary>
        private void alt_CheckedChanged(object sender, EventArgs e)
        {
            if (alt.Checked)
            {
                // The reference is the angle last shown, taken before alternate zero applies to
                // it; the subtraction starts with the next tick. alt_offset is static, so every
                // instance of this form shares one reference.
                alt_offset = SingleRealAngleX;


                label15.Visible = true;

                // N3, N5 and N4 match the formats the display tick uses for each unit, so the
                // reference reads the same as the display did.
                if (radioButton_mm.Checked == true)
                {

                    label15.Text = "Ref.: " + angleconvert_x.ToString("N3") + " mm/M";

                }
                else if (radioButton_inch.Checked == true)
                {

                    label15.Text = "Ref.: " + angleconvert_x.ToString("N5") + " In/FT";
                }
                else if (radioButton_mrad.Checked == true)
                {

                    label15.Text = "Ref.: " + angleconvert_x.ToString("N4") + " Mrad";
                }

                else if (radioButton_mil.Checked == true)
                {

                    label15.Text = "Ref.: " + angleconvert_x.ToString("N4") + " mil";
                }
                else
                {

                    label15.Text = "Ref.: " + x_temp.ToString("N0")
                                            + Convert.ToChar(34);
                }
            }
            else
            {
                label15.Visible = false;
            }
        }
        /// <summary>
        /// Starts the two-position absolute-level procedure: it checks abs and shows the overlay
        /// panel with the position 1 text, picture and Start button. Clicking while abs is already
        /// checked turns the feature off, and abs_CheckedChanged then drops the correction.
        /// </summary>
        private void absLED_Click(object sender, EventArgs e)
        {
            if (abs.Checked == false)
            {
                abs.Checked = true;
                groupBox3.Visible = true;
                label7.Visible = true;
                // Progress starts empty; button4 begins the first reading.
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                button4.Visible = true;

                absLED.Value = true;

                if (DWL8500ParentForm.languages == DWL8500ParentForm.english)
                {
                    label7.Text = "Position 1: Please place the device as shown in following picture. Press button to start...";
                    button4.Text = "Start";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.chinese)
                {
                    label7.Text = "位置1： 请按下图所示放置仪器。按下按钮启动...";
                    button4.Text = "启动";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.japanese)
                {
                    label7.Text = "ポジション１： 下記の写真の様に本器を平置きし、Startボタンを押します。 ";
                    button4.Text = "スター";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.german)
                {
                    label7.Text = "Position 1: Platzieren Sie das Gerät wie auf dem Bild gezeigt. Zum Fortfahren auf \nSTART klicken...";
                    button4.Text = "Start";
                }
                pictureBox1.Visible = true;
                pictureBox2.Visible = false;
            }
            else
            {
                absLED.Value = false;
                abs.Checked = false;
            }
        }
        /// <summary>
        /// Unchecking clears absolute_yes, so from the next tick readings stop subtracting half of
        /// abs_offset. abs_offset itself is kept and is overwritten by the next completed
        /// procedure.
        /// </summary>
        private void abs_CheckedChanged(object sender, EventArgs e)
        {
            if (abs.Checked == true)
            {
                abs.Enabled = true;
                absLED.Value = true;
                button4.Enabled = true;
            }
            else
            {
                absolute_yes = false;
                label8.Visible = false;
                absLED.Value = false;
            }
        }

        /// <summary>
        /// Ticks every 50 ms during a reading. Progress is the Seconds part of the elapsed time
        /// scaled to the bar: with the default Maximum of 100, 10 s shows 10·100/25 = 40. When the
        /// bar is full, at 25 s, the current angle is stored as the first or second reading, and
        /// the timer stops until button4 starts the next one.
        /// </summary>
        private void abs_timer_Tick(object sender, EventArgs e)
        {
            diff = DateTime.Now - start;

            if (diff.Seconds <= countdown)
            {
                if (DWL8500ParentForm.languages == DWL8500ParentForm.english)
                {
                    label7.Text = "Please wait, reading in progress...";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.chinese)
                {
                    label7.Text = "请等待，系统正在读数...";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.japanese)
                {
                    label7.Text = "読み込み中です、お待ちください。";
                }
                else if (DWL8500ParentForm.languages == DWL8500ParentForm.german)
                {
                    label7.Text = "Wird gelesen, bitte warten...";
                }
                // Integer arithmetic: 24 s gives 96, and only 25 s reaches 100.
                progressBar1.Value = diff.Seconds * progressBar1.Maximum / countdown;
                if (progressBar1.Value == progressBar1.Maximum)
                {
                    if (!get_front)
                    {
                        pictureBox1.Visible = false;
                        pictureBox2.Visible = true;

                        progressBar1.Value = 0;
                        if (DWL8500ParentForm.languages == DWL8500ParentForm.english)
                        {
                            label7.Text = "Position 2: Please place the device as shown in following picture. Press button to continue...";
                            button4.Text = "Continue";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.chinese)
                        {
                            label7.Text = "位置2：请按下图所示放置仪器。按下按钮继续测量…";
                            button4.Text = "进行";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.japanese)
                        {
                            label7.Text = "ポジション２： 下記の写真の様に本器を平置きし、CONTINUEボタンを押します。";
                            button4.Text = "続ける";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.german)
                        {
                            label7.Text = "Position 2: Platzieren Sie das Gerät wie auf dem Bild gezeigt. Zum Fortfahren auf \nWEITER klicken...";
                            button4.Text = "WEITER";
                        }

                        button4.Enabled = true;
                        get_front = true;
                        // front_value is the last displayed angle, which already has alternate
                        // zero applied when that is on, and any absolute correction still active.
                        front_value = SingleRealAngleX;
                    }
                    else
                    {
                        if (DWL8500ParentForm.languages == DWL8500ParentForm.english)
                        {
                            label7.Text = "Position 1: Please place the device as shown in following picture. Press button to start...";
                            button4.Text = "Start";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.chinese)
                        {
                            label7.Text = "位置1： 请按下图所示放置仪器。按下按钮启动...";
                            button4.Text = "启动";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.japanese)
                        {
                            label7.Text = "ポジション１： 下記の写真の様に本器を平置きし、Startボタンを押します。 ";
                            button4.Text = "スター";
                        }
                        else if (DWL8500ParentForm.languages == DWL8500ParentForm.german)
                        {
                            label7.Text = "Position 1: Platzieren Sie das Gerät wie auf dem Bild gezeigt. Zum Fortfahren auf \nSTART klicken...";
                            button4.Text = "START";
                        }

                        button4.Enabled = true;
                        get_front = false;
                        back_value = SingleRealAngleX;
                        // Sum of the two readings; the tick and the worker subtract half of it,
                        // the mean of the two positions. Example: 0.25 and -0.05 give 0.20, a
                        // correction of 0.10 degrees.
                        abs_offset = front_value + back_value;
                        absolute_yes = true;

                        // Hides the overlay and shows the Absolute Level On label.
                        groupBox3.Visible = false;
                        label7.Visible = false;
                        progressBar1.Visible = false;
                        button4.Visible = false;
                        label7.Visible = true;
                        label8.Visible = true;
                        pictureBox1.Visible = false;
                        pictureBox2.Visible = false;

                    }

                    // Because the timer stops here, each reading needs its own button4 click.
                    abs_timer.Enabled = false;

                }
            }
        }
        /// <summary>
        /// Starts one reading: it resets progress, marks the start time and enables abs_timer. The
        /// button stays disabled until the reading ends, so a second click cannot restart the
        /// count.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            start = DateTime.Now;
            abs_timer.Enabled = true;
            button4.Enabled = false;
        }

        /// <summary>
        /// Closes the overlay and abandons the procedure at any stage. It turns absolute correction
        /// off and resets get_front, so the next attempt starts from position 1.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            abs_timer.Enabled = false;
            progressBar1.Value = 0;
            get_front = false;
            abs.Checked = false;
            absolute_yes = false;

            groupBox3.Visible = false;
            label7.Visible = false;
            label8.Visible = false;
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            button4.Visible = false;
            absLED.Value = false;
        }
        /// <summary>
        /// switchconv and switchconv2 exclude each other. Checking one unchecks the other and shows
        /// AngleXoutmm in place of SingleAngleXout. The nested event from unchecking the other box
        /// runs first, and the lines after it set the final visibility.
        /// </summary>
        private void switchconv_CheckedChanged(object sender, EventArgs e)
        {
            if (switchconv.Checked)
            {
                switchconv2.Checked = false;
                AngleXoutmm.Visible = true;
                SingleAngleXout.Visible = false;
            }
            else
            {
                AngleXoutmm.Visible = false;
                SingleAngleXout.Visible = true;
            }
        }

        private void AngleXoutmm_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Mirror of switchconv_CheckedChanged with the two boxes' roles swapped.
        /// </summary>
        private void switchconv2_CheckedChanged(object sender, EventArgs e)
        {
            if (switchconv2.Checked)
            {
                switchconv.Checked = false;
                AngleXoutmm.Visible = true;
                SingleAngleXout.Visible = false;
            }
            else
            {
                AngleXoutmm.Visible = false;
                SingleAngleXout.Visible = true;
            }
        }

        /// <summary>
        /// Runs on a pool thread. For each sample it waits until the scheduled time, builds a
        /// timestamp for that moment, converts the current raw reading if recording is on, and
        /// reports one row. Sample n, counted from sampleCounter, is due (n + 1) × interval ms
        /// after the stopwatch starts, so a late wake-up does not push later samples back: at 500
        /// ms the samples fall at 500, 1000 and 1500 ms.
        /// </summary>
        private void BckGndWorkerGridData_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the anonymous object from button_start_Click. dynamic reads its
            // members by name, so the property names there and here must match.
            dynamic arguments = e.Argument;
            int noOfSample = arguments.noOfSample;
            double timeInMilliseconds = arguments.timeInMilliseconds;

            string value = string.Empty;
            // The worker converts into its own locals; the fields of the same names belong to the
            // display timer on the UI thread.
            double angleconvert_x, OnDispVal;
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // The loop stops after noOfSample rows beyond the current counter; with a counter of 0
            // and 5 samples, it ends when the counter reaches 5.
            int totalDataCount = sampleCounter + noOfSample;  // Cumulative total

            while (sampleCounter < totalDataCount)
            {
                long triggertime = (sampleCounter + 1) * (long)timeInMilliseconds;

                // Sleeping 1 ms at a time keeps the cancellation check frequent. A pending cancel
                // returns before the row is reported, so the grid never gets a partial sample.
                while (sw.ElapsedMilliseconds < triggertime)
                {
                    Thread.Sleep(1);

                    if (BckGndWorkerGridData.CancellationPending == true)
                    {
                        // Setting e.Cancel makes RunWorkerCompleted see Cancelled rather than a
                        // normal finish.
                        e.Cancel = true;
                        return;
                    }
                }

                DateTime time = DateTime.Now;
                // Moves the wall clock back by the elapsed time and forward by the target, giving
                // the scheduled moment. Woken at 1003 ms for a 1000 ms target, the stamp is 3 ms
                // earlier than now.
                time = time.AddMilliseconds(-sw.ElapsedMilliseconds);
                time = time.AddMilliseconds(triggertime);
                // The timestamp is text with hundredths of a second, so the XLSX export writes it
                // as text rather than as a date.
                string timestamp = time.ToString("yyyy.MM.dd HH:mm:ss.ff");

                if (StartToCapture == true)
                {
                    // Here both offsets are subtracted before the ±4 degree check, so the test
                    // applies to the corrected angle.
                    SingleRealAngleX_save = (SAngleValue_x - 90000000) / 1000000f;

                    if (alt.Checked)
                    {
                        SingleRealAngleX_save -= alt_offset;
                    }

                    if (absolute_yes == true)
                    {
                        SingleRealAngleX_save -= abs_offset / 2.0f;
                    }

                    // Outside ±4 degrees, or with the stand off, the row records Over Range.
                    if (Math.Abs(SingleRealAngleX_save) <= 4 && Stand)
                    {
                        // Each unit branch folds the magnitude into 0 to 45 degrees, restores the
                        // sign and converts. Within ±4 degrees none of the folds applies, so the
                        // result is the plain conversion of the angle.
                        if (radioButton_inch.Checked == true)
                        {
                            angleconvert_x = SingleRealAngleX_save;
                            OnDispVal = angleconvert_x;

                            if (angleconvert_x < 0)
                            {
                                angleconvert_x = -angleconvert_x;
                            }

                            if (angleconvert_x == 45)
                            {
                                angleconvert_x = 1;
                            }
                            else
                            {
                                if (angleconvert_x > 90)
                                {
                                    angleconvert_x -= 90;
                                }

                                if (angleconvert_x > 45)
                                {
                                    angleconvert_x = 90 - angleconvert_x;
                                }

                                angleconvert_x = (float)Math.Tan(angleconvert_x / 180 * Math.PI);

                                if (OnDispVal < 0)
                                {
                                    angleconvert_x = -angleconvert_x;
                                }
                            }

                            // Same inches-per-foot scaling and 0.00005 rounding as the display: 1
                            // degree gives 0.20945.
                            angleconvert_x = (angleconvert_x) * 12;

                            angleconvert_x = angleconvert_x * 2;
                            angleconvert_x = Math.Round(angleconvert_x, 4, MidpointRounding.AwayFromZero);
                            angleconvert_x = angleconvert_x / 2;

                            if (Stand)
                            {
                                // This limit is tested against SingleRealAngleX, the value from
                                // the last display tick.
                                if (Math.Abs(SingleRealAngleX) > 90)
                                {
                                    value = "Over-range";
                                }
                                else
                                {
                                    value = angleconvert_x.ToString("N5") + " In/FT";
                                }
                            }
                            else
                            {
                                value = "N.A.";
                            }
                        }
                        else if (radioButton_mm.Checked == true)
                        {
                            angleconvert_x = SingleRealAngleX_save;
                            OnDispVal = angleconvert_x;

                            if (angleconvert_x < 0)
                            {
                                angleconvert_x = -angleconvert_x;
                            }

                            if (angleconvert_x == 45)
                            {
                                angleconvert_x = 1;
                            }
                            else
                            {
                                if (angleconvert_x > 90)
                                {
                                    angleconvert_x -= 90;
                                }

                                if (angleconvert_x > 45)
                                {
                                    angleconvert_x = 90 - angleconvert_x;
                                }

                                if (OnDispVal < 0)
                                {
                                    angleconvert_x = -angleconvert_x;
                                }

                                // tan × 1000, rounded to 0.005 as on screen; 1 degree gives
                                // 17.455.
                                angleconvert_x = (float)Math.Tan(angleconvert_x / 180 * Math.PI);
                                angleconvert_x = (angleconvert_x) * 1000;

                                angleconvert_x = angleconvert_x * 2;
                                angleconvert_x = Math.Round(angleconvert_x, 2, MidpointRounding.AwayFromZero);
                                angleconvert_x = angleconvert_x / 2;
                            }
                            if (Stand)
                            {
                                if (Math.Abs(SingleRealAngleX) > 90)
                                {
                                    value = "Over-range";
                                }
                                else
                                {
                                    value = angleconvert_x.ToString("N3") + " mm/M";
                                }
                            }
                            else
                            {
                                value = "N.A.";
                            }
                        }
                        else if (radioButton_mrad.Checked == true)
                        {
                            angleconvert_x = SingleRealAngleX_save;
                            OnDispVal = angleconvert_x;

                            if (angleconvert_x < 0)
                            {
                                angleconvert_x = -angleconvert_x;
                            }

                            if (angleconvert_x == 45)
                            {
                                angleconvert_x = 1;
                            }
                            else
                            {
                                if (angleconvert_x > 90)
                                {
                                    angleconvert_x -= 90;
                                }

                                if (angleconvert_x > 45)
                                {
                                    angleconvert_x = 90 - angleconvert_x;
                                }

                                if (OnDispVal < 0)
                                {
                                    angleconvert_x = -angleconvert_x;
                                }
                            }

                            // Same factor as the display: 1 degree gives 17.4533 Mrad.
                            angleconvert_x = angleconvert_x * 17.4532925;
                            if (Stand)
                            {
                                if (Math.Abs(SingleRealAngleX) > 90)
                                {
                                    value = "Over-range";
                                }
                                else
                                {
                                    value = angleconvert_x.ToString("N4") + " Mrad";
                                }
                            }
                            else
                            {
                                value = "N.A.";
                            }
                        }
                        else if (radioButton_mil.Checked == true)
                        {
                            angleconvert_x = SingleRealAngleX_save;
                            OnDispVal = angleconvert_x;

                            if (angleconvert_x < 0)
                            {
                                angleconvert_x = -angleconvert_x;
                            }

                            if (angleconvert_x == 45)
                            {
                                angleconvert_x = 1;
                            }
                            else
                            {
                                if (angleconvert_x > 90)
                                {
                                    angleconvert_x -= 90;
                                }

                                if (angleconvert_x > 45)
                                {
                                    angleconvert_x = 90 - angleconvert_x;
                                }

                                if (OnDispVal < 0)
                                {
                                    angleconvert_x = -angleconvert_x;
                                }
                            }

                            // Same 6400/360 factor as the display: 1 degree gives 17.7778 mil.
                            angleconvert_x = angleconvert_x * 17.777778;
                            if (Stand)
                            {
                                if (Math.Abs(SingleRealAngleX) > 90)
                                {
                                    value = "Over-range";
                                }
                                else
                                {
                                    value = angleconvert_x.ToString("N4") + " mil";
                                }
                            }
                            else
                            {
                                value = "N.A.";
                            }
                        }
                        else
                        {
                            if (Stand)
                            {
                                // Arcseconds: 0.75 degrees becomes 2700. N0 adds a group
                                // separator, so the value can contain a comma, which the quoted
                                // CSV fields keep in one column.
                                SingleRealAngleX_save = SingleRealAngleX_save * 3600;
                                value = SingleRealAngleX_save.ToString("N0") + Convert.ToChar(34);
                            }
                            else
                            {
                                value = "N.A.";
                            }
                        }
                    }
                    else
                    {
                        value = "Over Range";
                    }
                }

                // Report progress for UI update
                var progressData = new
                {
                    SampleNo = sampleCounter + 1,  // Ensure cumulative sampleID
                    XAxisData = value,
                    DateTime = timestamp
                };
                // ReportProgress hands the row to ProgressChanged on the UI thread; the percentage
                // argument is passed as 0.
                BckGndWorkerGridData.ReportProgress(0, progressData);

                // Incremented after reporting, so the row number is the counter plus one and the
                // next due time moves on by one interval.
                sampleCounter++;  // Increment sample counter for each recording
            }

            sw.Stop();
        }

        /// <summary>
        /// Runs on the UI thread that started the worker and adds one row in column order:
        /// SampleNo, value, timestamp. Any exception from Rows.Add is discarded, so a failed row is
        /// skipped and the capture goes on.
        /// </summary>
        private void BckGndWorkerGridData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            dynamic progressData = e.UserState;

            if (progressData != null)
            {
                try
                {
                    sampleDataGridView.Rows.Add(
                        progressData.SampleNo,
                        progressData.XAxisData,
                        progressData.DateTime
                    );
                }
                catch (Exception)
                {
                    
                }
            }
        }


        /// <summary>
        /// Reports how the run ended and returns the buttons to the idle state. Cancellation, from
        /// Stop or Exit, and exceptions thrown in DoWork arrive here as Cancelled and Error. Only a
        /// run that finished all its samples disables Stop here, since Stop has already disabled
        /// itself after a cancel.
        /// </summary>
        private void BckGndWorkerGridData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("Data listing was cancelled.", "Data Listing", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                MessageBox.Show("Data listed unsuccessfully.", "Data Listing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Data listed complete successfully.", "Data Listing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                button_stop.Enabled = false;

            }

            // Reset buttons and visibility based on the background worker state
            button_start.Enabled = true;
            button_clear.Enabled = true;

            // Check if the DataGridView has rows before enabling save
            if (sampleDataGridView.Rows.Count > 0)
            {
                button_save.Enabled = true;
            }
        }

        /// <summary>
        /// Requests cancellation and then closes the form; the worker ends at its next check.
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {

            if (BckGndWorkerGridData.IsBusy)
            {
                BckGndWorkerGridData.CancelAsync();
            }
            Close();
        }

        /// <summary>
        /// Writes the whole grid to a new timestamped CSV in an autosave folder under the Personal
        /// folder each time the timer fires, so earlier autosaves are kept. CreateDirectory does
        /// nothing when the folder already exists. A failed write goes only to the console, and the
        /// timer keeps running.
        /// </summary>
        private void autosaveTimer_Tick(object sender, EventArgs e)
        {
            autosaveRunning = true;

            string autosaveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PC Sync Pro DWL-3000XY Autosave");
            Directory.CreateDirectory(autosaveFolder);

            string fileName = $"autosave_SingleAngleGraph_{DateTime.Now:yyyyMMdd_HHmmss}.csv";
            string filePath = Path.Combine(autosaveFolder, fileName);

            try
            {
                AutoExportDataGridViewToCSV(filePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to autosave: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the duration range for the chosen unit: seconds allow 1 to 86400 in steps of 1,
        /// milliseconds allow 10 to 990 in steps of 10, and each change resets the value to the
        /// minimum. Text that matches no item leaves SelectedIndex at -1 and changes nothing.
        /// </summary>
        private void cmbBox_time_TextChanged(object sender, EventArgs e)
        {
            if (cmbBox_time.SelectedIndex == 0)
            {
                durationinput.Minimum = 1;
                durationinput.Maximum = 86400;
                durationinput.Increment = 1;
                durationinput.Value = 1;
            }
            else if (cmbBox_time.SelectedIndex == 1)
            {
                durationinput.Minimum = 10;
                durationinput.Maximum = 990;
                durationinput.Increment = 10;
                durationinput.Value = 10;
            }
        }

        /// <summary>
        /// Releases the timers registered in components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows Forms designer layout. The logic depends on these settings: the display timer
        /// ticks every 10 ms, abs_timer every 50 ms and autosave every 300000 ms; the y axis is
        /// fixed at -4 to 4, matching the over-range limit; arcsec is the checked radio button; the
        /// sample count allows 1 to 54999; and the worker has WorkerReportsProgress and
        /// WorkerSupportsCancellation set, without which ReportProgress and CancelAsync throw.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleAngleForm));
            this.SingleAngleWaveTimer = new System.Windows.Forms.Timer(this.components);
            this.SingleWavePlot = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.SingleAngleXout = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sampleinput = new System.Windows.Forms.NumericUpDown();
            this.durationinput = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbBox_time = new System.Windows.Forms.ComboBox();
            this.button_save = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton_arcsec = new System.Windows.Forms.RadioButton();
            this.radioButton_mrad = new System.Windows.Forms.RadioButton();
            this.radioButton_inch = new System.Windows.Forms.RadioButton();
            this.radioButton_mil = new System.Windows.Forms.RadioButton();
            this.radioButton_mm = new System.Windows.Forms.RadioButton();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_clear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.abs = new System.Windows.Forms.CheckBox();
            this.alt = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Excel_count = new System.Windows.Forms.Label();
            this.switch1 = new NationalInstruments.UI.WindowsForms.Switch();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.absLED = new NationalInstruments.UI.WindowsForms.Led();
            this.atled = new NationalInstruments.UI.WindowsForms.Led();
            this.abs_timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.switchconv2 = new System.Windows.Forms.CheckBox();
            this.switchconv = new System.Windows.Forms.CheckBox();
            this.AngleXoutmm = new System.Windows.Forms.Label();
            this.c1PictureBox1 = new C1.Win.C1Input.C1PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sampleDataGridView = new System.Windows.Forms.DataGridView();
            this.BckGndWorkerGridData = new System.ComponentModel.BackgroundWorker();
            this.autosaveTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SingleWavePlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleinput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationinput)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.absLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atled)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // SingleAngleWaveTimer
            // 
            this.SingleAngleWaveTimer.Interval = 10;
            this.SingleAngleWaveTimer.Tick += new System.EventHandler(this.SingleAngleWaveTimer_Tick);
            // 
            // SingleWavePlot
            // 
            this.SingleWavePlot.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((((((NationalInstruments.UI.GraphInteractionModes.ZoomX
            | NationalInstruments.UI.GraphInteractionModes.ZoomY)
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint)
            | NationalInstruments.UI.GraphInteractionModes.PanX)
            | NationalInstruments.UI.GraphInteractionModes.PanY)
            | NationalInstruments.UI.GraphInteractionModes.DragCursor)
            | NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption)
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this.SingleWavePlot.Location = new System.Drawing.Point(11, 11);
            this.SingleWavePlot.Name = "SingleWavePlot";
            this.SingleWavePlot.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1});
            this.SingleWavePlot.Size = new System.Drawing.Size(640, 291);
            this.SingleWavePlot.TabIndex = 46;
            this.SingleWavePlot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.SingleWavePlot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.AntiAliased = true;
            this.waveformPlot1.HistoryCapacity = 1000000;
            this.waveformPlot1.LineColor = System.Drawing.Color.Lime;
            this.waveformPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.waveformPlot1.LineWidth = 2F;
            this.waveformPlot1.ToolTipsEnabled = true;
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Time (Second)";
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.MinorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.StripChart;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 120D);
            // 
            // yAxis1
            // 
            this.yAxis1.AutoMinorDivisionFrequency = 5;
            this.yAxis1.Caption = "Amplitude";
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MinorDivisions.GridVisible = true;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Range = new NationalInstruments.UI.Range(-4D, 4D);
            // 
            // SingleAngleXout
            // 
            this.SingleAngleXout.AutoSize = true;
            this.SingleAngleXout.BackColor = System.Drawing.Color.Black;
            this.SingleAngleXout.Font = new System.Drawing.Font("DS-Digital", 24.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SingleAngleXout.ForeColor = System.Drawing.Color.Lime;
            this.SingleAngleXout.Location = new System.Drawing.Point(696, 41);
            this.SingleAngleXout.Name = "SingleAngleXout";
            this.SingleAngleXout.Size = new System.Drawing.Size(72, 33);
            this.SingleAngleXout.TabIndex = 50;
            this.SingleAngleXout.Text = "0.00";
            this.SingleAngleXout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(670, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(201, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "TIME DURATION PER CAPTURE:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(516, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "NUMBER OF SAMPLE(S):";
            // 
            // sampleinput
            // 
            this.sampleinput.Location = new System.Drawing.Point(519, 37);
            this.sampleinput.Maximum = new decimal(new int[] {
            54999,
            0,
            0,
            0});
            this.sampleinput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sampleinput.Name = "sampleinput";
            this.sampleinput.Size = new System.Drawing.Size(148, 20);
            this.sampleinput.TabIndex = 57;
            this.sampleinput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // durationinput
            // 
            this.durationinput.Location = new System.Drawing.Point(673, 37);
            this.durationinput.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.durationinput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationinput.Name = "durationinput";
            this.durationinput.Size = new System.Drawing.Size(148, 20);
            this.durationinput.TabIndex = 58;
            this.durationinput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbBox_time);
            this.groupBox1.Controls.Add(this.button_save);
            this.groupBox1.Controls.Add(this.button_exit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.button_start);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.sampleinput);
            this.groupBox1.Controls.Add(this.button_stop);
            this.groupBox1.Controls.Add(this.durationinput);
            this.groupBox1.Controls.Add(this.button_clear);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(11, 316);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(964, 115);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CONTROL PANEL";
            // 
            // cmbBox_time
            // 
            this.cmbBox_time.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBox_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBox_time.FormattingEnabled = true;
            this.cmbBox_time.Location = new System.Drawing.Point(827, 37);
            this.cmbBox_time.Name = "cmbBox_time";
            this.cmbBox_time.Size = new System.Drawing.Size(132, 20);
            this.cmbBox_time.TabIndex = 84;
            this.cmbBox_time.Text = "Select the unit";
            this.cmbBox_time.TextChanged += new System.EventHandler(this.cmbBox_time_TextChanged);
            // 
            // button_save
            // 
            this.button_save.Enabled = false;
            this.button_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_save.Location = new System.Drawing.Point(108, 21);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 30);
            this.button_save.TabIndex = 31;
            this.button_save.Text = "SAVE";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_exit
            // 
            this.button_exit.BackColor = System.Drawing.Color.Red;
            this.button_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_exit.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.button_exit.Location = new System.Drawing.Point(399, 21);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(90, 30);
            this.button_exit.TabIndex = 35;
            this.button_exit.Text = "EXIT";
            this.button_exit.UseVisualStyleBackColor = false;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_start
            // 
            this.button_start.BackColor = System.Drawing.SystemColors.Control;
            this.button_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_start.Location = new System.Drawing.Point(11, 21);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(90, 30);
            this.button_start.TabIndex = 30;
            this.button_start.Text = "CAPTURE";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.radioButton_arcsec);
            this.groupBox4.Controls.Add(this.radioButton_mrad);
            this.groupBox4.Controls.Add(this.radioButton_inch);
            this.groupBox4.Controls.Add(this.radioButton_mil);
            this.groupBox4.Controls.Add(this.radioButton_mm);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(519, 65);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(436, 45);
            this.groupBox4.TabIndex = 86;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Unit Conversion";
            // 
            // radioButton_arcsec
            // 
            this.radioButton_arcsec.AutoSize = true;
            this.radioButton_arcsec.Checked = true;
            this.radioButton_arcsec.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold);
            this.radioButton_arcsec.Location = new System.Drawing.Point(10, 21);
            this.radioButton_arcsec.Name = "radioButton_arcsec";
            this.radioButton_arcsec.Size = new System.Drawing.Size(72, 16);
            this.radioButton_arcsec.TabIndex = 69;
            this.radioButton_arcsec.TabStop = true;
            this.radioButton_arcsec.Text = "arcsec (″)";
            this.radioButton_arcsec.UseVisualStyleBackColor = true;
            // 
            // radioButton_mrad
            // 
            this.radioButton_mrad.AutoSize = true;
            this.radioButton_mrad.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.radioButton_mrad.Location = new System.Drawing.Point(227, 21);
            this.radioButton_mrad.Name = "radioButton_mrad";
            this.radioButton_mrad.Size = new System.Drawing.Size(73, 16);
            this.radioButton_mrad.TabIndex = 68;
            this.radioButton_mrad.Text = "Miliradian";
            this.radioButton_mrad.UseVisualStyleBackColor = true;
            // 
            // radioButton_inch
            // 
            this.radioButton_inch.AutoSize = true;
            this.radioButton_inch.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.radioButton_inch.Location = new System.Drawing.Point(149, 21);
            this.radioButton_inch.Name = "radioButton_inch";
            this.radioButton_inch.Size = new System.Drawing.Size(72, 16);
            this.radioButton_inch.TabIndex = 67;
            this.radioButton_inch.Text = "Inch/Feet";
            this.radioButton_inch.UseVisualStyleBackColor = true;
            // 
            // radioButton_mil
            // 
            this.radioButton_mil.AutoSize = true;
            this.radioButton_mil.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.radioButton_mil.Location = new System.Drawing.Point(306, 21);
            this.radioButton_mil.Name = "radioButton_mil";
            this.radioButton_mil.Size = new System.Drawing.Size(114, 16);
            this.radioButton_mil.TabIndex = 66;
            this.radioButton_mil.Text = "Miliradian (NATO)";
            this.radioButton_mil.UseVisualStyleBackColor = true;
            // 
            // radioButton_mm
            // 
            this.radioButton_mm.AutoSize = true;
            this.radioButton_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.radioButton_mm.Location = new System.Drawing.Point(88, 21);
            this.radioButton_mm.Name = "radioButton_mm";
            this.radioButton_mm.Size = new System.Drawing.Size(55, 16);
            this.radioButton_mm.TabIndex = 65;
            this.radioButton_mm.Text = "mm/M";
            this.radioButton_mm.UseVisualStyleBackColor = true;
            // 
            // button_stop
            // 
            this.button_stop.Enabled = false;
            this.button_stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_stop.Location = new System.Drawing.Point(302, 21);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(90, 30);
            this.button_stop.TabIndex = 34;
            this.button_stop.Text = "STOP";
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_clear
            // 
            this.button_clear.Enabled = false;
            this.button_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_clear.Location = new System.Drawing.Point(205, 21);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(90, 30);
            this.button_clear.TabIndex = 32;
            this.button_clear.Text = "CLEAR";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 19);
            this.label1.TabIndex = 66;
            this.label1.Text = "COPYRIGHT © LorviNia®";
            // 
            // abs
            // 
            this.abs.AutoSize = true;
            this.abs.Location = new System.Drawing.Point(539, 110);
            this.abs.Name = "abs";
            this.abs.Size = new System.Drawing.Size(79, 17);
            this.abs.TabIndex = 83;
            this.abs.Text = "Abs Switch";
            this.abs.UseVisualStyleBackColor = true;
            this.abs.Visible = false;
            this.abs.CheckedChanged += new System.EventHandler(this.abs_CheckedChanged);
            // 
            // alt
            // 
            this.alt.AutoSize = true;
            this.alt.Location = new System.Drawing.Point(539, 87);
            this.alt.Name = "alt";
            this.alt.Size = new System.Drawing.Size(73, 17);
            this.alt.TabIndex = 82;
            this.alt.Text = "Alt Switch";
            this.alt.UseVisualStyleBackColor = true;
            this.alt.Visible = false;
            this.alt.CheckedChanged += new System.EventHandler(this.alt_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(863, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "FREEZE/UNFREEZE";
            // 
            // Excel_count
            // 
            this.Excel_count.AutoSize = true;
            this.Excel_count.BackColor = System.Drawing.Color.Black;
            this.Excel_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Excel_count.ForeColor = System.Drawing.Color.Lime;
            this.Excel_count.Location = new System.Drawing.Point(532, 130);
            this.Excel_count.Name = "Excel_count";
            this.Excel_count.Size = new System.Drawing.Size(87, 39);
            this.Excel_count.TabIndex = 63;
            this.Excel_count.Text = "0.00";
            this.Excel_count.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Excel_count.Visible = false;
            // 
            // switch1
            // 
            this.switch1.Location = new System.Drawing.Point(871, 205);
            this.switch1.Name = "switch1";
            this.switch1.OffColor = System.Drawing.Color.Lime;
            this.switch1.OnColor = System.Drawing.Color.Crimson;
            this.switch1.Size = new System.Drawing.Size(80, 70);
            this.switch1.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalSlide3D;
            this.switch1.TabIndex = 64;
            this.switch1.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switch1_StateChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label8.ForeColor = System.Drawing.Color.Lime;
            this.label8.Location = new System.Drawing.Point(732, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 13);
            this.label8.TabIndex = 84;
            this.label8.Text = "Absolute Level On";
            this.label8.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Black;
            this.label15.ForeColor = System.Drawing.Color.Lime;
            this.label15.Location = new System.Drawing.Point(767, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 13);
            this.label15.TabIndex = 81;
            this.label15.Text = "label15";
            this.label15.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.absLED);
            this.groupBox2.Controls.Add(this.atled);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(657, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 118);
            this.groupBox2.TabIndex = 80;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Features";
            // 
            // absLED
            // 
            this.absLED.BlinkInterval = System.TimeSpan.Parse("00:00:00.2500000");
            this.absLED.BlinkMode = NationalInstruments.UI.LedBlinkMode.BlinkWhenOn;
            this.absLED.Caption = "Absolute Level";
            this.absLED.CaptionBackColor = System.Drawing.Color.LightGreen;
            this.absLED.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.absLED.HoverInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.absLED.InteractionMode = NationalInstruments.UI.BooleanInteractionMode.SwitchWhenPressed;
            this.absLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.absLED.Location = new System.Drawing.Point(97, 21);
            this.absLED.Name = "absLED";
            this.absLED.OffColor = System.Drawing.Color.LightGreen;
            this.absLED.OnColor = System.Drawing.Color.White;
            this.absLED.Size = new System.Drawing.Size(82, 95);
            this.absLED.TabIndex = 49;
            this.absLED.Tag = "";
            this.absLED.Click += new System.EventHandler(this.absLED_Click);
            // 
            // atled
            // 
            this.atled.BlinkInterval = System.TimeSpan.Parse("00:00:00.2500000");
            this.atled.BlinkMode = NationalInstruments.UI.LedBlinkMode.BlinkWhenOn;
            this.atled.Caption = "Alternate Zero";
            this.atled.CaptionBackColor = System.Drawing.Color.Goldenrod;
            this.atled.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atled.CaptionForeColor = System.Drawing.Color.Black;
            this.atled.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.atled.HoverInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.atled.InteractionMode = NationalInstruments.UI.BooleanInteractionMode.SwitchWhenPressed;
            this.atled.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.atled.Location = new System.Drawing.Point(9, 21);
            this.atled.Name = "atled";
            this.atled.OffColor = System.Drawing.Color.Goldenrod;
            this.atled.OnColor = System.Drawing.Color.White;
            this.atled.Size = new System.Drawing.Size(82, 95);
            this.atled.TabIndex = 48;
            this.atled.Tag = "";
            this.atled.Click += new System.EventHandler(this.atled_Click);
            // 
            // abs_timer
            // 
            this.abs_timer.Interval = 50;
            this.abs_timer.Tick += new System.EventHandler(this.abs_timer_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Black;
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(979, 593);
            this.groupBox3.TabIndex = 85;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Absolute Level";
            this.groupBox3.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DWL8500PCSYNC.Properties.Resources.step_4_pc_sync;
            this.pictureBox2.Location = new System.Drawing.Point(184, 78);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(611, 207);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 38;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DWL8500PCSYNC.Properties.Resources.step_3_pc_sync;
            this.pictureBox1.Location = new System.Drawing.Point(184, 78);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(611, 207);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(928, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 20);
            this.button2.TabIndex = 36;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LightGreen;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new System.Drawing.Point(429, 378);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(121, 32);
            this.button4.TabIndex = 34;
            this.button4.Text = "Start";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.LightGreen;
            this.progressBar1.Location = new System.Drawing.Point(87, 326);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(805, 23);
            this.progressBar1.TabIndex = 35;
            this.progressBar1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.LightGreen;
            this.label7.Location = new System.Drawing.Point(60, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 24);
            this.label7.TabIndex = 33;
            this.label7.Text = "label7";
            this.label7.Visible = false;
            // 
            // switchconv2
            // 
            this.switchconv2.AutoSize = true;
            this.switchconv2.Location = new System.Drawing.Point(530, 64);
            this.switchconv2.Name = "switchconv2";
            this.switchconv2.Size = new System.Drawing.Size(92, 17);
            this.switchconv2.TabIndex = 66;
            this.switchconv2.Text = "Switch-inch/ft";
            this.switchconv2.UseVisualStyleBackColor = true;
            this.switchconv2.Visible = false;
            this.switchconv2.CheckedChanged += new System.EventHandler(this.switchconv2_CheckedChanged);
            // 
            // switchconv
            // 
            this.switchconv.AutoSize = true;
            this.switchconv.Location = new System.Drawing.Point(530, 41);
            this.switchconv.Name = "switchconv";
            this.switchconv.Size = new System.Drawing.Size(94, 17);
            this.switchconv.TabIndex = 65;
            this.switchconv.Text = "Switch- mm/M";
            this.switchconv.UseVisualStyleBackColor = true;
            this.switchconv.Visible = false;
            this.switchconv.CheckedChanged += new System.EventHandler(this.switchconv_CheckedChanged);
            // 
            // AngleXoutmm
            // 
            this.AngleXoutmm.AutoSize = true;
            this.AngleXoutmm.BackColor = System.Drawing.Color.Black;
            this.AngleXoutmm.Font = new System.Drawing.Font("DS-Digital", 24.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AngleXoutmm.ForeColor = System.Drawing.Color.Lime;
            this.AngleXoutmm.Location = new System.Drawing.Point(696, 41);
            this.AngleXoutmm.Name = "AngleXoutmm";
            this.AngleXoutmm.Size = new System.Drawing.Size(72, 33);
            this.AngleXoutmm.TabIndex = 87;
            this.AngleXoutmm.Text = "0.00";
            this.AngleXoutmm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AngleXoutmm.Visible = false;
            this.AngleXoutmm.Click += new System.EventHandler(this.AngleXoutmm_Click);
            // 
            // c1PictureBox1
            // 
            this.c1PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.c1PictureBox1.Image = global::DWL8500PCSYNC.Properties.Resources.unit;
            this.c1PictureBox1.Location = new System.Drawing.Point(670, 13);
            this.c1PictureBox1.Name = "c1PictureBox1";
            this.c1PictureBox1.Size = new System.Drawing.Size(281, 85);
            this.c1PictureBox1.TabIndex = 49;
            this.c1PictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(212, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 31);
            this.label4.TabIndex = 88;
            this.label4.Text = "Over Range";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            // 
            // sampleDataGridView
            // 
            this.sampleDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sampleDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.sampleDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sampleDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sampleDataGridView.Location = new System.Drawing.Point(11, 432);
            this.sampleDataGridView.Name = "sampleDataGridView";
            this.sampleDataGridView.Size = new System.Drawing.Size(964, 160);
            this.sampleDataGridView.TabIndex = 145;
            // 
            // BckGndWorkerGridData
            // 
            this.BckGndWorkerGridData.WorkerReportsProgress = true;
            this.BckGndWorkerGridData.WorkerSupportsCancellation = true;
            this.BckGndWorkerGridData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BckGndWorkerGridData_DoWork);
            this.BckGndWorkerGridData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BckGndWorkerGridData_ProgressChanged);
            this.BckGndWorkerGridData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BckGndWorkerGridData_RunWorkerCompleted);
            // 
            // autosaveTimer
            // 
            this.autosaveTimer.Interval = 300000;
            this.autosaveTimer.Tick += new System.EventHandler(this.autosaveTimer_Tick);
            // 
            // SingleAngleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 591);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.sampleDataGridView);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.abs);
            this.Controls.Add(this.switchconv2);
            this.Controls.Add(this.alt);
            this.Controls.Add(this.switchconv);
            this.Controls.Add(this.Excel_count);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.switch1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SingleAngleXout);
            this.Controls.Add(this.SingleWavePlot);
            this.Controls.Add(this.AngleXoutmm);
            this.Controls.Add(this.c1PictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SingleAngleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SingleAngleForm";
            this.Load += new System.EventHandler(this.SingleAngleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SingleWavePlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleinput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationinput)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.absLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atled)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer SingleAngleWaveTimer;
        public NationalInstruments.UI.WindowsForms.WaveformGraph SingleWavePlot;
        private NationalInstruments.UI.WaveformPlot waveformPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.Label SingleAngleXout;
        private C1.Win.C1Input.C1PictureBox c1PictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown sampleinput;
        private System.Windows.Forms.NumericUpDown durationinput;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Label Excel_count;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label5;
        private NationalInstruments.UI.WindowsForms.Switch switch1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden checkboxes holding the on/off state behind the absLED and atled LEDs; their
        /// CheckedChanged handlers apply or drop the corrections.
        /// </summary>
        private System.Windows.Forms.CheckBox abs;
        private System.Windows.Forms.CheckBox alt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private NationalInstruments.UI.WindowsForms.Led absLED;
        private NationalInstruments.UI.WindowsForms.Led atled;
        private System.Windows.Forms.Timer abs_timer;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox switchconv2;
        private System.Windows.Forms.CheckBox switchconv;
        private System.Windows.Forms.Label AngleXoutmm;
        private System.Windows.Forms.ComboBox cmbBox_time;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Checked by default; the unit branches test the other four buttons and fall back to
        /// arcseconds.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_arcsec;
        private System.Windows.Forms.RadioButton radioButton_mrad;
        private System.Windows.Forms.RadioButton radioButton_inch;
        private System.Windows.Forms.RadioButton radioButton_mil;
        private System.Windows.Forms.RadioButton radioButton_mm;
        private System.Windows.Forms.DataGridView sampleDataGridView;
        /// <summary>
        /// Runs BckGndWorkerGridData_DoWork; its IsBusy state decides what Start, Clear, Stop and
        /// Save do.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BckGndWorkerGridData;
        /// <summary>
        /// Started by each capture and stopped by a confirmed save dialog.
        /// </summary>
        private System.Windows.Forms.Timer autosaveTimer;
    }
}
