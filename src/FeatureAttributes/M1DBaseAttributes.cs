namespace DHI.ResultPresenter.ResultDataService.Interface.FeatureAttributes
{
  /// <summary>
  /// Attribute key names shared by all 1D features.
  /// </summary>
  public class M1DBaseAttributes
  {
    /// <summary>
    /// ID of the feature.
    /// </summary>
    public const string ID = "ID";

    /// <summary>
    /// IDs of the quantities linked to the feature.
    /// </summary>
    public const string Quantities = "Quantities";
  }
}
