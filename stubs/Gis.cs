// Stand-in for the outside GIS services library that the result library imports: src/ only names
// these types, so they are empty.
namespace DHI.Services.GIS
{
  public interface IGisService<TId>
  {
  }

  public class FeatureCollection<TId>
  {
  }
}
