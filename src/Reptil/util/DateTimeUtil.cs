/*
 * Turns Unix seconds into a DateTime. It shifts by eight hours, then converts into a time zone
 * looked up by id.
 */
using System;

namespace Reptil.util
{
    public class DateTimeUtil
    {
		public static DateTime getTimeBySecond(long second)
		{
			string id = MetaData.p_Reptil("yIVwoGLUfXgc");
			DateTimeOffset offset = DateTimeOffset.FromUnixTimeSeconds(second).AddHours(8.0);
			TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(id);
			return TimeZoneInfo.ConvertTime(offset.DateTime, destinationTimeZone);
		}
	}
}
