/*
 * Page data that SysData loads and saves as JSON beside the executable: the saved accounts, the
 * browser path, the draft choice, the waits in whole seconds and the pending account switches.
 */
using System.Collections.Generic;
using Ralnetro.enty;

namespace DownPic
{
    public class PgData
    {
        public List<LoginUserEnty> logUsers = new List<LoginUserEnty>();

        //浏览器路径
        public string txtGooglePath;

        //保存到草稿箱
        public bool cbxSaveCaoGao;

        //发送间隔(秒)
        public int txtSendJianGe = 10;

        //加载登录信息后等待(秒)
        public int txtLoadCookieAfter = 3;

        //设置标题后等待(秒)
        public int txtSetTitleAfter = 2;

        //插入内容后等待(秒)
        public int txtSetContentAfter = 3;

        /// <summary>
        /// Account switches that changeUser has counted and getCurUserCookie has not yet made.
        /// </summary>
        public int curPlantUserNo;
    }
}
