using System;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器检定参数服务
    /// </summary>
    interface CounterCheckParamService
    {
        int add(String soOutDelay, String soEleFrequency, String soEleAddValue, String soEleAlarm, String freThreshold1,
                String freThreshold2, String freEleAddValue, String cycThreshold1, String cycThreshold2, String cycEleAddValue);

        int update(int id, String soOutDelay, String soEleFrequency, String soEleAddValue, String soEleAlarm, String freThreshold1,
                   String freThreshold2, String freEleAddValue, String cycThreshold1, String cycThreshold2, String cycEleAddValue);

        CounterCheckParam getCounterCheckParams();
    }
}
