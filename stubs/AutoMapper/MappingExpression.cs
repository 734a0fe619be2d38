// Part of the AutoMapper stand-in: one registered map and the calls that configure it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace AutoMapper
{
    internal interface ITypeMap
    {
        object Map(object source);

        void Validate();
    }

    /// <summary>
    /// The map from TSource to TDestination: member options and AfterMap actions.
    /// </summary>
    public class MappingExpression<TSource, TDestination> : ITypeMap
    {
        private readonly Dictionary<string, MemberConfigurationExpression<TSource>> options = new Dictionary<string, MemberConfigurationExpression<TSource>>();
        private readonly List<Action<TSource, TDestination>> afterMaps = new List<Action<TSource, TDestination>>();

        public MappingExpression<TSource, TDestination> ForMember(Expression<Func<TDestination, object>> destinationMember, Action<MemberConfigurationExpression<TSource>> memberOptions)
        {
            Expression body = destinationMember.Body is UnaryExpression ? ((UnaryExpression)destinationMember.Body).Operand : destinationMember.Body;
            MemberConfigurationExpression<TSource> option = new MemberConfigurationExpression<TSource>();
            memberOptions(option);
            options[((MemberExpression)body).Member.Name] = option;
            return this;
        }

        public MappingExpression<TSource, TDestination> AfterMap(Action<TSource, TDestination> afterFunction)
        {
            afterMaps.Add(afterFunction);
            return this;
        }

        object ITypeMap.Map(object source)
        {
            TDestination destination = Activator.CreateInstance<TDestination>();
            foreach (PropertyInfo member in DestinationMembers())
            {
                MemberConfigurationExpression<TSource> option;
                PropertyInfo sourceMember;
                if (options.TryGetValue(member.Name, out option))
                {
                    if (!option.Ignored)
                    {
                        member.SetValue(destination, Mapper.Convert(option.Resolve((TSource)source), member.PropertyType));
                    }
                }
                else if ((sourceMember = SourceMember(member.Name)) != null)
                {
                    member.SetValue(destination, Mapper.Convert(sourceMember.GetValue(source), member.PropertyType));
                }
            }
            foreach (Action<TSource, TDestination> afterMap in afterMaps)
            {
                afterMap((TSource)source, destination);
            }
            return destination;
        }

        void ITypeMap.Validate()
        {
            foreach (PropertyInfo member in DestinationMembers())
            {
                if (!options.ContainsKey(member.Name) && SourceMember(member.Name) == null)
                {
                    throw new InvalidOperationException("Unmapped member " + member.Name + " of " + typeof(TDestination).FullName + " in the map from " + typeof(TSource).FullName + ".");
                }
            }
        }

        private static IEnumerable<PropertyInfo> DestinationMembers()
        {
            // Only writable properties are filled or checked here; AutoMapper maps public fields
            // as well.
            return typeof(TDestination).GetProperties().Where(p => p.CanWrite);
        }

        private static PropertyInfo SourceMember(string name)
        {
            // Only a same-named public property matches, case ignored; AutoMapper also flattens,
            // filling for example CustomerName from Customer.Name, and this stub does not.
            return typeof(TSource).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
