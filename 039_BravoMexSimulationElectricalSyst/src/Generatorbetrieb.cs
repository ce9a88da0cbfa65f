namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Gibt an in welchen Betriebszustand sich der Generator befindet, bzw. ob er anspringen musste.
    /// </summary>
    public enum Generatorbetrieb
    {
        /// <summary>
        /// normalbetrieb aufgrund des SoC Wertes der Batterie
        /// </summary>
        EinWegenSOC,
        /// <summary>
        /// Anspringen aufgrund einer nicht gedeckten Last
        /// </summary>
        EinWegenLast,
        /// <summary>
        /// Anspringen aufgrund der Batterieladung
        /// </summary>
        EinWegenBatterieLadung,
        /// <summary>
        /// Last member, so its value is 3; the three switch-on reasons come first.
        /// </summary>
        Aus
    }
}
