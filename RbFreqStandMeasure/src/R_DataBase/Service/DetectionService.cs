using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 检测数据服务
    /// </summary>
    interface DetectionService
    {
        /// <summary>
        /// Returns an int, unlike the long IDs returned by the other add methods.
        /// </summary>
        int add(long deviceId, string frequency, String detecItemType);

        int updateFrequency(long detectionId, string fre);

        List<Detection> search(long deviceId, string detectionType, string startTime, string endTime);
    }
}
