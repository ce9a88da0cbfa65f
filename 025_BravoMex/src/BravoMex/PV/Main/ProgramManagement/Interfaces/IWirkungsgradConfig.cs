/*
 * Moves pairs of double values between this object and either an ObservableCollection of
 * TupelViewModel<double, double> or a BatterySystemModel. AssignFrom accepts only the collection
 * form, while CopyTo has one overload for each target.
 */
using System.Collections.ObjectModel;
using QuareTix.PV.Contracts;
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IWirkungsgradConfig
    {
        void AssignFrom([NotNull] ObservableCollection<TupelViewModel<double, double>> batSys);

        void CopyTo([NotNull] BatterySystemModel batSys);

        void CopyTo([NotNull] ObservableCollection<TupelViewModel<double, double>> points);
    }
}
