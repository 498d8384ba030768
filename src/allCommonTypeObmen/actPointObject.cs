namespace allCommonTypeObmen
{
  /// <summary>
  /// Point for a map layer: coordinates, name and description.
  /// </summary>
  public class actPointObject
  {
    public double X;
    public double Y;
    public string Name;
    public string Descr;

    public actPointObject(double x, double y, string name, string descr)
    {
      X = x;
      Y = y;
      Name = name;
      Descr = descr;
    }
  }
}
