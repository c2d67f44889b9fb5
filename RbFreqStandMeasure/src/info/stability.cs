using System.Windows.Forms;

namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    /// <summary>
    /// 检测详情中显示所选稳定度结果的部分；重新检测后 DetectionHelper 把新结果写入 label_result
    /// </summary>
    public partial class stability : UserControl
    {
        public stability()
        {
            InitializeComponent();
        }
    }
}
