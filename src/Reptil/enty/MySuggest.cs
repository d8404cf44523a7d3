/*
 * Feedback record that FrmSug sends to the server. FrmSug fills tzm, sugMsg, type and imgs and
 * leaves the id fields and softType unset.
 */
using System.Collections.Generic;
using System;

namespace Reptil.enty
{
    public class MySuggest
    {

        public Int64? sugId;//	反馈编码	varchar(20)

        public Int64? memId;//	会员编码	bigint(15)

        public Int64? tzmId;//	特征码编码

        /// <summary>
        /// 特征码
        /// </summary>
        public string tzm;

        public string sugMsg;
        
        /// <summary>
        /// 1导入问题 2 功能异常 3账号问题 4其他
        /// </summary>
        public int type;


        public string softType;

        /// <summary>
        /// Each entry holds a file name returned by an image upload, not a local path.
        /// </summary>
        public List<MySuggestImg> imgs;

    }
}
