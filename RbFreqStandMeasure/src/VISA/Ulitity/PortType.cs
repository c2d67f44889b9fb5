namespace Raldeza.Renvovio.RbFreqStandMeasure.VISA.Ulitity
{
    /// <summary>
    /// 仪器接口类型：GPIB 接信号源，LAN 接计数器。
    /// </summary>
    public enum PortType
    {
        GPIB,
        LAN
    }
}
