/*
 * Holds display names for time-series items, one group for hydraulic output and one for derived
 * values.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  public static class DataTypeNames
  {
    /// <summary>
    /// Same text as the name given to the Node water level entry in TsItemSet's predefined list,
    /// where it becomes that item's Id and Description.
    /// </summary>
    public const string HydraulicNodeWaterLevel = @"Node Water Level";
    public const string HydraulicLinkWaterLevel = @"Link Water Level";
    public const string HydraulicLinkDischarge = @"Link Discharge";
    public const string HydraulicPumpDischarge = @"Pump Discharge";
    public const string HydraulicWeirDischarge = @"Weir Discharge";
    public const string HydraulicOrificeDischarge = @"Orifice Discharge";
    public const string HydraulicCatchmentDischarge = @"Catchment Discharge";
    public const string HydraulicCatchmentRainfallIntensity = @"Catchment Rainfall Intensity";
    /// <summary>
    /// The System prefix matches what TsItemSet's constructor uses for NetElementType.Undefined.
    /// </summary>
    public const string HydraulicSystemTimeStep = @"System Time Step";
    public const string HydraulicSystemTimeStepTries = @"System Time Step Tries";


    public const string DerivedNodeDepth = @"Node Depth";
    public const string DerivedNodeFlood = @"Node Flood";
    public const string DerivedNodeMinusCriticalLevel = @"Node Water minus Critical Level";
    public const string DerivedLinkDepth = @"Link Depth";
    public const string DerivedLinkFlood = @"Link Flood";
    public const string DerivedLinkMinusCriticalLevel = @"Link Water minus Critical Level";
    public const string DerivedLinkPressure = @"Link Pressure";
    public const string DerivedLinkFilling = @"Link Filling";
    public const string DerivedLinkAbsoluteDischarge = @"Link Absolute Discharge";
    ///新增Manning管道水力学指标
    public const string DerivedLinkQManning = @"Link Q-Manning";
    /// <summary>
    /// None of these names contain ';', so they pass through TsItemSet.Save2String and
    /// ParseFromString unchanged.
    /// </summary>
    public const string DerivedLinkQqManning = @"Link Q/Q-Manning";
    public const string DerivedValveAbsoluteDischarge = @"Valve Absolute Discharge";
    public const string DerivedWeirAbsoluteDischarge = @"Weir Absolute Discharge";
    public const string DerivedPumpAbsoluteDischarge = @"Pump Absolute Discharge";
    public const string DerivedOrificeAbsoluteDischarge = @"Orifice Absolute Discharge";
    /// <summary>
    /// Spelled with a space, unlike the enum member CurbInlet, so a name built from the element
    /// type would read CurbInlet instead.
    /// </summary>
    public const string DerivedInletAbsoluteDischarge = @"Curb Inlet Absolute Discharge";
  }
}
