/*
 * Defines the COM contract the wrapper class implements. The two calculations are bound to fixed
 * dispatch IDs, so late-bound clients can call them by number, and each returns a string array
 * whose slot layout is set by the implementation.
 */
using System.Runtime.InteropServices;

/// <summary>
/// This Guid identifies the interface to COM clients, so it must stay fixed.
/// </summary>
[ComVisible(true)]
[Guid("86350E0A-C247-4471-A9E0-E70E5361F109")]
public interface ICounterflowCombiCalcWrapper
{
    /// <summary>
    /// DispIds 1 and 2 are what late-bound callers invoke. Renumbering them, or changing parameter
    /// order or types, breaks existing clients.
    /// </summary>
    [DispId(1)]
    [ComVisible(true)]
    string[] IvedimoDuomenys(double IvedDuom_S_Airflow,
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
                                    int IvedDuom_BypassPosition);

    // output
    // Sound power: 1st side matrix, 2nd side matrix - 8 values
    // Attenuation: table 8 values
    // silencer characteristic: Total attenuation, Mass , price, channel velocity, face velocity.

    [DispId(2)]
    [ComVisible(true)]
    string[] IvedimoDuomenysSlop(double q, int width, int height, int length, int a, int n, double db63, double db125, double db250, double db500, double db1000, double db2000, double db4000, double db8000);
}
