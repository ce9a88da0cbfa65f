using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave;

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
[GeneratedCode("xsd", "4.8.3928.0")]
public class SimResultsXMLThermalResult
{
    private ResultType heatingEnergyDemandField;

    private ResultType warmWaterEnergyDemandField;

    private ResultType boilerEnergyDemandField;

    private ResultType boilerEnergyDeliveryField;

    private ResultType boilerFuelConsumptionField;

    private ResultType energyUsedInHeatingRodField;

    private ResultType storageLossesField;

    private ResultType heatpumpThermalEnergyDeliveryField;

    private ResultType heatpumpElectricalEnergyConsumptionField;

    private ResultType heatpumpElectricalSolarEnergyConsumptionField;

    private ResultType heatpumpCopField;

    public ResultType HeatingEnergyDemand
    {
        get
        {
            return heatingEnergyDemandField;
        }
        set
        {
            heatingEnergyDemandField = value;
        }
    }

    public ResultType WarmWaterEnergyDemand
    {
        get
        {
            return warmWaterEnergyDemandField;
        }
        set
        {
            warmWaterEnergyDemandField = value;
        }
    }

    public ResultType BoilerEnergyDemand
    {
        get
        {
            return boilerEnergyDemandField;
        }
        set
        {
            boilerEnergyDemandField = value;
        }
    }

    public ResultType BoilerEnergyDelivery
    {
        get
        {
            return boilerEnergyDeliveryField;
        }
        set
        {
            boilerEnergyDeliveryField = value;
        }
    }

    public ResultType BoilerFuelConsumption
    {
        get
        {
            return boilerFuelConsumptionField;
        }
        set
        {
            boilerFuelConsumptionField = value;
        }
    }

    public ResultType EnergyUsedInHeatingRod
    {
        get
        {
            return energyUsedInHeatingRodField;
        }
        set
        {
            energyUsedInHeatingRodField = value;
        }
    }

    public ResultType StorageLosses
    {
        get
        {
            return storageLossesField;
        }
        set
        {
            storageLossesField = value;
        }
    }

    public ResultType HeatpumpThermalEnergyDelivery
    {
        get
        {
            return heatpumpThermalEnergyDeliveryField;
        }
        set
        {
            heatpumpThermalEnergyDeliveryField = value;
        }
    }

    public ResultType HeatpumpElectricalEnergyConsumption
    {
        get
        {
            return heatpumpElectricalEnergyConsumptionField;
        }
        set
        {
            heatpumpElectricalEnergyConsumptionField = value;
        }
    }

    public ResultType HeatpumpElectricalSolarEnergyConsumption
    {
        get
        {
            return heatpumpElectricalSolarEnergyConsumptionField;
        }
        set
        {
            heatpumpElectricalSolarEnergyConsumptionField = value;
        }
    }

    public ResultType HeatpumpCop
    {
        get
        {
            return heatpumpCopField;
        }
        set
        {
            heatpumpCopField = value;
        }
    }
}
