/*
 * Generic contract for producing a copy of an object as type T.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public interface IModelCopyable<T>
    {
        T Copy();
    }
}
