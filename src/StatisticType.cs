namespace DHI.ResultPresenter.ResultDataService.Interface
{
 /// <summary>
 /// Supported spatial statistic functions
 /// </summary>
  public enum StatisticType
  {
    /// <summary>
    /// Undefined is the default, meaning no statistic is chosen.
    /// </summary>
    Undefined,
    Min,
    Max,
    Average,
    Sum
  }
}
