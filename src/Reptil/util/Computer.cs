/*
 * Reads machine details through WMI classes from System.Management and through Environment. Each
 * method catches every exception and returns a fixed fallback string instead of throwing. A null
 * property value therefore also ends in the fallback when ToString is called on it.
 */
using System;
using System.Management;

namespace Reptil.util
{
    public class Computer
    {
		public static string GetCpuID()
		{
			try
			{
				string result = "";
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("OYYYwz"));
				// Each pass overwrites result, so with several instances the last one wins. With
				// no instances the method returns an empty string.
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					result = instance.Properties[MetaData.p_Reptil("iYROUelCcc")].Value.ToString();
				}
				return result;
			}
			catch
			{
				return MetaData.p_Reptil("iNNpqW");
			}
		}

		public static string GetMacAddress()
		{
			try
			{
				string result = "";
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("EElIMIub"));
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					// Takes the first instance whose boolean property is true and stops. If none
					// qualifies, it returns an empty string.
					if ((bool)instance[MetaData.p_Reptil("yLtbycjhZsW")])
					{
						result = instance[MetaData.p_Reptil("mlsHnkvLil")].ToString();
						break;
					}
				}
				return result;
			}
			catch
			{
				return MetaData.p_Reptil("TbkKToF");
			}
		}

		public static string GetDiskID()
		{
			try
			{
				string result = "";
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("rTJpRkbZh"));
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					// A cast rather than ToString, so a null property value is returned as null
					// instead of falling back.
					result = (string)instance.Properties[MetaData.p_Reptil("DfRhliu")].Value;
				}
				return result;
			}
			catch
			{
				return MetaData.p_Reptil("dndtwugVJmjD");
			}
		}

		public static string GetIPAddress()
		{
			try
			{
				string result = "";
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("yGaZmWGnuj"));
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					if ((bool)instance[MetaData.p_Reptil("xRaztBplS")])
					{
						// Takes element 0 of an array-valued property. An empty array throws and
						// returns the fallback.
						result = ((Array)instance.Properties[MetaData.p_Reptil("QMekEAu")].Value).GetValue(0).ToString();
						break;
					}
				}
				return result;
			}
			catch
			{
				return MetaData.p_Reptil("dndtwugVJmjD");
			}
		}

		public static string GetUserName()
		{
			try
			{
				return Environment.UserName;
			}
			catch
			{
				return MetaData.p_Reptil("cwHeDhtzQME");
			}
		}

		public static string GetComputerName()
		{
			try
			{
				return Environment.MachineName;
			}
			catch
			{
				return MetaData.p_Reptil("JDVnxEiNRXNMI");
			}
		}

		public static string GetSystemType()
		{
			try
			{
				string result = "";
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("dprTYgWr"));
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					result = instance[MetaData.p_Reptil("pcJwzT")].ToString();
				}
				return result;
			}
			catch
			{
				return MetaData.p_Reptil("TipaGjbTtbk");
			}
		}

		/// <summary>
		/// result starts as the fallback, so it is returned both when there are no instances and
		/// when an exception occurs.
		/// </summary>
		public static string GetTotalPhysicalMemory()
		{
			string result = MetaData.p_Reptil("iKSuPijO");
			try
			{
				ManagementClass managementClass = new ManagementClass(MetaData.p_Reptil("IuRisIxqL"));
				foreach (ManagementObject instance in managementClass.GetInstances())
				{
					result = instance[MetaData.p_Reptil("CJNSGqffF")].ToString();
				}
				return result;
			}
			catch
			{
				return result;
			}
		}
	}
}
