using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;

namespace Raldeza.Renvovio.RbFreqStandMeasure.home
{
    /// <summary>
    /// 空闲通道的设置检测：在待检测仪器中选择一台，检测设置和开始检测与 SetDevTestDlg 相同
    /// </summary>
    public class SetDevChannelDlg : SetDevTestDlg
    {
        private DeviceService deviceService = new DeviceServiceImpl();

        public SetDevChannelDlg(int channelNo)
        {
            labelTitle.Text = "通道" + channelNo + "设置检测";
            // Only the given channel is offered, and its drop button is disabled, so the channel
            // cannot be changed.
            comboBox_channelNo.DataSource = new List<string> { channelNo.ToString() };
            btn_dropChannel.Enabled = false;

            // 仪器名称改为待检测仪器（状态1）的下拉选择
            text_devName.Visible = false;
            comboBox_device.Visible = true;
            comboBox_device.DisplayMember = "DevName";
            List<DeviceDto> list = deviceService.search("", "", "", "", "", "1");
            if (list != null && list.Count > 0)
            {
                // Binding a non-empty list selects its first item and raises SelectedIndexChanged,
                // so the device fields fill in without user action.
                comboBox_device.DataSource = list;
                // The settings group and the start button are disabled in the designer and are
                // enabled only when at least one device is waiting.
                groupBox2.Enabled = true;
                btnSave.Enabled = true;
                timePicker_startTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                text_devName.Visible = true;
                comboBox_device.Visible = false;
                text_devName.Text = "无待检测仪器";
            }
        }

        protected override void comboBox_device_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceDto dto = comboBox_device.SelectedItem as DeviceDto;
            // SelectedItem can be null while binding or when nothing is selected.
            if (dto == null) return;
            deviceId = dto.Id;
            text_devName.Text = dto.DevName;
            text_devType.Text = dto.DevTypeName;
            text_devCode.Text = dto.DevCode;
            text_customerName.Text = dto.CustomerName;
            text_customerDev.Text = dto.CustomerDev;
        }
    }
}
