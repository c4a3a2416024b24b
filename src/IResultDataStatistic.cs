/*
 * Declares time-series statistics chosen by element type and EUM item, as string-keyed value lists
 * or one global value per statistic type.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System.Collections.Generic;

  using DHI.Generic.MikeZero;

  public interface IResultDataStatistic
  {
    IDictionary<string, IList<double>> GetTimeSeriesStatistic(NetElementType nType, eumItem eum, IList<StatisticType> sTypes);

    IDictionary<StatisticType, double> GetTimeSeriesStatisticGlobal(NetElementType nType, eumItem eum);
  }
}
