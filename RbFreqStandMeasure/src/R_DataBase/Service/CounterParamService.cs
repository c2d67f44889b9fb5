namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器连接参数服务
    /// </summary>
    interface CounterParamService
    {
    }
}
