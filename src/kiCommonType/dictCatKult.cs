/*
 * Builds a three-entry list of cultural heritage categories in the constructor, clearing the
 * inherited Records and adding the entries in code order.
 */
using alvaVel;
using xmlControl;
namespace kiCommonType
{
  /// <summary>
  /// Cultural heritage categories: federal, regional and local significance, with codes
  /// 208001…208003.
  /// </summary>
  public class dictCatKult : recArrayCODE 
  {
    public dictCatKult()
      : base()
    {

      Records.Clear();

      recRecordCODE newRec = null;

      // These codes are 12-character strings with trailing zeros, unlike the short codes in
      // dictBoundaryType.
      newRec=new recRecordCODE("208001000000","Объекты культурного наследия федерального значения");
      Records.Add(newRec);

      newRec=new recRecordCODE("208002000000","Объекты культурного наследия регионального значения");
      Records.Add(newRec);

      newRec=new recRecordCODE("208003000000","Объекты культурного наследия местного (муниципального) значения");
      Records.Add(newRec);
      
    }
  }

}
