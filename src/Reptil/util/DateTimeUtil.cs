/*
 * Turns Unix seconds into a DateTime: the instant is converted into a time zone looked up by id,
 * so the result doesn't depend on the machine's own zone.
 */
using System;

namespace Reptil.util
{
    public class DateTimeUtil
    {
		public static DateTime getTimeBySecond(long second)
		{
			string id = MetaData.p_Reptil("yIVwoGLUfXgc");
			DateTimeOffset offset = DateTimeOffset.FromUnixTimeSeconds(second);
			TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(id);
			return TimeZoneInfo.ConvertTime(offset, destinationTimeZone).DateTime;
		}
	}
}
