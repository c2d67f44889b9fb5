/*
 * Shows one device's stored measurements for a chosen detection run and item, and lets stability
 * or accuracy be measured again. Loading fetches the device's runs into items and lists them in
 * comboBox_run in the same order, so a combo index is also an index into items; comboBox_type
 * indexes typeNames and typeCodes alike. LoadDetections rebuilds the grid and result panels from
 * both selections. The re-detect button passes the run, the item code and the opened channel port
 * to DetectionHelper. Closing calls HideMaskAction so the opener can remove its overlay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;

namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    /// <summary>
    /// 检测详情：选择一次检测和一个检测项目，显示其测量数据和结果；稳定度和准确度可重新检测
    /// </summary>
    public partial class DetailDlg : Form
    {
        /// <summary>
        /// 检测项目的名称与 r_detection.DETECTION_ITEM 的代码
        /// </summary>
        private static readonly string[] typeNames = { "1s稳定度", "10s稳定度", "20s稳定度", "100s稳定度", "准确度", "开机特性", "日老化率" };
        /// <summary>
        /// Parallel to typeNames by index. Codes starting with "1-" are stability intervals, and
        /// the part after "1-" is passed on as the interval.
        /// </summary>
        private static readonly string[] typeCodes = { "1-1", "1-10", "1-20", "1-100", "2", "3", "4" };

        public long deviceId = -1;

        public Action HideMaskAction { get; set; }

        private DetectionItemService detectionItemService = new DetectionItemServiceImpl();
        private DetectionService detectionService = new DetectionServiceImpl();
        /// <summary>
        /// Kept in the same order as comboBox_run's entries, and both LoadDetections and
        /// btn_reDetec_Click index it with that combo's SelectedIndex.
        /// </summary>
        private List<DetectionItem> items = new List<DetectionItem>();

        public DetailDlg(long devId)
        {
            InitializeComponent();
            deviceId = devId;
            comboBox_type.Items.AddRange(typeNames);
        }

        private void DetailDlg_Load(object sender, EventArgs e)
        {
            // A null result becomes an empty list so the count check and the indexing below still
            // work.
            items = detectionItemService.search(deviceId, false) ?? new List<DetectionItem>();
            foreach (DetectionItem item in items)
            {
                comboBox_run.Items.Add(item.StartTime + " ~ " + item.EndTime + "  通道" + item.Channel);
            }
            // With no runs comboBox_run stays at -1, which LoadDetections treats as no selection:
            // an empty grid and re-detect disabled.
            if (items.Count > 0) comboBox_run.SelectedIndex = 0;
            comboBox_type.SelectedIndex = 0;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDetections();
        }

        /// <summary>
        /// 加载所选检测、所选项目的测量数据和结果
        /// </summary>
        private void LoadDetections()
        {
            DataTable table = new DataTable();
            table.Columns.Add("序号", typeof(string));
            table.Columns.Add("时间", typeof(string));
            table.Columns.Add("相对频率偏差", typeof(string));
            table.Columns.Add("ID", typeof(long));
            // An index of -1 means no item is chosen, and the empty code skips the query and hides
            // every result panel below.
            string type = comboBox_type.SelectedIndex < 0 ? "" : typeCodes[comboBox_type.SelectedIndex];
            DetectionItem item = comboBox_run.SelectedIndex < 0 ? null : items[comboBox_run.SelectedIndex];
            if (item != null && type != "")
            {
                // The run's start and end times are passed to bound the search.
                List<Detection> list = detectionService.search(deviceId, type, item.StartTime, item.EndTime);
                int i = 1;
                if (list != null)
                {
                    foreach (Detection d in list)
                    {
                        table.Rows.Add(i++, d.LogTime, d.Frequency, d.Id);
                    }
                }
            }
            dataGridView.DataSource = table;
            // Columns are generated when the table is bound, so hiding the ID column only works
            // after setting DataSource.
            dataGridView.Columns[3].Visible = false;

            stability1.Visible = type.StartsWith("1-");
            accuracy1.Visible = type == "2";
            label_itemResult.Visible = type == "3" || type == "4";
            // Only stability and accuracy can be redone, and only with a run selected; for
            // example, code "4" shows label_itemResult and disables the button.
            btn_reDetec.Enabled = item != null && (type.StartsWith("1-") || type == "2");
            if (item == null) return;
            if (type == "1-1") stability.label_result.Text = item.Stability1;
            if (type == "1-10") stability.label_result.Text = item.Stability10;
            if (type == "1-20") stability.label_result.Text = item.Stability20;
            if (type == "1-100") stability.label_result.Text = item.Stability100;
            if (type == "2") accuracy.label_result.Text = item.Accuracy;
            if (type == "3") label_itemResult.Text = "开机特性：" + item.BootFeature;
            if (type == "4") label_itemResult.Text = "日老化率：" + item.AgeRate;
        }

        /// <summary>
        /// 重新检测所选检测的稳定度或准确度，新数据覆盖显示的数据
        /// </summary>
        private void btn_reDetec_Click(object sender, EventArgs e)
        {
            // SelectedIndex values are not checked here; LoadDetections enables the button only
            // when both are valid.
            DetectionItem item = items[comboBox_run.SelectedIndex];
            string type = typeCodes[comboBox_type.SelectedIndex];
            SerialPort port = home.SetDevTestDlg.openChannelPort(item.Channel);
            if (port == null) return;
            label_redetecting.Visible = true;
            DetectionHelper detectionHelper = new DetectionHelper();
            detectionHelper.detectionItemId = item.Id;
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Code "2" runs accuracy; otherwise Substring(2) cuts off "1-", so "1-20" gives
            // interval "20".
            if (type == "2")
                detectionHelper.detecAccuracy(deviceId, port, now, true, true);
            else
                detectionHelper.detecStability(deviceId, now, type.Substring(2), port, true, true);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DetailDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (HideMaskAction != null) HideMaskAction();
        }
    }
}
