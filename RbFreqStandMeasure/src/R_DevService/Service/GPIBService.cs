namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service
{
    /// <summary>
    /// 仪器通讯服务（GPIB信号源、LAN计数器）；GPIB_TCPIP_OPERATIO 的公共方法以它为参数，故为 public
    /// </summary>
    public interface GPIBService
    {
        string[] getId();

        int open(string id);

        int close();

        int write(string content);

        string read();
    }
}
