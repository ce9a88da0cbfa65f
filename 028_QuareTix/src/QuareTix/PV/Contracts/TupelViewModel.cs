/*
 * Generic holder pairing two values of any types, both readable and writable.
 */
namespace QuareTix.PV.Contracts
{
    public class TupelViewModel<T1, T2>
    {
        public T1 Value1 { get; set; }
        public T2 Value2 { get; set; }
    }
}
