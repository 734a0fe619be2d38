/*
 * Parses month/day/two-digit-year text such as "03/05/24" back into a DateTime at midnight, the
 * inverse of RalvibexDateTimeResolver.
 */
using System;
using System.Globalization;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class RalvibexDateTimeResolverReverse : ValueResolver<string, DateTime>
    {
        protected override DateTime ResolveCore(string source)
        {
            if (string.IsNullOrEmpty(source)) return default(DateTime);
            DateTime result;
            // An unparseable string also gives DateTime.MinValue, and the century comes from the
            // invariant culture's calendar.
            DateTime.TryParseExact(source, "MM/dd/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            return result;
        }
    }
}
