using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器检测数据服务
    /// </summary>
    interface CounterDataService
    {
        /// <summary>
        /// The implementation returns the row ID, or -1 on a database error.
        /// </summary>
        long add(long deviceId, string outValue, string value, string sensitivity, String logTime, String detecType);

        /// <summary>
        /// logTime must match the stored text exactly.
        /// </summary>
        int delete(long deviceId, string outValue, string logTime);

        /// <summary>
        /// An empty outValue or type means no filter on that column.
        /// </summary>
        List<CounterData> getHistory(long deviceId, string outValue, string type);
    }
}
