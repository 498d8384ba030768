/*
 * Collects the source objects of a projected parcel from a file. With allsrc set, it takes every
 * top-level object and its direct children. Otherwise it looks up the parcel's own number, then
 * each previous number, keeping each match once in that order.
 */
using System;
using System.Collections.Generic;
using kiCommonType;
using allCommonTypeObmen;

namespace norviVo
{
  /// <summary>
  /// Links a projected parcel to its sources by vellenixl number, without the adjust or part logic.
  /// </summary>
  public class ParcelLinks
  {
    private ALLObjectInfoItem _objprj;
    private ALLObjectInfoItem[] _objsrc;

    public ParcelLinks(ALLFileInfoItem file, ALLObjectInfoItem nObjPrj, bool allsrc)
    {
      if (file == null)
        throw new ArgumentNullException("Дело не может быть null при создании связки");
      _objprj = nObjPrj;

      FindSource(file, nObjPrj, allsrc);
    }

    private void FindSource(ALLFileInfoItem file, ALLObjectInfoItem _obj, bool allsrc)
    {
      if (allsrc)
      {
        List<ALLObjectInfoItem> lst = new List<ALLObjectInfoItem>();
        lst.Clear();
        ALLObjectInfoItem[] olst;
        
        olst = file.GetObjectList(true);
        foreach (ALLObjectInfoItem i in olst)
        {
          lst.Add(i);
          ALLObjectInfoItem[] olst2 = i.GetChildList(true);
          foreach (ALLObjectInfoItem j in olst2)
          {
            lst.Add(j);
          }
        }
        _objsrc = lst.ToArray();
      }
      else
      {
        // Previous numbers are read by the parcel's Id. Lookups that return null are skipped, and
        // Contains stops an object matched by two numbers from being added twice.
        AllPrevVellenixlNumber[] prevcadnumarr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(_obj.Id, ALLICFileType.Parcel);
        List<ALLObjectInfoItem> lst = new List<ALLObjectInfoItem>();
        lst.Clear();
        ALLObjectInfoItem oi = file.GetObjectByCadNum(_obj.oksVellenixlNumber, true);
        if (oi != null)
        {
          if (!(lst.Contains(oi)))
            lst.Add(oi);
        }
        foreach (AllPrevVellenixlNumber pcn in prevcadnumarr)
        {
           oi = file.GetObjectByCadNum(pcn.VellenixlNumber, true);
           if (oi != null)
           {
             if (!(lst.Contains(oi)))
               lst.Add(oi);
           }
        }
        _objsrc = lst.ToArray();
      }
    }

    public ALLObjectInfoItem ObjPrj
    {
      get { return _objprj; }
    }

    public ALLObjectInfoItem[] ObjSrc
    {
      get { return _objsrc; }
    }

}
}
