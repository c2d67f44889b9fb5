/*
 * Counter connection settings (baud rate and two IP addresses as strings) plus the owning
 * DeviceId; DictServiceImpl.getCounterParam reads columns in field order, which differs from the
 * property order below.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class CounterParam
    {
        private long id;
        private long deviceId;
        private String baudRate;
        private String generatorIp;
        private String signalSourceIp;

        public long Id { get => id; set => id = value; }
        public string BaudRate { get => baudRate; set => baudRate = value; }
        public string GeneratorIp { get => generatorIp; set => generatorIp = value; }
        public string SignalSourceIp { get => signalSourceIp; set => signalSourceIp = value; }
        public long DeviceId { get => deviceId; set => deviceId = value; }
    }
}
