// Stands in for the ERICEC library, which no registry serves (see README.md).
using System;
using ERICEC.Enums;

namespace ERICEC.Entities
{
    public class LicenseInfo
    {
        public string LicenseHolder { get; }
        public DateTime Begin { get; }
        public DateTime Expired { get; }
        public bool IsExpired { get; } = true;
    }

    public class ERICounterflowOperationMessage
    {
        internal static readonly ERICounterflowOperationMessage LicenseRefused =
            new ERICounterflowOperationMessage("LicenseRefused", "the licence was refused");

        private readonly string text;

        private ERICounterflowOperationMessage(string code, string text)
        {
            Code = code;
            this.text = text;
        }

        public string Code { get; }

        public override string ToString() => Code + ": " + text;
    }

    public class ERICounterflowInputDampersConfiguration
    {
    }

    // The stand-in calculates nothing, so the bypass as called is not kept.
    public class ERICounterflowInputBypassConfiguration
    {
        public ERICounterflowInputBypassConfiguration(BypassType type, BypassPosition position, bool enabled)
        {
        }

        public ERICounterflowInputBypassConfiguration(BypassType type, BypassPosition position, bool enabled, int width, ERICounterflowInputDampersConfiguration dampers)
        {
        }
    }

    public class ERICounterflowInputData
    {
        public double S_Airflow { get; set; }
        public double S_Temperature { get; set; }
        public double S_RelativeHumidity { get; set; }
        public double E_Airflow { get; set; }
        public double E_Temperature { get; set; }
        public double E_RelativeHumidity { get; set; }
        public double Width { get; set; }
        public Season Season { get; set; }
        public string ModelName { get; set; }
        public ERICounterflowInputBypassConfiguration InputBypassConfiguration { get; set; }
        public MaterialType MaterialType { get; set; }
        public PlatesDistance PlatesDistance { get; set; }
        public AirflowType AirflowType { get; set; }
    }

    public class ERICounterflowMInputData
    {
        public Season Season { get; set; }
    }

    public class ERICounterflowMResultData : ERICounterflowMInputData
    {
        public int DescriptionCode { get; set; }
        public double? BarometricPressure { get; set; }
        public double? DE_Condensation { get; set; }
        public double? DE_ExchangeEfficiencyDry { get; set; }
        public double? DE_ExchangeEfficiencyWet { get; set; }
        public double? DE_HeatRecoveryDry { get; set; }
        public double? DE_HeatRecoveryWet { get; set; }
        public double? DE_StandardPressureDrop { get; set; }
        public double? DE_VelocityFace { get; set; }
        public double? DS_Condensation { get; set; }
        public double? DS_ExchangeEfficiencyDry { get; set; }
        public double? DS_ExchangeEfficiencyWet { get; set; }
        public double? DS_HeatRecoveryDry { get; set; }
        public double? DS_HeatRecoveryWet { get; set; }
        public double? DS_StandardPressureDrop { get; set; }
        public double? DS_VelocityFace { get; set; }
        public double? IE_ActualAirflow { get; set; }
        public double? IE_EnthalpyBeforeHeatExchange { get; set; }
        public double? IE_RelativeHumidityBeforeHeatExchange { get; set; }
        public double? IE_StandardAirflow { get; set; }
        public double? IE_TemperatureBeforeHeatExchange { get; set; }
        public double? IE_WaterContentBeforeHeatExchange { get; set; }
        public double? IS_ActualAirflow { get; set; }
        public double? IS_EnthalpyBeforeHeatExchange { get; set; }
        public double? IS_RelativeHumidityBeforeHeatExchange { get; set; }
        public double? IS_StandardAirflow { get; set; }
        public double? IS_TemperatureBeforeHeatExchange { get; set; }
        public double? IS_WaterContentBeforeHeatExchange { get; set; }
        public double? OE_ActualAirflow { get; set; }
        public double? OE_EnthalpyAfterHeatExchange { get; set; }
        public double? OE_RelativeHumidityAfterHeatExchange { get; set; }
        public double? OE_TemperatureAfterHeatExchange { get; set; }
        public double? OE_WaterContentAfterHeatExchange { get; set; }
        public double? OS_ActualAirflow { get; set; }
        public double? OS_EnthalpyAfterHeatExchange { get; set; }
        public double? OS_RelativeHumidityAfterHeatExchange { get; set; }
        public double? OS_TemperatureAfterHeatExchange { get; set; }
        public double? OS_WaterContentAfterHeatExchange { get; set; }
    }
}
