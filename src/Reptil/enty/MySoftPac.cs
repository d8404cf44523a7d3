/*
 * Software package record with version, status, description and files. allowUp says what the
 * update check does: 1 offers the update, 2 only logs, 3 shows reason.
 */
using System.Collections.Generic;

namespace Reptil.enty
{
    public class MySoftPac
    {
        public int? pacId;

        public int? softType;

        public string softVer;

        public int? status;

        public string desc;


        public List<MySoftFile> files;

        /// <summary>
        /// 是否允许上传 0 不允许 1 允许
        /// </summary>
        public int allowUp;


        public string reason;
    }
}
