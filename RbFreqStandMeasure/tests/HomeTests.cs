/*
 * Drives the home page of the main window: the paged list of devices waiting for detection, the
 * channel table with its indicator images, the settings dialogs that start a detection, and the
 * timer callbacks that take readings and write results. Tests seed the database, open the window,
 * act through dialogs and handlers, then read the grid and verify the database directly through
 * Readings, Result and Status. Measurements are advanced by firing DetectionHelper callbacks by
 * name rather than waiting for their timers. Comparator lines come either from
 * SetDevTestDlg.openChannelPort or from a Python pseudo-terminal started by StartLine. Where a
 * modal box is expected the action is posted and the box answered from the test thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.home;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Xunit;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// Indicator colours as sampled at pixel (8, 8) of an indicator image: Orange for an item
        /// still pending, Green for one with a result, Gray for the "-2" state; an item not chosen
        /// ("-3") reads as a pixel with alpha 0.
        /// </summary>
        private static readonly Color Orange = Color.FromArgb(0xf3, 0x98, 0x00);
        private static readonly Color Green = Color.FromArgb(0x22, 0xac, 0x38);
        private static readonly Color Gray = Color.FromArgb(0x9a, 0x9a, 0x9a);

        private static Color Indicator(HomeCtrlForm home, string name)
        {
            // Assumes the indicator's background image is a Bitmap; the centre pixel stands for
            // the whole image's colour.
            return Ui.Call(() => ((Bitmap)Ui.Find<PictureBox>(home, name).BackgroundImage).GetPixel(8, 8));
        }

        private static string Cell(DataGridView grid, int row, int col)
        {
            return Ui.Call(() => Convert.ToString(grid.Rows[row].Cells[col].Value));
        }

        // 测量在定时器线程上使用共享连接，测试用自己的连接核对数据库，按写入顺序
        private static List<string> Readings(long deviceId, string type)
        {
            return Ui.Column("SELECT FREQUENCY FROM r_detection WHERE DEVICE_ID = @id AND DETECTION_ITEM = @type ORDER BY ID", "@id", deviceId, "@type", type);
        }

        private static string Result(long deviceId, string column)
        {
            // Single throws unless the device has exactly one detection item row, so every caller
            // depends on one item per device.
            return Ui.Column("SELECT " + column + " FROM r_detection_item WHERE DEVICE_ID = @id", "@id", deviceId).Single();
        }

        private static string Status(long deviceId)
        {
            // Combines status and channel as "status/channel". A device with no channel gives "3/"
            // or "1/", so the channel is cleared whenever a detection ends or is stopped.
            return (string)Ui.Scalar("SELECT CONCAT(STATUSID, '/', CHANNEL) FROM r_device WHERE ID = @id", "@id", deviceId);
        }

        /// <summary>Opens the settings dialog by double-clicking the first waiting device, as a user does.</summary>
        private static SetDevTestDlg OpenSetDevTestDlg(HomeCtrlForm home)
        {
            // Row 0 of the waiting list is the device the dialog opens for, so callers seed
            // exactly one waiting device or want the first.
            DataGridView grid = Ui.Call(() => Ui.Find<DataGridView>(home, "tableToBeTested"));
            Ui.Call(() => grid.CurrentCell = grid.Rows[0].Cells[1]);
            // Posted because the handler shows the dialog modally; OpenForm then waits for it to
            // appear.
            Ui.Post(() => Ui.Run(home, "tableToBeTested_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0)));
            return Ui.OpenForm<SetDevTestDlg>();
        }

        private static void Check(Form dlg, params string[] names)
        {
            foreach (string name in names) Ui.Find<CheckBox>(dlg, name).Checked = true;
        }

        [Fact]
        public void WaitingDevicesAreListedFourToAPage()
        {
            Ui.ResetDb();
            // Six waiting devices (status "1") and one already tested (status "3"); only the six
            // count toward the paging text, 6 at 4 per page giving 2 pages.
            for (int i = 1; i <= 6; i++) Ui.AddDevice("铷钟" + i, "RB-00" + i, "1", "1");
            Ui.AddDevice("已检铷钟", "RB-100", "1", "3");
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            Ui.Call(() =>
            {
                DataGridView grid = Ui.Find<DataGridView>(home, "tableToBeTested");
                Assert.Equal("共6条，每页4条，共2页", Ui.Find<Label>(home, "label_pageInfo").Text);
                Assert.Equal(4, grid.Rows.Count);
                Ui.Find<Button>(home, "btnNext").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("2", Ui.Find<TextBox>(home, "textBoxPage").Text);
                // Next on the last page stays on page 2 with its 2 rows rather than moving past
                // the end.
                Ui.Find<Button>(home, "btnNext").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Ui.Find<Button>(home, "btnPre").PerformClick();
                Assert.Equal(4, grid.Rows.Count);
                Assert.DoesNotContain("已检铷钟", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                main.Hide();
            });
        }

        [Fact]
        public void ChannelsShowTheirDeviceAndTheIndicatorsOfItsDetectionItem()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("通道三铷钟", "RB-003", "1", "2");
            // The device sits on channel 3 with its item in mixed states. Channel 3 must then be
            // missing from the static free-channel list and shown as occupied in grid row 2.
            Ui.Exec("UPDATE r_device SET CHANNEL = '3' WHERE ID = @id", "@id", id);
            Ui.Exec("INSERT INTO r_detection_item (DEVICE_ID, START_TIME, END_TIME, STABILITY, ACCURACY, BOOT_FEATURE, AGE_RATE, CHANNEL) " +
                    "VALUES (@id, '2026-01-01 08:00:00', '2026-01-08 08:00:00', '-1', '1.5E-11', '-3', '-2', '3')", "@id", id);
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            DataGridView channels = Ui.Call(() => Ui.Find<DataGridView>(home, "dataGridView_Channel"));
            Assert.Equal(new[] { "1", "2", "4", "5" }, HomeCtrlForm.channelFreeList);
            Assert.Equal("占用", Cell(channels, 2, 6));
            Assert.Equal("通道三铷钟", Cell(channels, 2, 1));
            Assert.Equal("2026-01-01 08:00:00", Cell(channels, 2, 4));
            Assert.Equal("空闲", Cell(channels, 0, 6));
            // -1 (pending) gives orange, a measured value gives green, -2 gives gray, and -3 (not
            // chosen) leaves no visible image.
            Assert.Equal(Orange, Indicator(home, "pic_stability_3"));
            Assert.Equal(Green, Indicator(home, "pic_accuracy_3"));
            Assert.Equal(Gray, Indicator(home, "pic_ageRate_3"));
            Assert.Equal(0, Indicator(home, "pic_bootFeature_3").A);
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void DoubleClickingAWaitingDeviceStartsItsDetectionAndTheAccuracyIsMeasuredAtTheEndTime()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "1");
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            SetDevTestDlg dlg = OpenSetDevTestDlg(home);
            Ui.Call(() =>
            {
                Assert.Equal("铷钟A", dlg.text_devName.Text);
                Assert.Equal("1", Ui.Find<TextBox>(dlg, "text_channelNo").Text);
                Check(dlg, "checkBox_accuracy");
                // The end time is three seconds ahead so that the accuracy measurement, which runs
                // at the end time, finishes within the 30 second wait below.
                Ui.Find<DateTimePicker>(dlg, "timePicker_endTime").Value = DateTime.Now.AddSeconds(3);
                Ui.Find<Button>(dlg, "btnSave").PerformClick();
            });
            Ui.WaitFor(() => !dlg.Visible, 10, "the dialog to close");
            // Only accuracy was chosen, so it is pending ("-1") and the other three items are
            // "-3"; the item records channel 1.
            Assert.Equal(new[] { "-3", "-1", "-3", "-3", "1" }, new[] { "STABILITY", "ACCURACY", "BOOT_FEATURE", "AGE_RATE", "CHANNEL" }.Select(c => Result(id, c)));
            Assert.Equal("2/1", Status(id));
            DataGridView channels = Ui.Call(() => Ui.Find<DataGridView>(home, "dataGridView_Channel"));
            Assert.Equal("占用", Cell(channels, 0, 6));
            Assert.Equal(Orange, Indicator(home, "pic_accuracy_1"));
            Assert.True(Ui.Call(() => Ui.Find<Label>(home, "labelNodata").Visible));

            // 准确度：结束时间到达后取三次读数的平均值，全部项目完成后仪器变为已检测
            Ui.WaitFor(() => Result(id, "ACCURACY") != "-1", 30, "the accuracy result");
            List<string> readings = Readings(id, "2");
            Assert.Equal(3, readings.Count);
            // The stored accuracy is the mean of exactly three readings; the 1e-24 tolerance
            // allows only rounding in the stored text.
            Assert.Equal(readings.Average(r => double.Parse(r)), double.Parse(Result(id, "ACCURACY")), 1e-24);
            // With the only chosen item done, the status moves from 2 to 3 and the channel is
            // cleared, which also frees the channel row.
            Assert.Equal("3/", Status(id));
            Ui.WaitFor(() => Cell(channels, 0, 6) == "空闲", 10, "the channel to be free");
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void DoubleClickingAFreeChannelStartsADetectionOfAChosenWaitingDevice()
        {
            Ui.ResetDb();
            Ui.AddDevice("铷钟A", "RB-001", "1", "1");
            long second = Ui.AddDevice("铷钟B", "RB-002", "1", "1");
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            DataGridView channels = Ui.Call(() => Ui.Find<DataGridView>(home, "dataGridView_Channel"));
            // Row 1 is channel 2. The dialog offers both waiting devices, and choosing index 1
            // fills in the second device's code.
            Ui.Call(() => channels.CurrentCell = channels.Rows[1].Cells[1]);
            Ui.Post(() => Ui.Run(home, "dataGridView_Channel_CellDoubleClick", channels, new DataGridViewCellEventArgs(1, 1)));
            SetDevChannelDlg dlg = Ui.OpenForm<SetDevChannelDlg>();
            Ui.Call(() =>
            {
                Assert.Equal("2", Ui.Find<TextBox>(dlg, "text_channelNo").Text);
                ComboBox devices = Ui.Find<ComboBox>(dlg, "comboBox_device");
                Assert.Equal(2, devices.Items.Count);
                devices.SelectedIndex = 1;
                Assert.Equal("RB-002", dlg.text_devCode.Text);
                Check(dlg, "checkBox_bootFeature");
                // A start an hour ahead keeps any reading from being taken, so only the pending
                // state and the channel assignment are checked.
                Ui.Find<DateTimePicker>(dlg, "timePicker_startTime").Value = DateTime.Now.AddHours(1);
                Ui.Find<DateTimePicker>(dlg, "timePicker_endTime").Value = DateTime.Now.AddHours(9);
                Ui.Find<Button>(dlg, "btnSave").PerformClick();
            });
            Ui.WaitFor(() => !dlg.Visible, 10, "the dialog to close");
            Assert.Equal("-1", Result(second, "BOOT_FEATURE"));
            Assert.Equal("2/2", Status(second));
            Assert.Equal("铷钟B", Cell(channels, 1, 1));
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void StoppingAnOccupiedChannelKeepsOrDeletesItsData()
        {
            Ui.ResetDb();
            long[] ids = new long[2];
            for (int n = 0; n < 2; n++)
            {
                ids[n] = Ui.AddDevice("铷钟" + n, "RB-00" + n, "1", "2");
                // Each device is placed on its own channel (1 and 2) with a pending stability item
                // and one stored reading, so stopping it has data to keep or delete.
                Ui.Exec("UPDATE r_device SET CHANNEL = @ch WHERE ID = @id", "@ch", (n + 1).ToString(), "@id", ids[n]);
                Ui.Exec("INSERT INTO r_detection_item (DEVICE_ID, START_TIME, END_TIME, STABILITY, ACCURACY, BOOT_FEATURE, AGE_RATE, CHANNEL) " +
                        "VALUES (@id, '2026-01-01 08:00:00', '2026-01-08 08:00:00', '-1', '-3', '-3', '-3', @ch)", "@id", ids[n], "@ch", (n + 1).ToString());
                Ui.Exec("INSERT INTO r_detection (DEVICE_ID, LOG_TIME, FREQUENCY, DETECTION_ITEM) VALUES (@id, '2026-01-01 09:00:00', '1E-11', '1-1')", "@id", ids[n]);
            }
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            DataGridView channels = Ui.Call(() => Ui.Find<DataGridView>(home, "dataGridView_Channel"));
            foreach (int row in new[] { 0, 1 })
            {
                Ui.Call(() => channels.CurrentCell = channels.Rows[row].Cells[1]);
                Ui.Post(() => Ui.Run(home, "dataGridView_Channel_CellDoubleClick", channels, new DataGridViewCellEventArgs(1, row)));
                Assert.Equal("该通道有正在检测的仪器，确定要停止检测？", Ui.AnswerMessageBox("Yes"));
                // Row 0 answers Yes to keeping the data and row 1 No; both still return to status
                // 1 with no channel.
                Assert.Equal("是否保存此次检测的数据？", Ui.AnswerMessageBox(row == 0 ? "Yes" : "No"));
                Ui.WaitFor(() => Cell(channels, row, 6) == "空闲", 10, "the channel to be free");
            }
            Assert.Equal("1/", Status(ids[0]));
            Assert.Equal("1/", Status(ids[1]));
            // The kept device still has its item and reading; the other has neither. Both are back
            // in the waiting list, hence 2 rows.
            Assert.Single(new DetectionItemServiceImpl().search(ids[0], false));
            Assert.Single(Readings(ids[0], "1-1"));
            Assert.Empty(new DetectionItemServiceImpl().search(ids[1], false));
            Assert.Empty(Readings(ids[1], "1-1"));
            Assert.Equal(2, Ui.Call(() => Ui.Find<DataGridView>(home, "tableToBeTested").Rows.Count));
            Ui.Call(() => main.Hide());
        }

        /// <summary>Fires a measurement's timer callback, on the window thread since it reloads the channel list.</summary>
        private static void Fire(DetectionHelper helper, string callback, int times)
        {
            // Each call runs the named callback once with a null state argument, as a timer would
            // pass it.
            for (int i = 0; i < times; i++) Ui.Call(() => Ui.Run(helper, callback, (object)null));
        }

        [Fact]
        public void StabilityWarmUpAndDailyDriftAreComputedFromTheChannelReadings()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "1");
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            SetDevTestDlg dlg = OpenSetDevTestDlg(home);
            Ui.Call(() =>
            {
                Check(dlg, "checkBox_stability1", "checkBox_bootFeature", "checkBox_ageRate");
                // 通道2：比对仪替身的相对偏差为负（约 -2E-11），开机特性的最大值也为负
                Ui.Find<ComboBox>(dlg, "comboBox_channelNo").SelectedIndex = 1;
                // 一小时后开始：测试直接触发各定时回调，而不是等待定时器
                Ui.Find<DateTimePicker>(dlg, "timePicker_startTime").Value = DateTime.Now.AddHours(1);
                Ui.Find<DateTimePicker>(dlg, "timePicker_endTime").Value = DateTime.Now.AddDays(8);
                Ui.Find<Button>(dlg, "btnSave").PerformClick();
            });
            Ui.WaitFor(() => !dlg.Visible, 10, "the dialog to close");
            DetectionHelper helper = DetectionHelper.detectionHelper;

            // 101 stability readings are needed before STABILITY_1 is written. Once done, the
            // STABILITY column reads "0", the stability indicator turns green, and boot feature is
            // still pending.
            Fire(helper, "exeStability1", 101);
            List<string> stability = Readings(id, "1-1");
            Assert.Equal(101, stability.Count);
            Assert.Equal(FreMath.Stable(stability).ToString(), Result(id, "STABILITY_1"));
            Assert.Equal("0", Result(id, "STABILITY"));
            Assert.Equal(Green, Indicator(home, "pic_stability_2"));
            Assert.Equal(Orange, Indicator(home, "pic_bootFeature_2"));

            Fire(helper, "exeBootFeature", 8);
            List<double> hourly = Readings(id, "3").Select(double.Parse).ToList();
            Assert.Equal(8, hourly.Count);
            // The boot feature is the spread of the eight hourly readings, max minus min.
            Assert.Equal((hourly.Max() - hourly.Min()).ToString(), Result(id, "BOOT_FEATURE"));
            Assert.Equal(Green, Indicator(home, "pic_bootFeature_2"));
            // Age rate is still pending, so the device stays in detection on channel 2 until its
            // samples are in.
            Assert.Equal("2/2", Status(id));

            Fire(helper, "exeAgeRate", 15);
            List<string> samples = Readings(id, "4");
            Assert.Equal(15, samples.Count);
            double r;
            double slope = FreMath.DriftRate(samples, out r);
            // The age rate is stored as slope, a comma, and the first five characters of r
            // formatted with ten decimals: for r = -0.9876543210 that is "-0.98", for a positive r
            // such as 0.9876543210 it is "0.987".
            Assert.Equal(slope + "," + r.ToString("F10").Substring(0, 5), Result(id, "AGE_RATE"));
            Assert.Equal("3/", Status(id));
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void FreMathMatchesValuesWorkedByHand()
        {
            // 差分 2、-1：sqrt((4 + 1) / (2 * 2))
            Assert.Equal(Math.Sqrt(1.25), FreMath.Stable(new List<string> { "1", "3", "2" }), 15);
            // t = 0, 0.5, 1, 1.5 天：斜率 2.25 / 1.25，r = 2.25 / sqrt(1.25 * 4.75)
            double r;
            Assert.Equal(1.8, FreMath.DriftRate(new List<string> { "0", "1", "1", "3" }, out r), 12);
            Assert.Equal(2.25 / Math.Sqrt(1.25 * 4.75), r, 12);
            // Samples 2, 1, 0 at 0, 0.5 and 1 day fall on a line of slope -1/0.5 = -2, and a
            // perfect falling line gives r = -1.
            Assert.Equal(-2.0, FreMath.DriftRate(new List<string> { "2", "1", "0" }, out r), 12);
            Assert.Equal(-1.0, r, 12);
        }

        [Fact]
        public void ReadingsAreParsedFromBothComparatorFormsAndFromTheExponentForm()
        {
            DetectionHelper helper = new DetectionHelper();
            // 比对仪替身：通道1高于标称（"$10000000 .0001…"），通道2低于标称（"$10000000 -.0001…"）
            foreach (string ch in new[] { "1", "2" })
            {
                SerialPort port = SetDevTestDlg.openChannelPort(ch);
                try
                {
                    // The comparator reading is turned into a relative offset of the nominal
                    // frequency. Its sign follows the line: positive on channel 1, negative on
                    // channel 2.
                    double value = double.Parse(helper.getFrequencyData(port));
                    Assert.InRange(Math.Abs(value), 0.5e-11, 3e-11);
                    Assert.Equal(ch == "1", value > 0);
                }
                finally
                {
                    port.Close();
                }
            }

            // deviceType 不为 "1"：取以空格分隔、含 "E" 的字段
            string link = "/tmp/rbfreq/ttyTEST";
            // The line repeats one text every 0.25s for 60 writes, so it stays readable for about
            // 15 seconds while the other domain starts.
            Process feeder = StartLine(link, "rbfreq-line",
                "for i in range(60):\n" +
                "    os.write(m, b'2026-12-13 12:00:00 +1.2345E-11 ok')\n" +
                "    time.sleep(0.25)\n");
            string config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rbfreq-devicetype2.config");
            // deviceType is read from the configuration file, so a second application domain with
            // its own edited copy is the way to change it without touching this process's
            // settings.
            System.IO.File.WriteAllText(config, System.IO.File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace("key=\"deviceType\" value=\"1\"", "key=\"deviceType\" value=\"2\""));
            AppDomain domain = AppDomain.CreateDomain("deviceType2", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The reader is created inside the new domain and called through a proxy, so the
                // DetectionHelper it builds sees that domain's configuration.
                DeviceType2Reader reader = (DeviceType2Reader)domain.CreateInstanceAndUnwrap(typeof(DeviceType2Reader).Assembly.FullName, typeof(DeviceType2Reader).FullName);
                Assert.Equal("+1.2345E-11", reader.Read(link));
            }
            finally
            {
                // The domain is unloaded and the line process killed even if the read fails, so
                // later tests do not find the port still open.
                AppDomain.Unload(domain);
                if (!feeder.HasExited) feeder.Kill();
            }
        }

        /// <summary>Serves a comparator line on a pseudo-terminal linked at link; loop is the Python that writes to its master end m.</summary>
        private static Process StartLine(string link, string name, string loop)
        {
            string script = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".py");
            // The script makes a pseudo-terminal, puts its slave end in raw mode and links it at
            // link, so a SerialPort can open it by that path. The loop code then writes to the
            // master end.
            System.IO.File.WriteAllText(script,
                "import os, sys, time, tty\n" +
                "m, s = os.openpty()\n" +
                "tty.setraw(s)\n" +
                "if os.path.lexists(sys.argv[1]): os.unlink(sys.argv[1])\n" +
                "os.symlink(os.ttyname(s), sys.argv[1])\n" + loop);
            // The old link is deleted first so the wait below only succeeds once the new process
            // has made its own link.
            System.IO.File.Delete(link);
            Process feeder = Process.Start(new ProcessStartInfo("python3", script + " " + link) { UseShellExecute = false });
            Ui.WaitFor(() => System.IO.File.Exists(link), 10, "the test line");
            return feeder;
        }

        [Fact]
        public void ASampleIsTheMeanOfTheReadingsTakenBeforeTheComparatorStopsAnswering()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "2");
            // The item is added directly with an end time far ahead; accuracy, boot feature and
            // age rate are pending ("-1") and stability is not chosen.
            long itemId = new DetectionItemServiceImpl().add(id, "2026-01-01 08:00:00", "2100-01-01 08:00:00", "-3", "-1", "-1", "-1", "", "1", "-3", "-3", "-3", "-3");
            DetectionHelper helper = new DetectionHelper();
            helper.detectionItemId = itemId;
            // An end time a day ahead keeps each measurement from starting on its own; the
            // callbacks are fired by hand below.
            string later = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            // 比对仪每次只回答一个读数 "$10000000 .0003000"（相对偏差 3E-11），随后串口断开
            string link = "/tmp/rbfreq/ttyONCE";
            // The line writes one reading each time a .send file appears, polling every 0.1s for
            // 600 checks.
            Process feeder = StartLine(link, "rbfreq-once",
                "for i in range(600):\n" +
                "    if os.path.exists(sys.argv[1] + '.send'):\n" +
                "        os.unlink(sys.argv[1] + '.send')\n" +
                "        os.write(m, b'$10000000 .0003000')\n" +
                "    time.sleep(0.1)\n");
            try
            {
                foreach (string item in new[] { "2", "3", "4" })
                {
                    SerialPort port = new SerialPort(link, 115200);
                    port.Open();
                    if (item == "2") helper.detecAccuracy(id, port, later, false, false);
                    if (item == "3") helper.detecBootFeature(id, later, port, false);
                    if (item == "4") helper.detecAgeRate(id, later, port, false);
                    string callback = item == "2" ? "exeAccuracy" : item == "3" ? "exeBootFeature" : "exeAgeRate";
                    // The callback runs on a task so the test thread can trigger the single
                    // reading and then close the port while the callback is still reading.
                    Task run = Task.Run(() => Ui.Call(() => Ui.Run(helper, callback, (object)null)));
                    System.IO.File.WriteAllText(link + ".send", "");
                    Thread.Sleep(1500);
                    // Closing the port after 1.5s ends the read; each item must then hold exactly
                    // one reading near 3E-11, the mean of that one reading.
                    port.Close();
                    run.Wait();
                    Assert.InRange(double.Parse(Readings(id, item).Single()), 2.9e-11, 3.1e-11);
                }
                Assert.InRange(double.Parse(Result(id, "ACCURACY")), 2.9e-11, 3.1e-11);
                // 开机特性、日老化率尚无结果：准确度完成后仪器仍在检测中
                Assert.Equal("2/1", Status(id));
            }
            finally
            {
                if (!feeder.HasExited) feeder.Kill();
            }

            // 只有计数器检测结果时也写入
            Assert.Equal(0, new DetectionItemServiceImpl().updateDetecStatus(itemId, "", "", "", "", "1E-3", "", "", "", ""));
            Assert.Equal("1E-3", Result(id, "COUNTER_DETEC"));
        }

        /// <summary>Reads a line in another application domain, whose configuration file sets deviceType to 2.</summary>
        public class DeviceType2Reader : MarshalByRefObject
        {
            /// <summary>
            /// Opens the named line at 115200 baud and returns the value the helper extracts from
            /// it, closing the port whether or not the read succeeds.
            /// </summary>
            public string Read(string portName)
            {
                SerialPort port = new SerialPort(portName, 115200);
                port.Open();
                try
                {
                    return new DetectionHelper().getFrequencyData(port);
                }
                finally
                {
                    port.Close();
                }
            }
        }

        [Fact]
        public void ALaterEndTimeDelaysTheAccuracyMeasurementByTheWholeSpan()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("铷钟A", "RB-001", "1", "2");
            long itemId = new DetectionItemServiceImpl().add(id, "2026-01-01 08:00:00", "2100-01-01 08:00:00", "-3", "-1", "-3", "-3", "", "1", "-3", "-3", "-3", "-3");
            DetectionHelper helper = new DetectionHelper();
            helper.detectionItemId = itemId;
            // With the end time six seconds ahead, nothing may be measured after four seconds; the
            // result must appear within the following 20 seconds and the device must reach status
            // 3.
            helper.detecAccuracy(id, SetDevTestDlg.openChannelPort("1"), DateTime.Now.AddSeconds(6).ToString("yyyy-MM-dd HH:mm:ss"), false, false);
            Thread.Sleep(4000);
            Assert.Equal("-1", Result(id, "ACCURACY"));
            Assert.Empty(Readings(id, "2"));
            Ui.WaitFor(() => Result(id, "ACCURACY") != "-1", 20, "the accuracy result");
            Ui.WaitFor(() => Status(id) == "3/", 10, "the device to be tested");
            Thread.Sleep(1000);
        }

        [Fact]
        public void SaveRefusesWithoutAnItemWithAnEndBeforeTheStartAndForTheCounterUnderTest()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("计数器C", "CT-001", "2", "1");
            MainForm main = Ui.NewMainForm();
            HomeCtrlForm home = HomeCtrlForm.homeCtrlForm;
            SetDevTestDlg dlg = OpenSetDevTestDlg(home);
            Button save = Ui.Call(() => Ui.Find<Button>(dlg, "btnSave"));
            Ui.Post(() => save.PerformClick());
            // With no item checked, save is refused before the times are checked.
            Assert.Equal("请选择检测项目！", Ui.AnswerMessageBox("OK"));
            Ui.Call(() =>
            {
                Check(dlg, "checkBox_accuracy");
                // An end time equal to the start is refused, so the end must be strictly later.
                Ui.Find<DateTimePicker>(dlg, "timePicker_endTime").Value = Ui.Find<DateTimePicker>(dlg, "timePicker_startTime").Value;
            });
            Ui.Post(() => save.PerformClick());
            Assert.Equal("结束时间必须晚于开始时间！", Ui.AnswerMessageBox("OK"));
            Ui.Call(() => Ui.Find<DateTimePicker>(dlg, "timePicker_endTime").Value = DateTime.Now.AddDays(1));
            // The static counter id marks this device as under counter detection and blocks save;
            // it is reset to -1 in finally so the other tests, which share the static, are not
            // blocked.
            SetDevTestDlg.inDetecCounterId = id;
            try
            {
                Ui.Post(() => save.PerformClick());
                Assert.Equal("该仪器正在进行计数器检定，不能开始检测！", Ui.AnswerMessageBox("OK"));
            }
            finally
            {
                SetDevTestDlg.inDetecCounterId = -1;
            }
            // None of the three refused saves may leave an item or change the waiting status.
            Assert.Empty(new DetectionItemServiceImpl().search(id, false));
            Assert.Equal("1/", Status(id));
            Ui.Call(() => { dlg.Close(); main.Hide(); });
        }
    }
}
