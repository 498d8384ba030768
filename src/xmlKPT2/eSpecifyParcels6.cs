namespace xmlKPT2
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using kiCommonType;

  /// <summary>
  /// Builds the element named by Name around an ExistParcel for the plot being refined.
  /// </summary>
  public class eSpecifyParcels6 : BaseXML6
  {
    public eSpecifyParcels6(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related,xmlMP.frmRubric frm,string dest)
    {
      Doc = doc;
      Node = Doc.CreateElement(Name);
      List<ALLObjectInfoItem> arrend = new List<ALLObjectInfoItem>();
      List<ALLObjectInfoItem> interc = new List<ALLObjectInfoItem>();
      List<ALLObjectInfoItem> delend = new List<ALLObjectInfoItem>();

      // Only a CorrectedZU plot compares its child plots with those of the plot sharing its
      // vellenixl number; for any other kind all three lists stay empty.
      if (obj.zuName == ALLZUName.CorrectedZU) //уточняемые
      {
        ALLObjectInfoItem[] CurObjsChild = obj.GetChildList(true);
        // Throws when no plot with that vellenixl number exists, since the lookup result is used
        // directly.
        ALLObjectInfoItem[] ParObjsChild = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);
        foreach (ALLObjectInfoItem parc in ParObjsChild)
        {
          bool incur = false;
          foreach (ALLObjectInfoItem curparc in CurObjsChild)
          {
            if (parc.zuVellenixlNumber == curparc.zuVellenixlNumber) incur = true;
          }
          // Children present only in the reference plot go to delend, children in both go to
          // interc and children only in the current plot go to arrend, all matched by vellenixl
          // number.
          if (!incur) delend.Add(parc);
        }
        foreach (ALLObjectInfoItem curparc in CurObjsChild)
        {
          bool inpar = false;
          foreach (ALLObjectInfoItem parc in ParObjsChild)
          {
            if (parc.zuVellenixlNumber == curparc.zuVellenixlNumber) inpar = true;
          }
          if (inpar)
          {
            interc.Add(curparc);
          }
          else
          {
            arrend.Add(curparc);
          }
        }
      }

      XmlNode Node1 = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY, interc.ToArray(), arrend.ToArray(),delend.ToArray(),frm,dest).Node;
      Node.AppendChild(Node1);
    }
  }
}
