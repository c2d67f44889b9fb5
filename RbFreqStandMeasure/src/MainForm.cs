using System;
using System.Windows.Forms;

namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    /// <summary>
    /// 主窗口：上方导航栏，下方内容面板中显示 首页 / 检测信息 / 计数器检定 页面
    /// </summary>
    public partial class MainForm : Form
    {
        private HomeCtrlForm homeCtrlForm;
        private info.InfoCtrlForm infoCtrlForm;
        private counter.CounterCtrlForm counterCtrlForm;

        public MainForm()
        {
            InitializeComponent();
            homeCtrlForm = new HomeCtrlForm();
            ShowPage(homeCtrlForm);
        }

        /// <summary>
        /// 在内容面板中显示页面。计数器检定进行中时停留在计数器检定页面
        /// </summary>
        private void ShowPage(UserControl page)
        {
            // isDetecting is static on CounterCtrlForm. While it is set, every page except the
            // cached counter page is refused, and the current page stays shown.
            if (counter.CounterCtrlForm.isDetecting && page != counterCtrlForm)
            {
                MessageBox.Show("计数器检定正在进行，请等待检定结束！", "提示");
                return;
            }
            // Clear detaches the old page without disposing it, so a cached page keeps its state
            // when shown again.
            panel_content.Controls.Clear();
            page.Dock = DockStyle.Fill;
            panel_content.Controls.Add(page);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            ShowPage(homeCtrlForm);
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (infoCtrlForm == null) infoCtrlForm = new info.InfoCtrlForm();
            ShowPage(infoCtrlForm);
        }

        private void btnCounter_Click(object sender, EventArgs e)
        {
            if (counterCtrlForm == null) counterCtrlForm = new counter.CounterCtrlForm();
            ShowPage(counterCtrlForm);
        }
    }
}
