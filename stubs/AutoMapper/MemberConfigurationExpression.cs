// Part of the AutoMapper stand-in: the options of one destination member.
using System;

namespace AutoMapper
{
    /// <summary>
    /// Where a destination member takes its value from, or that it is left alone.
    /// </summary>
    public class MemberConfigurationExpression<TSource>
    {
        internal Func<TSource, object> Resolve { get; set; }

        internal bool Ignored { get; private set; }

        public void MapFrom<TMember>(Func<TSource, TMember> sourceMember)
        {
            Resolve = s => sourceMember(s);
        }

        public ResolutionExpression ResolveUsing<TResolver>() where TResolver : IValueResolver, new()
        {
            return new ResolutionExpression(this, new TResolver());
        }

        public void UseValue<TValue>(TValue value)
        {
            Resolve = s => value;
        }

        public void Ignore()
        {
            Ignored = true;
        }

        /// <summary>
        /// The resolver of ResolveUsing, waiting for the source member it reads.
        /// </summary>
        public class ResolutionExpression
        {
            private readonly MemberConfigurationExpression<TSource> option;
            private readonly IValueResolver resolver;

            internal ResolutionExpression(MemberConfigurationExpression<TSource> option, IValueResolver resolver)
            {
                this.option = option;
                this.resolver = resolver;
            }

            public void FromMember<TMember>(Func<TSource, TMember> sourceMember)
            {
                option.Resolve = s => resolver.Resolve(sourceMember(s));
            }
        }
    }
}
