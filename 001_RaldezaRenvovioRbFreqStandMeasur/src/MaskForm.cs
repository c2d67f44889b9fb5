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
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            Opacity = 0.5;
            Location = location;
            Size = size;
        }
    }
}
