using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 计数器检测点服务
    /// </summary>
    interface CounterDetecInitService
    {
        List<CounterDetecInit> getAll();

        /// <summary>
        /// Frequency and cycle are passed as text, not as numbers.
        /// </summary>
        long addOrUpdate(String frequency, String cycle);

        int delete(int id);
    }
}
