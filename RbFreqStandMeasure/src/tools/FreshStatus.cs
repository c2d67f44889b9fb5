/*
 * Holds one process-wide status string that starts empty.
 */
namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// 原子钟状态文本，首页显示。程序中没有设置它的代码，故首页的该标签为空
    /// </summary>
    public class FreshStatus
    {
        public static string clockStatus = "";
    }
}
