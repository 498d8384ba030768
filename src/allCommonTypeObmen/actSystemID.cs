/*
 * Pairs an Id string with a Name and holds no logic.
 */
namespace allCommonTypeObmen
{
  public class actSystemID
  {
    public string Id;
    public string Name;
  }
}
