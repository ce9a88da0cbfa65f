/*
 * Event handlers for the heating and heat-pump inputs copy each editor, radio button and time
 * picker into the shared TmD model, converting units on the way: °C to kelvin by adding 273.15, kW
 * to W, kWh to joules, and picker times to whole seconds since _luckyDate. Most heating handlers
 * return at once while _lock or _form_closing is set. The temperature, area, load, energy and
 * night-lowering handlers then call numericEditorValueChanged and
 * ErrorController.Instance.CollectErrorsAndSend after storing. Most heat-pump handlers check only
 * _lock and end in UpdateWaermepumpenGui, which rebuilds the COP label, picker states and
 * blocking-period chart from TmD, so TmD must be written before it runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucThermalSystem : Page
    {
        /// <summary>
        /// this method is executed when the threshold temperature is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingThresholdChanged(object sender, EventArgs e)
        {
            // While either flag is set the handler leaves TmD and the error list untouched.
            if ((_lock || _form_closing))
            {
                return;
            }

            // The threshold from alsavexNumericEditor16 is converted from °C to kelvin so it can be
            // compared with BusinessLogic values, which this page stores in kelvin.
            double tHeatingTresholdKelvin = ((double)numRoomTemperature.Value) + 273.15;

            // This keeps alsavexNumericEditor15 at least 1 K below the threshold. For example, a
            // threshold of 15 °C (288.15 K) with alsavexNumericEditor15 also at 15 pushes
            // alsavexNumericEditor15 down to 14.
            if ((((double)numHeatingLimitTemperature.Value) + 273.15) >= tHeatingTresholdKelvin)
            {
                TmD.HeatingProfileTHeatingThreshold = ((double)numHeatingLimitTemperature.Value) + 273.15 - 1d;
                numHeatingLimitTemperature.Value = (decimal)(TmD.HeatingProfileTHeatingThreshold - 273.15);
            }
            // This runs on both branches, so the stored value always matches alsavexNumericEditor15 in
            // kelvin.
            TmD.HeatingProfileTHeatingThreshold = (double)numHeatingLimitTemperature.Value + 273.15;
            // Runs only after TmD holds the final threshold, and error collection comes last.
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the effective building envelope is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingAreaEffectiveChanged(object sender, EventArgs e)
        {
            if (_lock || _form_closing)
                return;

            // Copied without any unit conversion, unlike the temperature, power and energy
            // handlers.
            TmD.HeatingProfileAreaEffective = (double)this.numFloorArea.Value;

            this.numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the nominal outside temperature is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingAmbTemperatureChanged(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // The room temperature is the upper bound for the nominal outside temperature, and
            // both are compared in kelvin.
            double tHeatingTresholdKelvin = ((double)numRoomTemperature.Value) + 273.15;

            // An outside temperature at or above the room temperature is stored 1 K lower and
            // written back, so a room of 20 °C and an outside value of 20 gives 292.15 K in TmD
            // and 19 in the editor.
            if ((((double)numStandardOutsideTemperature.Value) + 273.15) >= tHeatingTresholdKelvin)
            {
                TmD.HeatingProfileTAmbNominal = ((double)numStandardOutsideTemperature.Value) + 273.15 - 1d;
                numStandardOutsideTemperature.Value = (decimal)(TmD.HeatingProfileTAmbNominal - 273.15);
            }
            else
            {
                TmD.HeatingProfileTAmbNominal = (double)numStandardOutsideTemperature.Value + 273.15;
            }
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the heat load is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingHeatLoadChanged(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // The editor holds kW and TmD holds W, so 8 kW becomes 8000.
            TmD.HeatingProfileHeatingLoadAtNominalTemperature = ((double)numHeatingRodPower.Value) * 1000;
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the heat energy demand will change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingEHeatingTargetYearChanged(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // kWh to joules is 3600 s per hour times 1000 W per kW, so 12000 kWh becomes
            // 43,200,000,000 J.
            TmD.HeatingProfileEHeatingTargetYear = ((double)numHeatingEnergy.Value) * 3600 * 1000;
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the lower temperature chcceckbox will change 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingLoweredNightTemperature(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // Reads the Yes button, while chkHLLoweredTempNight_CheckedChanged reads the negated
            // No button; with exactly one of the pair checked, both write the same flag before
            // SetNightModeActiveGui runs.
            TmD.HeatingProfileIsNightTemperatureLowered = radBtnYesNocturnalLowering.Checked;
            numericEditorValueChanged(sender, e);

            SetNightModeActiveGui();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the lower temperature chcceckbox will change 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkHLLoweredTempNight_CheckedChanged(object sender, EventArgs e)
        {

            if (_lock || _form_closing)
                return;

            TmD.HeatingProfileIsNightTemperatureLowered = !radBtnNoNocturnalLowering.Checked;
            numericEditorValueChanged(sender, e);

            SetNightModeActiveGui();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the starttime of nightly temperature is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingLoweredNightStart(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // The picker's offset from _luckyDate in seconds, so a value 22 h 30 min after
            // _luckyDate gives 81000; the int cast drops fractional seconds.
            TmD.HeatingProfileLoweredNightStart = (int)(hpNocturnalLoweringStart.Value - _luckyDate).TotalSeconds;
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the endtime of nightly temperature is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingLoweredNightEnde(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // Uses the same seconds-since-_luckyDate encoding as the start, so the two values are
            // directly comparable.
            TmD.HeatingProfileLoweredNightEnd = (int)(hpNocturnalLoweringEnd.Value - _luckyDate).TotalSeconds;
            numericEditorValueChanged(sender, e);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the logic for heating target is switch to 'HeatLoadAtNominalTemperature'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingHeatingLoad(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // Only the mode flag is stored; the GUI switch reads it back from TmD, and no error
            // collection follows.
            TmD.HeatingUserInputHeatload = radHeatingLoadInput.Checked;
            this.ShowHideControlsSwitchOptionHeatingTargetEnergy();
        }

        /// <summary>
        ///  this method is executed when the logic for heating target is switch to 'EHeatingTargetYear'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingHeatingTarget(object sender, EventArgs e)
        {
            if ((_lock || _form_closing))
            {
                return;
            }

            // Negates the demand button, so checking it turns heat-load mode off; this handler and
            // ThermalSystemHeatingHeatingLoad write the same flag.
            TmD.HeatingUserInputHeatload = !radHeatingDemandInput.Checked;
            this.ShowHideControlsSwitchOptionHeatingTargetEnergy();
        }

        /// <summary>
        /// this method is executed when the start of the heating system inactive timeperiod is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingInactiveStart(object sender, EventArgs e)
        {
            if (_lock || _form_closing)
                return;

            // Records the start day in HeatingInactiveFromTime, which
            // ThermalSystemHeatingInactiveStart1 compares against.
            HeatingInactiveFromTime = hpNocturnalLoweringInactiveFrom.Value.DayOfYear;
        }

        private void ThermalSystemHeatingInactiveStart1(object sender, EventArgs e)
        {
            if (_lock || _form_closing)
                return;

            // DayOfYear is 1 to 366, so TmD gets a day number rather than a date; 1 February
            // becomes 32.
            TmD.HeatingInactiveStart = hpNocturnalLoweringInactiveFrom.Value.DayOfYear;

            // The GUI refreshes only when the day differs from the recorded one; the end handlers
            // write the same property, so the recorded value may be an end day.
            if (HeatingInactiveFromTime != hpNocturnalLoweringInactiveFrom.Value.DayOfYear)
            {
                ShowHideControlsSwitchOptionHeatingTargetEnergy();
            }
        }

        /// <summary>
        /// this method is executed when the end of the heating system inactive timeperiod is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatingInactiveEnd1(object sender, EventArgs e)
        {
            // Only _lock is checked here, so this still records while _form_closing is set.
            if (_lock)
                return;

            // Writes the same backing field as the start handler, so start and end recordings
            // overwrite each other.
            HeatingInactiveFromTime = hpNocturnalLoweringInactiveTo.Value.DayOfYear;
        }

        private void ThermalSystemHeatingInactiveEnd(object sender, EventArgs e)
        {
            if (_lock || _form_closing)
                return;

            TmD.HeatingInactiveEnd = hpNocturnalLoweringInactiveTo.Value.DayOfYear;

            // Compares against whichever day was recorded last, as the start handler does.
            if (HeatingInactiveFromTime != hpNocturnalLoweringInactiveTo.Value.DayOfYear)
            {
                ShowHideControlsSwitchOptionHeatingTargetEnergy();
            }
        }

        /// <summary>
        /// handles element selection / deselection (controls in panel)
        /// </summary>
        private void ShowHideControlsSwitchOptionHeatingTargetEnergy()
        {
            // True means the heat load at nominal temperature is entered, and false means the
            // yearly heating energy is entered.
            bool isDemandAtNormTemperature = TmD.HeatingUserInputHeatload;

            // Both ifs test the same flag in opposite ways, so exactly one conversion call runs.
            if (!isDemandAtNormTemperature)
            {
                HeatingEnergyToHeatLoadGui();
            }

            if (isDemandAtNormTemperature)
            {
                HeatLoadToHeatingEnergyGui();
            }

            // Only the editor for the chosen input stays editable, and the other is disabled.
            numHeatingRodPower.Enabled = isDemandAtNormTemperature;
            numHeatingEnergy.Enabled = !isDemandAtNormTemperature;
        }

        private void ThermalSystemHeatingUpdateHeat(object sender, EventArgs e)
        {
            // Runs HeatingEnergyToHeatLoadGui without checking the mode flag, _lock or
            // _form_closing.
            HeatingEnergyToHeatLoadGui();
        }

        private void ThermalSystemBoilerFuelTypeChecked(object sender, EventArgs e)
        {
            // Oil only when rbHLSpecificValue is checked; both other outcomes of the nested
            // condition yield Gas.
            TmD.BoilerFuelType = rbHLSpecificValue.Checked
                ? BoilerFuelType.Oil
                : rbHLEstimateFromBuildingDescription.Checked ? BoilerFuelType.Gas : BoilerFuelType.Gas;
        }

        public void UpdateWaermepumpenGui()
        {
            // Four COP values from TmD, each preceded by RS_Cop, are joined by "; " and closed
            // with ")". CurrentCulture picks the decimal separator, so 3.5 shows as 3,5 under a
            // comma culture.
            lblHpCop.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Cop +
                            TmD.HeatPumpNominalCOP.ToString(CultureInfo.CurrentCulture) + "; " +
                            BravoMex.Infrastructure.Resources.Properties.Resources.RS_Cop +
                            TmD.HeatPumpCOP_Am7_W35.ToString(CultureInfo.CurrentCulture) + "; " +
                            BravoMex.Infrastructure.Resources.Properties.Resources.RS_Cop +
                            TmD.HeatPumpCOP_A7_W35.ToString(CultureInfo.CurrentCulture) + "; " +
                            BravoMex.Infrastructure.Resources.Properties.Resources.RS_Cop +
                            TmD.HeatPumpCOP_A10_W35.ToString(CultureInfo.CurrentCulture) + ")";


            bool switchOffOn = TmD.HeatPumpHasSwitchOff;

            numAnzahlSperrzeiten.Enabled = switchOffOn;
            hpSperrzeit1Beginn.Enabled = switchOffOn;
            hpSperrzeit1Ende.Enabled = switchOffOn;
            // Pickers open by count: with 2 blocking periods, periods 1 and 2 are enabled and
            // period 3 stays disabled; all are disabled when blocking is off.
            hpSperrzeit2Beginn.Enabled = switchOffOn && numAnzahlSperrzeiten.Value > decimal.One;
            hpSperrzeit2Ende.Enabled = switchOffOn && numAnzahlSperrzeiten.Value > decimal.One;
            hpSperrzeit3Beginn.Enabled = switchOffOn && numAnzahlSperrzeiten.Value > 2;
            hpSperrzeit3Ende.Enabled = switchOffOn && numAnzahlSperrzeiten.Value > 2;

            // Only the end picker of the last active period gets a MaxDate of 24 h after
            // _luckyDate; the other end pickers keep their current MaxDate.
            if (TmD.HeatPumpNumberOfSwitchOffPhases == 1)
            {
                hpSperrzeit1Ende.MaxDate = _luckyDate.AddHours(24);
            }
            if (TmD.HeatPumpNumberOfSwitchOffPhases == 2)
            {
                hpSperrzeit2Ende.MaxDate = _luckyDate.AddHours(24);
            }
            if (TmD.HeatPumpNumberOfSwitchOffPhases == 3)
            {
                hpSperrzeit3Ende.MaxDate = _luckyDate.AddHours(24);
            }

            // Clearing on every call removes the previous chart, so none remains when blocking is
            // off or the panel has no size.
            panelChart.Controls.Clear();
            // A panel with zero width or height skips chart creation.
            if (switchOffOn && panelChart.Height > 0 && panelChart.Width > 0)
            {
                List<Zone> zones = new List<Zone>();

                // Period 1 is always drawn when blocking is on. Times are TmD seconds divided by
                // 60, so 79200 s becomes 1320 minutes, and the zone spans values 0 to 1.
                zones.Add(new Zone
                {
                    Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Sperrzeit + 1,
                    Pen = ProgramManagement.Gui.Pens.Red,
                    TimeStart = TmD.HeatPumpSwitchOff1Start / 60,
                    TimeEnd = TmD.HeatPumpSwitchOff1End / 60,
                    ValueBottom = 0,
                    ValueTop = 1
                });

                if (TmD.HeatPumpNumberOfSwitchOffPhases > 1)
                {
                    zones.Add(new Zone
                    {
                        Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Sperrzeit + 2,
                        Pen = ProgramManagement.Gui.Pens.Red,
                        TimeStart = TmD.HeatPumpSwitchOff2Start / 60,
                        TimeEnd = TmD.HeatPumpSwitchOff2End / 60,
                        ValueBottom = 0,
                        ValueTop = 1
                    });
                }

                if (TmD.HeatPumpNumberOfSwitchOffPhases > 2)
                {
                    zones.Add(new Zone
                    {
                        Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Sperrzeit + 3,
                        Pen = ProgramManagement.Gui.Pens.Red,
                        TimeStart = TmD.HeatPumpSwitchOff3Start / 60,
                        TimeEnd = TmD.HeatPumpSwitchOff3End / 60,
                        ValueBottom = 0,
                        ValueTop = 1
                    });
                }

                // Built with the panel's current size; Dock Fill then keeps the chart matched to
                // the panel.
                var chart = new ucChart(zones, "", 1, panelChart.Width, panelChart.Height)
                {
                    Dock = DockStyle.Fill
                };

                panelChart.Controls.Add(chart);
            }
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// this method is executed when the heatpump nominal power is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatPumpNominalPowerChanged(object sender, EventArgs e)
        {
            if (_lock)
                return;

            // Converts kW to W as for the heating load; only _lock is checked, and no error
            // collection follows.
            TmD.HeatPumpNominalPower = (double)this.numNominalHeatPower.Value * 1000;
            UpdateStatusPanel();
        }

        /// <summary>
        /// this method is executed when the type of heatpump is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatPumpTypeChanged(object sender, EventArgs e)
        {
            if (_lock)
                return;
            // SelectedValue is unboxed to int, so the combo box's values must be ints.
            TmD.HeatPumpType = (int)cmbEffizienz.SelectedValue;

            // Runs before UpdateWaermepumpenGui, which rebuilds the label from the COP values in
            // TmD.
            ThermalModel.SetCopFromHeatpumpType(TmD.HeatPumpType);

            UpdateWaermepumpenGui();
            UpdateStatusPanel();
        }

        /// <summary>
        /// this method is executed when the switchoff switch of the heatpump is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalSystemHeatpumpSwitchOffBothSidesChanged(object sender, EventArgs e)
        {
            if (_lock)
                return;
            // Stores the Yes state, then the GUI refresh enables or disables the pickers and
            // redraws the chart from it.
            TmD.HeatPumpHasSwitchOff = rbWaermepumpeSperrzeitenYes.Checked;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffAtNumberChanged(object sender, EventArgs e)
        {
            if (_lock)
                return;
            // The decimal count is cast to int; UpdateWaermepumpenGui uses it for MaxDate and the
            // number of zones, while picker enabling reads the editor directly.
            TmD.HeatPumpNumberOfSwitchOffPhases = (int)numAnzahlSperrzeiten.Value;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffStart1Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            // Seconds since _luckyDate, the encoding that the chart divides by 60 into minutes.
            TmD.HeatPumpSwitchOff1Start = (int)(hpSperrzeit1Beginn.Value - _luckyDate).TotalSeconds;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffEnd1Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            TmD.HeatPumpSwitchOff1End = (int)(hpSperrzeit1Ende.Value - _luckyDate).TotalSeconds;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffStart2Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            TmD.HeatPumpSwitchOff2Start = (int)(hpSperrzeit2Beginn.Value - _luckyDate).TotalSeconds;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffEnd2Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            TmD.HeatPumpSwitchOff2End = (int)(hpSperrzeit2Ende.Value - _luckyDate).TotalSeconds;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffStart3Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            TmD.HeatPumpSwitchOff3Start = (int)(hpSperrzeit3Beginn.Value - _luckyDate).TotalSeconds;
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpSwitchOffEnd3Changed(object sender, EventArgs e)
        {
            if (_lock)
                return;
            TmD.HeatPumpSwitchOff3End = (int)(hpSperrzeit3Ende.Value - _luckyDate).TotalSeconds;

            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpHasSwitchOffYMNChanged(object sender, EventArgs e)
        {
            // Negates the No button, the counterpart of
            // ThermalSystemHeatpumpSwitchOffBothSidesChanged; with no _lock check, it also writes
            // while the page is locked.
            TmD.HeatPumpHasSwitchOff = !rbWaermepumpeSperrzeitenNo.Checked;

            UpdateWaermepumpenGui();
        }

        private void alsavexHourPicker13_ValueChanged(object sender, EventArgs e)
        {
            // Only refreshes the heat-pump GUI and writes nothing to TmD.
            UpdateWaermepumpenGui();
        }

        private void ThermalSystemHeatPumpHasSwitchOffTChecked(object sender, EventArgs e)
        {
            // rbHPSwitchOnly checked gives Monoenergetic and any other state gives Bivalent; no
            // GUI refresh follows.
            TmD.HeatPumpOperationMode = rbHPSwitchOnly.Checked
                ? HeatPumpOperationMode.Monoenergetic
                : HeatPumpOperationMode.Bivalent;
        }

        /// <summary>
        /// Wraps _dayOfYear, a single day number shared by the start and end inactive-period
        /// handlers.
        /// </summary>
        private int HeatingInactiveFromTime
        {
            get { return _dayOfYear; }
            set { _dayOfYear = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on explicit disposal, then lets the base class
            // dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
