/*
 * Drives a home panel with two grids: a paged list of devices waiting to be tested and a fixed
 * five-row table of measurement channels. On load the control lays header labels over each grid,
 * fills one page of waiting devices from deviceService and fills the channel rows from
 * getDeviceByChannel, recording free channel numbers in the static channelFreeList.
 * Double-clicking a waiting device opens a dialog seeded with that row and the free channel list.
 * Double-clicking a channel either stops the detection on an occupied channel and reloads both
 * grids, or opens a channel dialog for a free one. Each dialog is modal over a mask window that
 * its HideMaskAction closes.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    public partial class HomeCtrlForm : UserControl
    {
        /// <summary>
        /// Holds the most recently constructed instance; the constructor assigns it, so a second
        /// instance replaces the first here.
        /// </summary>
        public static HomeCtrlForm homeCtrlForm;
        /// <summary>
        /// Mask created by the last ShowMask call; HideMask closes whichever mask is stored here,
        /// and a new ShowMask overwrites the reference without closing the older one.
        /// </summary>
        private MaskForm maskForm;

        /// <summary>
        /// Row count reported by the database for the waiting-device query; pageCount is derived
        /// from it and limitCount.
        /// </summary>
        private int totalCount = 0;
        /// <summary>
        /// One-based page index; the paging buttons set it from the text box and LoadDevToBeTested
        /// may pull it back to the last non-empty page.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Stays at its last value when a load returns no rows, because only the non-empty branch
        /// of LoadDevToBeTested recomputes it.
        /// </summary>
        private int pageCount = 0;
        /// <summary>
        /// Rows per page; InitTableDevList resets it to 4 along with the other paging fields.
        /// </summary>
        private int limitCount = 4;

        /// <summary>
        /// Created in InitTableDevList, so LoadDevToBeTested must not run before it, since it
        /// clears this table's rows first.
        /// </summary>
        private DataTable devToBeTestedTable = null;

        private R_DataBase.Service.DeviceService deviceService = new R_DataBase.Service.Impl.DeviceServiceImpl();

        /// <summary>
        /// Replaced by a new table on every LoadChannelStatus call and then bound to
        /// dataGridView_Channel.
        /// </summary>
        private DataTable channelsTable = null;

        /// <summary>
        /// Channel numbers "1" to "5" as strings that hold no device. LoadChannelStatus rebuilds
        /// it, the device dialog's channel combo box is bound to it, and RowPostPaint reads it to
        /// colour rows. Being static, it is shared by every instance of this control.
        /// </summary>
        public static List<string> channelFreeList = new List<string>();//空闲通道

        /// <summary>
        /// One entry per occupied channel, replaced on every LoadChannelStatus call.
        /// </summary>
        private List<DeviceView> listChannelStatus = new List<DeviceView>();

        private R_DataBase.Service.DetectionItemService detectionItemService = new R_DataBase.Service.Impl.DetectionItemServiceImpl();

        private readonly object obj = new object();

        /// <summary>
        /// Same blue as the designer's labelBase; used for every overlay header panel and label.
        /// </summary>
        private readonly Color titleBackColor = Color.FromArgb(63, 132, 215);

        private readonly Font titleFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

        /// <summary>
        /// Builds the designer controls, registers this instance in homeCtrlForm, turns on
        /// double-buffered user painting, and copies the current clock and receiver status text
        /// into the two public labels.
        /// </summary>
        public HomeCtrlForm()
        {
            InitializeComponent();
            homeCtrlForm = this;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // This is a static switch, so it turns off cross-thread access checks for every
            // control in the process, not just this one; setting control properties from a non-UI
            // thread then raises no InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The labels show the status strings as they are at construction; nothing in this file
            // refreshes them afterwards.
            lock (obj)
            {
                label_clockStatus.Text = tools.FreshStatus.clockStatus;
                label_receiverStatus.Text = StatusCtrlForm.receiverStatus;

            }
        }


        /// <summary>
        /// 待检测设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HomeCtrlForm_Load(object sender, EventArgs e)
        {
            // Order matters: InitTableDevList creates devToBeTestedTable and resets paging before
            // LoadDevToBeTested uses them, and InitTableChannel adds the channel header overlays
            // before the channel rows are bound.
            InitTableDevList();
            LoadDevToBeTested();

            InitTableChannel();
            LoadChannelStatus();
        }
        /// <summary>
        /// 初始化待检测的仪器列表
        /// </summary>
        private void InitTableDevList()
        {
            //移除列
            tableToBeTested.Columns.Clear();
            // The grid's own column header is covered by a blue panel plus labels added as child
            // controls. The label x positions line up with the column widths set in
            // LoadDevToBeTested (hidden id, then 140, 140, 140, 140, 200): e.g. the first label
            // spans 20 to 120, centred on 70, the middle of the first visible column at 0 to 140.
            tableToBeTested.Rows.Clear();
            //表头
            Panel panel_headerBg = new Panel()
            {
                BackColor = Color.White,
                Size = new Size(764, 32),
                Location = new Point(0, 0)
            };
            // Replaces the White given in the initializer, so the header strip ends up
            // titleBackColor.
            panel_headerBg.BackColor = titleBackColor;
            // The panel goes in first; each label added after it is brought to front so it draws
            // over the panel.
            tableToBeTested.Controls.Add(panel_headerBg);
            //仪器名称
            Label table_headerItem_devName = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "仪器名称",
                Location = new Point(20, 0),
                Size = new Size(100, 32)
            };
            tableToBeTested.Controls.Add(table_headerItem_devName);
            table_headerItem_devName.BringToFront();

            //仪器类型
            Label table_headerItem_devTypeName = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "仪器类型",
                Location = new Point(160, 0),
                Size = new Size(100, 32)
            };
            tableToBeTested.Controls.Add(table_headerItem_devTypeName);
            table_headerItem_devTypeName.BringToFront();

            //仪器编号
            Label table_headerItem_devCode = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "仪器编号",
                Location = new Point(300, 0),
                Size = new Size(100, 32)
            };
            tableToBeTested.Controls.Add(table_headerItem_devCode);
            table_headerItem_devCode.BringToFront();

            //联系人
            Label table_headerItem_customerName = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "联系人",
                Location = new Point(444, 0),
                Size = new Size(100, 32)
            };
            tableToBeTested.Controls.Add(table_headerItem_customerName);
            table_headerItem_customerName.BringToFront();

            //送检单位
            Label table_headerItem_customerDev = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "送检单位",
                Location = new Point(602, 0),
                Size = new Size(120, 32)
            };
            tableToBeTested.Controls.Add(table_headerItem_customerDev);
            table_headerItem_customerDev.BringToFront();


            // Paging is reset only here, so later calls to LoadDevToBeTested keep the current
            // page.
            totalCount = 0;
            currentPage = 1;
            pageCount = 0;
            limitCount = 4;
            //初始一个DataTable显示结果
            devToBeTestedTable = new DataTable();

            //添加数据列
            devToBeTestedTable.Columns.Add("id", System.Type.GetType("System.String"));
            // Column order fixes the cell indexes that tableToBeTested_CellDoubleClick reads: 0
            // id, 1 name, 2 type, 3 code, 4 contact, 5 submitting unit.
            devToBeTestedTable.Columns.Add("devName", System.Type.GetType("System.String"));
            devToBeTestedTable.Columns.Add("devTypeName", System.Type.GetType("System.String"));
            devToBeTestedTable.Columns.Add("devCode", System.Type.GetType("System.String"));
            devToBeTestedTable.Columns.Add("customerName", System.Type.GetType("System.String"));
            devToBeTestedTable.Columns.Add("customerDev", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// 加载待检测的设备列表
        /// </summary>
        public void LoadDevToBeTested()
        {
            //先清空
            devToBeTestedTable.Rows.Clear();

            // Count and page query take the same filter arguments, so the page count matches the
            // rows searchPage can return. Worked example for the fallback below: totalCount 8,
            // limitCount 4, currentPage 3 gives (3-1)*4 = 8 >= 8, so currentPage becomes (8+3)/4 =
            // 2.
            totalCount = deviceService.getTotalCount("", "", "", "", "", "1");
            // A page left empty, such as the last one once its only device is assigned to a
            // channel, falls back to the last page that still holds devices.
            if (currentPage > 1 && (currentPage - 1) * limitCount >= totalCount)
                currentPage = Math.Max(1, (totalCount + limitCount - 1) / limitCount);
            //分页查找
            List<DeviceDto> dtoList = deviceService.searchPage("", "", "", "", "", "1", currentPage, limitCount);

            // When the query returns no rows, the grid is hidden behind the "no data" label and
            // pageCount and the page label keep their earlier values.
            if (dtoList != null && dtoList.Count > 0)
            {
                // Ceiling division: 10 devices at 4 per page gives 10/4 = 2 with remainder 2, so
                // pageCount becomes 3.
                pageCount = totalCount / limitCount;
                int remainder = totalCount % limitCount;
                if (remainder != 0)
                    pageCount++;

                //设置分页显示
                setPageLabel();


                // Values are added in the column order declared in InitTableDevList.
                foreach (DeviceDto dto in dtoList)
                {
                    //添加到表中
                    devToBeTestedTable.Rows.Add(new object[]{
                        dto.Id,
                        dto.DevName, 
                        dto.DevTypeName, 
                        dto.DevCode,
                        dto.CustomerName,
                        dto.CustomerDev           
					});
                }
                // Showing the grid and hiding labelNodata reverses the empty-result branch below.
                tableToBeTested.Visible = true;
                labelNodata.Visible = false;

                //DataGrid绑定DataTable
                tableToBeTested.DataSource = devToBeTestedTable;

                //隐藏的ID
                tableToBeTested.Columns[0].Visible = false;
                //设置列宽
                tableToBeTested.Columns[1].Width = 140;
                // Columns[0] to [5] are the columns generated from devToBeTestedTable, so these
                // indexes follow its column order.
                tableToBeTested.Columns[2].Width = 140;
                tableToBeTested.Columns[3].Width = 140;
                tableToBeTested.Columns[4].Width = 140;
                tableToBeTested.Columns[5].Width = 200;

                //设置只读列
                tableToBeTested.Columns[0].ReadOnly = true;
                tableToBeTested.Columns[1].ReadOnly = true;
                tableToBeTested.Columns[2].ReadOnly = true;
                tableToBeTested.Columns[3].ReadOnly = true;
                tableToBeTested.Columns[4].ReadOnly = true;
                tableToBeTested.Columns[5].ReadOnly = true;
            }
            else
            {
                tableToBeTested.Visible = false;
                labelNodata.Visible = true;
            }
        }
        /// <summary>
        /// 双击项目进入编辑项目界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableToBeTested_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from the grid's CurrentCell rather than from the event arguments.
            int rowIndex = this.tableToBeTested.CurrentCell.RowIndex;

            int colIndex = this.tableToBeTested.CurrentCell.ColumnIndex;

            home.SetDevTestDlg setDevTestDlg = new home.SetDevTestDlg();

            // The hidden id column supplies the device id; the other cells fill the dialog's text
            // boxes by the column order of devToBeTestedTable.
            setDevTestDlg.deviceId = Convert.ToInt32(this.tableToBeTested.Rows[rowIndex].Cells[0].Value);
            setDevTestDlg.text_customerDev.Text = this.tableToBeTested.Rows[rowIndex].Cells[5].Value.ToString();
            setDevTestDlg.text_devName.Text = this.tableToBeTested.Rows[rowIndex].Cells[1].Value.ToString();
            setDevTestDlg.text_devCode.Text = this.tableToBeTested.Rows[rowIndex].Cells[3].Value.ToString();
            setDevTestDlg.text_customerName.Text = this.tableToBeTested.Rows[rowIndex].Cells[4].Value.ToString();
            setDevTestDlg.text_devType.Text = this.tableToBeTested.Rows[rowIndex].Cells[2].Value.ToString();
            (setDevTestDlg.Controls.Find("comboBox_channelNo", true)[0] as ComboBox).DataSource = channelFreeList;
            // Only when a channel is free are the group box and save button enabled and the start
            // time prefilled as yyyy-MM-dd HH:mm:ss; otherwise they keep the dialog's own state
            // and the channel box shows a "no free channel" watermark.
            if (channelFreeList.Count > 0)
            {
                setDevTestDlg.Controls.Find("groupBox2", true)[0].Enabled = true;
                setDevTestDlg.Controls.Find("btnSave", true)[0].Enabled = true;
                setDevTestDlg.Controls.Find("timePicker_startTime", true)[0].Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                (setDevTestDlg.Controls.Find("text_channelNo", true)[0] as DevComponents.DotNetBar.Controls.TextBoxX).WatermarkText = "无空闲通道";
            }

            //下面是用lamda表达式的方式来显示和隐藏MaskForm（遮罩窗口）
            setDevTestDlg.HideMaskAction += () => { this.HideMask(); };
            // The mask must be shown before ShowDialog, because ShowDialog blocks until the dialog
            // closes; the dialog's HideMaskAction then closes it.
            ShowMask();
            setDevTestDlg.StartPosition = FormStartPosition.CenterParent;
            // Neither grid is reloaded here after the dialog returns.
            setDevTestDlg.ShowDialog();

        }
        /// <summary>
        /// 设置分页label
        /// </summary>
        private void setPageLabel()
        {
            // With 10 devices, 4 per page and 3 pages this reads 共10条，每页4条，共3页, replacing the
            // designer's sample text; the text box is synced to currentPage.
            label_pageInfo.Text = "共" + totalCount + "条，每页" + limitCount + "条，共" + pageCount + "页";
            textBoxPage.Text = currentPage.ToString();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPre_Click(object sender, EventArgs e)
        {
            // Paging reads the current page from the text box, not from currentPage. Text that is
            // not a number leaves the page as it is.
            short page;
            // Page 1 or below does nothing. With "3" in the box, page 2 loads. A too-large typed
            // value is clamped on load: "9" with 10 devices and 3 pages sets page 8, and since
            // (8-1)*4 = 28 >= 10 the load falls back to page (10+3)/4 = 3.
            if (short.TryParse(textBoxPage.Text, out page) && page > 1)
            {
                currentPage = page - 1;
                LoadDevToBeTested();
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Same parsing as btnPre_Click; text that is not a number leaves the page unchanged.
            short page;
            // Moves only while the parsed page is below pageCount, which comes from the last load
            // that returned rows: "2" of 3 loads page 3, "3" of 3 does nothing.
            if (short.TryParse(textBoxPage.Text, out page) && page < pageCount)
            {
                currentPage = page + 1;
                LoadDevToBeTested();
            }
        }


        /// <summary>
        /// Lays header overlays on the channel grid matching the widths set in LoadChannelStatus
        /// (50, 110, 110, 110, 120, 120, 64, then four of 75), so columns start at 0, 50, 160, 270,
        /// 380, 500, 620, 684, 759, 834 and 909. The last two labels are ordered 日老化率 then 准确度,
        /// matching the icon panels (ageRate icon at panel x 151, accuracy at 224) rather than the
        /// data column order (accuracy 9, agingRate 10). Example: panel x 715 inside
        /// panel_channelList minus the grid's x of 10 puts the ageRate icon at 856 to 872, centred
        /// under the 824 to 899 label.
        /// </summary>
        private void InitTableChannel()
        {
            //移除列
            dataGridView_Channel.Columns.Clear();
            dataGridView_Channel.Rows.Clear();
            //表头
            Panel panel_headerBg = new Panel()
            {
                BackColor = Color.White,
                Size = new Size(984, 30),
                Location = new Point(0, 0)
            };
            // Overrides the White from the initializer, as in InitTableDevList.
            panel_headerBg.BackColor = titleBackColor;
            dataGridView_Channel.Controls.Add(panel_headerBg);
            //通道
            Label table_headerItem_channelNo = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "通道",
                Location = new Point(0, 0),
                Size = new Size(50, 30)
            };
            // Each label is brought to front after being added so it draws over the header panel.
            dataGridView_Channel.Controls.Add(table_headerItem_channelNo);
            table_headerItem_channelNo.BringToFront();

            //仪器名称
            Label table_headerItem_devName = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "仪器名称",
                Location = new Point(50, 0),
                Size = new Size(110, 30)
            };
            dataGridView_Channel.Controls.Add(table_headerItem_devName);
            table_headerItem_devName.BringToFront();

            //仪器编号
            Label table_headerItem_devCode = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "仪器编号",
                Location = new Point(160, 0),
                Size = new Size(110, 30)
            };
            dataGridView_Channel.Controls.Add(table_headerItem_devCode);
            table_headerItem_devCode.BringToFront();

            //送检单位
            Label table_headerItem_customerDev = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "送检单位",
                Location = new Point(270, 0),
                Size = new Size(110, 30)
            };
            dataGridView_Channel.Controls.Add(table_headerItem_customerDev);
            table_headerItem_customerDev.BringToFront();

            //开始时间
            Label label_startTime = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "开始时间",
                Location = new Point(380, 0),
                Size = new Size(120, 30)
            };
            dataGridView_Channel.Controls.Add(label_startTime);
            label_startTime.BringToFront();


            //结束时间
            Label label_endTime = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "结束时间",
                Location = new Point(500, 0),
                Size = new Size(120, 30)
            };
            dataGridView_Channel.Controls.Add(label_endTime);
            label_endTime.BringToFront();

            //状态
            Label table_headerItem_channelStatus = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "状态",
                Location = new Point(620, 0),
                Size = new Size(64, 30)
            };
            dataGridView_Channel.Controls.Add(table_headerItem_channelStatus);
            table_headerItem_channelStatus.BringToFront();


            //开机特性
            Label label_bootFeature = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "开机特性",
                Location = new Point(684, 0),
                Size = new Size(75, 30)
            };
            dataGridView_Channel.Controls.Add(label_bootFeature);
            label_bootFeature.BringToFront();

            //稳定度
            Label label_stablility = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "稳定度",
                Location = new Point(759, 0),
                Size = new Size(75, 30)
            };
            dataGridView_Channel.Controls.Add(label_stablility);
            label_stablility.BringToFront();

            //日老化率
            Label label_agingRate = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "日老化率",
                Location = new Point(824, 0),
                Size = new Size(75, 30)
            };

            //  准确度
            Label label_accuracy = new Label()
            {
                Font = titleFont,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = titleBackColor,
                AutoSize = false,
                Text = "准确度",
                Location = new Point(899, 0),
                Size = new Size(75, 30)
            };
            dataGridView_Channel.Controls.Add(label_accuracy);
            label_accuracy.BringToFront();

            // The aging-rate label is added after the accuracy label; their spans 824 to 899 and
            // 899 to 974 do not overlap, so this order does not change what is drawn.
            dataGridView_Channel.Controls.Add(label_agingRate);
            label_agingRate.BringToFront();

        }

        /// <summary>
        /// Rebuilds the channel table from the database, recomputes channelFreeList and sets the
        /// four result icons for each occupied channel. Row i always stands for channel i+1.
        /// </summary>
        public void LoadChannelStatus()
        {
            channelsTable = new DataTable();

            // Twelve columns; only channelNo through channelStatus and deviceId are ever filled,
            // and startup has a value only in the all-free branch below. Columns 7 to 10 stay
            // empty because occupied rows show icon panels over those cells instead.
            channelsTable.Columns.Add("channelNo", System.Type.GetType("System.String"));//通道=0
            channelsTable.Columns.Add("devName", System.Type.GetType("System.String"));//仪器名称=1
            channelsTable.Columns.Add("devCode", System.Type.GetType("System.String"));
            channelsTable.Columns.Add("customComp", System.Type.GetType("System.String"));
            channelsTable.Columns.Add("startTime", System.Type.GetType("System.String"));
            channelsTable.Columns.Add("endTime", System.Type.GetType("System.String"));
            channelsTable.Columns.Add("channelStatus", System.Type.GetType("System.String"));
            channelsTable.Columns.Add("startup", System.Type.GetType("System.String"));//开启特性=7
            channelsTable.Columns.Add("stablility", System.Type.GetType("System.String"));//稳定度=8
            channelsTable.Columns.Add("accuracy", System.Type.GetType("System.String"));//准确度=9
            channelsTable.Columns.Add("agingRate", System.Type.GetType("System.String"));//老化度=10
            // Int32 so cellDoubleClick can cast the cell value straight to int; it stays empty for
            // free rows.
            channelsTable.Columns.Add("deviceId", System.Type.GetType("System.Int32"));

            // Each entry's Channel string is expected to be "1" to "5".
            listChannelStatus = deviceService.getDeviceByChannel();

            // Five blank rows so each channel can be written by index before its data is known.
            channelsTable.Rows.Add(channelsTable.NewRow());
            channelsTable.Rows.Add(channelsTable.NewRow());
            channelsTable.Rows.Add(channelsTable.NewRow());
            channelsTable.Rows.Add(channelsTable.NewRow());
            channelsTable.Rows.Add(channelsTable.NewRow());
            // Starts with all five channels free, then each occupied one is removed in the loop.
            channelFreeList.Clear();
            channelFreeList.Add("1");//假设都为空闲
            channelFreeList.Add("2");
            channelFreeList.Add("3");
            channelFreeList.Add("4");
            channelFreeList.Add("5");
            if (listChannelStatus != null && listChannelStatus.Count > 0)
            {
                foreach (DeviceView deviceView in listChannelStatus)
                {
                    // Removal matches the string exactly, and the row index is the channel number
                    // minus one, e.g. "3" writes row 2; a channel outside 1 to 5 makes Rows[...]
                    // throw IndexOutOfRangeException.
                    channelFreeList.Remove(deviceView.Channel);

                    int chanelIndex = Convert.ToInt32(deviceView.Channel) - 1;

                    channelsTable.Rows[chanelIndex]["channelNo"] = deviceView.Channel;
                    channelsTable.Rows[chanelIndex]["devName"] = deviceView.DevName;
                    channelsTable.Rows[chanelIndex]["devCode"] = deviceView.DevCode;
                    channelsTable.Rows[chanelIndex]["customComp"] = deviceView.CustomerDev;
                    channelsTable.Rows[chanelIndex]["startTime"] = deviceView.StartTime;
                    channelsTable.Rows[chanelIndex]["endTime"] = deviceView.EndTime;
                    // This exact text in column 6 is what cellDoubleClick tests to choose between
                    // stopping and assigning.
                    channelsTable.Rows[chanelIndex]["channelStatus"] = "占用";
                    channelsTable.Rows[chanelIndex]["deviceId"] = deviceView.Id;
                    // Each of the four results picks the icon on that channel's picture box, named
                    // pic_<kind>_<channel>: "-3" shows the line image, "-2" a gray dot, "-1" an
                    // orange dot and any other value a green dot. A null value would throw
                    // NullReferenceException on Equals. Icons are not reset here when a channel
                    // becomes free; RowPostPaint hides its panel instead.
                    if (deviceView.Stability.Equals("-3"))
                    {
                        (this.Controls.Find("pic_stability_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.line;
                    }
                    else if (deviceView.Stability.Equals("-2"))
                    {
                        (this.Controls.Find("pic_stability_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_gray;
                    }
                    else if (deviceView.Stability.Equals("-1"))
                    {
                        (this.Controls.Find("pic_stability_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_orange;
                    }
                    else
                    {
                        (this.Controls.Find("pic_stability_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_green;
                    }

                    // Same mapping for the accuracy icon.
                    if (deviceView.Accuracy.Equals("-3"))
                    {
                        (this.Controls.Find("pic_accuracy_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.line;
                    }
                    else if (deviceView.Accuracy.Equals("-2"))
                    {
                        (this.Controls.Find("pic_accuracy_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_gray;
                    }
                    else if (deviceView.Accuracy.Equals("-1"))
                    {
                        (this.Controls.Find("pic_accuracy_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_orange;
                    }
                    else
                    {
                        (this.Controls.Find("pic_accuracy_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_green;
                    }

                    // Same mapping for the aging-rate icon.
                    if (deviceView.AgeRate.Equals("-3"))
                    {
                        (this.Controls.Find("pic_ageRate_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.line;
                    }
                    else if (deviceView.AgeRate.Equals("-2"))
                    {
                        (this.Controls.Find("pic_ageRate_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_gray;
                    }
                    else if (deviceView.AgeRate.Equals("-1"))
                    {
                        (this.Controls.Find("pic_ageRate_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_orange;
                    }
                    else
                    {
                        (this.Controls.Find("pic_ageRate_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_green;
                    }


                    // Same mapping for the boot-feature icon.
                    if (deviceView.BootFeature.Equals("-3"))
                    {
                        (this.Controls.Find("pic_bootFeature_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.line;
                    }
                    else if (deviceView.BootFeature.Equals("-2"))
                    {
                        (this.Controls.Find("pic_bootFeature_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_gray;
                    }
                    else if (deviceView.BootFeature.Equals("-1"))
                    {
                        (this.Controls.Find("pic_bootFeature_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_orange;
                    }
                    else
                    {
                        (this.Controls.Find("pic_bootFeature_" + deviceView.Channel, true)[0] as PictureBox).BackgroundImage = Properties.Resources.dot_green;
                    }

                }
            }
            else
            {
                // With no occupied channel the five blank rows are replaced by rows of eight
                // values, filling channelNo to startup; the last four columns, deviceId included,
                // stay empty.
                channelsTable.Rows.Clear();
                channelsTable.Rows.Add(new object[] { "1", "", "", "", "", "", "空闲", "" });
                channelsTable.Rows.Add(new object[] { "2", "", "", "", "", "", "空闲", "" });
                channelsTable.Rows.Add(new object[] { "3", "", "", "", "", "", "空闲", "" });
                channelsTable.Rows.Add(new object[] { "4", "", "", "", "", "", "空闲", "" });
                channelsTable.Rows.Add(new object[] { "5", "", "", "", "", "", "空闲", "" });
            }

            // Fills the number and 空闲 on each free row; in the all-free branch this repeats what
            // the rows already hold.
            foreach (String str in channelFreeList)
            {
                channelsTable.Rows[Convert.ToInt32(str) - 1]["channelNo"] = str;
                channelsTable.Rows[Convert.ToInt32(str) - 1]["channelStatus"] = "空闲";
            }

            //DataGrid绑定DataTable
            dataGridView_Channel.DataSource = channelsTable;


            // Hides deviceId (index 11). The widths sum to 984, the grid's width: 50 + 3×110 +
            // 2×120 + 64 + 4×75.
            dataGridView_Channel.Columns[11].Visible = false;
            //设置列宽
            dataGridView_Channel.Columns[0].Width = 50;
            dataGridView_Channel.Columns[1].Width = 110;
            dataGridView_Channel.Columns[2].Width = 110;
            dataGridView_Channel.Columns[3].Width = 110;
            dataGridView_Channel.Columns[4].Width = 120;
            dataGridView_Channel.Columns[5].Width = 120;
            dataGridView_Channel.Columns[6].Width = 64;
            dataGridView_Channel.Columns[7].Width = 75;
            dataGridView_Channel.Columns[8].Width = 75;
            dataGridView_Channel.Columns[9].Width = 75;
            dataGridView_Channel.Columns[10].Width = 75;

            //设置只读列
            dataGridView_Channel.Columns[0].ReadOnly = true;
            dataGridView_Channel.Columns[1].ReadOnly = true;
            dataGridView_Channel.Columns[2].ReadOnly = true;
            dataGridView_Channel.Columns[3].ReadOnly = true;
            dataGridView_Channel.Columns[4].ReadOnly = true;
            dataGridView_Channel.Columns[5].ReadOnly = true;
            dataGridView_Channel.Columns[6].ReadOnly = true;
            dataGridView_Channel.Columns[7].ReadOnly = true;
            dataGridView_Channel.Columns[8].ReadOnly = true;
            dataGridView_Channel.Columns[9].ReadOnly = true;
            dataGridView_Channel.Columns[10].ReadOnly = true;
        }
        /// <summary>
        /// 重绘某行颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Channel_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after each row is painted; clearing the selection every time keeps any cell
            // from showing as selected.
            dataGridView_Channel.ClearSelection();
            // Row index plus one is the channel number, which is also the suffix of that row's
            // icon panel name, e.g. row 0 goes with panel1.
            int _rowNum = e.RowIndex + 1;
            if (channelFreeList.Contains(_rowNum + ""))
            {
                // Free rows take the form's background colour and hide the icon panel; occupied
                // rows take the icon panels' grey and show them.
                dataGridView_Channel.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(232, 234, 238);
                panel_channelList.Controls.Find("panel" + (_rowNum), true)[0].Visible = false;
            }
            else
            {
                dataGridView_Channel.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(201, 203, 208);
                panel_channelList.Controls.Find("panel" + (_rowNum), true)[0].Visible = true;
            }

            // Reapplies the free styling to every free row on each row paint, not only to the row
            // just painted.
            foreach (String str in channelFreeList)
            {
                dataGridView_Channel.Rows[Convert.ToInt32(str) - 1].DefaultCellStyle.BackColor = Color.FromArgb(232, 234, 238);
                panel_channelList.Controls.Find("panel" + str, true)[0].Visible = false;
            }
        }

        /// <summary>
        /// 双击测量通道中的某项进入相应操作界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Channel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row index passed on is the one the grid reports for the double-clicked cell.
            cellDoubleClick(e.RowIndex);
        }
        /// <summary>
        /// The mask is sized to the grandparent of this control, so the control must sit two levels
        /// below that container; a null Parent or Parent.Parent throws NullReferenceException.
        /// </summary>
        private void ShowMask()
        {
            //新建的遮罩窗口会覆盖原来的MaskForm（遮罩窗口）
            maskForm = new MaskForm(this.Parent.Parent.Location, this.Parent.Parent.Size);
            maskForm.Show();
        }
        /// <summary>
        /// 隐藏遮罩窗口
        /// </summary>
        private void HideMask()
        {
            // Closes the last mask created; the field is not cleared afterwards.
            if (maskForm != null)
            {
                maskForm.Close();

            }
        }

        private void cellDoubleClick(int rowIndex)
        {
            int col_index = this.dataGridView_Channel.CurrentCell.ColumnIndex;

            // The status text in column 6 decides: 占用 asks whether to stop the detection, anything
            // else opens the channel dialog for channel rowIndex + 1.
            if (dataGridView_Channel.Rows[rowIndex].Cells[6].Value.ToString().Equals("占用"))
            {
                if (MessageBox.Show("该通道有正在检测的仪器，确定要停止检测？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Occupied rows always carry deviceId from LoadChannelStatus, so the cast to
                    // int has a value to unbox.
                    int id = (int)dataGridView_Channel.Rows[rowIndex].Cells[11].Value;
                    string endTime = "";
                    string startTime = "";
                    // Start and end times default to empty strings when their cells hold null.
                    if (dataGridView_Channel.Rows[rowIndex].Cells[4].Value != null)
                    {
                        startTime = dataGridView_Channel.Rows[rowIndex].Cells[4].Value.ToString();
                    }
                    if (dataGridView_Channel.Rows[rowIndex].Cells[5].Value != null)
                    {
                        endTime = dataGridView_Channel.Rows[rowIndex].Cells[5].Value.ToString();
                    }
                    // The answer to this second question only flips the last argument of
                    // stopDetection: Yes passes false, No passes true.
                    DialogResult dialogResult = MessageBox.Show("是否保存此次检测的数据？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {
                        detectionItemService.stopDetection(id, startTime, endTime, false);
                    }
                    else
                    {
                        detectionItemService.stopDetection(id, startTime, endTime, true);
                    }
                    // Channels reload first so channelFreeList is current, then the waiting-device
                    // page is refreshed.
                    LoadChannelStatus();
                    LoadDevToBeTested();
                }
            }
            else
            {
                // The dialog receives the one-based channel number, e.g. row 2 gives channel 3.
                home.SetDevChannelDlg setDevChannelDlg = new home.SetDevChannelDlg(rowIndex + 1);

                setDevChannelDlg.HideMaskAction += () => { this.HideMask(); };

                ShowMask();

                setDevChannelDlg.StartPosition = FormStartPosition.CenterParent;
                setDevChannelDlg.ShowDialog();
            }
        }

        /// <summary>
        /// For occupied channels the icon panels sit over columns 7 to 10 of their row, so a
        /// double-click there lands on the panel rather than the grid; each panel handler passes
        /// its fixed row, panel N giving row N-1.
        /// </summary>
        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            cellDoubleClick(0);
        }

        private void panel2_DoubleClick(object sender, EventArgs e)
        {
            cellDoubleClick(1);
        }

        private void panel3_DoubleClick(object sender, EventArgs e)
        {
            cellDoubleClick(2);
        }

        private void panel4_DoubleClick(object sender, EventArgs e)
        {
            cellDoubleClick(3);
        }

        private void panel5_DoubleClick(object sender, EventArgs e)
        {
            cellDoubleClick(4);
        }

    }
}
