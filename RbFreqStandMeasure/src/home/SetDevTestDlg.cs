/*
 * Collects a test plan for one device (a free channel, start and end times, and the items to
 * check) and starts the measurements. On Save it first validates the plan and then opens the
 * channel's serial port. It then records a detection item and starts one measurement per checked
 * item, all on that one port. The caller must set deviceId before Save. HideMaskAction, if set,
 * runs when the form closes. After starting, it refreshes the home form's channel status and
 * pending-device list, then closes.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;

namespace Raldeza.Renvovio.RbFreqStandMeasure.home
{
    /// <summary>
    /// 设置检测：为待检测仪器选择空闲通道、起止时间和检测项目，并开始检测
    /// </summary>
    public partial class SetDevTestDlg : Form
    {
        /// <summary>
        /// 正在进行灵敏度检定的计数器ID（由计数器检定页面设置），-1 表示没有
        /// </summary>
        public static long inDetecCounterId = -1;

        /// <summary>
        /// Id of the device to test; it is passed to the service and to every measurement call.
        /// </summary>
        public long deviceId = -1;

        /// <summary>
        /// Optional callback run from FormClosed, whether the dialog is cancelled or saved.
        /// </summary>
        public Action HideMaskAction { get; set; }

        private DetectionItemService detectionItemService = new DetectionItemServiceImpl();

        public SetDevTestDlg()
        {
            InitializeComponent();
            // Defaults the end time to seven days after the dialog is created, so the
            // end-after-start check passes unless the user changes it.
            timePicker_endTime.Value = DateTime.Now.AddDays(7);
        }

        private void comboBox_channelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the chosen channel into the text box; btnSave_Click reads the channel number
            // from the text box, not the combo box.
            text_channelNo.Text = comboBox_channelNo.SelectedItem == null ? "" : comboBox_channelNo.SelectedItem.ToString();
        }

        private void btn_dropChannel_Click(object sender, EventArgs e)
        {
            comboBox_channelNo.DroppedDown = true;
        }

        /// <summary>
        /// 选择待检测仪器（通道对话框中使用）
        /// </summary>
        protected virtual void comboBox_device_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetDevTestDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including Save, Cancel and the window being closed.
            if (HideMaskAction != null) HideMaskAction();
        }

        /// <summary>
        /// 开始检测：保存检测项目，打开通道串口，按所选项目启动测量
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string channelNo = text_channelNo.Text;
            // Builds the checked stability intervals in a fixed order; for example, ticking 1, 10
            // and 100 gives "1,10,100" once joined, and stability is on if any box is ticked.
            List<string> intervals = new List<string>();
            if (checkBox_stability1.Checked) intervals.Add("1");
            if (checkBox_stability10.Checked) intervals.Add("10");
            if (checkBox_stability20.Checked) intervals.Add("20");
            if (checkBox_stability100.Checked) intervals.Add("100");
            bool stability = intervals.Count > 0;
            string startTime = timePicker_startTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = timePicker_endTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            // Rejects the plan unless at least one item is selected.
            if (!stability && !checkBox_accuracy.Checked && !checkBox_bootFeature.Checked && !checkBox_ageRate.Checked)
            {
                MessageBox.Show("请选择检测项目！", "提示");
                return;
            }
            if (timePicker_endTime.Value <= timePicker_startTime.Value)
            {
                MessageBox.Show("结束时间必须晚于开始时间！", "提示");
                return;
            }
            // Blocks testing while this device matches the counter id set by the counter
            // verification page.
            if (deviceId == inDetecCounterId)
            {
                MessageBox.Show("该仪器正在进行计数器检定，不能开始检测！", "提示");
                return;
            }

            // The port is opened only after all checks pass. A null return means the error was
            // already logged and shown, so Save just stops.
            SerialPort port = openChannelPort(channelNo);
            if (port == null) return;

            // 所选项目记为 -1（待检测），未选项目记为 -3（不检测）
            long detectionItemId = detectionItemService.add(deviceId, startTime, endTime,
                stability ? "-1" : "-3", checkBox_accuracy.Checked ? "-1" : "-3", checkBox_bootFeature.Checked ? "-1" : "-3", checkBox_ageRate.Checked ? "-1" : "-3",
                string.Join(",", intervals), channelNo,
                checkBox_stability1.Checked ? "-1" : "-3", checkBox_stability10.Checked ? "-1" : "-3", checkBox_stability20.Checked ? "-1" : "-3", checkBox_stability100.Checked ? "-1" : "-3");

            // One helper and one open port serve every selected item, and each call gets the new
            // detection item id.
            DetectionHelper detectionHelper = new DetectionHelper();
            detectionHelper.detectionItemId = detectionItemId;
            if (stability) detectionHelper.detecStability(deviceId, startTime, string.Join(",", intervals), port, false, false);
            if (checkBox_accuracy.Checked) detectionHelper.detecAccuracy(deviceId, port, endTime, false, false);
            if (checkBox_bootFeature.Checked) detectionHelper.detecBootFeature(deviceId, startTime, port, false);
            if (checkBox_ageRate.Checked) detectionHelper.detecAgeRate(deviceId, startTime, port, false);

            // Refreshes the home form so the channel now shows as busy before this dialog closes.
            HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
            HomeCtrlForm.homeCtrlForm.LoadDevToBeTested();
            Close();
        }

        /// <summary>
        /// 打开通道的串口，配置项 channelN = "串口名 波特率"；打开失败时记录日志、提示用户并返回 null
        /// </summary>
        internal static SerialPort openChannelPort(string channelNo)
        {
            try
            {
                // Reads a "name baud" setting such as "COM3 9600", giving port COM3 at 9600. A
                // value with no space, or a baud that is not a number, throws and is handled
                // below.
                string[] setting = ConfigHelper.GetAppConfig("channel" + channelNo).Split(' ');
                SerialPort port = new SerialPort(setting[0], Convert.ToInt32(setting[1]));
                port.Open();
                return port;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "通道" + channelNo + "串口打开失败：" + ex.Message);
                MessageBox.Show("通道" + channelNo + "串口打开失败！", "提示");
                return null;
            }
        }
    }
}
