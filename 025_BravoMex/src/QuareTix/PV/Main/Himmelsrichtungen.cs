/*
 * Eight byte-backed members; Sued is zero and values follow the declared order.
 */
namespace QuareTix.PV.Main
{
    public enum Himmelsrichtungen : byte
    {
        Sued,
        SuedOst,
        SuedWest,
        Ost,
        West,
        NordWest,
        NordOst,
        Nord,
    }

}
