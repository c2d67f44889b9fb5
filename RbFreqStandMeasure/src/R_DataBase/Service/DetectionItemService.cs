using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 检测项目服务
    /// </summary>
    interface DetectionItemService
    {
        /// <summary>
        /// All times and measured values are passed as strings, with the four stability values
        /// placed after channelNo.
        /// </summary>
        long add(long deviceId, string startTime, string endTime, string stability, string accuracy, string bootFeature, string ageRate, string interval, string channelNo,
                 string stability1, string stability10, string stability20, string stability100);

        /// <summary>
        /// Finds the item by detection ID, while stopDetection finds it by device ID and start and
        /// end times.
        /// </summary>
        int updateDetecStatus(long detectionId, string stability, string accuracy, string bootFeature, string ageRate, string counterDetec,
                              string stability1, string stability10, string stability20, string stability100);

        int stopDetection(long deviceId, string startTime, string endTime, Boolean isDeleteData);

        List<DetectionItem> search(long deviceId, bool isInDetection);

        DetectionItem searchById(long detectionId);
    }
}
