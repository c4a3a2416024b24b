namespace DHI.ResultPresenter.ResultDataService.Interface.FeatureAttributes
{
  /// <summary>
  /// Reach attribute keys. The string values are the lookup keys passed to GetAttribute, so
  /// renaming a value breaks existing lookups.
  /// </summary>
  public class M1DReachAttributes : M1DBaseAttributes
  {
    /// <summary>
    /// Original user name of the reach.
    /// </summary>
    public const string Name = "Name";

    /// <summary>
    /// Number of grid points along the reach.
    /// </summary>
    public const string GridPointsCount = "GridPointsCount";

    /// <summary>
    /// Length of the reach.
    /// </summary>
    public const string Length = "Length";

    /// <summary>
    /// From node ID of the reach.
    /// </summary>
    public const string FromNodeID = "FromNodeID";

    /// <summary>
    /// To node ID of the reach.
    /// </summary>
    public const string ToNodeID = "ToNodeID";

    /// <summary>
    /// Ground level of the reach, if it was defined.
    /// </summary>
    public const string GroundLevel = "GroundLevel";

    /// <summary>
    /// Diameter of the reach, if it was defined.
    /// </summary>
    public const string Diameter = "Diameter";

    /// <summary>
    /// Type of the reach.<see cref="eReach" />
    /// </summary>
    public const string Type = "Type";

    /// <summary>
    /// Level on the link representing incoming flow to the node.
    /// </summary>
    public const string UpLevel = "UpLevel";

    /// <summary>
    /// Level on the link represeting outgoing flow from the node.
    /// </summary>
    public const string DownLevel = "DownLevel";

    /// <summary>
    /// Cross section's ID, if it exists.
    /// </summary>
    public const string CrsID = "CrsID";

    /// <summary>
    /// Topography's ID, if it exists.
    /// </summary>
    public const string TopoID = "TopoID";
  }
}
