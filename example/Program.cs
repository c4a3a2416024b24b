/*
 * Builds node water level and link discharge item sets and round-trips the link item through its
 * string form. It then composes a full time series id and reads back its file path and target
 * unit. Last, it looks up a step in an hourly date list and combines per-link statistic values,
 * printing each result.
 */
namespace DHI.ResultPresenter.ResultDataService.Interface.Example
{
  using System;

  using DHI.Generic.MikeZero;
  using DHI.Mike1D.Generic;

  public static class Program
  {
    public static void Main()
    {
      var waterLevel = new Quantity(new eumQuantity(eumItem.eumIWaterLevel), "WaterLevel");
      var discharge = new Quantity(new eumQuantity(eumItem.eumIDischarge), "Discharge");
      var nodeLevel = TsItemSet.CreateType2D(NetElementType.Node, waterLevel);
      var linkDischarge = TsItemSet.CreateType2D(NetElementType.Link, discharge);
      Console.WriteLine("Items: {0}, {1}", nodeLevel, linkDischarge);

      // Save2String and ParseFromString round-trip, so EqualWith on the parsed item prints True.
      var text = linkDischarge.Save2String();
      var parsed = TsItemSet.ParseFromString(text);
      Console.WriteLine("Saved: {0}", text);
      Console.WriteLine("Parsed back equal: {0}", parsed.EqualWith(linkDischarge));

      var tsId = new TsDataId("results/network.res", new ElementId("L1", 12.5), linkDischarge);
      var fullId = tsId.ToFullId();
      Console.WriteLine("Full id: {0}", fullId);
      Console.WriteLine("File path: {0}, target unit: {1}", TsDataId.GetFilePath(fullId), TsDataId.GetTargetUnit(fullId));

      var file = new TsFileProperties { FilePath = "results/network.res" };
      var start = new DateTime(2026, 1, 1);
      for (var h = 0; h < 4; h++)
        file.DateTimes.Add(start.AddHours(h));
      file.Initilize();
      // Initilize sets LastTimeStep to 4 for the four hourly dates, and steps count from 1, so two
      // hours after start is step 3.
      Console.WriteLine("Step of {0:HH:mm}: {1} of {2}", start.AddHours(2), file.GetPeeringStep(start.AddHours(2)), file.LastTimeStep);

      var stat = new StatisticData(NetElementType.Link, discharge, StatisticType.Max);
      stat.IndividualValue["L1"] = 1.5;
      stat.IndividualValue["L2"] = 2.5;
      // GetStatisticValue averages the listed elements, here (1.5 + 2.5) / 2 = 2.
      Console.WriteLine("Average {0} over L1 and L2: {1}", StatisticType.Max, stat.GetStatisticValue(new[] { "L1", "L2" }));
    }
  }
}
