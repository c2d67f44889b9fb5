/*
 * Plain data holder pairing a device's model, code and channel with a nominal value, an index
 * value and a creation time, all kept as strings, so nothing here parses or validates them and
 * callers convert as needed.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto
{
    class CounterDataDto
    {
        private int id;
        private String model;
        private String devCode;
        private String channel;
        private String nominalValue; 
        private String indexValue;
        private String createTime;


        public int Id { get => id; set => id = value; }
        public string Model { get => model; set => model = value; }
        public string DevCode { get => devCode; set => devCode = value; }
        public string Channel { get => channel; set => channel = value; }
        public string NominalValue { get => nominalValue; set => nominalValue = value; }
        public string IndexValue { get => indexValue; set => indexValue = value; }
        public string CreateTime { get => createTime; set => createTime = value; }
    }
}
