/*
 * Single detection log entry linking a DeviceId to a log time, a frequency and a detection item,
 * the last three stored as strings so no format is enforced here.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class Detection
    {
        private long id;
        private long deviceId;
        private String logTime;
        private String frequency;
        private String detectionItem;

        public long Id { get => id; set => id = value; }
        public long DeviceId { get => deviceId; set => deviceId = value; }
        public string Frequency { get => frequency; set => frequency = value; }
        public string LogTime { get => logTime; set => logTime = value; }
        public string DetectionItem { get => detectionItem; set => detectionItem = value; }
    }
}
