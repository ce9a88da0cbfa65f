namespace BravoMex.Simulation.General {
    /// <summary>
    /// Transposition Model Type enum
    /// </summary>
    public enum TranspositionModelType {
        /// <summary>
        /// Each member has an explicit number, so a stored or passed integer always maps to the
        /// same model; renumbering or reusing a value changes what existing numbers select.
        /// </summary>
        LiuJordan = 0,
        HayDavies = 1,
        Klucher = 2,
        Perez = 3,
        Reindl = 4
    }

    /// <summary>
    /// Shadow Model Type enum
    /// </summary>
    public enum ShadowModelType {
        /// <summary>
        /// Numbers are fixed explicitly; add new shading models with unused values rather than
        /// renumbering.
        /// </summary>
        Percentage = 0,
        DiffuseOnly = 1,
        Horizon = 2
    }

    /// <summary>
    /// Meteo BacksideIrradiance Model Type enum
    /// </summary>
    public enum MeteoBacksideIrradianceModelType {
        /// <summary>
        /// None is zero, so a default-initialised field selects no rear-side irradiance model.
        /// </summary>
        None = 0,
        RoofParallel = 1,
        Vertical = 2,
        ViewFactor = 3,
    }

    /// <summary>
    /// Reflexion Model Type enum
    /// </summary>
    public enum ReflexionModelType {
        Ashrae = 0
    }

    /// <summary>
    /// DiffuseModel type for diffuse irradiance model calculation
    /// </summary>
    public enum DiffuseModelType {
        /// <summary>
        /// Zero is ReindlReduced, so an unset field of this type selects it.
        /// </summary>
        ReindlReduced = 0,
        OrgillHollands = 1,
        ErbsKleinDuffie = 2,
        BRL = 3,
        BRL2010 = 4,
        PerezIneichen = 5,
        Hofmann = 6,
        Skartveit = 7,
    }

    /// <summary>
    /// Clear Sky Model Type enum
    /// </summary>
    public enum ClearSkyModel {
        Simple = 0,
        Bourges = 1,
    }
}
