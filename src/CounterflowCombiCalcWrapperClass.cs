/*
 * Exposes two engineering calculations to COM clients, each flattened into a fixed-length string
 * array that callers read by index. IvedimoDuomenys builds a new counterflow calculator and loads
 * its license file. It maps flags and integer codes onto the library's enums and bypass
 * configuration, runs Calculate and copies the result into 50 slots. IvedimoDuomenysSlop builds a
 * silencer selector from an airflow value and eight band levels, fixes the remaining options and
 * copies the chosen silencer into 33 slots. The only state kept between calls is
 * klaidosPranesimas, which the calculator's message handler overwrites.
 */
using ERICEC;
using ERICEC.Abstracts;
using ERICEC.Entities;
using ERICEC.Entities.EventArgs;
using ERICEC.Enums;
using System.Runtime.InteropServices;
using CalcSilence.SilencersSelectors;
using CalcSilence.Enums;
using CalcSilence.SilencerParameters;

/// <summary>
/// With ClassInterfaceType.None, COM clients reach the methods only through
/// ICounterflowCombiCalcWrapper, and this Guid is the class identifier they create it by.
/// </summary>
[ComVisible(true)]
[Guid("F31BE13B-3E6E-43F2-ADE0-0775AFBE3CDB")]
[ClassInterface(ClassInterfaceType.None)]
public class CounterflowCombiCalcWrapperClass : ICounterflowCombiCalcWrapper
{
    /// <summary>
    /// Added to each call's license provider; adding a null delegate to an event leaves the event
    /// unchanged.
    /// </summary>
    private LicenseFileUpdatedEventHandler lp_OnLicenseFileUpdated;

