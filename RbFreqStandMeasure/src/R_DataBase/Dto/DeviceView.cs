/*
 * Flat record combining the device fields of DeviceDto with a start and end time and four result
 * strings (Stability, Accuracy, BootFeature, AgeRate) that share their names with fields in
 * DetectionItem. Every property is a plain get/set over a private field with no checks, so one
 * instance can be filled from any mix of device and detection data. All times and results stay
 * text, and Active is an int defaulting to 0.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto
{
    class DeviceView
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
        private int active;
        /// <summary>
        /// Start and end times are plain strings, so their format and any ordering between them are
        /// left to whoever fills the object.
        /// </summary>
        private String startTime;
        private String endTime;
        private string stability;
        private string accuracy;
        private string bootFeature;
        private string ageRate;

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
        public string StartTime { get => startTime; set => startTime = value; }
        public string EndTime { get => endTime; set => endTime = value; }
        public string Stability { get => stability; set => stability = value; }
        public string Accuracy { get => accuracy; set => accuracy = value; }
        public string BootFeature { get => bootFeature; set => bootFeature = value; }
        public string AgeRate { get => ageRate; set => ageRate = value; }
    }
}
