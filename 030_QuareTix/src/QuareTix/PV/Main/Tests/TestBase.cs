namespace QuareTix.PV.Main.Tests
{
    /// <summary>
    /// Base of the test fixtures; its assembly's folder is where the result logger runs the
    /// version script from.
    /// </summary>
    public class TestBase
    {
    }
}
