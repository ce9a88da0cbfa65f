/*
 * Declares five result codes; Ok comes first, so default(SEError) is Ok.
 */
namespace BravoMex.PV.Tools.InverterConfiguration.Validation
{
    public enum SEError { Ok, NoMatchingInv, NoMatchingPO, POsNotCompatibel, NoPos }
}
