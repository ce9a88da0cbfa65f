/*
 * Wraps SimulationFrameworkController.CalculatePruefstellen with a cache that lasts for the life
 * of the object. Callers such as ValidI go through the shared Instance, so an input they have
 * already sent returns the stored result instead of being calculated again.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Simulation;

namespace QuareTix.PV.Main.Inverter
{
    public class CalculatePruefstellen
    {
        #region Fields

        private static CalculatePruefstellen instance;

        private readonly SimulationFrameworkController controller;

        private readonly Dictionary<string, PruefstellenResultsDTO> cache;

        #endregion

        #region Constructors

        public CalculatePruefstellen()
        {
            this.controller = new SimulationFrameworkController();
            this.cache = new Dictionary<string, PruefstellenResultsDTO>();
        }

        #endregion

        #region Properties

        public static CalculatePruefstellen Instance
        {
            // The instance is created on first access and then reused for every later call.
            get { return instance ?? (instance = new CalculatePruefstellen()); }
        }

        #endregion

        #region Public Methods

        public PruefstellenResultsDTO Calculate(PruefstellenDTO input)
        {
            // The cache is keyed by the input's ToString text. Any two inputs that produce the
            // same text get the same stored result, and entries are never removed.
            var key = input.ToString();

            if (!this.cache.ContainsKey(key))
            {
                this.cache.Add(key, this.controller.CalculatePruefstellen(input));
            }

            return this.cache[key];
        }

        #endregion
    }
}
