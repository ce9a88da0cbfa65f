/*
 * Internal interface with parameterless LoadForTests and SaveForTests entry points, separate from
 * the public settings interfaces.
 */
#region
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal interface IIniSettingsForTestsOnly
    {
        void LoadForTests();

        void SaveForTests();
    }
}
