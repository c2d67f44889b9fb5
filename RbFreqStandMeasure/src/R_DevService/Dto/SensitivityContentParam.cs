/*
 * Carries one sensitivity check's input and result: the Freq or Period to apply, and, after
 * SensitivityServiceImpl.beginTest, the converted reading in ReFreq or RePeriod, the passing level
 * in VolTage and the time in CheckTime. When no level passes, beginTest writes a fixed message
 * into VolTage and DateTime.MinValue into CheckTime.
 */
using System;


namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto
{
    /// <summary>
    /// 灵敏度检测情况封装
    /// </summary>
    class SensitivityContentParam
    {
        private string checkModel;
        private string freq;
        private string period;
        private string volTage;
        private string reFreq;
        private string rePeriod;
        /// <summary>
        /// DateTime is a value type, so before any assignment this already equals
        /// DateTime.MinValue, the same value beginTest writes when no level passes.
        /// </summary>
        private DateTime checkTime;


        public string Freq
        {
            get { return freq; }
            set { freq = value; }
        }


        public string Period
        {
            get { return period; }
            set { period = value; }
        }


        public string ReFreq
        {
            get { return reFreq; }
            set { reFreq = value; }
        }


        public string RePeriod
        {
            get { return rePeriod; }
            set { rePeriod = value; }
        }


        public string CheckModel
        {
            get { return checkModel; }
            set { checkModel = value; }
        }


        public string VolTage
        {
            get { return volTage; }
            set { volTage = value; }
        }

        public DateTime CheckTime
        {
            get { return checkTime; }
            set { checkTime = value; }
        }
    }
}
