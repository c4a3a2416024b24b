/*
 * Checks how TsItemSet builds 2D items for network element types and numbered 0D items, and how
 * GetItemSet reuses a listed item. It also checks the Save2String round trip and how the list
 * extension methods query element types, EUM items and derived quantities.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface.Tests
{
  using System.Collections.Generic;
  using System.Linq;

  using DHI.Generic.MikeZero;
  using DHI.Mike1D.Generic;
  using Xunit;

  public class TsItemSetTests
  {
    private static Quantity Level(string id) => new Quantity(new eumQuantity(eumItem.eumIWaterLevel), id);

    private static readonly Quantity Discharge = new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge");

    [Fact]
    public void CreateType2DTakesThePredefinedNameOrBuildsOne()
    {
      // A predefined name is found from the quantity id in lower or upper case, here waterlevel
      // and FLOOD. Without a predefined name, the id is built from the element type and the item
      // description.
      Assert.Equal(DataTypeNames.HydraulicNodeWaterLevel, TsItemSet.CreateType2D(NetElementType.Node, Level("waterlevel")).Id);
      Assert.Equal(DataTypeNames.DerivedNodeFlood, TsItemSet.CreateType2D(NetElementType.Node, Level("FLOOD"), TsItemSet.Group.Derived).Id);
      Assert.Equal("Node Discharge", TsItemSet.CreateType2D(NetElementType.Node, Discharge).Description);
    }

    [Fact]
    public void CreateType0DMatchesByItemNumberAndNeverAcrossDimensions()
    {
      var inflow = TsItemSet.CreateType0D(new eumQuantity(eumItem.eumIDischarge), "Inflow", 3);
      Assert.Equal("Discharge", inflow.Description);
      Assert.Equal(TsItemSet.Group.Misc, inflow.TypeGroup);
      // 0D items compare by item and number: a different name still matches but a different number
      // does not. A 2D Undefined item with the same quantity does not match either.
      Assert.True(inflow.EqualWith(TsItemSet.CreateType0D(new eumQuantity(eumItem.eumIDischarge), "Other", 3)));
      Assert.False(inflow.EqualWith(TsItemSet.CreateType0D(new eumQuantity(eumItem.eumIDischarge), "Inflow", 4)));
      Assert.False(inflow.EqualWith(TsItemSet.CreateType2D(NetElementType.Undefined, inflow.Q)));
    }

    [Fact]
    public void GetItemSetReturnsTheExistingItemOrANewOneLeftOutOfTheList()
    {
      var existing = new List<TsItemSet> { TsItemSet.CreateType2D(NetElementType.Link, Discharge) };
      // A newly built but equal Quantity finds the listed instance. A Node item is created with id
      // Node Discharge but not added, so the list keeps one entry.
      Assert.Same(existing[0], TsItemSet.GetItemSet(NetElementType.Link, new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge"), existing));
      var created = TsItemSet.GetItemSet(NetElementType.Node, Discharge, existing);
      Assert.Equal("Node Discharge", created.Id);
      Assert.Single(existing);
    }

    [Fact]
    public void Save2StringParsesBackToAnEqualItem()
    {
      var item = TsItemSet.CreateType2D(NetElementType.Link, Level("Flood"), TsItemSet.Group.Derived);
      var parsed = TsItemSet.ParseFromString(item.Save2String());
      Assert.True(parsed.EqualWith(item));
      Assert.Equal(item.Save2String(), parsed.Save2String());
      // A string of only three fields cannot be parsed and yields null.
      Assert.Null(TsItemSet.ParseFromString("Link Flood;Link Flood;2"));
    }

    [Fact]
    public void DataTypeExQueriesTheItemList()
    {
      // Fixture: two Link items on the water level EUM item, one of them the derived Flood, and
      // one Node discharge item.
      var items = new List<TsItemSet>
                    {
                      TsItemSet.CreateType2D(NetElementType.Link, Level("WaterLevel")),
                      TsItemSet.CreateType2D(NetElementType.Link, Level("Flood"), TsItemSet.Group.Derived),
                      TsItemSet.CreateType2D(NetElementType.Node, Discharge)
                    };
      Assert.True(items.ContainsSet(NetElementType.Link, eumItem.eumIWaterLevel));
      Assert.False(items.ContainsSet(NetElementType.Node, eumItem.eumIWaterLevel));
      // Matching on a quantity id is case-sensitive here: Flood is found and flood is not.
      Assert.True(items.ContainsSet(NetElementType.Link, new eumQuantity(eumItem.eumIWaterLevel), "Flood"));
      Assert.False(items.ContainsSet(NetElementType.Link, new eumQuantity(eumItem.eumIWaterLevel), "flood"));
      // OrderBy makes the checks independent of the order in which the distinct types and items
      // come back.
      Assert.Equal(new[] { NetElementType.Node, NetElementType.Link }, items.GetInsideElementTypes().OrderBy(t => t));
      Assert.Equal(new[] { eumItem.eumIWaterLevel, eumItem.eumIDischarge }, items.GetInsideItems().OrderBy(e => e));
      Assert.Equal(2, items.GetInsideItems(NetElementType.Link).Count);
      Assert.True(items.Contains(NetElementType.Link, Level("Flood")));
      Assert.False(items.Contains(NetElementType.Node, Level("Flood")));
      Assert.Equal(DataTypeNames.DerivedLinkFlood, Assert.Single(items.GetDerived()).Id);
      // GetDerived(false) returns the two non-derived items. GetInsideQuantites maps each EUM item
      // to its quantity id, for non-derived or for derived items only.
      Assert.Equal(2, items.GetDerived(false).Count);
      var flood = Assert.Single(items.GetDerivedQuantites());
      Assert.Equal(("Flood", eumItem.eumIWaterLevel), (flood.Key, flood.Value.Item));
      Assert.Equal(new Dictionary<eumItem, string> { { eumItem.eumIWaterLevel, "WaterLevel" }, { eumItem.eumIDischarge, "Discharge" } },
                   items.GetInsideQuantites(false));
      Assert.Equal(new Dictionary<eumItem, string> { { eumItem.eumIWaterLevel, "Flood" } }, items.GetInsideQuantites(true));
    }
  }
}
