using kiCommonType;
using System;
using System.Collections.Generic;
using System.Xml;

namespace xmlKPT2
{
    /// <summary>
    /// Builds a VellenixlErrorOKS element for one object, with its number, type, former numbers,
    /// geometry and explanations; the caller appends Node.
    /// </summary>
    public class eVellenixlErrorOKS:BaseXML6
    {
        public eVellenixlErrorOKS(XmlDocument doc, ALLObjectInfoItem obj,string CoordSys_GUID,bool changeXY, xmlMP.frmRubric frm,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("VellenixlErrorOKS");
            geomContourItem[] contL1 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Current, obj.zuVellenixlNumber);
           
            // The number goes in as an attribute before any child elements, so ObjectType is
            // always the first child.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber,false);
            
            XmlNode elemn17 = Doc.CreateElement("ObjectType");
            elemn17.InnerText = obj.objTypeRealty;
            Node.AppendChild(elemn17);

            #region кадастровый номер ранее был присвоен
            AllPrevVellenixlNumber[] prevnumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.TP);
            // VellenixlBlocks is written only when former numbers exist, so an object without them
            // gets no empty wrapper.
            if (prevnumber.Length != 0)
            {
                XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber pr in prevnumber)
                {
                    XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                    VellenixlBlock.InnerText = pr.VellenixlNumber;
                    VellenixlBlocks.AppendChild(VellenixlBlock);
                }
                Node.AppendChild(VellenixlBlocks);
            }
            #endregion

            // Both branches make the same call, so the result does not depend on zuName.
            var contL2 = (obj.zuName == ALLZUName.name15_Title) ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Current, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Current, obj.zuVellenixlNumber);

            // The object with the same vellenixl number in the parent file gives the existing
            // contours; if there is none, contLisx stays null and the contour writer gets null.
            ALLObjectInfoItem objIsx = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomContourItem[] contLisx = null;
            if (objIsx != null)
            {
                contLisx = geomContourItem.GetContourList(objIsx.Id, geomContourTypeObject.Current, objIsx.zuVellenixlNumber);
            }
            // More than one contour is written as Contours; exactly one as a single spatial
            // entity; none writes no geometry at all.
            if (contL2.Length > 1) new eContours6(Doc, Node, contL2, contLisx, CoordSys_GUID, changeXY, obj, frm,dest,true);
            else
            {
                if (contL2.Length != 0) new eEntity_Spatial6(Doc, Node, contL2[0], obj, null, CoordSys_GUID,changeXY, false,false);
            }

            List<ALLExplanation> listExplanation = ALLExplanation.GetList(obj);
            foreach (ALLExplanation exp in listExplanation)
            {
                // Empty or null texts are skipped, so every Explanation written has content.
                if (!String.IsNullOrEmpty(exp.TXT))
                {
                    XmlNode node201 = Doc.CreateElement("Explanation");
                    node201.InnerText = exp.TXT;
                    Node.AppendChild(node201);
                }
            }
        }
    }
}
