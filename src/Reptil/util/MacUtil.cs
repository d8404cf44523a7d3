/*
 * Reads hardware identifiers through WMI and hashes them into a machine code for licensing.
 * getTeZhengMa joins a fixed prefix, the first processor's ProcessorId and SysData.softType, then
 * returns their MD5 from Md5Util, so the code differs when the CPU or the software type differs.
 */
using log4net;
using System;
using System.Management;

namespace Reptil.util
{
    public class MacUtil
    {
        //每个IP地址设备会有一个唯一的Mac地址
        private static ILog log = LogManager.GetLogger("log4net");

        //获取本地IP的mac地址
        public static string getLocalMac()
        {
            string mac = "";
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Each IP-enabled adapter overwrites mac, so the last one enumerated wins;
                    // with none, or on a WMI error, an empty string is returned.
                    if ((bool)mo["IPEnabled"] == true)
                        mac = mo["MacAddress"].ToString();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return mac;
        }

        //获取cpu序列号
        public static string getCpuSer()
        {
            string serial = "";
            try
            {
                //获取CPU序列号代码  
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
                foreach (ManagementObject mo in searcher.Get())
                {
                    serial = mo["ProcessorId"].ToString();
                    break;
                }

            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return serial;
        }
        //获取特征码
        public static string getTeZhengMa()
        {

            return Md5Util.md5("frcname" + getCpuSer() + SysData.softType);
        }

    }
}
