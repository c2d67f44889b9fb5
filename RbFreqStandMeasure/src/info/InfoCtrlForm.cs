/*
 * Lists every device in a grid and opens the detail or export dialog for the selected one. The
 * list reloads each time the control gets a parent. The devices list is filled in the same order
 * as the grid rows, so a row index selects a DeviceDto. Before a modal dialog opens, ShowMask
 * covers the grandparent with a MaskForm, and the dialog's HideMaskAction closes it again.
 */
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

        /// <summary>
        /// The row order of dataGridView_devices matches this list, and SelectedDevice relies on
        /// that.
        /// </summary>
        private List<DeviceDto> devices = new List<DeviceDto>();

        public InfoCtrlForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 每次被主窗口放入内容面板时重新加载仪器列表
        /// </summary>
        private void InfoCtrlForm_ParentChanged(object sender, EventArgs e)
        {
            // ParentChanged also fires when the control is removed; Parent is then null and
            // nothing is loaded.
            if (Parent != null) LoadDevices();
        }

        /// <summary>
        /// 加载全部仪器
        /// </summary>
        public void LoadDevices()
        {
            DataTable table = new DataTable();
            table.Columns.Add("仪器名称", typeof(string));
            table.Columns.Add("仪器类型", typeof(string));
            table.Columns.Add("仪器编号", typeof(string));
            table.Columns.Add("联系人", typeof(string));
            table.Columns.Add("送检单位", typeof(string));
            table.Columns.Add("状态", typeof(string));
            // Empty strings are passed for all six filters, and a null result becomes an empty
            // list.
            devices = deviceService.search("", "", "", "", "", "") ?? new List<DeviceDto>();
            foreach (DeviceDto dto in devices)
            {
                table.Rows.Add(dto.DevName, dto.DevTypeName, dto.DevCode, dto.CustomerName, dto.CustomerDev, dto.StatusName);
            }
            dataGridView_devices.DataSource = table;
        }

        /// <summary>
        /// 表格中选中的仪器，没有时为 null
        /// </summary>
        private DeviceDto SelectedDevice()
        {
            // CurrentRow is null when the grid has no rows, for example when no devices exist.
            return dataGridView_devices.CurrentRow == null ? null : devices[dataGridView_devices.CurrentRow.Index];
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            DeviceDto dto = SelectedDevice();
            if (dto == null) return;
            DetailDlg detailDlg = new DetailDlg(dto.Id);
            detailDlg.label_devName.Text = dto.DevName;
            detailDlg.label_devType.Text = dto.DevTypeName;
            detailDlg.HideMaskAction += () => { this.HideMask(); };
            // The mask is shown before ShowDialog, which blocks until the dialog closes;
            // DetailDlg's FormClosed then calls HideMaskAction.
            ShowMask();
            detailDlg.StartPosition = FormStartPosition.CenterParent;
            detailDlg.ShowDialog();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            DeviceDto dto = SelectedDevice();
            if (dto == null) return;
            ExportDlg exportDlg = new ExportDlg(dto.Id);
            exportDlg.label_devName.Text = dto.DevName;
            exportDlg.label_devType.Text = dto.DevTypeName;
            // ExportDlg 的取消、关闭和导出完成都只调用 HideMaskAction，对话框随遮罩一起关闭
            exportDlg.HideMaskAction += () => { this.HideMask(); exportDlg.Close(); };
            ShowMask();
            exportDlg.StartPosition = FormStartPosition.CenterParent;
            exportDlg.ShowDialog();
        }

        private void ShowMask()
        {
            // Parent.Parent must be set, so the control has to sit two levels inside a container;
            // the mask takes that container's location and size.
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
