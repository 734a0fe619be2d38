/*
 * Turns a date-only string such as "2024-03-05" into a DateTime at 08:00 on that day by appending
 * a fixed time and then parsing the result exactly.
 */
using System;
using System.Globalization;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class DepDateTimeResolver : ValueResolver<string, DateTime>
    {
        protected override DateTime ResolveCore(string source)
        {
            var hardcodedTime = source + "T08:00:00Z";

            DateTime result;
            // The parse result is ignored, so a null, empty or badly formed string yields
            // DateTime.MinValue.
            DateTime.TryParseExact(hardcodedTime, "yyyy-MM-ddThh:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out result);
            return result;
        }
    }
}
