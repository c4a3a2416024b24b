/*
 * Checks that TsDataId's full, repository, feature and element ids carry their parts in a form the
 * static Parse and Get methods read back. It also checks how ElementId prints, validates and
 * compares.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface.Tests
{
  using System.Globalization;

  using DHI.Generic.MikeZero;
  using DHI.Mike1D.Generic;
  using Xunit;

  public class TsDataIdTests
  {
    private static readonly Quantity Discharge = new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge");

    /// <summary>
    /// The NaN default chainage stands for an element without a chainage, as the shorter repository
    /// id below shows.
    /// </summary>
    private static TsDataId LinkId(double chainage = double.NaN) =>
      new TsDataId(@"C:\results\net.res", new ElementId("L1", chainage), Discharge, NetElementType.Link);

    [Fact]
    public void FullIdPartsParseBack()
    {
      var fullId = LinkId(12.5).ToFullId();
      Assert.Equal(@"C:\results\net.res", TsDataId.GetFilePath(fullId));
      // The path match ignores letter case.
      Assert.True(TsDataId.IdBelongFile(fullId, @"c:\RESULTS\net.res"));
      Assert.Equal(TsFileType.MIKE1DResults, TsDataId.GetFileType(fullId));
      // The repository id holds quantity id, EUM item, EUM unit, element type, element id and
      // chainage, separated by semicolons.
      Assert.Equal("Discharge;eumIDischarge;eumUm3PerSec;Link;L1;12.5", TsDataId.GetRepositoryId(fullId));
      Assert.Equal(Discharge.EumQuantity.UnitInt, TsDataId.GetTargetUnit(fullId));
    }

    [Fact]
    public void RepositoryIdWritesTheChainageInvariantly()
    {
      // A culture with a comma decimal separator must leave the chainage text as 12.5. The finally
      // block restores the previous culture so that later tests are unaffected.
      var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
      comma.NumberFormat.NumberDecimalSeparator = ",";
      var before = CultureInfo.CurrentCulture;
      CultureInfo.CurrentCulture = comma;
      try
      {
        Assert.Equal("Discharge;eumIDischarge;eumUm3PerSec;Link;L1;12.5", LinkId(12.5).ToRepositoryId());
      }
      finally
      {
        CultureInfo.CurrentCulture = before;
      }
      Assert.Equal("Discharge;eumIDischarge;eumUm3PerSec;Link;L1", LinkId().ToRepositoryId());
      // A zero-dimension id built from item, name and number 4 uses its own bracketed form.
      Assert.Equal("4(name:Inflow)[eum:eumIDischarge]", new TsDataId(eumItem.eumIDischarge, "Inflow", 4).ToRepositoryId());
    }

    [Fact]
    public void ToTsNamePrefixesTheElementTypeOnce()
    {
      Assert.Equal("Link Discharge L1, 12.5", LinkId(12.5).ToTsName());
      Assert.Equal("Inflow", new TsDataId(eumItem.eumIDischarge, "Inflow", 4).ToTsName());
    }

    [Fact]
    public void FeatureAndGridIdsParseBack()
    {
      var id = LinkId();
      Assert.Equal("L1", TsDataId.ParseEidFromFId(id.ToFeatureId()));
      var elementId = id.ToElementId(7);
      Assert.Equal(NetElementType.Link, TsDataId.ParseNetTypeFromFId(elementId));
      Assert.Equal("L1", TsDataId.ParseEidFromFId(elementId));
      Assert.Equal(7, TsDataId.ParseGridIndexFromEId(elementId));
      // A feature id carries no grid index, which the parser reports as -1.
      Assert.Equal(-1, TsDataId.ParseGridIndexFromEId(id.ToFeatureId()));
    }

    [Fact]
    public void ElementIdPrintsValidatesAndCompares()
    {
      Assert.Equal("N1", new ElementId("N1").ToString());
      Assert.Equal("L1, 12.5", new ElementId("L1", 12.5).ToString());
      Assert.True(new ElementId("N1").IsValid());
      Assert.False(ElementId.Null.IsValid());
      Assert.True(new ElementId("N1").Equals(new ElementId("N1")));
      // Chainage 0 differs from the NaN default, so equality includes the chainage.
      Assert.False(new ElementId("N1", 0).Equals(new ElementId("N1")));
    }
  }
}
