// Stand-in for AutoMapper's static API (not served in the versions this code calls): it keeps
// the maps that CreateMap registers and maps by them, by option or by member name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace AutoMapper
{
    /// <summary>
    /// The process-wide map configuration.
    /// </summary>
    public static class Mapper
    {
        private static readonly Dictionary<Tuple<Type, Type>, ITypeMap> Maps = new Dictionary<Tuple<Type, Type>, ITypeMap>();

        /// <summary>
        /// A second call for the same pair returns that same map.
        /// </summary>
        public static MappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            Tuple<Type, Type> key = Tuple.Create(typeof(TSource), typeof(TDestination));
            ITypeMap map;
            if (!Maps.TryGetValue(key, out map))
            {
                map = new MappingExpression<TSource, TDestination>();
                Maps[key] = map;
            }
            return (MappingExpression<TSource, TDestination>)map;
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            ITypeMap map;
            if (source != null && Maps.TryGetValue(Tuple.Create(typeof(TSource), typeof(TDestination)), out map))
            {
                return (TDestination)map.Map(source);
            }
            return (TDestination)Convert(source, typeof(TDestination));
        }

        /// <summary>
        /// Throws, naming the pair and member, when a settable destination member has neither an
        /// option nor a same-named source member.
        /// </summary>
        public static void AssertConfigurationIsValid()
        {
            foreach (ITypeMap map in Maps.Values)
            {
                map.Validate();
            }
        }

        /// <summary>
        /// Converts a value to a member's type: null stays null, an assignable value as it is, a
        /// string by ToString, a pair that has a map through that map, a sequence element by
        /// element into a List.
        /// </summary>
        internal static object Convert(object value, Type destinationType)
        {
            ITypeMap map;
            if (value == null || destinationType.IsInstanceOfType(value))
            {
                return value;
            }
            if (destinationType == typeof(string))
            {
                return value.ToString();
            }
            if (Maps.TryGetValue(Tuple.Create(value.GetType(), destinationType), out map))
            {
                return map.Map(value);
            }
            Type listType = destinationType.IsGenericType ? typeof(List<>).MakeGenericType(destinationType.GetGenericArguments()[0]) : null;
            if (value is IEnumerable && listType != null && destinationType.IsAssignableFrom(listType))
            {
                IList list = (IList)Activator.CreateInstance(listType);
                foreach (object item in (IEnumerable)value)
                {
                    list.Add(Convert(item, destinationType.GetGenericArguments()[0]));
                }
                return list;
            }
            return System.Convert.ChangeType(value, destinationType, CultureInfo.InvariantCulture);
        }
    }
}
