/*
 * Result record for one detection run of a device: start and end time, channel, interval, a
 * CounterDetec value and several result figures, all as strings alongside a long Id and DeviceId.
 * Nothing here computes or validates these values; they are only carried between the caller and
 * storage, so any unit or format rules live with whoever fills and reads them.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class DetectionItem
    {
        private long id;
        private long deviceId;
        private String startTime;
        private String endTime;
        private String stability;
        private String accuracy;
        private String bootFeature;
        private String ageRate;
        private String interval;
        private String counterDetec;
        private String channel;
        /// <summary>
        /// The numeric suffixes distinguish four separate stability values kept next to the general
        /// Stability field; the class does not relate them to each other or to Stability.
        /// </summary>
        private String stability1;
        private String stability10;
        private String stability20;
        private String stability100;

        public long Id { get => id; set => id = value; }
        public long DeviceId { get => deviceId; set => deviceId = value; }
        public string StartTime { get => startTime; set => startTime = value; }
        public string EndTime { get => endTime; set => endTime = value; }
        public string Stability { get => stability; set => stability = value; }
        public string Accuracy { get => accuracy; set => accuracy = value; }
        public string BootFeature { get => bootFeature; set => bootFeature = value; }
        public string AgeRate { get => ageRate; set => ageRate = value; }
        public string Interval { get => interval; set => interval = value; }
        public string CounterDetec { get => counterDetec; set => counterDetec = value; }
        public string Channel { get => channel; set => channel = value; }
        public string Stability10 { get => stability10; set => stability10 = value; }
        public string Stability20 { get => stability20; set => stability20 = value; }
        public string Stability100 { get => stability100; set => stability100 = value; }
        public string Stability1 { get => stability1; set => stability1 = value; }
    }
}
