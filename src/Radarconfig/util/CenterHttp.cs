/*
 * Wraps each central-server endpoint in one method that fills in the software type from SysData,
 * and the member type where needed, then either posts the data as JSON or sends a GET with a
 * hand-built query string. Every method returns the server's raw reply without parsing it. Because
 * the methods inherit WebHttp's behaviour, the POST methods throw on failure while the GET methods
 * return an empty string.
 */
using log4net;
using Reptil;
using Reptil.enty;
using Reptil.util;
using System.Collections.Generic;
namespace Radarconfig.util
{
    //只实现和中央服务器通讯的接口
    public class CenterHttp : WebHttp
    {
        public string useStart(string tzm, string softVer)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("tzm", tzm);
            map.Add("softVer", softVer);
            map.Add("softType", SysData.softType);
            // The dictionary keys become the JSON field names, so the body has the form
            // {"tzm":...,"softVer":...,"softType":...}.
            return this.sendByPostContntTypeJson("/tl/use/start", map);
        }
        public string useEnd(string useId)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("useId", useId);
            return this.sendByPostContntTypeJson("/tl/use/end", map);
        }
        public string getNotices()
        {
            return this.sendByGet("/tl/conf/notices", "?softType=" + SysData.softType);
        }
        public string addSug(MySuggest sug)
        {
            // The caller's suggestion object is changed in place before it is serialised.
            sug.softType = SysData.softType;
            return this.sendByPostContntTypeJson("/tl/suggest/add", sug);
        }
        public string getSoftVer()
        {
            return sendByGet("/tl/conf/softver", "?softType=" + SysData.softType);
        }

        public string getSoftVer(string ver)
        {
            // Values are concatenated straight into the query, so ver is sent exactly as given.
            return sendByGet("/tl/conf/softver", "?softType=" + SysData.softType + "&ver=" + ver);
        }

        public string login(MyTzmVo vo)
        {
            vo.softType = SysData.softType;
            // int.Parse throws if SysData.memType is not a whole number, and it does so before any
            // request goes out; register behaves the same way.
            vo.memType = int.Parse(SysData.memType);
            return this.sendByPostContntTypeJson("/my/user/login", vo);
        }
        public string register(MyTzmVo vo)
        {
            vo.softType = SysData.softType;
            vo.memType = int.Parse(SysData.memType);
            return this.sendByPostContntTypeJson("/my/user/register", vo);
        }

        public string modifyPwd(string email,string oldPwd,string pwd)
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("email", email);
            // Here memType is added as the raw string, so it is serialised as a JSON string,
            // whereas login and register send it as a number.
            map.Add("memType", SysData.memType);
            map.Add("oldPwd", oldPwd);
            map.Add("pwd", pwd);
            return this.sendByPostContntTypeJson("/my/user/modifyPwd", map);
        }


        public string sendYzm(string email)
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("email", email);
            map.Add("memType", SysData.memType);
            return this.sendByPostContntTypeJson("/my/user/sendYzm", map);
        }

        public string setRePwd(string email,string code,string pwd)
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("email", email);
            map.Add("memType", SysData.memType);
            map.Add("code", code);
            map.Add("pwd", pwd);
            return this.sendByPostContntTypeJson("/my/user/setRePwd", map);
        }



        public string useNumAdd()
        {
            // The request is identified only by the value from MacUtil.getTeZhengMa, which is sent
            // as the teZhengMa query parameter.
            string tzma = MacUtil.getTeZhengMa();
            return sendByGet("/my/useNum/add", "?teZhengMa=" + tzma);
        }

        //根据用户memUuid 获取最新的 激活码 信息
        public string getTzmByMemUuid(string memUuid)
        {
            string tzma = MacUtil.getTeZhengMa();
            return sendByGet("/my/user/getTzmByMemUuid", "?memUuid=" + memUuid + "&teZhengMa=" + tzma);
        }


    }
}
