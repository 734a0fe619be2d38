/*
 * Formats a DateTime as the date-only text that DepDateTimeResolver parses. The time is dropped,
 * so a round trip through both resolvers comes back at 08:00.
 */
using System;
using System.Globalization;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class DepDateTimeResolverReverse : ValueResolver<DateTime, string>
    {
        protected override string ResolveCore(DateTime source)
        {
            // The date-only form that DepDateTimeResolver reads, for example "2024-03-05".
            return source.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
