/*
 * Declares an internal static Initialize method whose body is empty.
 */
namespace RuntimeSupport
{
	internal class RuntimeStub
	{
		private static bool initialized;
		internal static void Initialize()
		{
		}
	}
}
