namespace DHI.ResultPresenter.ResultDataService.Interface
{
  /// <summary>
  /// Layer group
  /// </summary>
  public enum NetElementGroup
  {
    /// <summary>
    /// Grouping used for layers.
    /// </summary>
    System,
    Node,
    Link,
    Structure,
    Catchment,
  }
}
