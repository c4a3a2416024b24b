/*
 * Checks how StatisticData averages per-element and per-chainage values and aggregates its grid
 * values. It also covers the small helpers for layer modes, element types and reach grids.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface.Tests
{
  using System;
  using System.Collections.Generic;

  using DHI.Generic.MikeZero;
  using DHI.Mike1D.Generic;
  using Xunit;

  public class StatisticDataTests
  {
    private static Quantity Discharge() => new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge");

    /// <summary>
    /// Shared fixture: L1 and L2 have single values 1 and 4, and L1 also has chainage values 2 at 0
    /// and 6 at 100.
    /// </summary>
    private static StatisticData LinkData()
    {
      var data = new StatisticData(NetElementType.Link, Discharge(), StatisticType.Max);
      data.IndividualValue["L1"] = 1;
      data.IndividualValue["L2"] = 4;
      data.IndividualGridValue["L1"] = new Dictionary<double, double> { { 0, 2 }, { 100, 6 } };
      return data;
    }

    [Fact]
    public void StatisticValueAveragesTheKnownElements()
    {
      var data = LinkData();
      // The unknown L9 is skipped, so the average is (1 + 4) / 2 = 2.5; when no element is known
      // the result is null.
      Assert.Equal(2.5, data.GetStatisticValue(new[] { "L1", "L2", "L9" }));
      Assert.Null(data.GetStatisticValue(new[] { "L9" }));
      // Per chainage the average is (2 + 6) / 2 = 4, while a chainage off by 1e-6 finds nothing in
      // this overload.
      Assert.Equal(4, data.GetStatisticValue("L1", new[] { 0.0, 100.0 }));
      Assert.Null(data.GetStatisticValue("L1", new[] { 100.000001 }));
    }

    [Fact]
    public void StatisticValueWithTMatchesWithinTheChainageTolerance()
    {
      var data = LinkData();
      // The WithT overload accepts 100.000001 as chainage 100 but rejects 100.0001, so its
      // tolerance lies between those two offsets.
      Assert.Equal(6, data.GetStatisticValueWithT("L1", new[] { 100.000001 }));
      Assert.Null(data.GetStatisticValueWithT("L1", new[] { 100.0001 }));
      Assert.Null(data.GetStatisticValueWithT("L9", new[] { 0.0 }));
    }

    [Fact]
    public void IndividualStatRunsOverAllGridValues()
    {
      Assert.Equal(6, LinkData().GetIndividualStat(StatisticType.Max));
      var empty = new StatisticData(NetElementType.Link, Discharge(), StatisticType.Sum);
      // An empty set sums to 0, but Max has no value to return and is expected to throw
      // InvalidOperationException.
      Assert.Equal(0, empty.GetIndividualStat(StatisticType.Sum));
      Assert.Throws<InvalidOperationException>(() => empty.GetIndividualStat(StatisticType.Max));
    }

    [Fact]
    public void LayerModeGivesItsStatisticAndCaption()
    {
      Assert.Equal(StatisticType.Max, LayerDataMode.Maximum.GetStatisticType());
      Assert.Equal("(Average)", LayerDataMode.Average.GetStatisticAppedix());
      Assert.Equal(string.Empty, LayerDataMode.Dynamic.GetStatisticAppedix());
    }

    [Fact]
    public void ElementTypesShareDimensionAndGroup()
    {
      Assert.True(NetElementType.Pump.HasSameDimension(NetElementType.Link));
      Assert.False(NetElementType.Node.HasSameDimension(NetElementType.Link));
      Assert.Equal(NetElementGroup.Structure, NetElementType.Weir.GetNetGroup());
      Assert.Equal(NetElementGroup.Link, NetElementType.Link.GetNetGroup());
    }

    [Fact]
    public void ReachGridsMapFindsTheChainagesOfAQuantity()
    {
      var map = new ReachGridsMap();
      Assert.Equal(1, map.AddChainageEums("L1", 0, new List<IQuantity> { Discharge() }));
      // The return value counts L1's chainages so far, and chainage 50 counts even without
      // quantities; GetChainages still leaves it out because it carries no discharge.
      Assert.Equal(2, map.AddChainageEums("L1", 50, new List<IQuantity>()));
      map.AddChainageEums("L1", 100, new List<IQuantity> { Discharge() });
      Assert.Equal(new[] { 0.0, 100.0 }, map.GetChainages("L1", Discharge()));
      Assert.Null(map.GetChainages("L9", Discharge()));
    }
  }
}
