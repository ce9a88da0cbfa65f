/*
 * Generic contract comparing an object with another T and returning a boolean result.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public interface IModelUIEquatable<T>
    {
        bool UIEquals(T other);
    }
}
