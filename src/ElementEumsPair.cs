/*
 * Pairs an element identifier with a list of quantities.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System.Collections.Generic;

  using DHI.Mike1D.Generic;

  public struct ElementEumsPair
  {
    public IList<IQuantity> Eums;
    public ElementId EId;
  }
}
