// Part of the AutoMapper stand-in: the custom value resolvers of ResolveUsing.
namespace AutoMapper
{
    public interface IValueResolver
    {
        object Resolve(object source);
    }

    /// <summary>
    /// Turns a source member's value into the destination member's value.
    /// </summary>
    public abstract class ValueResolver<TSource, TDestination> : IValueResolver
    {
        public object Resolve(object source)
        {
            return ResolveCore((TSource)source);
        }

        protected abstract TDestination ResolveCore(TSource source);
    }
}
