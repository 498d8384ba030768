using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Изменение объекта недвижимости: the object editor with its list of changed details.
  /// </summary>
  public class frmEditObj2 : frmEditObj1
  {
    public void InitData(reqObjectItem doc, long requestId)
    {
      Text = "Изменение объекта недвижимости";
      InitData(doc, requestId, reqStatementGKUType.КуИзмЗУ);
    }
  }
}
