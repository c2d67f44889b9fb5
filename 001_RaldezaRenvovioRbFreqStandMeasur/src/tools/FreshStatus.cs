namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// 原子钟状态文本，首页显示。由读取基础设备状态的代码设置，未设置时为空
    /// </summary>
    public class FreshStatus
    {
        public static string clockStatus = "";
    }
}
