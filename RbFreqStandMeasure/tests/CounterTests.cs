/*
 * Drives the counter page of the main window through its own controls and handlers and checks what
 * it shows and stores in the database. Most tests reset the database, add devices, open the page
 * with OpenCounterPage and then read the result grid column by column through Column. Edit and
 * Start act as a user does, and message boxes are answered from the test thread while the window
 * thread waits. The last tests call the sensitivity sweep and the unit helpers directly, with
 * ScriptedInstrument supplying canned instrument replies so each threshold rule can be traced with
 * exact numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.counter;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Xunit;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tests
{
    public class CounterTests
    {
        /// <summary>
        /// Opens a fresh main window and clicks its counter button; the page is then the first
        /// control of panel_content, so this cast depends on the page being the only or first child
        /// there.
        /// </summary>
        private static CounterCtrlForm OpenCounterPage(out MainForm main)
        {
            MainForm m = Ui.NewMainForm();
            main = m;
            return Ui.Call(() =>
            {
                Ui.Find<Button>(m, "btnCounter").PerformClick();
                return (CounterCtrlForm)Ui.Find<Panel>(m, "panel_content").Controls[0];
            });
        }

        /// <summary>
        /// Reads every row's cell at index col on the window thread. Convert.ToString turns a null
        /// cell into "", so an empty measured value reads as "". Columns used here are 2 for the
        /// device code, 4 for the output value, 5 for the measured value, 6 for the sensitivity and
        /// 8 for the row's stored id.
        /// </summary>
        private static List<string> Column(CounterCtrlForm page, int col)
        {
            return Ui.Call(() => Ui.Find<DataGridView>(page, "dataGridView_CounterResult").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToList());
        }

        /// <summary>Types a value into the output cell of a row and leaves the cell, as a user edits it.</summary>
        private static void Edit(CounterCtrlForm page, int row, string value)
        {
            // Column 4 is the output value column. The double-click handler is run only when no
            // cell is being edited, since a second call on a row that is already in edit mode is
            // not needed to reach EditingControl.
            DataGridView grid = Ui.Call(() => Ui.Find<DataGridView>(page, "dataGridView_CounterResult"));
            Ui.Call(() =>
            {
                if (!grid.IsCurrentCellInEditMode) Ui.Run(page, "dataGridView_CounterResult_CellDoubleClick", grid, new DataGridViewCellEventArgs(4, row));
                grid.EditingControl.Text = value;
            });
            // EndEdit is posted rather than called because validation may open a modal message
            // box; posting lets the test thread go on and answer it with AnswerMessageBox.
            Ui.Post(() => grid.EndEdit());
        }

        private static void Start(CounterCtrlForm page)
        {
            // The mode button is checked in the same window-thread call as the click, so it is
            // seen while the run is still in progress.
            Ui.Call(() =>
            {
                Ui.Find<Button>(page, "btnStart").PerformClick();
                // 检定进行中不能切换测量模式
                Assert.False(Ui.Find<Button>(page, "btn_dropDetecModel").Enabled);
            });
            // Waits up to 120 for both the static isDetecting flag to clear and the start button
            // to be enabled again. Both must hold before the grid and database are read as final.
            Ui.WaitFor(() => !CounterCtrlForm.isDetecting && Ui.Find<Button>(page, "btnStart").Enabled, 120, "the run to end");
        }

        [Fact]
        public void ChoosingACounterShowsItsStoredResultsElseTheDefaultPoints()
        {
            // The first counter gets one stored result row, the second none. The device typed "1"
            // must not appear in the counter list, which is why the expected item count is 2 and
            // not 3.
            Ui.ResetDb();
            long first = Ui.AddDevice("计数器A", "CT-001", "2", "1");
            Ui.AddDevice("计数器B", "CT-002", "2", "1");
            Ui.AddDevice("铷钟", "RB-001", "1", "1");
            Ui.Exec("INSERT INTO r_counter_data (DEVICE_ID, OUT_VALUE, VALUE, SENSITIVITY, LOG_TIME, DETEC_TYPE) VALUES (@id, '5MHz', '5.0000001MHz', '0.03', '2026-01-01 08:00:00', '1')", "@id", first);
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            Ui.Call(() => Assert.Equal(2, Ui.Find<ComboBox>(page, "comboBox_counters").Items.Count));
            Assert.Equal(new[] { "5MHz" }, Column(page, 4));
            Assert.Equal(new[] { "0.03" }, Column(page, 6));
            // Selecting the second counter, which has no stored rows, falls back to the three
            // default frequency points, each tagged with that counter's code.
            Ui.Call(() => Ui.Find<ComboBox>(page, "comboBox_counters").SelectedIndex = 1);
            Ui.Call(() => Assert.Equal("计数器B", Ui.Find<TextBox>(page, "text_devName").Text));
            Assert.Equal(new[] { "1kHz", "1MHz", "10MHz" }, Column(page, 4));
            Assert.Equal(new[] { "CT-002", "CT-002", "CT-002" }, Column(page, 2));
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void SwitchingToPeriodMeasurementRetitlesTheColumnsAndShowsThePeriods()
        {
            Ui.ResetDb();
            Ui.AddDevice("计数器B", "CT-002", "2", "1");
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            // Index 1 of the mode box is period measurement. The default points become the periods
            // of the same frequencies: 1kHz gives 1ms, 1MHz gives 1us and 10MHz gives 100ns.
            Ui.Call(() => Ui.Find<ComboBox>(page, "comboBox_detecModel").SelectedIndex = 1);
            Ui.Call(() =>
            {
                Assert.Equal("周期测量", Ui.Find<TextBox>(page, "textBox_detecModel").Text);
                Assert.Equal("输出周期", Ui.Field<Label>(page, "colStdValue").Text);
                Assert.Equal("测量周期", Ui.Field<Label>(page, "colValue").Text);
            });
            Assert.Equal(new[] { "1ms", "1us", "100ns" }, Column(page, 4));
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void AddedAndEditedPointsAreCheckedAndSavedInBothForms()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("计数器B", "CT-002", "2", "1");
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            // The added row is row 3, after the three default points. Its id cell reads "-1" until
            // the point has been saved.
            Ui.Call(() => Ui.Find<Button>(page, "btn_add").PerformClick());
            Edit(page, 3, "2kHz");
            Ui.WaitFor(() => Column(page, 8)[3] != "-1", 10, "the point to be saved");
            // The frequency is stored together with its period: 1/2000Hz = 0.0005s, shown as
            // 500us.
            Assert.Equal("500us", Ui.Scalar("SELECT CYCLE FROM r_counter_detec_init WHERE FREQUENCY = '2kHz'"));
            // 尚未检定：编辑检测点不保存空的测量结果
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_data WHERE DEVICE_ID = @id", "@id", id)));

            // 缺单位或为 0 的值被拒绝，单元格恢复原值
            foreach (string bad in new[] { "2", "0Hz" })
            {
                Edit(page, 0, bad);
                Assert.Equal("请输入正确的带单位的频率值(Hz\\kHz\\MHz\\GHz)", Ui.AnswerMessageBox("OK"));
                Ui.WaitFor(() => Column(page, 4)[0] == "1kHz", 10, "the old value back");
                Assert.Equal(new[] { "1kHz", "1MHz", "10MHz", "2kHz" }, Column(page, 4));
            }
            // An empty value is rejected with its own message, which differs from the message for
            // a missing unit or a zero value.
            Edit(page, 0, "");
            Assert.Equal("输出频率不能为空，操作失败！", Ui.AnswerMessageBox("OK"));
            Ui.WaitFor(() => Column(page, 4)[0] == "1kHz", 10, "the old value back");

            Edit(page, 1, "100kHz");
            // Editing an existing point updates its stored row rather than adding one; 100kHz is
            // stored with period 1/100000s = 10us.
            Ui.WaitFor(() => Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_detec_init WHERE FREQUENCY = '100kHz' AND CYCLE = '10us'")) == 1, 10, "the edited point");
            Assert.Equal("100kHz", Column(page, 4)[1]);
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void DeletingAPointRemovesItFromTheDefaultPoints()
        {
            Ui.ResetDb();
            Ui.AddDevice("计数器B", "CT-002", "2", "1");
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            Ui.Call(() =>
            {
                // Both the current cell and the selection are set on row 1, the 1MHz point, so the
                // delete handler has a selected row to act on.
                DataGridView grid = Ui.Find<DataGridView>(page, "dataGridView_CounterResult");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.Rows[1].Selected = true;
            });
            // Posted so that the confirmation box can be answered; the second box reports the
            // result. Both must be answered in this order or the window thread stays blocked.
            Ui.Post(() => Ui.Find<Button>(page, "benDelete").PerformClick());
            Assert.Equal("确认删除选中记录？", Ui.AnswerMessageBox("Yes"));
            Assert.Equal("删除成功", Ui.AnswerMessageBox("OK"));
            Ui.WaitFor(() => Column(page, 4).Count == 2, 10, "the table to reload");
            Assert.Equal(new[] { "1kHz", "10MHz" }, Column(page, 4));
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_detec_init WHERE FREQUENCY = '1MHz'")));
            Ui.Call(() => main.Hide());
        }

        [Fact]
        public void AContinuousRunFindsTheSensitivityOfEachPointInBothModes()
        {
            Ui.ResetDb();
            long id = Ui.AddDevice("计数器B", "CT-002", "2", "1");
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            Start(page);
            // 替身计数器在 1kHz～10MHz 的灵敏度为 0.025Vpp：从 0.01 起按 0.01 步进，0.03 为第一个满足门限的电平
            Assert.Equal(new[] { "0.03", "0.03", "0.03" }, Column(page, 6));
            // The measured frequencies are checked within about 0.001Hz at 1kHz and 1Hz at 10MHz,
            // not for exact equality.
            List<string> values = Column(page, 5);
            Assert.InRange(UnitConvertHelper.convertHZ(values[0]), 999.999, 1000.001);
            Assert.InRange(UnitConvertHelper.convertHZ(values[2]), 9999999, 10000001);
            Assert.Equal(3L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_data WHERE DEVICE_ID = @id AND SENSITIVITY = '0.03' AND DETEC_TYPE = '1'", "@id", id)));
            // After a finished run the static counter id used by the settings dialog is back to
            // -1, so that dialog no longer treats this counter as being tested.
            Assert.Equal(-1L, SetDevTestDlgInDetec());

            Ui.Call(() => Ui.Find<ComboBox>(page, "comboBox_detecModel").SelectedIndex = 1);
            Start(page);
            Assert.Equal(new[] { "0.03", "0.03", "0.03" }, Column(page, 6));
            Assert.InRange(UnitConvertHelper.convertS(Column(page, 5)[0]), 0.000999999, 0.001000001);
            // DETEC_TYPE '1' rows come from the frequency run and '2' rows from the period run, so
            // each run adds its own three rows.
            Assert.Equal(3L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_data WHERE DEVICE_ID = @id AND SENSITIVITY = '0.03' AND DETEC_TYPE = '2'", "@id", id)));

            // 告警电平先到达：记为灵敏度超限
            Ui.Exec("UPDATE r_counter_check_params SET SO_ELE_ALARM = '0.02'");
            // With the alarm level at 0.02, below the 0.03 at which the readings first qualify,
            // every point ends as out of range, and the measured column is left empty.
            Start(page);
            Assert.Equal(new[] { "灵敏度超限", "灵敏度超限", "灵敏度超限" }, Column(page, 6));
            Assert.Equal(new[] { "", "", "" }, Column(page, 5));
            Ui.Call(() => main.Hide());
        }

        private static long SetDevTestDlgInDetec()
        {
            return home.SetDevTestDlg.inDetecCounterId;
        }

        [Fact]
        public void StartRefusesACounterAddressThatIsNotFourNumbersUpTo255()
        {
            Ui.ResetDb();
            Ui.AddDevice("计数器B", "CT-002", "2", "1");
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            // The VISA_CONF file maps instrument addresses to local ports: a GPIB line for the
            // signal source and a TCPIP line for the counter, whose host part is the value the
            // page checks.
            string conf = Path.Combine(Path.GetTempPath(), "rbfreq-visa-test.conf");
            try
            {
                foreach (string host in new[] { "localhost", "127.0.0.256" })
                {
                    File.WriteAllText(conf, "GPIB0::10::INSTR 127.0.0.1:56010\nTCPIP0::" + host + "::INSTR 127.0.0.1:56011\n");
                    Environment.SetEnvironmentVariable("VISA_CONF", conf);
                    Ui.Post(() => Ui.Find<Button>(page, "btnStart").PerformClick());
                    Assert.Equal("请输入正确的频率计数器IP！", Ui.AnswerMessageBox("OK"));
                    Ui.Call(() =>
                    {
                        Assert.Equal(host, Ui.Find<TextBox>(page, "text_counterIp").Text);
                        Assert.True(Ui.Find<Button>(page, "btn_add").Enabled);
                    });
                    Assert.False(CounterCtrlForm.isDetecting);
                }

                // 没有信号源：不开始检定
                File.WriteAllText(conf, "TCPIP0::127.0.0.1::INSTR 127.0.0.1:56011\n");
                Ui.Call(() =>
                {
                    Ui.Find<Button>(page, "btnStart").PerformClick();
                    Assert.True(Ui.Find<Button>(page, "btnStart").Enabled);
                });
                Assert.False(CounterCtrlForm.isDetecting);
            }
            finally
            {
                // Cleared in finally so that later tests read the default instrument configuration
                // even if an assertion above fails.
                Environment.SetEnvironmentVariable("VISA_CONF", null);
                Ui.Call(() => main.Hide());
            }
            // None of the refused starts may have written a result row.
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM r_counter_data")));
        }

        [Fact]
        public void PointValuesAreCheckedForTheirUnitAndConvertedBetweenFrequencyAndPeriod()
        {
            Ui.ResetDb();
            MainForm main;
            CounterCtrlForm page = OpenCounterPage(out main);
            // Runs a page method by name on the window thread and returns its result as an object,
            // which is why the checks compare against boxed true, false, strings or null.
            Func<string, string, object> run = (m, v) => Ui.Call(() => Ui.Run(page, m, v));
            Assert.Equal(true, run("checkFreq", "10MHz"));
            Assert.Equal(true, run("checkFreq", "1.5kHz"));
            Assert.Equal(false, run("checkFreq", "10"));
            Assert.Equal(false, run("checkFreq", "-1Hz"));
            Assert.Equal(true, run("checkCyc", "5ms"));
            Assert.Equal(false, run("checkCyc", "5"));
            Assert.Equal("1ms", run("freAndCycle", "1kHz"));
            Assert.Equal("1kHz", run("freAndCycle", "1ms"));
            Assert.Equal("1s", run("freAndCycle", "1Hz"));
            Assert.Equal("10us", run("freAndCycle", "100kHz"));
            // A zero frequency has no period, so the conversion yields null rather than a value.
            Assert.Null(run("freAndCycle", "0Hz"));
            Ui.Call(() => main.Hide());
        }

        /// <summary>A signal source and counter that answer from a list, for the rules of the sweep.</summary>
        private class ScriptedInstrument : GPIBService
        {
            /// <summary>
            /// Replies are handed out in queue order, one per read. Once the queue is empty, read
            /// returns "", which the sweep treats as no reading at that level.
            /// </summary>
            public readonly Queue<string> Replies = new Queue<string>();
            /// <summary>
            /// Every command written to the instrument is kept in order. No test here reads this
            /// list.
            /// </summary>
            public readonly List<string> Sent = new List<string>();
            public string[] getId() { return new string[0]; }
            public int open(string id) { return 0; }
            public int close() { return 0; }
            public int write(string content) { Sent.Add(content); return 0; }
            public string read() { return Replies.Count > 0 ? Replies.Dequeue() : ""; }
        }

        /// <summary>
        /// Builds check parameters with no output delay, a 0.01 step and a 0.05 alarm level, so the
        /// sweep tries start, start+0.01, and so on until a reply meets the threshold or the level
        /// reaches 0.05. The source gets a single queued reply, and the counter gets the given
        /// replies in order. The sweep must return 0, and its results are read back from p.
        /// </summary>
        private static SensitivityContentParam Sweep(string type, string point, string start, params string[] counterReplies)
        {
            ScriptedInstrument source = new ScriptedInstrument();
            source.Replies.Enqueue("1");
            ScriptedInstrument counter = new ScriptedInstrument();
            foreach (string r in counterReplies) counter.Replies.Enqueue(r);
            CounterCheckParam cp = new CounterCheckParam
            {
                SoOutDelay = "0", SoEleFrequency = start, SoEleAddValue = "0.01", SoEleAlarm = "0.05",
                FreThreshold1 = "1", FreThreshold2 = "10", CycThreshold1 = "1E-12", CycThreshold2 = "1E-9"
            };
            SensitivityContentParam p = new SensitivityContentParam();
            if (type == "freq") p.Freq = point; else p.Period = point;
            Assert.Equal(0, new SensitivityServiceImpl().beginTest(type, source, counter, cp, ref p));
            return p;
        }

        [Fact]
        public void TheSweepSkipsEmptyRepliesAndUsesTheThresholdAboveOrBelow80MHzAnd12_5ns()
        {
            // First level 0.01 gets "", which is skipped. The level rises to 0.02, where
            // 1000.00000005Hz is off by 5E-8Hz, within the 1Hz threshold, so the voltage is 0.02
            // and the reading is shown in kHz.
            SensitivityContentParam p = Sweep("freq", "1kHz", "0.01", "", "+1.00000000005E+03");
            Assert.Equal("0.02", p.VolTage);
            Assert.Equal("1.00000000005kHz", p.ReFreq);

            // 5Hz 的偏差：80MHz 以下门限 1Hz 不满足，以上门限 10Hz 满足
            Assert.Equal("灵敏度超限", Sweep("freq", "50MHz", "0.01", "+5.00000050000E+07", "+5.00000050000E+07", "+5.00000050000E+07", "+5.00000050000E+07").VolTage);
            // 100MHz falls under FreThreshold2 of 10Hz, so the same 5Hz offset passes at the first
            // level, 0.01. At 50MHz the four replies at 0.01 to 0.04 all fail the 1Hz threshold
            // and 0.05 reaches the alarm.
            Assert.Equal("0.01", Sweep("freq", "100MHz", "0.01", "+1.00000005000E+08").VolTage);
            // 5ps 的偏差：12.5ns 以下门限 1ps 不满足，以上门限 1ns 满足
            Assert.Equal("灵敏度超限", Sweep("period", "10ns", "0.01", "+1.00050000000E-08", "+1.00050000000E-08", "+1.00050000000E-08", "+1.00050000000E-08").VolTage);
            // 20.005ns is 5ps off. Under CycThreshold2 of 1E-9s this passes at 0.01, and the
            // reading is shown back in ns.
            SensitivityContentParam q = Sweep("period", "20ns", "0.01", "+2.00050000000E-08");
            Assert.Equal("0.01", q.VolTage);
            Assert.Equal("20.005ns", q.RePeriod);

            // 起始电平为 0：从 0 起逐级提高，到告警电平仍无读数时结束
            Task<SensitivityContentParam> fromZero = Task.Run(() => Sweep("freq", "1kHz", "0"));
            Assert.True(fromZero.Wait(10000), "the sweep from 0 did not end");
            Assert.Equal("灵敏度超限", fromZero.Result.VolTage);
        }

        [Fact]
        public void UnitsAreConvertedBetweenReadingsAndPointValues()
        {
            // convertDt writes an exponent reading as a plain decimal: +1.00000000010E-03 becomes
            // 0.0010000000001.
            Assert.Equal("10000000", UnitConvertHelper.convertDt("+1.00000000000E+07"));
            Assert.Equal("0.0010000000001", UnitConvertHelper.convertDt("+1.00000000010E-03"));
            Assert.Equal(1.0E7, UnitConvertHelper.convertHZ("10MHz"));
            Assert.Equal(2.5E9, UnitConvertHelper.convertHZ("2.5GHz"));
            Assert.Equal(1500, UnitConvertHelper.convertHZ("1.5kHz"));
            Assert.Equal(0.001, UnitConvertHelper.convertS("1ms"));
            Assert.Equal(1E-07, UnitConvertHelper.convertS("100ns"));
            Assert.Equal(2, UnitConvertHelper.convertS("2s"));
            // hzConvert scales a value in Hz into the unit of the first argument: 10000000.5Hz
            // divided by 1E6 gives 10.0000005MHz.
            Assert.Equal("10.0000005MHz", UnitConvertHelper.hzConvert("10MHz", "10000000.5"));
            Assert.Equal("999.9999999Hz", UnitConvertHelper.hzConvert("1000Hz", "999.9999999"));
            Assert.Equal("1.0000001ms", UnitConvertHelper.sConvert("1ms", "0.0010000001"));
            // sConvert does the same for seconds: 0.0000005s in us gives 0.5us, so a result below
            // one unit keeps that unit rather than moving to a smaller one.
            Assert.Equal("0.5us", UnitConvertHelper.sConvert("1us", "0.0000005"));
        }
    }
}
