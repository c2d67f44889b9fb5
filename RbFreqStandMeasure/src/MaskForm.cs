using System.Drawing;
using System.Windows.Forms;

namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    /// <summary>
    /// 遮罩窗口：无边框、半透明，弹出对话框时盖住主窗口，对话框关闭后关闭
    /// </summary>
    public class MaskForm : Form
    {
        public MaskForm(Point location, Size size)
        {
            FormBorderStyle = FormBorderStyle.None;
            // A manual start position lets the Location passed in take effect; other modes would
            // move the form when it is shown.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            Opacity = 0.5;
            Location = location;
            Size = size;
        }

        /// <summary>
        /// 对话框关闭时（模态循环尚未结束）调用 Close：Mono 会忽略被模态对话框禁用的窗口收到的 WM_CLOSE，
        /// 所以先恢复启用，使遮罩能够关闭
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CLOSE && !Enabled) Enabled = true;
            base.WndProc(ref m);
        }

        private const int WM_CLOSE = 0x0010;
    }
}
