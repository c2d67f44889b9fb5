using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    /// <summary>
    /// One stored counter reading tied to a device by DeviceId, with output value, value,
    /// sensitivity, log time and detection type all kept as strings.
    /// </summary>
    class CounterData
    {
        private int id;
        private long deviceId;
        private String outValue;
        private String value;
        private String sensitivity;
        private String logTime;
        private String detecType;

        public int Id { get => id; set => id = value; }
        public long DeviceId { get => deviceId; set => deviceId = value; }
        public string OutValue { get => outValue; set => outValue = value; }
        /// <summary>
        /// The setter must write this.value because the implicit value parameter hides the field of
        /// the same name.
        /// </summary>
        public string Value { get => value; set => this.value = value; }
        public string Sensitivity { get => sensitivity; set => sensitivity = value; }
        public string LogTime { get => logTime; set => logTime = value; }
        public string DetecType { get => detecType; set => detecType = value; }
    }
}
