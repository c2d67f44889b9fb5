namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器检定参数服务
    /// </summary>
    interface CounterCheckParamService
    {
    }
}
