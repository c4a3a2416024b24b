namespace DHI.ResultPresenter.ResultDataService.Interface.FeatureAttributes
{
  /// <summary>
  /// Attribute keys for catchment features, in addition to the base keys.
  /// </summary>
  public class M1DCatchmentAttributes : M1DBaseAttributes
  {
    /// <summary>
    /// Area of the catchment.
    /// </summary>
    public const string Area = "Area";

    /// <summary>
    /// Centroid of the catchment.
    /// </summary>
    public const string Centroid = "Centroid";
  }
}
