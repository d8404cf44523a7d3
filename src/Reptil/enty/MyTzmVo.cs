/*
 * Holds server data for one tzm code: counts, limit time, email, member type, status and related
 * fields, with the nullable counts starting at 0.
 */
using System;

namespace Reptil.enty
{
    public class MyTzmVo
    {
        public int? useNum = 0;

        public string tzm;

        public DateTime? limitTime;

        public string email;

        public int? bindMacNum = 0;

        public int? memType;

        public int? status;

        public string pwd;

        public bool outLimitTime;

        public string softType;

        public String memUuid;


    }
}