    /// <summary>
    /// Builds a fresh calculator per call, so license loading and event subscriptions happen every
    /// time on that new instance. The array layout is a contract with the COM caller: slots 1, 2,
    /// 24 and 44 to 48 always hold "0", slot 31 always holds "SI", slot 42 holds the calculation
    /// status and slot 49 holds the license expiry.
    /// </summary>
    [ComVisible(true)]
    public string[] IvedimoDuomenys(double IvedDuom_S_Airflow,
                                    int IvedDuom_S_Temperature, 
                                    int IvedDuom_S_RelativeHumidity, 
                                    double IvedDuom_E_Airflow, 
                                    int IvedDuom_E_Temperature, 
                                    int IvedDuom_E_RelativeHumidity,
                                    double IvedDuom_Width, 
                                    bool IvedDuom_Season,
                                    string IvedDuom_Type,                                    
                                    bool IvedDuom_isCombi,
                                    bool IvedDuom_UseStandardAirflow,
                                    int IvedDuom_PlatesDistance,
                                    int IvedDuom_BypassWidth,
                                    int IvedDuom_BypassPosition)
    {

        #region Building ICounterflowCalculator
        ICounterflowCalculator calculator = new ERICounterflowPlatformBuilder().Build();
        #endregion Building ICounterflowCalculator

        #region Setting up License
        ICounterflowLicenseProvider provider = calculator.LicenseProvider;
        provider.OnLicenseFileUpdated += lp_OnLicenseFileUpdated;
        // The license file is named by a relative path.
        var licenseInfo = provider.Load("pl_li.dat", out ERICounterflowOperationMessage message);

        var licenseHolder = licenseInfo.LicenseHolder;
        var start = licenseInfo.Begin;
        // The expiry time is the only license value written back, into slot 49.
        var end = licenseInfo.Expired;
        var isExpired = licenseInfo.IsExpired;

        // Subscribed before Calculate, so messages raised during the calculation update
        // klaidosPranesimas.
        calculator.OnMessageSent += Calculator_OnMessageSent;
        #endregion Setting up License

        #region Building Input Data
        // true means Summer, false means Winter.
        Season igSeason = IvedDuom_Season ? Season.Summer : Season.Winter;

        // true selects Standard airflow and false selects Actual.
        AirflowType igAirflowType = IvedDuom_UseStandardAirflow ? AirflowType.Standard : AirflowType.Actual;

        // Only 0 selects Left; any other value, such as 1 or -1, selects Right.
        BypassPosition igBypassPosition = IvedDuom_BypassPosition == 0 ? BypassPosition.Left : BypassPosition.Right;

        // Only 0 selects Large plates; any other value selects Small.
        PlatesDistance igPlatesDistance = IvedDuom_PlatesDistance == 0 ? PlatesDistance.Large : PlatesDistance.Small;

        ERICounterflowInputBypassConfiguration _bypassConfiguration;
        // A bypass width of 0 means no bypass, and the caller's position is then ignored in favour
        // of Left. Any other width, such as 300, gives a Regulated bypass of that width on the
        // chosen side with no damper configuration; the null cast picks the constructor overload.
        if (IvedDuom_BypassWidth == 0)
            _bypassConfiguration = new ERICounterflowInputBypassConfiguration(BypassType.None, BypassPosition.Left, false);
        else
            _bypassConfiguration = new ERICounterflowInputBypassConfiguration(BypassType.Regulated, igBypassPosition, true, IvedDuom_BypassWidth, (ERICounterflowInputDampersConfiguration)null);

        // MaterialType is fixed to Aluminum and cannot be set by the caller.
        ERICounterflowInputData input = new ERICounterflowInputData()
        {
            S_Airflow = IvedDuom_S_Airflow,
            S_Temperature = IvedDuom_S_Temperature,
            S_RelativeHumidity = IvedDuom_S_RelativeHumidity,
            E_Airflow = IvedDuom_E_Airflow,
            E_Temperature = IvedDuom_E_Temperature,
            E_RelativeHumidity = IvedDuom_E_RelativeHumidity,
            Width = IvedDuom_Width,
            Season = igSeason,
            ModelName = IvedDuom_Type,
            InputBypassConfiguration = _bypassConfiguration,
            MaterialType = MaterialType.Aluminum,
            PlatesDistance = igPlatesDistance,
            AirflowType = igAirflowType
        };       
        #endregion Building Input Data

        #region Calculation

        // Calculate reports its status through calculationMessage, only surfaced as text in slot
        // 42; result is dereferenced below without a null check, and every .Value read assumes the
        // field is populated.
        ERICounterflowMResultData result = calculator.Calculate(input, out ERICounterflowOperationMessage calculationMessage);

        // Slot groups: 3 to 9 are DE values, 11 to 17 DS, 18 to 23 IE, 25 to 30 IS, 32 to 36 OE
        // and 37 to 41 OS.
        var output = new string[50];

        output[0] = result.BarometricPressure.Value.ToString();

        output[1] = "0";

        output[2] = "0";

        output[3] = result.DE_Condensation.Value.ToString();
        output[4] = result.DE_ExchangeEfficiencyDry.Value.ToString();
        output[5] = result.DE_ExchangeEfficiencyWet.Value.ToString();
        output[6] = result.DE_HeatRecoveryDry.Value.ToString();
        output[7] = result.DE_HeatRecoveryWet.Value.ToString();
        output[8] = result.DE_StandardPressureDrop.Value.ToString();
        output[9] = result.DE_VelocityFace.Value.ToString();
        // DescriptionCode is converted directly, not through .Value.
        output[10] = result.DescriptionCode.ToString();
        output[11] = result.DS_Condensation.Value.ToString();
        output[12] = result.DS_ExchangeEfficiencyDry.Value.ToString();
        output[13] = result.DS_ExchangeEfficiencyWet.Value.ToString();
        output[14] = result.DS_HeatRecoveryDry.Value.ToString();
        output[15] = result.DS_HeatRecoveryWet.Value.ToString();
        output[16] = result.DS_StandardPressureDrop.Value.ToString();
        output[17] = result.DS_VelocityFace.Value.ToString();
        output[18] = result.IE_ActualAirflow.Value.ToString();
        output[19] = result.IE_EnthalpyBeforeHeatExchange.Value.ToString();
        output[20] = result.IE_RelativeHumidityBeforeHeatExchange.Value.ToString();
        output[21] = result.IE_StandardAirflow.Value.ToString();
        output[22] = result.IE_TemperatureBeforeHeatExchange.Value.ToString();
        output[23] = result.IE_WaterContentBeforeHeatExchange.Value.ToString();

        output[24] = "0";
        output[25] = result.IS_ActualAirflow.Value.ToString();
        output[26] = result.IS_EnthalpyBeforeHeatExchange.Value.ToString();
        output[27] = result.IS_RelativeHumidityBeforeHeatExchange.Value.ToString();
        output[28] = result.IS_StandardAirflow.Value.ToString();
        output[29] = result.IS_TemperatureBeforeHeatExchange.Value.ToString();
        output[30] = result.IS_WaterContentBeforeHeatExchange.Value.ToString();
        output[31] = "SI";
        output[32] = result.OE_ActualAirflow.Value.ToString();
        output[33] = result.OE_EnthalpyAfterHeatExchange.Value.ToString();
        output[34] = result.OE_RelativeHumidityAfterHeatExchange.Value.ToString();
        output[35] = result.OE_TemperatureAfterHeatExchange.Value.ToString();
        output[36] = result.OE_WaterContentAfterHeatExchange.Value.ToString();
        output[37] = result.OS_ActualAirflow.Value.ToString();
        output[38] = result.OS_EnthalpyAfterHeatExchange.Value.ToString();
        output[39] = result.OS_RelativeHumidityAfterHeatExchange.Value.ToString();
        output[40] = result.OS_TemperatureAfterHeatExchange.Value.ToString();
        output[41] = result.OS_WaterContentAfterHeatExchange.Value.ToString();
        output[42] = calculationMessage.ToString();

        // Season is reached through an explicit cast of the result to ERICounterflowMInputData.
        output[43] = ((ERICounterflowMInputData)result).Season.ToString();

        output[44] = "0";
        output[45] = "0";
        output[46] = "0";
        output[47] = "0";

        output[48] = "0";
        // The custom pattern writes a 24-hour time with minutes and no seconds.
        output[49] = end.ToString("yyyy-MM-dd HH:mm");

        return output;
        #endregion Calculation
    }

