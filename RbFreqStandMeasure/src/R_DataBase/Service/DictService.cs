using System;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 字典及计数器参数服务
    /// </summary>
    interface DictService
    {
        /// <summary>
        /// Looks up a name from a code within one code type.
        /// </summary>
        String getNameByCode(String codeType, String code);

        CounterCheckParam getCounterCheckParam();
    }
}
