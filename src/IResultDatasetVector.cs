namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System;
  using System.Collections.Generic;

  using DHI.Mike1D.Generic;
  using DHI.Services.GIS;

  public interface IResultDatasetVector : IResultDataset2D
  {
    IGisService<string> GisDataService { get; }

    /// <summary>
    /// Undefined and Global are the defaults used when no statistic or data item is given.
    /// </summary>
    StatisticData GetTimeSeriesStatistic(IList<string> fIds, ReachGridsMap chainagesMap,
                                         NetElementType nType, IQuantity q,
                                         StatisticType sType = StatisticType.Undefined,
                                         StatisticData.DataItem dItems = StatisticData.DataItem.Global);

    /// <summary>
    /// Get timeserial result data as 'step data', both the time and chainage are fixed within the set time span.
    /// 
    /// GetValidChainages will be useful when the dTimes is null which means getting the step data in chainages for all time points,
    /// which is always inconsistent with the discrete positions of chainage. GetValidChainages will lift the inconsistent.
    /// </summary>
    /// <param name="dTimes">The time and it's corresponding upper bound of location. Location starts 0.0 if value is <see cref="double.NaN"/>.
    /// Location chainage == 0.0 will be assigned the time 'Double.NegativeInfinity'(1900)
    /// Time ticks less than the end time will get the upper location bound of target; <see cref="DateTime.MinValue"/> means from the starting of the result data</param>
    /// <param name="nType"></param>
    /// <param name="q"></param>
    /// <param name="fid"></param>
    /// <param name="chainages">If not null and value of dTimes is null, it will cut off those not exist in result dataset.</param>
    /// <returns>All Request data will be used for storage, null if data not exists or not match the request</returns>
    double? GetStepData(IDictionary<DateTime, double> dTimes, NetElementType nType, IQuantity q,
                        string fid, IList<double> chainages = null);

    /// <summary>Gets the net feature spatial data, which consists of all the nodes and reaches.</summary>
    /// <returns>
    /// Net feature collections, grouped by element type.
    /// </returns>
    IDictionary<NetElementType, IList<FeatureCollection<string>>> GetNetFeatures();
  }
}
