// Stand-in for the outside time series services library that the result library imports: src/ only
// names this type, so it is empty.
namespace DHI.Services.TimeSeries
{
  public interface IDiscreteTimeSeriesService<TId, TValue>
  {
  }
}
