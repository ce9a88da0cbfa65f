namespace VcVODuEHiTfNF7pkHCU
{
    /// <summary>
    /// Stand-in for a hidden-string store of the program, which is not here: it decodes nothing
    /// and gives the number it is asked for as text.
    /// </summary>
    internal static class cvpONdErpMt4yiQx3B1
    {
        internal static string KqhXtxAj3A(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
