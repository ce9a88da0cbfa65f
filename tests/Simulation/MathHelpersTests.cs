using BravoMex.Simulation.MathHelpers;
using Xunit;

namespace BravoMex.PV.Tests.Simulation
{
    public class MathHelpersTests
    {
        [Fact]
        public void LinearInterpolationInterpolatesAndClampsAtTheEnds()
        {
            var curve = new LinearInterpolation(new double[] { 0, 10, 20 }, new double[] { 0, 5, 25 });

            Assert.Equal(2, curve.GetY(4), 9);
            Assert.Equal(15, curve.GetY(15), 9);
            Assert.Equal(25, curve.GetY(30), 9);
        }

        [Fact]
        public void SplineKeepsAFallingStraightLineStraight()
        {
            var line = new Spline(new double[] { 0, 1, 2, 3 }, new double[] { 0, -1, -2, -3 });

            Assert.Equal(-1.25, line.GetY(1.25), 9);
        }
    }
}
