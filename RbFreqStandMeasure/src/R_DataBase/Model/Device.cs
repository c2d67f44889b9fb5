/*
 * Stored form of a device with an int Id and a DateTime RegTime, in contrast to DeviceDto and
 * DeviceView, which use a long Id and text times and also carry type and status names. Type and
 * status are referenced here only by their string ids.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class Device
    {

        private int id;
        private String devName;
        private String devCode;
        private String devTypeId;
        private String devModel;
        /// <summary>
        /// As a value type, RegTime defaults to DateTime.MinValue when never set, never to null.
        /// </summary>
        private DateTime regTime;
        private String customerName;
        private String customerDev;
        private String statusId;
        private String channel;
        private int active;

        public int Id { get => id; set => id = value; }
        public string DevName { get => devName; set => devName = value; }
        public string DevCode { get => devCode; set => devCode = value; }
        public DateTime RegTime { get => regTime; set => regTime = value; }
        public string CustomerName { get => customerName; set => customerName = value; }
        public string CustomerDev { get => customerDev; set => customerDev = value; }
        public string StatusId { get => statusId; set => statusId = value; }
        public string Channel { get => channel; set => channel = value; }
        public int Active { get => active; set => active = value; }
        public string DevModel { get => devModel; set => devModel = value; }
        public string DevTypeId { get => devTypeId; set => devTypeId = value; }
    }
}
