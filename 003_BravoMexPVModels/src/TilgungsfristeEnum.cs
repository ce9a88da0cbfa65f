namespace BravoMex.PV.Models
{
    /// <summary>
    /// How often a credit is repaid (CreditModelData.Tilgungsfrist); any other value means yearly.
    /// </summary>
    public enum TilgungsfristeEnum
    {
        Monatlich = 0,
        Vierteljährlich = 1,
        Halbjährlich = 2,
    }
}
