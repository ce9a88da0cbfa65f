/*
 * Lists the four conditions an asserted value can be checked against.
 */
namespace BravoMex.PV.GUI.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL
    }
}
