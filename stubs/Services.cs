// Stand-in for the outside services library that the result library imports: src/ only names this
// type, so it is empty.
namespace DHI.Services
{
  public interface IEntity<TId>
  {
  }
}
