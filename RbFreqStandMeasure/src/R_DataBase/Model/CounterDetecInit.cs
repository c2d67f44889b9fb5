/*
 * Minimal record of an int Id with a frequency and a cycle, both held as unparsed strings.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    class CounterDetecInit
    {
        private int id;
        private String frequency;
        private String cycle;

        public int Id { get => id; set => id = value; }
        public string Frequency { get => frequency; set => frequency = value; }
        public string Cycle { get => cycle; set => cycle = value; }
    }
}
