/*
 * Holds one constant string naming the time-series container service.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  public static class ServiceName
  {
    public const string TsContainerServer = "ResultDataService.TsContainerService";
  }
}
