using System;
using System.Collections.Generic;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service
{
    /// <summary>
    /// 设备信息服务
    /// </summary>
    interface DeviceService
    {
        List<DeviceDto> search(String devName, String devCode, String devModel, String suctomerDev, String customerName, String statusId);

        List<DeviceDto> getAllCounter();

        /// <summary>
        /// getTotalCount takes the same filters, so it gives the total for this paged search.
        /// </summary>
        List<DeviceDto> searchPage(String devName, String devCode, String devModel, String customDev, String customerName, String statusId, int page, int limit);

        int getTotalCount(String devName, String devCode, String devModel, String customDev, String customerName, String statusId);

        List<DeviceView> getDeviceByChannel();

        /// <summary>
        /// Status and channel are passed as strings.
        /// </summary>
        int updateStatus(long id, String status, String channel);
    }
}
