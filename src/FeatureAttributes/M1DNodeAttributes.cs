namespace DHI.ResultPresenter.ResultDataService.Interface.FeatureAttributes
{
  /// <summary>
  /// Node attribute keys. GroundLevel and Diameter use the same strings as the reach keys, so the
  /// element type tells them apart.
  /// </summary>
  public class M1DNodeAttributes : M1DBaseAttributes
  {
    /// <summary>
    /// Type of the node.<see cref="eNode" />
    /// </summary>
    public const string Type = "Type";

    /// <summary>
    /// Diameter of the node.
    /// </summary>
    public const string Diameter = "Diameter";

    /// <summary>
    /// Ground level of the node.
    /// </summary>
    public const string GroundLevel = "GroundLevel";

    /// <summary>
    /// Bottom level of the node.
    /// </summary>
    public const string BottomLevel = "BottomLevel";

    /// <summary>
    /// Critical level of the node.
    /// </summary>
    public const string CriticalLevel = "CriticalLevel";
  }
}
