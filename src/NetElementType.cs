/*
 * Lists network element kinds; Pump through CurbInlet follow Link as 0x21 to 0x25.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  /// <summary>
  /// Data type detector
  /// </summary>
  public enum NetElementType
  {
    Undefined = 0,
    Node = 0x10,
    Link = 0x20,
    Pump,
    Weir,
    Valve,
    Orifice,
    CurbInlet,
    Catchment = 0x40
  }
}
