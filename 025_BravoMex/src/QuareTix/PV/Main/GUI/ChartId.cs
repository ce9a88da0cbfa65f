/*
 * Undefined is first, so a default ChartId value of zero means no chart chosen.
 */
namespace QuareTix.PV.Main.GUI
{
    public enum ChartId
    {
        Undefined,
        Solarertrag,
        SolarErtragMitVerbrauch,
        NutzungDerPvEnergie,
        DeckungDesVerbrauchs,
        DeckungDesGesamtverbrauchs,
        KumulierterCashflow,
        StromkostenEntwicklung,
        StromKostenVorherNachher,
        ThermischesSystem
    }


}
