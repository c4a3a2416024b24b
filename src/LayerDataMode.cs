namespace DHI.ResultPresenter.ResultDataService.Interface
{
  /// <summary>
  /// Layer dtat mode
  /// </summary>
  public enum LayerDataMode
  {
    Dynamic,
    Minimum,
    Maximum,
    Average,
    /// <summary>
    /// Has the explicit value 16, so it is not next in sequence after Average.
    /// </summary>
    SingleTS = 16
  }
}
