/*
 * Mutable record of one device, with every value except Id and Active held as a string, including
 * the registration time. Unlike Device it uses a long Id and text RegTime, and it adds the display
 * names DevTypeName and StatusName beside their ids, so one object can carry both the stored code
 * and its readable label.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto
{
    class DeviceDto
    {
        private long id;
        private String devName;
        private String devCode;
        private String devTypeId;
        private String devTypeName;
        private String devModel;
        private String regTime;
        private String customerName;
        private String customerDev;
        private String statusId;
        private String statusName;
        private String channel;
        /// <summary>
        /// Kept as an int rather than a bool; no values beyond the default 0 are set or checked
        /// here.
        /// </summary>
        private int active;

        public long Id { get => id; set => id = value; }
        public string DevName { get => devName; set => devName = value; }
        public string DevCode { get => devCode; set => devCode = value; }
        public string RegTime { get => regTime; set => regTime = value; }
        public string CustomerName { get => customerName; set => customerName = value; }
        public string CustomerDev { get => customerDev; set => customerDev = value; }
        public string StatusId { get => statusId; set => statusId = value; }
        public string Channel { get => channel; set => channel = value; }
        public int Active { get => active; set => active = value; }
        public string DevTypeId { get => devTypeId; set => devTypeId = value; }
        public string DevModel { get => devModel; set => devModel = value; }

        public string DevTypeName { get => devTypeName; set => devTypeName = value; }

        public string StatusName { get => statusName; set => statusName = value; }
    }
}
