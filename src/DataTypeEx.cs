/*
 * Answers questions about a collection of TsItemSet: whether an element type and EUM item
 * (optionally with a quantity Id) occur, which element types, EUM items or quantities are present,
 * and which sets fall in the Derived group. The quantity maps build on GetDerived and keep the
 * first entry per key, and Contains builds on the element-type overload of GetInsideItems. Each
 * method returns a new collection and leaves the input unchanged.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System.Collections.Generic;
  using System.Linq;

  using DHI.Mike1D.Generic;
  using DHI.Generic.MikeZero;

  public static class DataTypeEx
  {
    /// <summary>
    /// Matches on element type and EUM item only, so a set with any quantity Id or group counts.
    /// </summary>
    public static bool ContainsSet(this IEnumerable<TsItemSet> tsItems, NetElementType nType, eumItem eItem)
    {
      return tsItems.Any(tItem => tItem.NetType == nType && tItem.Q.EumQuantity.Item == eItem);
    }

    public static bool ContainsSet(this IEnumerable<TsItemSet> tsItems, NetElementType nType, IeumQuantity eItem, string qid)
    {
      // The Id comparison here is exact and case-sensitive, unlike the predefined-item lookup in
      // TsItemSet, which ignores case.
      return tsItems.Any(tItem => tItem.NetType == nType && tItem.Q.EumQuantity.Item == eItem.Item && tItem.Q.Id == qid);
    }

    public static ISet<NetElementType> GetInsideElementTypes(this IEnumerable<TsItemSet> dTypes)
    {
      var eTypes = new HashSet<NetElementType>();
      foreach (var tsItemSet in dTypes)
        eTypes.Add(tsItemSet.NetType);
      
      return eTypes;
    }

    public static ISet<eumItem> GetInsideItems(this IEnumerable<TsItemSet> dTypes)
    {
      var eItems = new HashSet<eumItem>();
      foreach (var tsItemSet in dTypes)
        eItems.Add(tsItemSet.Q.EumQuantity.Item);
      return eItems;
    }

    /// <summary>
    /// Get all derived item list
    /// </summary>
    /// <param name="dTypes">All item list</param>
    /// <param name="derived">true: derived items; false: hydraulic items</param>
    /// <returns></returns>
    public static IList<TsItemSet> GetDerived(this IEnumerable<TsItemSet> dTypes, bool derived = true)
    {
      // With derived false this keeps every non-Derived group, including Rtc, Sediment and Misc,
      // not only Hydraulic.
      return dTypes.Where(t => derived == (t.TypeGroup == TsItemSet.Group.Derived)).ToList();
    }

    public static IDictionary<string, eumQuantity> GetDerivedQuantites(this IEnumerable<TsItemSet> dTypes)
    {
      var eums = new Dictionary<string, eumQuantity>();
      var list = dTypes.GetDerived(true);
      // Where is lazy, so ContainsKey sees keys added earlier in this same loop; e.g. two derived
      // items sharing the Id Flood, as Node Flood and Link Flood do, give one entry.
      foreach (var tsItemSet in list.Where(tsItemSet => !eums.ContainsKey(tsItemSet.Q.Id)))
        eums.Add(tsItemSet.Q.Id, tsItemSet.Q.EumQuantity);

      return eums;
    }

    public static IDictionary<eumItem, string> GetInsideQuantites(this IEnumerable<TsItemSet> dTypes, bool derived = false)
    {
      var eums = new Dictionary<eumItem, string>();
      // Reads the derived items when derived is true, else the non-derived ones. The first Id seen
      // per EUM item is kept.
      var list = dTypes.GetDerived(derived);
      foreach (var tsItemSet in list.Where(tsItemSet => !eums.ContainsKey(tsItemSet.Q.EumQuantity.Item)))
        eums.Add(tsItemSet.Q.EumQuantity.Item, tsItemSet.Q.Id);

      return eums;
    }

    public static ISet<IQuantity> GetInsideItems(this IEnumerable<TsItemSet> dTypes, NetElementType eType)
    {
      var eItems = new HashSet<IQuantity>();
      foreach (var tsItemSet in dTypes)
        if (tsItemSet.NetType == eType)
          eItems.Add(tsItemSet.Q);

      return eItems;
    }

    public static bool Contains(this IEnumerable<TsItemSet> dTypes, NetElementType eType, IQuantity q)
    {
      // Builds the whole quantity set on each call, so membership depends on IQuantity's own
      // equality.
      return dTypes.GetInsideItems(eType).Contains(q);
    }
  }
}
