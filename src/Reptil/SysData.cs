/*
 * Holds the application's process-wide static state: settings read from an INI file under the
 * startup folder, the signed-in user, persisted progress data and the download queue that
 * FileDownMul drains. getSysIni fills the setting fields and saveIni writes them back. checkUser
 * gates actions on login state, usage count and time limit. loadPgData and savePgData round-trip
 * pgData as JSON in a file beside the executable. Every field is static and shared by all callers,
 * and nothing here locks.
 */
using Reptil.enty;
using DelegateCom.form;
using Radarconfig.util;
using Reptil.ui;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Reptil
{
    public class SysData
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SysData));

        public static string caption = MetaData.p_Reptil("mdUgtYKD_ix");
        public static string formTxt = MetaData.p_Reptil("wvCeyQvo");

        public static CenterHttp centerHttp = new CenterHttp();

        //默认照片保存路径
        public static string savePath = "";

        //连接密码
        public static string pwd = "";

        //连接邮箱
        public static string email = "";

        //是否使用重要提示
        public static bool useRule = false;

        //当前机器特征
        public static string teZhengMa = "";

        /// <summary>
        /// checkUser needs both this flag and a non-null user before it looks at any limit.
        /// </summary>
        public static bool loginSuccess = false;

        public static bool tryLoginExe = false;

        public static int maxTryGetShopNameNum = 5;

        public static string softType = MetaData.p_Reptil("gAREphpHDs");

        public static string memType = MetaData.p_Reptil("lTflKqxOtP");

        private static string sysSecName = MetaData.p_Reptil("AiPSYQnTj");

        //是否显示建议
        public static bool sugNextNoShow = false;

        //当前是否显示建议
        public static bool curSugShowFlag = false;

        /// <summary>
        /// Compared with user.useNum using "greater than": useNum 8 still passes and 9 fails when
        /// status is null or 1.
        /// </summary>
        public static int maxUse = 8;

        public static string helpAddress = MetaData.p_Reptil("XNAZLPTne");

        public static string touTiaoSendArcPage = MetaData.p_Reptil("DJQCMObGv");

        public static string touTiaoSendVideoPage = MetaData.p_Reptil("YfRhCsDY");

        public static string touTiaoSmallVideoPage = MetaData.p_Reptil("ERrEwRrs");

        public static string touTiaoLoginPage = MetaData.p_Reptil("YYTCHRYVgk");

        public static MyTzmVo user;

        public static string useId;

        public static DownPic.PgData pgData = new DownPic.PgData();

        /// <summary>
        /// FileDownMul.startDownFileAsync dequeues from this queue, and FileDownMul.cancel replaces
        /// it with an empty one to stop further dequeues.
        /// </summary>
        public static ConcurrentQueue<DownFileEnty> queueDownFile = new ConcurrentQueue<DownFileEnty>();

        public static int maxTryNum = 10;

		/// <summary>
		/// The program's messages, kept hidden like its other strings.
		/// </summary>
		public static string getMsg(string key)
		{
			return MetaData.p_Reptil(key);
		}

		/// <summary>
		/// Reads the keys in order inside one try block. If any read or conversion throws, the
		/// error is logged and the fields after it keep their previous values.
		/// </summary>
		public static void getSysIni()
		{
			try
			{
				string text = Application.StartupPath + MetaData.p_Reptil("iXIMVnoH");
				SysData.savePath = IniOperate.IniValue(text, SysData.sysSecName, MetaData.p_Reptil("IUfzvNRKMLk"));
				SysData.pwd = IniOperate.IniValue(text, SysData.sysSecName, MetaData.p_Reptil("GlFhLnsrbO"));
				SysData.email = IniOperate.IniValue(text, SysData.sysSecName, MetaData.p_Reptil("DvLNEGBgC"));
				string text2 = IniOperate.IniValue(text, SysData.sysSecName, MetaData.p_Reptil("wiGDdrBf"));
				// A missing or empty value gives false. Convert.ToBoolean accepts "True" or
				// "False" in any case, which matches what saveIni writes via bool.ToString. Any
				// other text throws into the catch below.
				SysData.useRule = (!string.IsNullOrEmpty(text2) && Convert.ToBoolean(text2));
				string text3 = IniOperate.IniValue(text, SysData.sysSecName, MetaData.p_Reptil("AiPyqEqCteR"));
				SysData.sugNextNoShow = (!string.IsNullOrEmpty(text3) && Convert.ToBoolean(text3));
			}
			catch (Exception ex)
			{
				SysData.log.Error(ex);
			}
		}

		/// <summary>
		/// There is no try/catch here, so write failures propagate to the caller.
		/// </summary>
		public static void saveIni()
		{
			string text = Application.StartupPath + MetaData.p_Reptil("YcrJvGrdrz");
			IniOperate.IniWriteValue(text, SysData.sysSecName, MetaData.p_Reptil("EwZnNjfPN"), SysData.savePath);
			IniOperate.IniWriteValue(text, SysData.sysSecName, MetaData.p_Reptil("tZiYcZTEPf"), SysData.pwd);
			IniOperate.IniWriteValue(text, SysData.sysSecName, MetaData.p_Reptil("tZiYj"), SysData.email);
			IniOperate.IniWriteValue(text, SysData.sysSecName, MetaData.p_Reptil("LETquTyztnd"), SysData.useRule.ToString());
			IniOperate.IniWriteValue(text, SysData.sysSecName, MetaData.p_Reptil("XEHvIqSqfItLa"), SysData.sugNextNoShow.ToString());
		}

		/// <summary>
		/// Checks run in a fixed order: login first, then usage count, then time limit. msg is
		/// always assigned, and stays empty when the result is true.
		/// </summary>
		public static bool checkUser(out string msg)
		{
			msg = "";
			if (!SysData.loginSuccess || SysData.user == null)
			{
				msg = MetaData.p_Reptil("QWKdEuAwCfaM");
				return false;
			}
			int? status = SysData.user.status;
			int num = 1;
			// A null status is treated like status 1 here. For example, status null with useNum 9
			// and maxUse 8 fails.
			if ((status == null || status.GetValueOrDefault() == num) && SysData.user.useNum > SysData.maxUse)
			{
				msg = MetaData.p_Reptil("arzKrCzxHMvq");
				return false;
			}
			int? status2 = SysData.user.status;
			int num2 = 2;
			// Only status 2 with outLimitTime true goes on to the failure branch; every other
			// combination passes. A null status yields GetValueOrDefault 0, which is not 2, so it
			// returns true.
			if (status2.GetValueOrDefault() != num2 || status2 == null || !SysData.user.outLimitTime)
			{
				return true;
			}
			if (SysData.user.limitTime == null)
			{
				msg = MetaData.p_Reptil("LcYcDUAMj");
			}
			else
			{
				// limitTime is converted to local time before it is placed into the message.
				msg = MetaData.p_Reptil("XvnFDChHlvq") + SysData.user.limitTime.Value.ToLocalTime().ToString() + MetaData.p_Reptil("uzIPmorc");
			}
			return false;
		}

		/// <summary>
		/// ShowDialog blocks until the form is closed. The dialog runs only while useRule is false,
		/// and this method does not change useRule itself.
		/// </summary>
		public static void checkUseRule()
		{
			if (!SysData.useRule)
			{
				FrmUseRule frmUseRule = new FrmUseRule();
				frmUseRule.ShowDialog();
				frmUseRule.Close();
				frmUseRule.Dispose();
			}
		}

		/// <summary>
		/// When the file is missing, an empty string is deserialized. Newtonsoft returns null for
		/// that, so a fresh PgData is created and written, which creates the file. A parse error is
		/// logged and pgData keeps its current value.
		/// </summary>
		public static void loadPgData()
		{
			try
			{
				string pgDataPath = Application.StartupPath + MetaData.p_Reptil("jWaVDVAttR");
				string value = "";
				if (File.Exists(pgDataPath))
				{
					value = File.ReadAllText(pgDataPath);
				}
				DownPic.PgData pgData = JsonConvert.DeserializeObject<DownPic.PgData>(value);
				if (pgData == null)
				{
					pgData = new DownPic.PgData();
					File.WriteAllText(pgDataPath, JsonConvert.SerializeObject(pgData));
				}
				SysData.pgData = pgData;
			}
			catch (Exception ex)
			{
				SysData.log.Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Overwrites the whole file with the current pgData. Errors are logged, not thrown.
		/// </summary>
		public static void savePgData()
		{
			try
			{
				File.WriteAllText(Application.StartupPath + MetaData.p_Reptil("PnvityBlxG"), JsonConvert.SerializeObject(SysData.pgData));
			}
			catch (Exception ex)
			{
				SysData.log.Error(ex.Message, ex);
			}
		}
	}
}
