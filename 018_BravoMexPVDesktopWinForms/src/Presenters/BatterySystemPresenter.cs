namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using BravoMex.PV.Models;

    /// <summary>
    /// Keeps the battery systems' connections valid when the wiring they point into changes.
    /// </summary>
    internal class BatterySystemPresenter
    {
        /// <summary>
        /// After an inverter or a PV area was removed, the stored positions no longer match the
        /// wiring: every battery system goes back to the first inverter (or MPP).
        /// </summary>
        public void ResetConnectionIndex(ProjectModel projectModel)
        {
            foreach (var batterySystem in projectModel.BatterySystemModel.ListOfBatterySystems)
            {
                batterySystem.ConnectedWrOrMppIndex = 0;
            }
        }
    }
}
