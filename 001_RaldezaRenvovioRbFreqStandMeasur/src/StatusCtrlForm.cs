namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    /// <summary>
    /// 接收机状态文本，首页显示。由读取基础设备状态的代码设置，未设置时为空
    /// </summary>
    public class StatusCtrlForm
    {
        public static string receiverStatus = "";
    }
}
