/*
 * Holds one row of counter check settings as strings plus a long Id.
 * DictServiceImpl.getCounterCheckParam fills the fields by position from columns 0 to 10 in the
 * order declared here, and updateCheckParam writes every field except Id back to the table.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class CounterCheckParam
    {
        /// <summary>
        /// Id is only read back from the table; updateCheckParam does not use it, so changing it
        /// has no effect on which row is updated.
        /// </summary>
        private long id;
        private String soOutDelay;
        private String soEleFrequency;
        private String soEleAddValue;
        private String soEleAlarm;
        private String freThreshold1;
        private String freThreshold2;
        private String freEleAddValue;
        private String cycThreshold1;
        private String cycThreshold2;
        private String cycEleAddValue;

        public long Id { get => id; set => id = value; }
        public string SoOutDelay { get => soOutDelay; set => soOutDelay = value; }
        public string SoEleFrequency { get => soEleFrequency; set => soEleFrequency = value; }
        public string SoEleAddValue { get => soEleAddValue; set => soEleAddValue = value; }
        public string SoEleAlarm { get => soEleAlarm; set => soEleAlarm = value; }
        public string FreThreshold1 { get => freThreshold1; set => freThreshold1 = value; }
        public string FreThreshold2 { get => freThreshold2; set => freThreshold2 = value; }
        public string FreEleAddValue { get => freEleAddValue; set => freEleAddValue = value; }
        public string CycThreshold1 { get => cycThreshold1; set => cycThreshold1 = value; }
        public string CycThreshold2 { get => cycThreshold2; set => cycThreshold2 = value; }
        public string CycEleAddValue { get => cycEleAddValue; set => cycEleAddValue = value; }
    }
}
