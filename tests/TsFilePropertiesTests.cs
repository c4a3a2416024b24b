/*
 * Checks how TsFileProperties derives its step range and bounding dates, copies and compares
 * itself, and maps dates to one-based steps and back. Date lists may be fully stored or have unset
 * inner dates.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface.Tests
{
  using System;
  using System.Linq;

  using DHI.Generic.MikeZero;
  using DHI.Mike1D.Generic;
  using Xunit;

  public class TsFilePropertiesTests
  {
    private static readonly DateTime Start = new DateTime(2026, 1, 1);

    /// <summary>
    /// A negative hour adds default(DateTime), an unset entry, so a list can hold only its first
    /// and last dates.
    /// </summary>
    private static TsFileProperties WithHours(params int[] hours)
    {
      var p = new TsFileProperties { FilePath = "net.res" };
      foreach (var h in hours)
        p.DateTimes.Add(h < 0 ? default(DateTime) : Start.AddHours(h));
      return p;
    }

    private static TsItemSet Item(NetElementType t) =>
      TsItemSet.CreateType2D(t, new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge"));

    [Fact]
    public void InitilizeFillsOnlyWhatIsMissing()
    {
      var own = WithHours(0, 1, 2);
      own.Initilize();
      Assert.Equal((1, 3, Start, Start.AddHours(2)), (own.FirstTimeStep, own.LastTimeStep, own.BeginDate, own.EndDate));
      Assert.True(own.IsFromBeginToEnd);

      // The preset LastTimeStep of 2 survives Initilize(own), and the date list is shared rather
      // than copied. Because the range ends before step 3, it no longer spans begin to end.
      var copy = new TsFileProperties { LastTimeStep = 2 };
      copy.Initilize(own);
      Assert.Equal("net.res", copy.FilePath);
      Assert.Same(own.DateTimes, copy.DateTimes);
      Assert.Equal((1, 2), (copy.FirstTimeStep, copy.LastTimeStep));
      Assert.False(copy.IsFromBeginToEnd);
    }

    [Fact]
    public void CloneAndCompareGiveTheDifferences()
    {
      var mine = WithHours(0, 1, 2);
      mine.Initilize();
      mine.DataTypesContained.Add(Item(NetElementType.Link), true);
      mine.DataTypesContained.Add(Item(NetElementType.Node), true);
      var other = mine.GetClone();
      Assert.Equal(mine.DateTimes, other.DateTimes);
      Assert.NotSame(mine.DateTimes, other.DateTimes);
      other.FirstTimeStep = 2;
      other.DataTypesContained.Clear();
      other.DataTypesContained.Add(Item(NetElementType.Link), true);
      other.DataTypesContained.Add(Item(NetElementType.Weir), true);

      var diff = mine.Compare(other);
      // Only differences are kept: the differing first step reads 1 and the equal last step 0.
      // Weir, only in the other set, shows True; Node, only here, shows False; the shared Link
      // item is omitted.
      Assert.Equal((1, 0), (diff.FirstTimeStep, diff.LastTimeStep));
      Assert.Equal(new[] { "Weir Discharge:True", "Node Discharge:False" },
                   diff.DataTypesContained.Select(p => p.Key + ":" + p.Value));
    }

    [Fact]
    public void StoredDatesAreLookedUpExactly()
    {
      var p = WithHours(0, 1, 2, 6);
      Assert.Equal(3, p.GetPeeringStep(Start.AddHours(2)));
      // Hour 3 is not stored and yields step 2, hour 7 lies past the last date and gives -1, and
      // step 5 exceeds the four dates.
      Assert.Equal(2, p.GetPeeringStep(Start.AddHours(3)));
      Assert.Equal(Start.AddHours(6), p.GetPeeringDate(4));
      Assert.Equal(-1, p.GetPeeringStep(Start.AddHours(7)));
      Assert.Throws<ArgumentException>(() => p.GetPeeringDate(5));
    }

    [Fact]
    public void EvenlySpacedDatesAreComputedFromTheSpacing()
    {
      var p = WithHours(0, -1, -1, 3);
      // Hours 0 and 3 over four steps give one-hour spacing, so step 3 is hour 2 and hour 2.5 maps
      // to step 3.
      Assert.Equal(3, p.GetPeeringStep(Start.AddHours(2.5)));
      Assert.Equal(Start.AddHours(2), p.GetPeeringDate(3));
    }
  }
}
