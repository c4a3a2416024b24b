/*
 * Describes one result time-series item by element type, EUM quantity, group, Id, caption and
 * dimension (2 for network items, 0 for numbered items). CreateType2D and GetItemSet look up a
 * lazily built static list of predefined items so known combinations get fixed names; otherwise
 * the constructor derives a name from the quantity. Save2String and ParseFromString convert a set
 * to nine ';'-separated fields and back, and EqualWith compares by dimension.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using DHI.Mike1D.Generic;
  using DHI.Generic.MikeZero;

  public class TsItemSet
  {
    public enum Group
    {
      Hydraulic,
      Derived,
      Rtc,
      OneDToTwoD,
      Sediment,
      Misc
    };

    // Predefined result item of 1D element
    public NetElementType NetType { get; protected set; }

    /// <summary>
    /// Caption shown by ToString; falls back to the Id when no caption is given.
    /// </summary>
    public string Description { get; protected set; }

    // Source string name of the result data item
    public string Id { get; protected set; }

    // TS item group
    public Group TypeGroup { get; protected set; }

    // Item number in the MIKE 1D
    public int ItemNumber { get; protected set; }

    /// <summary>
    /// 2 by default from the constructor, 0 for CreateType0D; EqualWith picks its comparison from
    /// this value.
    /// </summary>
    public int Dimension { get; protected set; }

    /// <summary>
    /// Builds a new dictionary on every call, mapping each Group member to its display text.
    /// </summary>
    public static IDictionary<Group, string> GetAllGroup()
    {
      return new Dictionary<Group, string>
               {
                 { Group.Hydraulic, "Hydraulic" },
                 { Group.Derived, "Derived" },
                 { Group.Rtc, "RTC" },
                 { Group.OneDToTwoD, "1D-2D" },
                 { Group.Sediment, "Sediment" },
                 { Group.Misc, "Misc" }
               };
    }

    /// <summary>
    /// Calls GetAllGroup on every access, so each read allocates a fresh dictionary.
    /// </summary>
    public string GroupName => GetAllGroup()[TypeGroup];

    /// <summary>
    /// Cache for GetAllPredefined2D, filled on its first call and reused afterwards.
    /// </summary>
    private static IList<TsItemSet> _allTypes = null;

    public IQuantity Q;

    /// <summary>
    /// Starts as an empty list in the constructor and is not written by Save2String, so parsed sets
    /// have no dependencies.
    /// </summary>
    public IList<TsItemSet> Dependency;

    public static TsItemSet CreateType2D(NetElementType netType, IQuantity q, Group g=Group.Hydraulic)
    {
      // Example: Link with EUM item eumIDischarge and Id discharge in group Hydraulic matches the
      // predefined Id Discharge ignoring case and gets the name Link Discharge; with no match the
      // name stays null and the constructor derives one from q.
      var ditem = GetPredefined2DItem(netType, q.EumQuantity.Item, g, q.Id);
      var name = ditem != null ? ditem.Id : null;
      return new TsItemSet(q, netType, name, g);
    }

    public static TsItemSet CreateType0D(eumQuantity eum, string name, int itemNo)
    {
      // Id is the given name, while the initializer replaces the Description taken from name with
      // the EUM item description; NetType is Undefined and the group Misc.
      return new TsItemSet(new Quantity(eum, eum.ItemDescription), NetElementType.Undefined, name, Group.Misc, null, 0)
               {
                 ItemNumber = itemNo, 
                 Description = eum.ItemDescription
               };
    }

    public static TsItemSet GetItemSet(NetElementType netType, IQuantity q, IList<TsItemSet> existItems) 
    {
      // Matches on element type and Q.Equals only; otherwise a new set is created in the Hydraulic
      // group and is not added to existItems.
      var it = existItems.FirstOrDefault(i => i.NetType == netType && i.Q.Equals(q));
      return it ?? CreateType2D(netType, q);
    }

    protected static TsItemSet CreatePredefined(eumItem eum, NetElementType netType, Group g, string qid, string name)
    {
      // Each predefined item keeps the default dimension 2 and has Description equal to name,
      // since no caption is passed.
      return new TsItemSet(new Quantity(new eumQuantity(eum), qid), netType, name, g);
    }

    // this item as hydraulic, output result item without post processing
    protected TsItemSet(IQuantity q = null, NetElementType netType = NetElementType.Undefined, string name = null,
                        Group group = Group.Hydraulic, string caption = null, int dimension = 2)
    {
      Q = q;
      NetType = netType;
      Dependency = new List<TsItemSet>();

      // Undefined becomes System, giving names such as System Time Step.
      var typeName = netType == NetElementType.Undefined ? @"System" : netType.ToString();
      // A name is derived only when none is given and Q exists; Q.Description is tried before the
      // EUM item description, and if neither applies Id stays null.
      if ((name == null) && (Q != null))
      {
        // The prefix (the element type, or System when undefined) is added only if the
        // description does not already contain it, ignoring case, e.g. "Discharge" on Link gives
        // "Link Discharge" but "Link Discharge" stays as is.
        if (Q.Description != null)
          name = (Q.Description.IndexOf(typeName, StringComparison.InvariantCultureIgnoreCase) < 0 ? typeName + " " : null) + Q.Description;
        
        else if (Q.EumQuantity != null && Q.EumQuantity.Item != eumItem.eumItemUndefined)
          name = typeName + " " + Q.EumQuantity.ItemDescription;
      }

      Id = name;
      // All factory methods here pass no caption, so Description equals Id unless an initializer
      // overwrites it.
      Description = caption ?? name;
      TypeGroup = group;
      Dimension = dimension;
    }

    public bool Equal2D(TsItemSet other)
    {
      // Group, Id and Description are not compared, so Hydraulic and Derived sets with equal type
      // and quantity count as equal.
      return other.NetType == NetType && other.Q.Equals(Q);
    }

    public bool Equal0D(TsItemSet other)
    {
      // Example: two 0D sets with ItemNumber 3 and the same EUM item are equal even if their names
      // differ.
      return other.ItemNumber == ItemNumber && other.Q.EumQuantity.Item == Q.EumQuantity.Item;
    }

    public bool EqualWith(TsItemSet other)
    {
      if (Dimension != other.Dimension)
      {
        return false;
      }

      switch (Dimension)
      {
        case 0:
          return Equal0D(other);
        case 2:
          return Equal2D(other);
        // Any dimension other than 0 or 2 yields false, even when other is this same set.
        default:
          return false;
      }
    }

    public override string ToString()
    {
      return Description;
    }

    public string Save2String()
    {
      // Field order matches the indices ParseFromString reads; enums are written through ToString,
      // which Enum.Parse reads back.
      return $@"{Id};{Description};{Dimension};{ItemNumber};{TypeGroup};{NetType};{Q.Id};{Q.EumQuantity.Item};{Q.EumQuantity.Unit}";
    }

    public static TsItemSet ParseFromString(string tsItemSet)
    {
      var items = tsItemSet.Split(';');
      // Only a wrong field count gives null; int.Parse and Enum.Parse throw on text they cannot
      // read.
      if (items.Count() != 9)
      {
        return null;
      }

      // The constructor gets no quantity, so it derives no name; the initializer then sets the
      // saved fields, replacing the default dimension 2.
      var d = new TsItemSet(null, NetElementType.Undefined, null, Group.Hydraulic)
                {
                  Id = items[0],
                  Description = items[1],
                  Dimension = int.Parse(items[2]),
                  ItemNumber = int.Parse(items[3]),
                  TypeGroup = (Group)Enum.Parse(typeof(Group), items[4]),
                  NetType = (NetElementType)Enum.Parse(typeof(NetElementType), items[5]),
                };
      var eum = (eumItem)Enum.Parse(typeof(eumItem), items[7]);
      var u = (eumUnit)Enum.Parse(typeof(eumUnit), items[8]);
      var qid = items[6];
      // Q is rebuilt only from the saved quantity Id, EUM item and unit.
      d.Q = new Quantity(new eumQuantity(eum, u), qid);
      return d;
    }

    private static IEnumerable<TsItemSet> GetAllPredefined2D()
    {
      // Node and Link share the Ids Flood, Depth and WaterLevel, so lookups must include the
      // element type to tell them apart.
      return
          _allTypes
          ?? (_allTypes = new List<TsItemSet>
                                      {
                                        //// Hydraulic items
                                        CreatePredefined(eumItem.eumIWaterLevel, NetElementType.Node, Group.Hydraulic, @"WaterLevel", "Node Water Level"),
                                        CreatePredefined(eumItem.eumIWaterLevel, NetElementType.Link, Group.Hydraulic, @"WaterLevel", "Link Water Level"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Link, Group.Hydraulic, @"Discharge", "Link Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Weir, Group.Hydraulic, @"Discharge", "Weir Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Pump, Group.Hydraulic, @"Discharge", "Pump Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Orifice, Group.Hydraulic, @"Discharge", "Orifice Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Catchment, Group.Hydraulic, @"Discharge", "Catchment Discharge"),
                                        CreatePredefined((eumItem)100070, NetElementType.Catchment, Group.Hydraulic, "", "Catchment Rainfall Intensity"),
                                        CreatePredefined((eumItem)100212, NetElementType.Undefined, Group.Hydraulic, "TimeStep", "System Time Step"),
                                        CreatePredefined(eumItem.eumItemUndefined, NetElementType.Undefined, Group.Hydraulic, "NumTriesForTimeStep", "System Time Step Tries"),

                                        //// Derived items
                                        CreatePredefined(eumItem.eumIWaterLevel, NetElementType.Node, Group.Derived, @"Flood", "Node Flood"),
                                        CreatePredefined((eumItem)100280, NetElementType.Node, Group.Derived, @"Depth", "Node Depth"),
                                        CreatePredefined(eumItem.eumIWaterLevel, NetElementType.Link, Group.Derived, @"Flood", "Link Flood"),
                                        CreatePredefined((eumItem)100280, NetElementType.Link, Group.Derived, @"Depth", "Link Depth"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Link, Group.Derived, @"Absolute discharge", "Link Absolute Discharge"),
                                        CreatePredefined(eumItem.eumItemUndefined, NetElementType.Link, Group.Derived, @"Filling", "Link Filling"),
                                        CreatePredefined((eumItem)100450, NetElementType.Link, Group.Derived, @"Pressure", "Link Pressure"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Weir, Group.Derived, @"Absolute discharge", "Weir Absolute Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Pump, Group.Derived, @"Absolute discharge", "Pump Absolute Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Valve, Group.Derived, @"Absolute discharge", "Valve Absolute Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.Orifice, Group.Derived, @"Absolute discharge", "Orifice Absolute Discharge"),
                                        CreatePredefined(eumItem.eumIDischarge, NetElementType.CurbInlet, Group.Derived, @"Absolute discharge", "Curb Inlet Absolute Discharge")
                                      });
    }

    // TS group predefined
    private static TsItemSet GetPredefined2DItem(NetElementType t, eumItem e, Group g, string qid)
    {
      // Example: Link, eumIDischarge, Derived and absolute DISCHARGE finds Link Absolute
      // Discharge; the same request with Hydraulic finds nothing, since that group's Link
      // discharge entry has Id Discharge.
      return GetAllPredefined2D().FirstOrDefault(dataType => dataType.NetType == t && dataType.Q.EumQuantity.Item == e && dataType.TypeGroup == g && dataType.Q.Id.Equals(qid, StringComparison.InvariantCultureIgnoreCase));
    }
  }
}
