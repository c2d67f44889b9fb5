/*
 * Entry of a two-level dictionary: DictServiceImpl finds children by matching Pid to the Id of a
 * parent entry looked up by its Code.
 */
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model
{
    public class Dict
    {
        private int id;
        private int pid;
        private String name;
        private String code;

        public int Id { get => id; set => id = value; }
        public int Pid { get => pid; set => pid = value; }
        public string Name { get => name; set => name = value; }
        public string Code { get => code; set => code = value; }


    }
}
