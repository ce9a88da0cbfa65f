/*
 * Declares DiffFunction, a delegate taking one double and returning one double.
 */
namespace BravoMex.Simulation.MathHelpers
{
    public delegate double DiffFunction(double x);
}
