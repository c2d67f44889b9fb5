using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;

namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    /// <summary>
    /// 检测信息：仪器列表，选中仪器后查看检测详情或导出检测数据
    /// </summary>
    public partial class InfoCtrlForm : UserControl
    {
        private MaskForm maskForm;

        private DeviceService deviceService = new DeviceServiceImpl();

        public InfoCtrlForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 每次被主窗口放入内容面板时重新加载仪器列表
        /// </summary>
        private void InfoCtrlForm_ParentChanged(object sender, EventArgs e)
        {
            if (Parent != null) LoadDevices();
        }

        /// <summary>
        /// 加载全部仪器
        /// </summary>
        public void LoadDevices()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(long));
            table.Columns.Add("仪器名称", typeof(string));
            table.Columns.Add("仪器类型", typeof(string));
            table.Columns.Add("仪器编号", typeof(string));
            table.Columns.Add("联系人", typeof(string));
            table.Columns.Add("送检单位", typeof(string));
            table.Columns.Add("状态", typeof(string));
            List<DeviceDto> list = deviceService.search("", "", "", "", "", "");
            if (list != null)
            {
                foreach (DeviceDto dto in list)
                {
                    table.Rows.Add(dto.Id, dto.DevName, dto.DevTypeName, dto.DevCode, dto.CustomerName, dto.CustomerDev, dto.StatusName);
                }
            }
            dataGridView_devices.DataSource = table;
            dataGridView_devices.Columns[0].Visible = false;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (dataGridView_devices.CurrentRow == null) return;
            DetailDlg detailDlg = new DetailDlg(Convert.ToInt64(dataGridView_devices.CurrentRow.Cells[0].Value));
            detailDlg.label_devName.Text = dataGridView_devices.CurrentRow.Cells[1].Value.ToString();
            detailDlg.label_devType.Text = dataGridView_devices.CurrentRow.Cells[2].Value.ToString();
            detailDlg.HideMaskAction += () => { this.HideMask(); };
            ShowMask();
            detailDlg.StartPosition = FormStartPosition.CenterParent;
            detailDlg.ShowDialog();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dataGridView_devices.CurrentRow == null) return;
            ExportDlg exportDlg = new ExportDlg(Convert.ToInt64(dataGridView_devices.CurrentRow.Cells[0].Value));
            exportDlg.label_devName.Text = dataGridView_devices.CurrentRow.Cells[1].Value.ToString();
            exportDlg.label_devType.Text = dataGridView_devices.CurrentRow.Cells[2].Value.ToString();
            // ExportDlg 的取消、关闭和导出完成都只调用 HideMaskAction，对话框随遮罩一起关闭
            exportDlg.HideMaskAction += () => { this.HideMask(); exportDlg.Close(); };
            ShowMask();
            exportDlg.StartPosition = FormStartPosition.CenterParent;
            exportDlg.ShowDialog();
        }

        private void ShowMask()
        {
            maskForm = new MaskForm(this.Parent.Parent.Location, this.Parent.Parent.Size);
            maskForm.Show();
        }

        private void HideMask()
        {
            if (maskForm != null)
            {
                maskForm.Close();
            }
        }
    }
}
