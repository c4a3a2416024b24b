namespace DHI.ResultPresenter.ResultDataService.Interface.FeatureAttributes
{
  /// <summary>
  /// Attribute keys for grid points; this class does not inherit the base ID and Quantities keys.
  /// </summary>
  public class M1DGridPointAttributes
  {
    /// <summary>
    /// Chainage of the grid point on the reach.
    /// </summary>
    public const string Chainage = "Chainage";

    /// <summary>
    /// Global index of the grid point.
    /// </summary>
    public const string GridIndex = "GridIndex";
  }
}
