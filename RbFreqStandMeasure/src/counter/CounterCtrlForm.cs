/*
 * Shows the test points for one selected frequency counter in a grid, lets the user add, edit and
 * delete them, and runs a measurement pass over them. The grid is bound to a DataTable that
 * LoadCounterDetecInitList rebuilds. It fills the table from the stored measurement history for
 * the selected device and mode, or from the stored test points when there is no history. Choosing
 * a counter or a mode reloads the table and clears the detected flag. Editing column 4 is checked
 * by checkFreq or checkCyc, converted by freAndCycle and saved through counterDetecInitService.
 * btnStart_Click checks the counter IP, locks the controls and starts a worker thread. That thread
 * measures each row through sensitivityService, stores each result and writes it back to the grid
 * through Invoke. After a run, detected makes later edits store all rows again through
 * updateDatabase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl;
using System.Text.RegularExpressions;
using Raldeza.Renvovio.RbFreqStandMeasure.home;

namespace Raldeza.Renvovio.RbFreqStandMeasure.counter {
    /// <summary>
    /// 频率计数器控制面板
    /// </summary>
    public partial class CounterCtrlForm : UserControl {
        // 添加保存表格数据表
        private DataTable table_counterDetecInit = null;
        /// <summary>
        /// Services used by this control: devices, dictionary check parameters, stored test points,
        /// stored measurement results, and the sensitivity test that drives the instruments.
        /// </summary>
        private DeviceService deviceService = new DeviceServiceImpl();
        private DictService dictService = new DictServiceImpl();
        private CounterDetecInitService counterDetecInitService = new CounterDetecInitServiceImpl();
        private CounterDataService counterDataService = new CounterDataServiceImpl();
        private SensitivityService sensitivityService = new SensitivityServiceImpl();
        /// <summary>
        /// colStdValue and colValue are replaced in InitTableCounter by the header labels above
        /// columns 4 and 5, so the mode switch can rename those two headers.
        /// </summary>
        private Label colStdValue = new Label();
        private Label colValue = new Label();
        /// <summary>
        /// devType and devCode are taken from the first device that matches the name search in
        /// LoadCounterDetecInitList, and are copied into every row; devPort is a fixed text that
        /// goes into column 3 of every row.
        /// </summary>
        private string devType = "";
        private string devCode = "";
        private string devPort = "输入A";
        //计数器ID 历史数据查询用
        private long deviceId = 0;
        // 增加一行
        private bool isAdd = false;
        // 是否检测结束 用于保存结果
        private bool detected = false;
        /// <summary>
        /// gPIBService is used for the signal source and tcpService for the counter. The first
        /// entry of each getId list fills the text boxes; both are opened in the worker thread and
        /// closed after its loop.
        /// </summary>
        GPIBService gPIBService = new GPIBServiceImpl();
        GPIBService tcpService = new TCPServiceImpl();

        /// <summary>
        /// Holds the column 4 text from before an edit, so CellEndEdit can put it back when an edit
        /// of an existing row is rejected; it is reset to "" after that restore.
        /// </summary>
        private string valueOld = "";

        //添加表头颜色
        private readonly Color titleBackColor = Color.FromArgb(63, 132, 215);
        //表头字体
        private readonly Font titleFont = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel, 134);

        /// <summary>
        /// Static, so it can be read through the class without an instance; set true when a run
        /// starts and false when the worker thread finishes.
        /// </summary>
        public static bool isDetecting = false;

        public CounterCtrlForm() {
            InitializeComponent();

            // The devices are bound by DevName for display and by Id for value;
            // comboBox_counters_SelectedIndexChanged casts SelectedItem to DeviceDto and depends
            // on this binding.
            List<DeviceDto> list = deviceService.getAllCounter();
            comboBox_counters.DataSource = list;
            comboBox_counters.DisplayMember = "DevName";
            comboBox_counters.ValueMember = "Id";

            // The header labels must exist before any load, because the mode handler renames
            // colStdValue and colValue.
            InitTableCounter();

            // When text_devName is still empty, this only creates an empty table and binds nothing
            // (see the check at the top of LoadCounterDetecInitList).
            LoadCounterDetecInitList();

            // The instrument IDs are read only when at least one counter exists.
            if (list != null && list.Count > 0) {
                string[] signalIds = this.gPIBService.getId();
                if (signalIds != null && signalIds.Length > 0) {
                    text_signal.Text = signalIds[0];
                }
                string[] counterIds = this.tcpService.getId();
                if (counterIds != null && counterIds.Length > 0) {
                    // The counter ID has the same form that btnStart_Click builds for open,
                    // "TCPIP0::<ip>::INSTR". Splitting on ':' gives "TCPIP0", "", "<ip>", "",
                    // "INSTR", so index 2 is the IP.
                    text_counterIp.Text = counterIds[0].Split(':')[2];
                }
            }
            
        }

        

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitTableCounter() {
            // Builds a custom header over the grid's 50 px column-header row: a 710x50 panel with
            // labels laid on top of it. BringToFront keeps each label above the panel. The label x
            // positions (0, 46, 145, 242, 285, 377, 485, 580) follow the column widths set in
            // LoadCounterDetecInitList (50, 95, 95, 50, 85, 105, 85, 129). If you change either
            // set of numbers, change the other to match.
            this.dataGridView_CounterResult.DataSource = null;
            //添加表格的第一行
            Panel pan = new Panel {
                BackColor = Color.White,
                Size = new Size(710, 50),
                Location = new Point(0, 0)
            };
            pan.BackColor = this.titleBackColor;
            this.dataGridView_CounterResult.Controls.Add(pan);
            Label indexLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "序号",
                Location = new Point(0, 0),
                Size = new Size(50, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(indexLabel);
            indexLabel.BringToFront();

            Label stdTypeLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "仪器型号",
                Location = new Point(46, 0),
                Size = new Size(100, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(stdTypeLabel);
            stdTypeLabel.BringToFront();

            Label stdCoedLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "仪器编号",
                Location = new Point(145, 0),
                Size = new Size(100, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(stdCoedLabel);
            stdCoedLabel.BringToFront();

            Label stdNameLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "描述",
                Location = new Point(242, 0),
                Size = new Size(50, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(stdNameLabel);
            stdNameLabel.BringToFront();

            // A new label replaces the field's initial one, so the mode switch renames the label
            // that is actually on the grid.
            this.colStdValue = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "输出频率",
                Location = new Point(285, 0),
                Size = new Size(100, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(this.colStdValue);
            this.colStdValue.BringToFront();

            this.colValue = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "测量频率",
                Location = new Point(377, 0),
                Size = new Size(100, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(this.colValue);
            this.colValue.BringToFront();

            Label sensitivityLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "灵敏度(Vpp)",
                Location = new Point(485, 0),
                Size = new Size(95, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(sensitivityLabel);
            sensitivityLabel.BringToFront();

            Label logTimeLabel = new Label {
                Font = this.titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = this.titleBackColor,
                AutoSize = false,
                Text = "测量时间",
                Location = new Point(580, 0),
                Size = new Size(94, 50)
            };
            this.dataGridView_CounterResult.Controls.Add(logTimeLabel);
            logTimeLabel.BringToFront();
        }

        /// <summary>
        /// 加载测试表格
        /// </summary>
        private void LoadCounterDetecInitList() {
            // The table is built fresh on every call. Other methods read its ten columns by
            // position: 4 output value, 5 measured value, 6 sensitivity, 7 time, 8 test-point id,
            // 9 measurement record id.
            table_counterDetecInit = new DataTable();
            table_counterDetecInit.Columns.Add("index", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("devType", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("devNo", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("devPort", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("stdValue", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("value", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("sensitivity", Type.GetType("System.String"));
            table_counterDetecInit.Columns.Add("logTime", Type.GetType("System.String"));
            // History rows carry -1 here; rows from stored test points carry -1 in counterDataId;
            // rows added by btn_add carry -1 in both.
            table_counterDetecInit.Columns.Add("initId", Type.GetType("System.Int32"));
            table_counterDetecInit.Columns.Add("counterDataId", Type.GetType("System.Int64"));
            // All later work runs only when a device name is set, including the grid binding and
            // the column setup. Otherwise the new table is left unbound.
            if (!text_devName.Text.Equals("")) {
                // The search passes only the name; the first match supplies the model and code
                // shown in every row.
                List<DeviceDto> list = this.deviceService.search(this.text_devName.Text.ToString(), "", "", "", "", "");
                if (list != null && list.Count > 0) {
                    devType = list[0].DevTypeName;
                    devCode = list[0].DevCode;
                }
                // "1" for the frequency mode text and "2" for anything else, the same mapping
                // btnStart_Click uses for typeId and updateDatabase uses for detecType.
                string detecType = textBox_detecModel.Text.Equals("频率测量") ? "1" : "2";

                // History is looked up by deviceId, which comboBox_counters_SelectedIndexChanged
                // sets before it calls this method.
                List<CounterData> historyList = counterDataService.getHistory(deviceId, "", detecType);
                // If any history exists, only history is shown and the stored test points are not
                // listed.
                if (historyList != null && historyList.Count > 0) {
                    int index = 1;
                    foreach (CounterData counterData in historyList) {
                        table_counterDetecInit.Rows.Add(
                            index,
                            devType,//仪器型号
                            devCode,//仪器编号
                            devPort,//输入A
                            counterData.OutValue,//输出频率
                            counterData.Value,//测量频率
                            counterData.Sensitivity,//灵敏度
                            counterData.LogTime,//测量时间
                            -1,
                            counterData.Id//计数器数据ID
                        );
                        index++;
                    }
                } else {
                    // getAll takes no device argument. The mode decides whether each point's Cycle
                    // or its Frequency goes into column 4.
                    List<CounterDetecInit> initList = counterDetecInitService.getAll();
                    if (initList != null && initList.Count > 0) {
                        int index = 1;
                        foreach (CounterDetecInit counterDetecInit in initList) {
                            if (textBox_detecModel.Text.Equals("周期测量")) {
                                table_counterDetecInit.Rows.Add(
                                    index,
                                    devType,//仪器型号
                                    devCode,//仪器编号
                                    devPort,//输入A
                                    counterDetecInit.Cycle,//输出周期
                                    "",//测量周期
                                    "",//灵敏度
                                    "",//测量时间
                                    counterDetecInit.Id,//频率计数器初始化ID
                                    -1
                                );
                            } else {
                                table_counterDetecInit.Rows.Add(
                                    index,
                                    devType,//仪器型号
                                    devCode,//仪器编号
                                    devPort,//输入A
                                    counterDetecInit.Frequency,//输出频率
                                    "",//测量频率
                                    "",//灵敏度
                                    "",//测量时间
                                    counterDetecInit.Id,//频率计数器初始化ID
                                    -1
                                );
                            }

                            index++;
                        }
                    }
                }
            // Binding creates the grid columns in table order, so each Columns[n] below is the
            // table column of the same index.
            dataGridView_CounterResult.DataSource = table_counterDetecInit;
            // The two id columns are hidden but still read by position in the delete, edit and run
            // code.
            dataGridView_CounterResult.Columns[8].Visible = false;
            dataGridView_CounterResult.Columns[9].Visible = false;
            dataGridView_CounterResult.Columns[0].Width = 50;
            dataGridView_CounterResult.Columns[1].Width = 95;
            dataGridView_CounterResult.Columns[2].Width = 95;
            dataGridView_CounterResult.Columns[3].Width = 50;
            dataGridView_CounterResult.Columns[4].Width = 85;
            dataGridView_CounterResult.Columns[5].Width = 105;
            dataGridView_CounterResult.Columns[6].Width = 85;
            dataGridView_CounterResult.Columns[7].Width = 129;

            //存储key值或者不能通过编辑的的列
            dataGridView_CounterResult.Columns[0].ReadOnly = true;
            dataGridView_CounterResult.Columns[1].ReadOnly = true;
            dataGridView_CounterResult.Columns[2].ReadOnly = true;
            dataGridView_CounterResult.Columns[3].ReadOnly = true;
            dataGridView_CounterResult.Columns[4].ReadOnly = true;
            dataGridView_CounterResult.Columns[5].ReadOnly = true;
            dataGridView_CounterResult.Columns[6].ReadOnly = true;
            dataGridView_CounterResult.Columns[7].ReadOnly = true;
            }
            

        }

        /// <summary>
        /// comboBox_counters lies at the same spot as text_devName; this arrow button opens its
        /// list.
        /// </summary>
        private void btn_downCounterList_Click(object sender, EventArgs e) {
            comboBox_counters.DroppedDown = true;
        }

        private void comboBox_counters_SelectedIndexChanged(object sender, EventArgs e) {
            // deviceId must be set before the reload, because the history query in
            // LoadCounterDetecInitList uses it.
            text_devName.Text = ((DeviceDto)this.comboBox_counters.SelectedItem).DevName;
            deviceId = ((DeviceDto)this.comboBox_counters.SelectedItem).Id;
            // The reload shows stored data, not a fresh run, so detected is cleared and edits do
            // not write rows back.
            LoadCounterDetecInitList();
            // 如果选择了新的计数器 那么检测结束标志位设置为false
            detected = false;
            //加载IP
            if (this.gPIBService.getId() != null && this.gPIBService.getId().Length > 0) {
                this.text_signal.Text = this.gPIBService.getId()[0];
            }
            if (this.tcpService.getId() != null && this.tcpService.getId().Length > 0) {
                this.text_counterIp.Text = this.tcpService.getId()[0].Split(':')[2];
            }
        }

        /// <summary>
        /// comboBox_detecModel lies behind textBox_detecModel; this button opens its list.
        /// </summary>
        private void btn_dropDetecModel_Click(object sender, EventArgs e) {
            comboBox_detecModel.DroppedDown = true;
        }

        //切换测量模式
        private void comboBox_detecModel_SelectedIndexChanged(object sender, EventArgs e) {
            // From here on, the rest of the form treats textBox_detecModel's text as the current
            // mode, comparing it with the two item texts.
            textBox_detecModel.Text = comboBox_detecModel.SelectedItem.ToString();
            // The two headers are renamed first, then the table is reloaded so that column 4 holds
            // Frequency or Cycle values and history of the matching type.
            if (textBox_detecModel.Text.Equals("频率测量")) {
                this.colStdValue.Text = "输出频率";
                this.colValue.Text = "测量频率";
            } else if (textBox_detecModel.Text.Equals("周期测量")) {
                this.colStdValue.Text = "输出周期";
                this.colValue.Text = "测量周期";
            }
            LoadCounterDetecInitList();
            // 切换了测量模式 显示的不是检测结果 检测结束标志位设置为false
            detected = false;
        }

        /// <summary>
        /// Unlocks only the clicked cell and starts editing it. valueOld is captured only for
        /// column 4, because that is the only column CellEndEdit checks and restores.
        /// </summary>
        private void dataGridView_CounterResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            dataGridView_CounterResult.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            dataGridView_CounterResult.CurrentCell = dataGridView_CounterResult.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dataGridView_CounterResult.BeginEdit(true);
            //输出值列
            if (e.ColumnIndex == 4) {
                this.valueOld = dataGridView_CounterResult.CurrentCell.Value.ToString();
            }
        }

        //删除表格中的某行
        private void benDelete_Click(object sender, EventArgs e) {
            // With FullRowSelect and MultiSelect off, at most one row is selected; the removal
            // below reads CurrentRow.
            if (dataGridView_CounterResult.SelectedRows.Count <= 0) {
                MessageBox.Show("请选择想要删除的记录！");
                return;
            }
            if (MessageBox.Show("确认删除选中记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // The hidden column 8 id is passed to delete as is; rows that come from history or
                // from btn_add hold -1 there.
                int initId = Convert.ToInt32(dataGridView_CounterResult.CurrentRow.Cells[8].Value);
                this.counterDetecInitService.delete(initId);
                string curOutValue = dataGridView_CounterResult.CurrentRow.Cells[4].Value.ToString();
                string curValue = dataGridView_CounterResult.CurrentRow.Cells[5].Value.ToString();
                string curSsensitivity = dataGridView_CounterResult.CurrentRow.Cells[6].Value.ToString();
                string curLogTime = dataGridView_CounterResult.CurrentRow.Cells[7].Value.ToString();
                // Both the output value and the sensitivity must be non-empty, which holds for a
                // measured row. The stored measurement is then matched by deviceId, output value
                // and log time.
                if (!String.IsNullOrEmpty(curOutValue) && !String.IsNullOrEmpty(curSsensitivity)) {
                    this.counterDataService.delete(this.deviceId, curOutValue, curLogTime);
                }
                MessageBox.Show("删除成功", "提示");
                // Reloads from storage so that the grid shows what remains.
                LoadCounterDetecInitList();
            }
        }

        //添加测试项目
        private void btn_add_Click(object sender, EventArgs e) {
            // A device must be chosen first, since the row copies devType and devCode.
            if (text_devName.Text.Equals("")) {
                MessageBox.Show("请先选择待检测计数器");
            } else {
                // 设置添加标志位
                this.isAdd = true;
                // The row count before the add is both the new row's index and its position in the
                // grid. With 3 rows, index is 3 and the shown number is 4.
                int index = table_counterDetecInit.Rows.Count;
                // 数据表格中添加行数据
                table_counterDetecInit.Rows.Add(
                    index + 1,
                    devType,
                    devCode,
                    devPort,
                    "",
                    "",
                    "",
                    "",
                    -1,
                    -1
                );
                // Only column 4 is unlocked; CellEndEdit validates it and removes the row if the
                // value is rejected while isAdd is set.
                dataGridView_CounterResult.Rows[index].Cells[4].ReadOnly = false;
                // 控制光标位置
                dataGridView_CounterResult.CurrentCell = dataGridView_CounterResult.Rows[index].Cells[4];
                // 控制数据表格进行编辑
                dataGridView_CounterResult.BeginEdit(true);
                // 保存频率计数器输出项原来的值 用于做编辑后是否有值的判断
                // 如果是增加一个空行是没有旧值的 要注意这点 
                this.valueOld = dataGridView_CounterResult.CurrentCell.Value.ToString();
            }
        }

        private void roundButton1_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// 计算频率或者周期
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string freAndCycle(string val) {
            string fre = val;
            string cyc = "";

            double freD = 0;
            double cycD = 0;

            // The Hz family is tested before the s family. kHz, MHz and GHz cut 3 characters; a
            // bare Hz cuts 2.
            if (fre.Contains("Hz")) {
                if (fre.Contains("kHz")) {
                    freD = Convert.ToDouble(Convert.ToDouble(fre.Substring(0, fre.Length - 3)) * 1000);
                } else if (fre.Contains("MHz")) {
                    freD = Convert.ToDouble(Convert.ToDouble(fre.Substring(0, fre.Length - 3)) * 1000 * 1000);
                } else if (fre.Contains("GHz")) {
                    freD = Convert.ToDouble(Convert.ToDouble(fre.Substring(0, fre.Length - 3)) * 1000 * 1000 * 1000);
                } else {
                    freD = Convert.ToDouble(Convert.ToDouble(fre.Substring(0, fre.Length - 2)));
                    //频率=1Hz时，周期设置为1s
                    if (freD == 1) {
                        return "1s";
                    }
                }
                //频率输入0时，不返回周期值
                if (freD == 0) {
                    return null;
                }
                double result = Double.Parse((1 / freD).ToString());
                //判断小数点后有几位有效数
                int rValidNum = 0;
                if (result.ToString().Contains("E")) {
                    rValidNum = Convert.ToInt32(result.ToString().Split('E')[1].Replace("-", "")) - 1;
                } else {
                    string[] rParts = result.ToString().Split('.');
                    string rStr = rParts.Length > 1 ? rParts[1] : "";
                    for (int i = 0; i < rStr.Length; i++) {
                        if (rStr[i].Equals('0')) {
                            rValidNum++;
                        } else {
                            break;
                        }
                    }
                }

                // The zero count picks the unit: fewer than 2 gives s; 2 to 4 gives ms, or us when
                // below 1 ms; 5 to 7 gives us, or ns when below 1 us; 8 or more gives ns.
                if (rValidNum < 2)//1s
                {
                    cyc = result + "s";
                } else if (rValidNum >= 2 && rValidNum < 5)//1ms
                  {
                    cyc = (result * 1000) + "ms";
                    if ((result * 1000) < 1) {
                        cyc = (result * 1000 * 1000) + "us";
                    }
                } else if (rValidNum >= 5 && rValidNum < 8)//1us
                  {
                    double temp = result * 1000 * 1000;
                    if (temp < 1) {
                        cyc = (result * 1000 * 1000 * 1000) + "ns";
                    } else {
                        cyc = (result * 1000 * 1000) + "us";
                    }
                } else if (rValidNum >= 8)//1ns
                  {
                    cyc = (result * 1000 * 1000 * 1000) + "ns";
                }
            } else if (fre.Contains("s")) {
                if (fre.Contains("ms")) {
                    cycD = Convert.ToDouble(fre.Substring(0, fre.Length - 2)) / 1000;
                } else if (fre.Contains("us")) {
                    cycD = Convert.ToDouble(fre.Substring(0, fre.Length - 2)) / 1000 / 1000;
                } else if (fre.Contains("ns")) {
                    cycD = Convert.ToDouble(fre.Substring(0, fre.Length - 2)) / 1000 / 1000 / 1000;
                } else {
                    cycD = Convert.ToDouble(fre.Substring(0, fre.Length - 1));
                    //周期设置为1s时，频率设置为1Hz
                    if (cycD == 1) {
                        return "1Hz";
                    }
                }

                //周期输入0时，不返回频率值
                if (cycD == 0) {
                    return null;
                }
                double result = 1 / cycD;
                //判断是kHz\MHz\GHz
                int valIntLength = result.ToString().Split('.')[0].Length;
                if (valIntLength > 0 && valIntLength <= 3) {
                    cyc = result + "Hz";
                }
                //判断是kHz
                if (valIntLength > 3 && valIntLength <= 6) {
                    cyc = (result / 1000) + "kHz";
                }
                //判断是MHz
                if (valIntLength > 6 && valIntLength <= 9) {
                    cyc = (result / 1000 / 1000) + "MHz";
                }
                //判断是GHz
                if (valIntLength > 9) {
                    cyc = (result / 1000 / 1000 / 1000) + "GHz";
                }
            }
            // Input matching neither unit family returns the initial "".
            return cyc;
        }

        private void dataGridView_CounterResult_CellValueChanged(object sender, DataGridViewCellEventArgs e) {

        }

        //启动检定
        private void btnStart_Click(object sender, EventArgs e) {
            // Both instruments must report an ID, or the run returns without a message.
            string[] signalIds = this.gPIBService.getId();
            if (signalIds != null && signalIds.Length > 0) {
                this.text_signal.Text = signalIds[0];
            } else {
                return;
            }
            string[] counterIds = this.tcpService.getId();
            if (counterIds != null && counterIds.Length > 0) {
                // The IP box is overwritten from the counter's ID before validation, so the checks
                // below test the derived address.
                this.text_counterIp.Text = counterIds[0].Split(':')[2];
            } else {
                return;
            }
            if (this.text_counterIp.Text.Equals("")) {
                MessageBox.Show("请输入频率计数器IP！");
                return;
            } else {
                // The address must have four dot-separated parts, each made of digits only and
                // between 0 and 255.
                string[] ipArr = this.text_counterIp.Text.Split('.');
                if (ipArr.Length != 4) {
                    MessageBox.Show("请输入正确的频率计数器IP！");
                    return;
                } else {
                    foreach (string item in ipArr) {
                        string pattern = @"^[0-9]+$";
                        Regex rx = new Regex(pattern);
                        if (!rx.IsMatch(item)) {
                            MessageBox.Show("请输入正确的频率计数器IP！");
                            return;
                        } else {
                            if ((Convert.ToInt32(item) < 0 || Convert.ToInt32(item) > 255)) {
                                MessageBox.Show("请输入正确的频率计数器IP！");
                                return;
                            }
                        }
                    }
                }
            }


            //设置表格只读
            dataGridView_CounterResult.ReadOnly = true;
            //设置按钮只读
            isDetecting = true;
            // The controls stay locked until the worker thread's final Invoke unlocks them.
            btn_add.Enabled = false;
            benDelete.Enabled = false;
            btn_dropDetecModel.Enabled = false;
            //禁用按钮
            this.text_devName.ReadOnly = true;
            this.btn_downCounterList.Enabled = false;
            this.btnStart.Enabled = false;
            this.btn_dropDetecModel.Enabled = false;
            this.textBox_detecModel.ReadOnly = true;
            this.btn_dropDetecModel.Enabled = false;
            //设置正在测试的项目
            SetDevTestDlg.inDetecCounterId = deviceId;
            // type picks the test kind passed to beginTest; typeId is the stored type code, "1"
            // for frequency and "2" for period.
            string type = textBox_detecModel.Text.Equals("频率测量") ? "freq" : "period";
            string typeId = type.Equals("freq") ? "1" : "2";
            // The address is read on the UI thread here, and the worker uses this copy.
            string counterIp = this.text_counterIp.Text;
            // The measurement loop runs on a worker thread so the form keeps responding while each
            // point is tested; it writes the grid and the controls through Invoke on the UI thread.
            new Thread(delegate () {
                // The check parameters are read once and passed to every row's test.
                List<CounterDetecInit> list = this.counterDetecInitService.getAll();
                CounterCheckParam cp = dictService.getCounterCheckParam();
                gPIBService.open(gPIBService.getId()[0]);
                // The counter is opened with the resource string rebuilt from the checked IP.
                tcpService.open("TCPIP0::" + counterIp + "::INSTR");
                // index keeps table_counterDetecInit's row in step with the grid row being
                // measured; both start at 0.
                int index = 0;
                foreach (DataGridViewRow dr in dataGridView_CounterResult.Rows) {
                    SensitivityContentParam contentparam = new SensitivityContentParam();
                    if (type.Equals("freq")) {
                        // Column 4 text goes to Freq or Period, and CheckModel is "0" for
                        // frequency or "1" for period.
                        contentparam.Freq = dr.Cells[4].Value.ToString();
                        contentparam.CheckModel = "0";
                    } else {
                        contentparam.Period = dr.Cells[4].Value.ToString();
                        contentparam.CheckModel = "1";
                    }
                    // A result of 0 gives the measured frequency or period. Any other result
                    // leaves refreq empty, but the row is still stored with the voltage and time
                    // from contentparam.
                    int testResult = sensitivityService.beginTest(type, gPIBService, tcpService, cp, ref contentparam);
                    string refreq = "";
                    if (testResult == 0) {
                        refreq = (type.Equals("freq") ? contentparam.ReFreq : contentparam.RePeriod);
                    }
                    // Each row is stored as soon as it is measured; the returned id goes into
                    // hidden column 9.
                    long counterDataId = counterDataService.add(deviceId, dr.Cells[4].Value.ToString(), refreq, contentparam.VolTage, contentparam.CheckTime.ToString("yyyy-MM-dd HH:mm:ss"), typeId);
                    // Invoke runs on the UI thread and waits for it to finish before the next row
                    // is measured.
                    this.Invoke((MethodInvoker)delegate () {
                        table_counterDetecInit.Rows[index][9] = counterDataId;
                        dr.Cells[5].Value = refreq;
                        dr.Cells[6].Value = contentparam.VolTage;
                        dr.Cells[7].Value = contentparam.CheckTime;
                    });
                    index++;
                }
                // Both instruments are closed only after every row has been measured.
                gPIBService.close();
                tcpService.close();
                // Restores the controls locked at the start and clears the running device id.
                this.Invoke((MethodInvoker)delegate () {
                    //删除标志
                    SetDevTestDlg.inDetecCounterId = -1;
                    // 所有测试完成后设置按钮状态
                    this.text_devName.ReadOnly = false;
                    this.btn_downCounterList.Enabled = true;
                    this.btnStart.Enabled = true;
                    this.btn_dropDetecModel.Enabled = true;
                    this.textBox_detecModel.ReadOnly = false;
                    // 解锁编辑
                    dataGridView_CounterResult.ReadOnly = false;
                    btn_add.Enabled = true;
                    benDelete.Enabled = true;
                });
                // 设置结果保存 可保存的标志 只要到达这个位置 都说明是可保存状态
                detected = true;
                isDetecting = false;
            }
            ).Start();
        }

        /// <summary>
        /// 定义编辑后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CounterResult_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            int initId = Convert.ToInt32(dataGridView_CounterResult.Rows[e.RowIndex].Cells[8].Value);
            // editedVal is read from whatever cell was edited, but only column 4 is validated and
            // saved as a test point.
            string editedVal = dataGridView_CounterResult.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            if (e.ColumnIndex == 4) {
                if (String.IsNullOrEmpty(editedVal)) {
                    // The first two characters of the mode text name the quantity in the message.
                    // A rejected new row is removed from the table; a rejected existing row gets
                    // valueOld back.
                    MessageBox.Show("输出" + this.textBox_detecModel.Text.Substring(0, 2) + "不能为空，操作失败！");
                    if (isAdd) {
                        // 上一步操作是添加 重置添加标志位
                        table_counterDetecInit.Rows.RemoveAt(table_counterDetecInit.Rows.Count - 1);
                    } else {
                        dataGridView_CounterResult.CurrentCell.Value = this.valueOld;
                        this.valueOld = "";
                    }
                    this.isAdd = false;
                    return;
                }
                // 频率+ 编辑检测
                if (this.textBox_detecModel.Text.Equals("频率测量")) {
                    // A value must pass the pattern check and also convert to a non-null result;
                    // "0Hz" passes checkFreq, but freAndCycle returns null, so it is rejected.
                    if (!this.checkFreq(editedVal) || this.freAndCycle(editedVal) == null) {
                        MessageBox.Show("请输入正确的带单位的频率值(Hz\\kHz\\MHz\\GHz)");
                        if (isAdd) {
                            // 上一步操作是添加 重置添加标志位
                            table_counterDetecInit.Rows.RemoveAt(table_counterDetecInit.Rows.Count - 1);
                        } else {
                            dataGridView_CounterResult.CurrentCell.Value = this.valueOld;
                            this.valueOld = "";
                        }
                        this.isAdd = false;
                        return;
                    }
                } else {
                    if (!this.checkCyc(editedVal) || this.freAndCycle(editedVal) == null) {
                        MessageBox.Show("请输入正确的带单位的周期值(s\\ms\\us\\ns)");
                        if (isAdd) {
                            // 上一步操作是添加 重置添加标志位
                            table_counterDetecInit.Rows.RemoveAt(table_counterDetecInit.Rows.Count - 1);
                        } else {
                            dataGridView_CounterResult.CurrentCell.Value = this.valueOld;
                            this.valueOld = "";
                        }
                        this.isAdd = false;
                        return;
                    }
                }
                // Both forms are saved: in frequency mode the period is derived, in period mode
                // the frequency. Example: "1kHz" stores "1kHz" and "1ms".
                string fre = "";
                string cyc = "";
                // 获取频率和周期值 (注意测量模式的改变会实时改变计算出来的值)
                if (this.textBox_detecModel.Text.Equals("频率测量")) {
                    fre = editedVal;
                    cyc = freAndCycle(fre);
                } else {
                    cyc = editedVal;
                    fre = freAndCycle(cyc);
                }
                //  保存频率计数器初始化 并存储返回的检测初始化ID
                long id = counterDetecInitService.addOrUpdate(fre, cyc);
                dataGridView_CounterResult.Rows[e.RowIndex].Cells[8].Value = id;
                this.isAdd = false;
            }
            // Once a run has measured the rows, every edit, including a rejected-then-restored one
            // that reaches here, writes all rows through counterDataService.add.
            if (detected) updateDatabase();
        }

        /// <summary>
        /// 检测频率
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool checkFreq(string val) {
            // Needs a Hz-family unit. The first unit found, in the order kHz, MHz, GHz, Hz, is
            // removed, and the rest must be digits and dots only. Example: "12.5MHz" leaves
            // "12.5", which passes.
            string freq = val;
            string pattern = @"^[0-9.]+$";
            Regex rx = new Regex(pattern);

            if (!freq.Contains("Hz") && !freq.Contains("kHz") && !freq.Contains("MHz") && !freq.Contains("GHz")) {
                return false;
            } else {
                if (freq.Contains("kHz")) {
                    freq = freq.Replace("kHz", "");
                } else if (freq.Contains("MHz")) {
                    freq = freq.Replace("MHz", "");
                } else if (freq.Contains("GHz")) {
                    freq = freq.Replace("GHz", "");
                } else {
                    freq = freq.Replace("Hz", "");
                }
                if (!rx.IsMatch(freq)) {
                    return false;
                } else {
                    return true;
                }
            }
        }

        /// <summary>
        /// 检测测量周期
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool checkCyc(string val) {
            // The same check for periods: the first of ms, us, ns, s found is removed, and the
            // rest must be digits and dots. Example: "20us" leaves "20".
            string cyc = val;
            string pattern = @"^[0-9.]+$";
            Regex rx = new Regex(pattern);

            if (!cyc.Contains("s") && !cyc.Contains("ms") && !cyc.Contains("us") && !cyc.Contains("ns")) {
                return false;
            } else {
                if (cyc.Contains("ms")) {
                    cyc = cyc.Replace("ms", "");
                } else if (cyc.Contains("us")) {
                    cyc = cyc.Replace("us", "");
                } else if (cyc.Contains("ns")) {
                    cyc = cyc.Replace("ns", "");
                } else {
                    cyc = cyc.Replace("s", "");
                }
                if (!rx.IsMatch(cyc)) {
                    return false;
                } else {
                    return true;
                }
            }
        }
        //保存到数据库
        private void updateDatabase() {
            // Every grid row is written through add with the current mode's type code, using the
            // output, measured, sensitivity and time cells.
            string detecType = textBox_detecModel.Text.Equals("频率测量") ? "1" : "2";
            foreach (DataGridViewRow dataGridViewRow in dataGridView_CounterResult.Rows) {
                counterDataService.add(deviceId, dataGridViewRow.Cells[4].Value.ToString(), dataGridViewRow.Cells[5].Value.ToString(), dataGridViewRow.Cells[6].Value.ToString(), dataGridViewRow.Cells[7].Value.ToString(), detecType);
            }
        }

    }
}
