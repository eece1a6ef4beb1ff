/*
 * Converts DateTime values to UTC or local time and formats them as ISO 8601. The two converters
 * first give an Unspecified value the assumed kind (UTC by default), because ToUniversalTime and
 * ToLocalTime would otherwise treat it as local.
 */
using System;
using System.Globalization;

namespace ObdeNo.Core
{
	public static class DateTimeExtensionMethods
	{
		public const string Iso8601Format = "yyyy'-'MM'-'dd'T'HH':'mm':'ss%K";

		public static DateTime ToDateTimeInUtc(this DateTime dateTime, DateTimeKind kindAssumedIfUnspecified = DateTimeKind.Utc)
		{
			return dateTime.Kind == DateTimeKind.Unspecified
				? DateTime.SpecifyKind(dateTime, kindAssumedIfUnspecified).ToUniversalTime()
				: dateTime.ToUniversalTime();
		}

		public static DateTime ToDateTimeInLocalTime(this DateTime dateTime, DateTimeKind kindAssumedIfUnspecified = DateTimeKind.Utc)
		{
			return dateTime.Kind == DateTimeKind.Unspecified
				? DateTime.SpecifyKind(dateTime, kindAssumedIfUnspecified).ToLocalTime()
				: dateTime.ToLocalTime();
		}

		/// <summary>
		/// This method makes no such assumption: an Unspecified value is taken as local before
		/// conversion. The K specifier then writes Z for the UTC result.
		/// </summary>
		public static string ToIso8601StringInUtc(this DateTime dateTime)
		{
			return dateTime.ToUniversalTime().ToString(Iso8601Format, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads a string written by <see cref="ToIso8601StringInUtc"/> back as a UTC value.
		/// </summary>
		public static DateTime ToDateTimeFromIso8601String(this string dateTimeString)
		{
			return DateTime.ParseExact(dateTimeString, Iso8601Format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
		}
	}
}
