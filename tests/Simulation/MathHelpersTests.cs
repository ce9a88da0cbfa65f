/*
 * Checks the interpolation helpers, the Perez-Ineichen diffuse split and the view-factor rear
 * irradiance model, each built directly from hand-set inputs and compared with worked values.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation.Core;
using BravoMex.Simulation.MathHelpers;
using Xunit;

namespace BravoMex.PV.Tests.Simulation
{
    public class MathHelpersTests
    {
        [Fact]
        public void LinearInterpolationInterpolatesAndClampsAtTheEnds()
        {
            // Between (0,0) and (10,5), x = 4 gives 0.4 · 5 = 2; between (10,5) and (20,25), x =
            // 15 gives 5 + 0.5 · 20 = 15; x = 30, past the last point, clamps to 25.
            var curve = new LinearInterpolation(new double[] { 0, 10, 20 }, new double[] { 0, 5, 25 });

            Assert.Equal(2, curve.GetY(4), 9);
            Assert.Equal(15, curve.GetY(15), 9);
            Assert.Equal(25, curve.GetY(30), 9);
        }

        [Fact]
        public void SplineKeepsAFallingStraightLineStraight()
        {
            var line = new Spline(new double[] { 0, 1, 2, 3 }, new double[] { 0, -1, -2, -3 });

            // All points lie on y = −x, so the spline must not bend between them: 1.25 gives
            // −1.25.
            Assert.Equal(-1.25, line.GetY(1.25), 9);
        }

        [Fact]
        public void PerezIneichenSplitTakesTheSunOfItsOwnStep()
        {
            var time = new BravoMex.Simulation.Core.TimeController(0, 7200, 3600, 3600, 3600);
            time.Initialise();
            var info = new BravoMex.Simulation.Core.SimulationInfo();
            info.SetTimeControler(time);
            // Suns are keyed by the step's start time, 20° at 0 s and 30° at 3600 s, the step that
            // the 600 W/m² value belongs to.
            var suns = new Dictionary<int, BravoMex.Simulation.Core.SunPosition>
            {
                [0] = new BravoMex.Simulation.Core.SunPosition { Elevation = 20 * Math.PI / 180, ExtraterrestricIrradiance = 1367 },
                [3600] = new BravoMex.Simulation.Core.SunPosition { Elevation = 30 * Math.PI / 180, ExtraterrestricIrradiance = 1367 }
            };
            var model = new BravoMex.Simulation.Core.MeteoDiffusePerezIneichen(info, new double[] { 300, 600 }, suns);
            model.Initialize();

            // The beam model at 30° elevation (zenith 60°, air mass 1.99, kt 0.878) gives a beam
            // of about 905 W/m², 453 W/m² on the horizontal: a quarter of 600 W/m² is diffuse.
            Assert.Equal(0.246, model.GetDiffuseFraction(0.5, 600, 0, 3600), 3);
        }

        [Fact]
        public void BifacialViewFactorKeepsTheSunOffTheGroundBetweenRowsWhenItIsLow()
        {
            var model = new BravoMex.Simulation.Core.MeteoBacksideIrradianceModel("ViewFactor");

            // 2 m modules at 30° in rows 5 m apart: the next row hides the sun below about 17°.
            var rear = model.GetBacksideIrradiance(new BravoMex.Simulation.Core.MeteoBacksideIrradianceModelInput
            {
                ElevationModule = 30 * Math.PI / 180, AzimuthModule = Math.PI,
                ElevationSun = 10 * Math.PI / 180, AzimuthSun = Math.PI,
                RowDistanceOfMountingStructure = 5, WidthOfMountingStructure = 2, HeightFromGroundOfMountingStructure = 0.5,
                IrradianceAnisotropic = 800, B0 = 0.05, Albedo = 0.2
            });

            // At 10° the sun is below the shading limit of the next row, so the ground adds
            // nothing to the backside.
            Assert.Equal(0, rear.IrradianceBacksideFromGround, 9);
            // Same rows with the sun at 60°, above that limit.
            rear = model.GetBacksideIrradiance(new BravoMex.Simulation.Core.MeteoBacksideIrradianceModelInput
            {
                ElevationModule = 30 * Math.PI / 180, AzimuthModule = Math.PI, ElevationSun = 60 * Math.PI / 180, AzimuthSun = Math.PI,
                RowDistanceOfMountingStructure = 5, WidthOfMountingStructure = 2, HeightFromGroundOfMountingStructure = 0.5, IrradianceAnisotropic = 800, B0 = 0.05, Albedo = 0.2
            });
            Assert.True(rear.IrradianceBacksideFromGround > 0); // a high sun lights the ground between the rows
        }
    }
}
