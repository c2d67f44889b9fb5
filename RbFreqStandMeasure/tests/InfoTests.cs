/*
 * Drives the device-info page end to end. Each test resets the database and seeds devices, runs
 * and readings with direct SQL. It then opens the main window, makes the device row current on the
 * info page and opens the detail or export dialog through Ui, which runs every UI step on one
 * shared WinForms thread. Assertions read the dialog's grid, the result labels, the stored rows or
 * the written CSV. Dialogs and message boxes are modal, so the clicks that open them are posted
 * and the test polls for the window instead of blocking on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.info;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Xunit;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tests
{
    public class InfoTests
    {
        /// <summary>
        /// Inserts one run row for the device. Only the two time bounds, STABILITY_1 and ACCURACY
        /// vary; every other column gets a fixed literal.
        /// </summary>
        private static void AddRun(long id, string start, string end, string stability1, string accuracy)
        {
            Ui.Exec("INSERT INTO r_detection_item (DEVICE_ID, START_TIME, END_TIME, STABILITY, ACCURACY, BOOT_FEATURE, AGE_RATE, STABILITY_INTERVAL, CHANNEL, STABILITY_1, STABILITY_10, STABILITY_20, STABILITY_100) " +
                    "VALUES (@id, @start, @end, '0', @acc, '-3', '-3', '1', '1', @s1, '-3', '-3', '-3')", "@id", id, "@start", start, "@end", end, "@acc", accuracy, "@s1", stability1);
        }

        /// <summary>
        /// Inserts one reading with type going to DETECTION_ITEM. The tests below find type "1-1"
        /// under the first comboBox_type entry and type "2" under the fifth.
        /// </summary>
        private static void AddReading(long id, string time, string value, string type)
        {
            Ui.Exec("INSERT INTO r_detection (DEVICE_ID, LOG_TIME, FREQUENCY, DETECTION_ITEM) VALUES (@id, @time, @value, @type)", "@id", id, "@time", time, "@value", value, "@type", type);
        }

        /// <summary>A device with two runs and readings of two measurements, and another device's reading inside the first run.</summary>
        private static long SeedTwoRuns()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "3");
            long other = Ui.AddDevice("铷钟B", "RB-002", "1", "3");
            AddRun(id, "2026-01-01 08:00:00", "2026-01-01 09:00:00", "1.1E-11", "2.2E-11");
            AddRun(id, "2026-01-01 10:00:00", "2026-01-01 11:00:00", "3.3E-11", "-3");
            AddReading(id, "2026-01-01 08:10:00", "1E-11", "1-1");
            AddReading(id, "2026-01-01 08:11:00", "2E-11", "1-1");
            AddReading(id, "2026-01-01 08:59:00", "5E-11", "2");
            AddReading(id, "2026-01-01 10:10:00", "9E-11", "1-1");
            // The other device's 08:12 reading lies inside run 1's 08:00–09:00 window. A lookup by
            // time alone would give three "1-1" values for run 1 instead of two (08:10 and 08:11),
            // so this row tests the device filter.
            AddReading(other, "2026-01-01 08:12:00", "7E-11", "1-1");
            return id;
        }

        /// <summary>
        /// Builds a new main window, clicks btnInfo and takes the page from Controls[0] of
        /// panel_content. It then makes the 铷钟A row current so the dialog opens for that device.
        /// </summary>
        private static T OpenDialog<T>(out MainForm main, string button) where T : Form
        {
            MainForm m = Ui.NewMainForm();
            main = m;
            InfoCtrlForm page = Ui.Call(() =>
            {
                Ui.Find<Button>(m, "btnInfo").PerformClick();
                return (InfoCtrlForm)Ui.Find<Panel>(m, "panel_content").Controls[0];
            });
            Ui.Call(() =>
            {
                DataGridView grid = Ui.Find<DataGridView>(page, "dataGridView_devices");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == "铷钟A").Cells[0];
            });
            // Posted, because a Call would not return until the modal dialog closed. OpenForm then
            // polls for up to 20 s for the visible dialog.
            Ui.Post(() => Ui.Find<Button>(page, button).PerformClick());
            return Ui.OpenForm<T>();
        }

        /// <summary>
        /// Reads one column of DetailDlg's static grid on the UI thread. The tests use column 2,
        /// where the reading values appear.
        /// </summary>
        private static string[] Shown(int col)
        {
            return Ui.Call(() => DetailDlg.dataGridView.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());
        }

        [Fact]
        public void DetailShowsOnlyTheReadingsOfTheChosenRunAndMeasurementWithTheirResult()
        {
            SeedTwoRuns();
            MainForm main;
            DetailDlg dlg = OpenDialog<DetailDlg>(out main, "btnDetail");
            Ui.Call(() => Assert.Equal("铷钟A", dlg.label_devName.Text));
            // Run 1 with type "1-1" gives 1E-11 and 2E-11 only. The 5E-11 of type "2", run 2's
            // 9E-11 and the other device's 7E-11 must all be left out.
            Assert.Equal(new[] { "1E-11", "2E-11" }, Shown(2));
            Ui.Call(() => Assert.Equal("1.1E-11", stability.label_result.Text));
            // Index 4 switches to type "2". Its only reading in run 1 is 5E-11, and the label then
            // shows run 1's ACCURACY.
            Ui.Call(() => Ui.Find<ComboBox>(dlg, "comboBox_type").SelectedIndex = 4);
            Assert.Equal(new[] { "5E-11" }, Shown(2));
            Ui.Call(() => Assert.Equal("2.2E-11", accuracy.label_result.Text));
            // Both combo boxes change in one UI call. The expected 9E-11 and 3.3E-11 both come
            // from run 2.
            Ui.Call(() =>
            {
                Ui.Find<ComboBox>(dlg, "comboBox_run").SelectedIndex = 1;
                Ui.Find<ComboBox>(dlg, "comboBox_type").SelectedIndex = 0;
            });
            Assert.Equal(new[] { "9E-11" }, Shown(2));
            Ui.Call(() => Assert.Equal("3.3E-11", stability.label_result.Text));
            Ui.Call(() => Ui.Find<Button>(dlg, "btnExit").PerformClick());
            // Polls for up to 10 s until both the dialog and any MaskForm are gone.
            Ui.WaitFor(() => !dlg.Visible && !Application.OpenForms.OfType<MaskForm>().Any(), 10, "the dialog and its mask to close");
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void ReMeasuringTheAccuracyReplacesTheShownReadingsAndTheResult()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "3");
            AddRun(id, "2026-01-01 08:00:00", "2026-01-01 09:00:00", "-3", "9E-11");
            // Three stored type "2" readings of 9E-11 lie outside the range checked after
            // re-measuring, so leftover old values would fail the check.
            foreach (string t in new[] { "08:59:00", "08:59:01", "08:59:02" }) AddReading(id, "2026-01-01 " + t, "9E-11", "2");
            MainForm main;
            DetailDlg dlg = OpenDialog<DetailDlg>(out main, "btnDetail");
            Ui.Call(() =>
            {
                // Clicks re-measure for type "2" and checks in the same UI call that the busy
                // label is already visible. Its hiding is then the sign that the measurement
                // ended.
                Ui.Find<ComboBox>(dlg, "comboBox_type").SelectedIndex = 4;
                Ui.Find<Button>(dlg, "btn_reDetec").PerformClick();
                Assert.True(DetailDlg.label_redetecting.Visible);
            });
            Ui.WaitFor(() => !DetailDlg.label_redetecting.Visible, 30, "the re-measurement");
            string[] shown = Shown(2);
            // 比对仪替身通道1的相对偏差约为 1E-11
            Assert.All(shown, v => Assert.InRange(double.Parse(v), 0.5e-11, 2e-11));
            // The grid must match the rows stored for type "2" in run 1's window, and ACCURACY
            // must be their mean. For example, readings 1.0E-11, 1.2E-11 and 1.1E-11 give 1.1E-11.
            Assert.Equal(shown, new DetectionServiceImpl().search(id, "2", "2026-01-01 08:00:00", "2026-01-01 09:00:00").Select(d => d.Frequency));
            string result = new DetectionItemServiceImpl().search(id, false).Single().Accuracy;
            Assert.Equal(shown.Average(double.Parse), double.Parse(result), 1e-24);
            Ui.Call(() => Assert.Equal(result, accuracy.label_result.Text));

            // 比对仪没有回答（串口已断开）：显示和保存的读数不变
            Ui.Call(() =>
            {
                Ui.Find<Button>(dlg, "btn_reDetec").PerformClick();
                // Closing portAccuracy in the same UI call as the click leaves the re-measurement
                // without an answer. The grid and the stored rows must then keep the earlier
                // values.
                Ui.Field<SerialPort>(DetectionHelper.detectionHelper, "portAccuracy").Close();
            });
            Ui.WaitFor(() => !DetailDlg.label_redetecting.Visible, 30, "the second re-measurement");
            Assert.Equal(shown, Shown(2));
            Assert.Equal(shown, new DetectionServiceImpl().search(id, "2", "2026-01-01 08:00:00", "2026-01-01 09:00:00").Select(d => d.Frequency));
            Ui.Call(() => { dlg.Close(); main.Hide(); });
        }

        [Fact]
        public void ReMeasuringAStabilityReplacesAllItsShownReadingsAndTheResult()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "3");
            AddRun(id, "2026-01-01 08:00:00", "2026-01-01 09:00:00", "9E-11", "-3");
            // Seeds 101 readings one second apart, from 08:00:00 to 08:01:40, all 9E-11.
            for (int i = 0; i < 101; i++) AddReading(id, new DateTime(2026, 1, 1, 8, 0, 0).AddSeconds(i).ToString("yyyy-MM-dd HH:mm:ss"), "9E-11", "1-1");
            MainForm main;
            DetailDlg dlg = OpenDialog<DetailDlg>(out main, "btnDetail");
            Assert.Equal(101, Shown(2).Length);
            // 与“重新检测”按钮相同，只是开始时间在一小时后，由测试直接触发 1 秒的定时回调
            long itemId = new DetectionItemServiceImpl().search(id, false).Single().Id;
            DetectionHelper helper = new DetectionHelper();
            // A new helper is pointed at the run's item id. The busy label is set by hand, since
            // no button click sets it here.
            helper.detectionItemId = itemId;
            Ui.Call(() => DetailDlg.label_redetecting.Visible = true);
            helper.detecStability(id, DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"), "1", home.SetDevTestDlg.openChannelPort("1"), true, true);
            // exeStability1 is invoked 101 times, once per stored reading, each on the UI thread.
            for (int i = 0; i < 101; i++) Ui.Call(() => Ui.Run(helper, "exeStability1", (object)null));
            Ui.WaitFor(() => !DetailDlg.label_redetecting.Visible, 30, "the shown readings to be replaced");
            // The query has no time filter. A count of 101 with no 9E-11 left therefore means the
            // old readings were replaced, not added to. ORDER BY ID keeps insertion order for the
            // comparison with the grid.
            List<string> stored = Ui.Column("SELECT FREQUENCY FROM r_detection WHERE DEVICE_ID = @id ORDER BY ID", "@id", id);
            Assert.Equal(101, stored.Count);
            Assert.DoesNotContain("9E-11", stored);
            string result = Ui.Column("SELECT STABILITY_1 FROM r_detection_item WHERE ID = @id", "@id", itemId).Single();
            // STABILITY_1 must equal FreMath.Stable of the stored values, compared as text.
            Assert.Equal(FreMath.Stable(stored).ToString(), result);
            Ui.Call(() => Assert.Equal(result, stability.label_result.Text));
            Assert.Equal(stored, Shown(2));
            Ui.Call(() => { dlg.Close(); main.Hide(); });
        }

        [Fact]
        public void ExportWritesOnlyTheCheckedRunsAndRefusesWhenNoneIsChecked()
        {
            SeedTwoRuns();
            MainForm main;
            ExportDlg dlg = OpenDialog<ExportDlg>(out main, "btnExport");
            DataGridView runs = Ui.Call(() => Ui.Find<DataGridView>(dlg, "dataGridView_times"));
            // The runs grid is polled until both runs are listed.
            Ui.WaitFor(() => runs.Rows.Count == 2, 10, "the runs");
            // Unchecking row 1, the 10:00 run, leaves only run 1 to export. The click is posted
            // because it raises a modal message box.
            Ui.Call(() => runs.Rows[1].Cells[0].Value = false);
            Ui.Post(() => Ui.Find<Button>(dlg, "btn_reDetec").PerformClick());
            string message = Ui.AnswerMessageBox("OK");
            Assert.StartsWith("导出成功,存放位置：", message);
            Ui.WaitFor(() => !dlg.Visible, 10, "the dialog to close");
            // The success message ends with the CSV path, so the path is the text after the
            // prefix.
            string csv = File.ReadAllText(message.Substring("导出成功,存放位置：".Length));
            Assert.Contains("铷钟A - 铷原子频标-测试数据及结果", csv);
            Assert.Contains("测试时间：2026-01-01 08:00:00，2026-01-01 09:00:00", csv);
            Assert.Contains("1s频率稳定度 ：1.1E-11", csv);
            Assert.Contains("1,2026-01-01 08:10:00,1E-11", csv);
            Assert.Contains("频率准确度：2.2E-11", csv);
            // Neither run 2's times nor the other device's 7E-11 may appear in the file.
            Assert.DoesNotContain("10:00:00", csv);
            Assert.DoesNotContain("7E-11", csv);

            dlg = OpenDialog<ExportDlg>(out main, "btnExport");
            runs = Ui.Call(() => Ui.Find<DataGridView>(dlg, "dataGridView_times"));
            Ui.WaitFor(() => runs.Rows.Count == 2, 10, "the runs");
            // With no run checked the dialog refuses with a message and stays open; roundButton1
            // then closes it.
            Ui.Call(() => { runs.Rows[0].Cells[0].Value = false; runs.Rows[1].Cells[0].Value = false; });
            Ui.Post(() => Ui.Find<Button>(dlg, "btn_reDetec").PerformClick());
            Assert.Equal("请选择要导出的数据！", Ui.AnswerMessageBox("OK"));
            Assert.True(Ui.Call(() => dlg.Visible));
            Ui.Call(() => Ui.Find<Button>(dlg, "roundButton1").PerformClick());
            Ui.WaitFor(() => !dlg.Visible && !Application.OpenForms.OfType<MaskForm>().Any(), 10, "the dialog and its mask to close");
            Ui.Call(() => main.Hide());
        }
    }
}
