// Stand-in for the outside library's quantity type that the result library imports: a quantity Id
// with its EUM item and unit, equal by all three. Only the members that src/ calls.
namespace DHI.Mike1D.Generic
{
  using DHI.Generic.MikeZero;

  public interface IQuantity
  {
    string Id { get; }

    string Description { get; }

    eumQuantity EumQuantity { get; }
  }

  public class Quantity : IQuantity
  {
    public Quantity(eumQuantity eumQuantity, string id)
    {
      EumQuantity = eumQuantity;
      Id = id;
    }

    public string Id { get; }

    public string Description => EumQuantity.ItemDescription;

    public eumQuantity EumQuantity { get; }

    public override bool Equals(object obj)
    {
      return obj is IQuantity other && other.Id == Id && other.EumQuantity.Item == EumQuantity.Item &&
             other.EumQuantity.Unit == EumQuantity.Unit;
    }

    public override int GetHashCode()
    {
      return System.HashCode.Combine(Id, EumQuantity.Item, EumQuantity.Unit);
    }
  }
}
