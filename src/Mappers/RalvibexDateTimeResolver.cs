/*
 * Formats a DateTime as month/day/two-digit-year text, so 5 March 2024 becomes "03/05/24" and the
 * time of day is dropped.
 */
using System;
using System.Globalization;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class RalvibexDateTimeResolver : ValueResolver<DateTime, string>
    {
        protected override string ResolveCore(DateTime source)
        {
            return source.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        }
    }
}
