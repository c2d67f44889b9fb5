namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service
{
    /// <summary>
    /// 计数器检定服务
    /// </summary>
    interface CounterCheckService
    {
    }
}
