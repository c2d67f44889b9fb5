using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    /// <summary>
    /// Borderless dialog that lists the recorded test runs of one device and writes the checked
    /// runs with their detection samples to a CSV file.
    /// </summary>
    public class ExportDlg : System.Windows.Forms.Form
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnExitDev = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_devType = new System.Windows.Forms.Label();
            this.label_devName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_reDetec = new RoundButton();
            this.roundButton1 = new RoundButton();
            this.dataGridView_times = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_times)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExitDev
            // 
            this.btnExitDev.BackColor = System.Drawing.Color.Transparent;
            this.btnExitDev.BackgroundImage = global::Raldeza.Renvovio.RbFreqStandMeasure.Properties.Resources.icon_exit;
            this.btnExitDev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExitDev.FlatAppearance.BorderSize = 0;
            this.btnExitDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitDev.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnExitDev.Location = new System.Drawing.Point(473, 7);
            this.btnExitDev.Margin = new System.Windows.Forms.Padding(0);
            this.btnExitDev.Name = "btnExitDev";
            this.btnExitDev.Size = new System.Drawing.Size(20, 20);
            this.btnExitDev.TabIndex = 2;
            this.btnExitDev.UseVisualStyleBackColor = false;
            this.btnExitDev.Click += new System.EventHandler(this.btnExitDev_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(10, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 23);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "导出数据";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(132)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.btnExitDev);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 32);
            this.panel1.TabIndex = 19;
            // 
            // label_devType
            // 
            this.label_devType.BackColor = System.Drawing.Color.Transparent;
            this.label_devType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_devType.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_devType.Location = new System.Drawing.Point(340, 47);
            this.label_devType.Margin = new System.Windows.Forms.Padding(0);
            this.label_devType.Name = "label_devType";
            this.label_devType.Size = new System.Drawing.Size(142, 27);
            this.label_devType.TabIndex = 83;
            this.label_devType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_devName
            // 
            this.label_devName.BackColor = System.Drawing.Color.Transparent;
            this.label_devName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_devName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_devName.Location = new System.Drawing.Point(123, 47);
            this.label_devName.Margin = new System.Windows.Forms.Padding(0);
            this.label_devName.Name = "label_devName";
            this.label_devName.Size = new System.Drawing.Size(113, 27);
            this.label_devName.TabIndex = 82;
            this.label_devName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label9.Location = new System.Drawing.Point(28, 47);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 27);
            this.label9.TabIndex = 81;
            this.label9.Text = "仪器名称：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(251, 47);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 27);
            this.label8.TabIndex = 80;
            this.label8.Text = "仪器类型：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_reDetec
            // 
            this.btn_reDetec.EnterBackColor = System.Drawing.Color.Blue;
            this.btn_reDetec.EnterForeColor = System.Drawing.Color.White;
            this.btn_reDetec.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_reDetec.FlatAppearance.BorderSize = 0;
            this.btn_reDetec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_reDetec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_reDetec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_reDetec.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reDetec.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btn_reDetec.HoverForeColor = System.Drawing.Color.White;
            this.btn_reDetec.Location = new System.Drawing.Point(116, 255);
            this.btn_reDetec.Name = "btn_reDetec";
            this.btn_reDetec.PressBackColor = System.Drawing.Color.DarkBlue;
            this.btn_reDetec.PressForeColor = System.Drawing.Color.White;
            this.btn_reDetec.Radius = 5;
            this.btn_reDetec.Size = new System.Drawing.Size(120, 30);
            this.btn_reDetec.TabIndex = 88;
            this.btn_reDetec.Text = "开始导出";
            this.btn_reDetec.UseVisualStyleBackColor = true;
            this.btn_reDetec.Click += new System.EventHandler(this.btn_reDetec_Click);
            // 
            // roundButton1
            // 
            this.roundButton1.EnterBackColor = System.Drawing.Color.Blue;
            this.roundButton1.EnterForeColor = System.Drawing.Color.White;
            this.roundButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.roundButton1.FlatAppearance.BorderSize = 0;
            this.roundButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.roundButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.roundButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.roundButton1.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.roundButton1.HoverForeColor = System.Drawing.Color.White;
            this.roundButton1.Location = new System.Drawing.Point(258, 255);
            this.roundButton1.Name = "roundButton1";
            this.roundButton1.PressBackColor = System.Drawing.Color.DarkBlue;
            this.roundButton1.PressForeColor = System.Drawing.Color.White;
            this.roundButton1.Radius = 5;
            this.roundButton1.Size = new System.Drawing.Size(120, 30);
            this.roundButton1.TabIndex = 89;
            this.roundButton1.Text = "取消";
            this.roundButton1.UseVisualStyleBackColor = true;
            this.roundButton1.Click += new System.EventHandler(this.roundButton1_Click);
            // 
            // dataGridView_times
            // 
            this.dataGridView_times.AllowUserToAddRows = false;
            this.dataGridView_times.AllowUserToDeleteRows = false;
            this.dataGridView_times.AllowUserToResizeColumns = false;
            this.dataGridView_times.AllowUserToResizeRows = false;
            this.dataGridView_times.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_times.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_times.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_times.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_times.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_times.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_times.ColumnHeadersHeight = 28;
            this.dataGridView_times.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_times.GridColor = System.Drawing.Color.White;
            this.dataGridView_times.Location = new System.Drawing.Point(32, 88);
            this.dataGridView_times.Name = "dataGridView_times";
            this.dataGridView_times.RowHeadersVisible = false;
            this.dataGridView_times.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridView_times.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_times.RowTemplate.Height = 23;
            this.dataGridView_times.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_times.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_times.Size = new System.Drawing.Size(442, 150);
            this.dataGridView_times.TabIndex = 90;
            // 
            // ExportDlg
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(504, 311);
            this.Controls.Add(this.dataGridView_times);
            this.Controls.Add(this.roundButton1);
            this.Controls.Add(this.btn_reDetec);
            this.Controls.Add(this.label_devType);
            this.Controls.Add(this.label_devName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExportDlg";
            this.Shown += new System.EventHandler(this.ExportDlg_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_times)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        /// <summary>
        /// The owner must assign this before the dialog can be closed; every close path and a
        /// successful export invoke it with no null check.
        /// </summary>
        public Action HideMaskAction { get; set; }

        R_DataBase.Service.DictService dictService = new R_DataBase.Service.Impl.DictServiceImpl();
        R_DataBase.Service.DetectionItemService detectionItemService = new R_DataBase.Service.Impl.DetectionItemServiceImpl();
        public string detectType = "";
        public long deviceId = -1;

        private System.Windows.Forms.CheckBox ckBox;
        private System.Windows.Forms.Button btnExitDev;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label_devType;
        public System.Windows.Forms.Label label_devName;
        private RoundButton btn_reDetec;
        private RoundButton roundButton1;
        public System.Windows.Forms.Label labelTitle;

        private System.Data.DataTable tableTimes = new System.Data.DataTable();
        private System.Windows.Forms.DataGridView dataGridView_times;

        R_DataBase.Service.DetectionService detectionService = new R_DataBase.Service.Impl.DetectionServiceImpl();
        public ExportDlg(long devId)
        {
            InitializeComponent();
            deviceId = devId;
        }

        private void ExportDlg_Shown(object sender, EventArgs e)
        {
            LoadTimes();
        }

        /// <summary>
        /// Rebuilds the grid from the device's detection items. The check column is added before
        /// the data source is bound, so it stays at index 0 and the twelve table columns land at
        /// indexes 1 to 12. The export handler reads cells by these indexes.
        /// </summary>
        private void LoadTimes()
        {
            dataGridView_times.Columns.Clear();
            dataGridView_times.Rows.Clear();
            System.Windows.Forms.DataGridViewCheckBoxColumn cb_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            cb_check.HeaderText = "";//checkBox备注
            cb_check.Name = "cb_check";
            cb_check.TrueValue = true;
            cb_check.FalseValue = false;
            // The table has no "IsChecked" column, so this column stays unbound and its values
            // come only from selectAll.
            cb_check.DataPropertyName = "IsChecked";
            dataGridView_times.Columns.Add(cb_check);


            this.ckBox = new System.Windows.Forms.CheckBox();//checkbox 注释

            this.ckBox.Text = "";
            this.ckBox.Checked = false;
            Rectangle rect = this.dataGridView_times.GetCellDisplayRectangle(0, -1, true);
            this.ckBox.Size = new System.Drawing.Size(13, 13);
            this.ckBox.BackColor = Color.White;
            // Sits over the header cell of the check column and acts as the select-all box.
            this.ckBox.Location = new System.Drawing.Point(18, 8);
            this.ckBox.Click += new EventHandler(ckBox_CheckedChanged);
            this.dataGridView_times.Controls.Add(this.ckBox);
            this.ckBox.BringToFront();

            tableTimes = new DataTable();
            tableTimes.Columns.Add("序号", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("开始时间", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("结束时间", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("accuracy", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("stability", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("boot", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("age", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("通道", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("stability1", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("stability10", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("stability20", System.Type.GetType("System.String"));
            tableTimes.Columns.Add("stability100", System.Type.GetType("System.String"));

            List<R_DataBase.Model.DetectionItem> items = detectionItemService.search(deviceId, false);
            // With no items the grid has no data rows. selectAll then does nothing, and the export
            // stops at its no-selection message.
            if (items != null && items.Count > 0)
            {
                int i = 1;
                foreach (var item in items)
                {
                    tableTimes.Rows.Add(i, item.StartTime, item.EndTime, item.Accuracy, item.Stability, item.BootFeature, item.AgeRate,
                        item.Channel, item.Stability1, item.Stability10, item.Stability20, item.Stability100);
                    i++;
                }
                dataGridView_times.DataSource = tableTimes;
                dataGridView_times.Columns[0].Width = 40;
                dataGridView_times.Columns[1].Width = 40;
                dataGridView_times.Columns[2].Width = 120;
                dataGridView_times.Columns[3].Width = 120;
                // Hidden columns keep their values, and export reads accuracy, boot, age and the
                // four stabilities from them.
                dataGridView_times.Columns[4].Visible = false;
                dataGridView_times.Columns[5].Visible = false;
                dataGridView_times.Columns[6].Visible = false;
                dataGridView_times.Columns[7].Visible = false;

                dataGridView_times.Columns[8].Width = 50;
                dataGridView_times.Columns[9].Visible = false;
                dataGridView_times.Columns[10].Visible = false;
                dataGridView_times.Columns[11].Visible = false;
                dataGridView_times.Columns[12].Visible = false;

                // The check column is left editable so single rows can be toggled.
                dataGridView_times.Columns[1].ReadOnly = true;
                dataGridView_times.Columns[2].ReadOnly = true;
                dataGridView_times.Columns[3].ReadOnly = true;
                dataGridView_times.Columns[4].ReadOnly = true;

                dataGridView_times.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView_times.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView_times.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView_times.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView_times.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            else
            {
                dataGridView_times.DataSource = null;
            }
            // Setting Checked in code does not raise Click, so selectAll is called directly. Every
            // row then starts out checked and every check cell holds a value, which export needs
            // before it calls ToString on it.
            ckBox.Checked = true;
            selectAll();
        }

        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            selectAll();
        }
        private void selectAll()
        {
            // Ends any pending cell edit first, so a cell that is being edited does not keep its
            // old state over the new value.
            this.dataGridView_times.EndEdit();
            if (this.ckBox.CheckState == CheckState.Checked)
            {
                for (int i = 0; i < dataGridView_times.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)dataGridView_times.Rows[i].Cells[0];
                    checkCell.Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dataGridView_times.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)dataGridView_times.Rows[i].Cells[0];
                    checkCell.Value = false;
                }
            }
        }
        private void btnAddDevCancel_Click(object sender, EventArgs e)
        {
            HideMaskAction();
        }

        private void btnExitDev_Click(object sender, EventArgs e)
        {
            HideMaskAction();
        }

        private void roundButton1_Click(object sender, EventArgs e)
        {
            HideMaskAction();
        }

        private void btn_reDetec_Click(object sender, EventArgs e)
        {
            // The configured path is joined as is, so it must end with a directory separator. The
            // name has one-second resolution, so a second export in the same second overwrites the
            // file, since append is false.
            string path = Tools.ConfigHelper.GetAppConfig("exportPath") + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            // Encoding.UTF8 writes a byte-order mark ahead of the text.
            StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.UTF8);
            sw.WriteLine(label_devName.Text + " - " + label_devType.Text + "-测试数据及结果");
            sw.WriteLine("序号,时间,相对频率偏差");
            bool flag_have = false;
            foreach (DataGridViewRow drv in dataGridView_times.Rows)
            {
                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)drv.Cells[0];
                // A checked cell holds the bool true, whose ToString is "True".
                if (check.Value.ToString().Equals("True"))
                {
                    flag_have = true;
                    break;
                }
            }
            if (!flag_have)
            {
                // The file is already created, so it stays on disk with only its two header lines.
                sw.Close();
                MessageBox.Show("请选择要导出的数据！");
                return;
            }
            foreach (DataGridViewRow drv in dataGridView_times.Rows)
            {
                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)drv.Cells[0];
                if (check.Value.ToString().Equals("True"))
                {
                    string start_time = drv.Cells[2].Value.ToString();
                    string end_time = drv.Cells[3].Value.ToString();
                    sw.WriteLine("测试时间：" + start_time + "，" + end_time);
                    // j runs from 1 to 7. j = 1..4 map to the stability types "1-1", "1-10",
                    // "1-20" and "1-100". j = 5..7 give j - 3, that is "2", "3" and "4".
                    for (int j = 1; j < 8; j++)
                    {
                        string type = (j - 3) + "";
                        if (j == 1)
                        {
                            type = "1-1";
                        }
                        else if (j == 2)
                        {
                            type = "1-10";
                        }
                        else if (j == 3)
                        {
                            type = "1-20";
                        }
                        else if (j == 4)
                        {
                            type = "1-100";
                        }
                        // Each type is searched over the row's own start and end time. A type with
                        // no detections writes neither its description nor its rows.
                        List<R_DataBase.Model.Detection> detectionList = detectionService.search(deviceId, type, start_time, end_time);

                        if (detectionList != null && detectionList.Count > 0)
                        {
                            string description = "";

                            switch (type)
                            {
                                case "1-1":
                                    // Cells 9 to 12 are stability1, stability10, stability20 and
                                    // stability100. Cell 4 is accuracy, 6 is boot and 7 is age.
                                    description = "1s频率稳定度 ：" + drv.Cells[9].Value.ToString();
                                    break;
                                case "1-10":
                                    description = "10s频率稳定度 ：" + drv.Cells[10].Value.ToString();
                                    break;
                                case "1-20":
                                    description = "20s频率稳定度 ：" + drv.Cells[11].Value.ToString();
                                    break;
                                case "1-100":
                                    description = "100s频率稳定度 ：" + drv.Cells[12].Value.ToString();
                                    break;
                                case "2":
                                    description = "频率准确度：" + drv.Cells[4].Value.ToString();
                                    break;
                                case "3":
                                    description = "开机特性：" + drv.Cells[6].Value.ToString();
                                    break;
                                case "4":
                                    description = "日老化率：" + drv.Cells[7].Value.ToString();
                                    break;
                                default:
                                    break;
                            }


                            sw.WriteLine(description);
                            // Numbering restarts at 1 for each type. Each line matches the header:
                            // index, log time, frequency.
                            int k = 1;
                            foreach (R_DataBase.Model.Detection d in detectionList)
                            {
                                string line = k + "," + d.LogTime + "," + d.Frequency;
                                sw.WriteLine(line);
                                k++;
                            }
                        }
                    }
                }
            }
            sw.Close();
            MessageBox.Show("导出成功,存放位置：" + path);
            HideMaskAction();
        }

    }
}
