using System;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class DepDateTimeResolverReverse : ValueResolver<DateTime, string>
    {
        protected override string ResolveCore(DateTime source)
        {
            // Uses the current culture's default format, so the text varies by server locale.
            string result = source.ToString();
            return result;
        }
    }
}
