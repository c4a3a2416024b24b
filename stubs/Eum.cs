// Stand-in for the outside library of EUM items and units that the result library imports. Only the
// members that src/ calls; the codes are this stand-in's own.
namespace DHI.Generic.MikeZero
{
  public enum eumItem
  {
    eumIWaterLevel = 1,
    eumIDischarge = 2,
    eumItemUndefined = 999
  }

  public enum eumUnit
  {
    eumUUnitUndefined = 0,
    eumUmeter = 1,
    eumUm3PerSec = 2
  }

  public interface IeumQuantity
  {
    eumItem Item { get; }
  }

  public class eumQuantity : IeumQuantity
  {
    public eumQuantity(eumItem item) : this(item, DefaultUnit(item))
    {
    }

    public eumQuantity(eumItem item, eumUnit unit)
    {
      Item = item;
      Unit = unit;
    }

    public eumItem Item { get; }

    public eumUnit Unit { get; }

    public int UnitInt => (int)Unit;

    /// <summary>
    /// Readable name of the item; an item without a name gives its number.
    /// </summary>
    public string ItemDescription
    {
      get
      {
        switch (Item)
        {
          case eumItem.eumIWaterLevel: return "Water Level";
          case eumItem.eumIDischarge: return "Discharge";
          case eumItem.eumItemUndefined: return "Undefined";
          default: return ((int)Item).ToString();
        }
      }
    }

    private static eumUnit DefaultUnit(eumItem item)
    {
      switch (item)
      {
        case eumItem.eumIWaterLevel: return eumUnit.eumUmeter;
        case eumItem.eumIDischarge: return eumUnit.eumUm3PerSec;
        default: return eumUnit.eumUUnitUndefined;
      }
    }
  }
}
