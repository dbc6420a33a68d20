/*
 * Converts between DateTime and Unix epoch counts, and renders a date as text in the form chosen
 * by DateFormatOptions.Format. The ISO and custom forms are wrapped in double quotes unless told
 * otherwise. All helpers measure from the shared EpochDate, and FormatDateValue routes the two
 * epoch formats through ToEpochSeconds and ToEpochMilliseconds.
 */
namespace lanleRa.Microservice.Shared.CustomRest
{
    public class DateFormatHelper
    {
        /// <summary>
        /// A new UTC value is built on every read. DateTime subtraction ignores Kind, so Local values
        /// are converted to UTC first and an Unspecified value is measured as if it were UTC.
        /// </summary>
        private static DateTime EpochDate => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        internal static long ToEpochSeconds(DateTime value)
        {
            if (value.Kind == DateTimeKind.Local) value = value.ToUniversalTime();
            // The cast truncates toward zero, so 1.9 seconds after the epoch gives 1 and 1.9
            // seconds before it gives -1.
            return (long)(value - EpochDate).TotalSeconds;
        }
        internal static long ToEpochMilliseconds(DateTime value)
        {
            if (value.Kind == DateTimeKind.Local) value = value.ToUniversalTime();
            // For example, 90 seconds after the epoch gives 90000, and any ticks below one
            // millisecond are dropped.
            return (long)(value - EpochDate).TotalMilliseconds;
        }
        internal static DateTime FromEpochSeconds(double value)
        {
            // The result keeps Utc kind, so passing it back to ToEpochSeconds returns the same
            // count without any local shift.
            return EpochDate.AddSeconds(value);
        }
        internal static DateTime FromEpochMilliseconds(double value)
        {
            return EpochDate.AddMilliseconds(value);
        }
        /// <summary>
        /// double.Parse uses the current culture, so the decimal separator depends on the host. Null
        /// or non-numeric text throws.
        /// </summary>
        internal static DateTime FromEpochSeconds(string value)
        {
            return EpochDate.AddSeconds(double.Parse(value));
        }
        internal static DateTime FromEpochMilliseconds(string value)
        {
            // long.Parse rejects fractional text such as "1.5", which the seconds overload
            // accepts.
            var retVal = long.Parse(value);
            return EpochDate.AddMilliseconds(retVal);
        }

        public static string FormatDateValue(string value, DateFormatOptions dateOptions)
        {
            // DateTime.Parse reads the text with the current culture and throws on text it cannot
            // parse. The output is always quoted because the default for quoted applies.
            return FormatDateValue(DateTime.Parse(value), dateOptions);
        }

        public static string FormatDateValue(DateTime value, DateFormatOptions dateOptions, bool quoted = true)
        {
            switch (dateOptions.Format)
            {
                case RestEnums.DateFormat.Iso8601:
                    if (quoted)
                    {
                        // The "s" pattern gives yyyy-MM-ddTHH:mm:ss with no fraction and no
                        // offset, so the value's Kind does not appear in the text.
                        return "\"" + value.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "\"";
                    }
                    else
                    {
                        return value.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
                    }
                case RestEnums.DateFormat.Custom:
                    if (quoted)
                    {
                        // Formats with the current culture. A null or empty format string falls
                        // back to the general date and time pattern.
                        return "\"" + value.ToString(dateOptions.CustomFormatString) + "\"";
                    }
                    else
                    { return value.ToString(dateOptions.CustomFormatString); }
                case RestEnums.DateFormat.EpochSeconds:
                    // Both epoch forms return bare numbers, whatever quoted says.
                    return ToEpochSeconds(value).ToString();
                case RestEnums.DateFormat.EpochMilliseconds:
                    return ToEpochMilliseconds(value).ToString();
                default:
                    // Any other Format value produces the unquoted literal null.
                    return "null";
            }
        }
    }
}
