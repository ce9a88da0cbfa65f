/*
 * Byte-backed members whose value is their position, so _30 is 1, not 30.
 */
namespace QuareTix.PV.Main
{
    public enum Neigungen : byte
    {
        _0,
        _30, 
        _45,
        _60,
        _90,
        
    }

}