    /// <summary>
    /// Holds the code of the latest calculator message and starts empty. It is shared by all calls
    /// made on this instance.
    /// </summary>
    private string klaidosPranesimas = "";

    /// <summary>
    /// Passes q and the eight band levels, from 63 Hz to 8000 Hz, to a new selector each call.
    /// Returns 33 strings: slots 0 to 8 hold the summary values, 9 to 16 Lw1, 17 to 24 Lw2 and 25
    /// to 32 SilencerAttenuation. Each group of eight follows the band order of inB.
    /// </summary>
    [ComVisible(true)]
    public string[] IvedimoDuomenysSlop(double q ,int width,int height,int length,int a,int n,double db63,double db125,double db250,double db500,double db1000, double db2000 , double db4000, double db8000 ) {

        // This order, from 63 to 8000, is the order the per-band output slots follow.
        double[] inB = { db63, db125, db250, db500, db1000, db2000, db4000, db8000 };


        SilencerSelectorSTS sMain = new SilencerSelectorSTS(q, inB, 50);

        // These options are fixed: an uninsulated casing, GA01 support elements, Inox coating and
        // pressure-drop correction switched on.
        bool U = false;
        CasingMaterial casingMaterial = CasingMaterial.Uninsulated;
        SuppElementMaterial suppElementMaterial = SuppElementMaterial.GA01;
        CoatingMaterial coatingMaterial = CoatingMaterial.Inox;
        bool pdCorrection = true;

        // Each of width, height, length, a and n is passed twice with the same value, so width 600
        // becomes 600, 600.
        ParametersSTS param = new ParametersSTS(width, width, height, height, length, length, a, a, n, n, U, casingMaterial, suppElementMaterial, coatingMaterial, pdCorrection);

        // Lw1, Lw2 and SilencerAttenuation are each read at indexes 0 to 7 below, so each must
        // hold at least eight entries or the reads throw.
        CalcSilence.Silencer ss1 = sMain.GetFixedSilencer(param );

        var output = new string[33];

        output[0] = ss1.CaptionPublic.ToString();
        output[1] = ss1.Price.ToString();
        output[2] = ss1.ChannelVelocity.ToString();
        output[3] = ss1.FaceVelocity.ToString();
        output[4] = ss1.PressureDrop.ToString();
        output[5] = ss1.Mass.ToString();
        output[6] = ss1.LwA1total.ToString();
        output[7] = ss1.LwA2total.ToString();
        output[8] = ss1.AttenuationTotal.ToString();

        output[9] = ss1.Lw1[0].ToString();
        output[10] = ss1.Lw1[1].ToString();
        output[11] = ss1.Lw1[2].ToString();
        output[12] = ss1.Lw1[3].ToString();
        output[13] = ss1.Lw1[4].ToString();
        output[14] = ss1.Lw1[5].ToString();
        output[15] = ss1.Lw1[6].ToString();
        output[16] = ss1.Lw1[7].ToString();

        output[17] = ss1.Lw2[0].ToString();
        output[18] = ss1.Lw2[1].ToString();
        output[19] = ss1.Lw2[2].ToString();
        output[20] = ss1.Lw2[3].ToString();
        output[21] = ss1.Lw2[4].ToString();
        output[22] = ss1.Lw2[5].ToString();
        output[23] = ss1.Lw2[6].ToString();
        output[24] = ss1.Lw2[7].ToString();

        output[25] = ss1.SilencerAttenuation[0].ToString();
        output[26] = ss1.SilencerAttenuation[1].ToString();
        output[27] = ss1.SilencerAttenuation[2].ToString();
        output[28] = ss1.SilencerAttenuation[3].ToString();
        output[29] = ss1.SilencerAttenuation[4].ToString();
        output[30] = ss1.SilencerAttenuation[5].ToString();
        output[31] = ss1.SilencerAttenuation[6].ToString();
        output[32] = ss1.SilencerAttenuation[7].ToString();

        return output;

    }   //end of IvedimoDuomenysSlop

    /// <summary>
    /// Each message overwrites the field, so after a calculation only the code of the last message
    /// remains.
    /// </summary>
    private void Calculator_OnMessageSent(object sender, MessageSentEventArgs e)
    {
        klaidosPranesimas = e.Result.Code.ToString();
    }

    /// <summary>
    /// A public parameterless constructor lets COM clients create the class.
    /// </summary>
    public CounterflowCombiCalcWrapperClass()
    {
    }
}
