namespace DHI.ResultPresenter.ResultDataService.Interface
{
  /// <summary>
  /// A result set that carries a coordinate system.
  /// </summary>
  public interface IResultDataset2D : IResultDataset
  {
    /// <summary>
    /// Coordinate project of this result set
    /// </summary>
    string CoordinateSystem { get; }
  }
}
