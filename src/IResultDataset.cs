/*
 * Declares the result file kinds and a result dataset's contract: its source, last change and
 * kind, a filter taking a time span, a loadEvery count and items, the time-series service, time
 * steps, item sets and per-id attributes.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System;
  using System.Collections.Generic;
  using DHI.Services;
  using DHI.Services.TimeSeries;

  public enum TsFileType
  {
    NONE=0,
    MIKE1DResults = 1,
    MOUSEResults = 2,
    EPANETResults = 3,
    SWMM5Results = 4,
    OverlandResults = 5,
    ExternalTimeserials = 6
  }

  public interface IResultDataset : IEntity<string>
  {
    string DataSource { get; }
    DateTime LastModifyDate { get; }

    TsFileType ResultType { get; }

    float GetDeleteValue();

    bool SetTsFilter(DateTime begin, DateTime end, int loadEvery, IList<TsItemSet> tsItems);
 
    IDiscreteTimeSeriesService<string, double> TsDataService { get; }

    IList<DateTime> GetDateTimes(bool enforceComplete = false);

    IList<TsItemSet> GetTsItemSet();

    object GetAttribute(string id, string attributeName);
  }
}
