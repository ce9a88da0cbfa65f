using System.Runtime.CompilerServices;

// 031's SunPositionCalculator derives from this library's sun position base class.
[assembly: InternalsVisibleTo("SolarPosition")]
[assembly: InternalsVisibleTo("BravoMex.PV.Tests")]
// 033's MeteoSunpositionNREL asks NrelSpa for its positions.
[assembly: InternalsVisibleTo("BravoMex.Simulation.Core")]
