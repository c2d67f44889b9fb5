using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器连接参数服务
    /// </summary>
    interface CounterParamService
    {
        int add(int deviceId, string baudRate, string generatorIp, string signalSourceIp);

        CounterParam getCounterParamByDeviceId(int deviceId);
    }
}
