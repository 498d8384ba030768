/*
 * Collects the distinct, non-empty method codes of the points of every object in zc, and then of
 * each of its parts, into a GeopointsOpred element. Each object or part gets a GeopointOpred entry
 * headed by its number, and an entry with no codes is dropped. ok reports whether anything was
 * written. The container is appended to Parent only in that case, so ok tells the caller whether
 * the element exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using alvaVel;
using xmlControl;

namespace xmlMP9_R03
{
    public class eGeopoint_Opred6 : BaseXML9
    {
        public eGeopoint_Opred6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, string GUID, bool changeXY, out bool ok)
        {
            this.Doc = doc;
            ok = false;
            this.Node = this.Doc.CreateElement("GeopointsOpred");
           
            recArrayCODE gop = new dictGeopointOpredCode();
            int ii = 0;
            foreach (ALLObjectInfoItem iZU in zc)
            {
                // The list of codes already written starts fresh for each object and each part, so
                // the same code can appear again under another object or part.
                List<string> listOUMetCode = new List<string>();
                ii++;
                bool zunotnull = false;
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(iZU.Id, true);
                XmlNode zugpop = this.Doc.CreateElement("GeopointOpred");
                XmlNode zugop1 = this.Doc.CreateElement("VellenixlNumberDefinition");
                zugop1.InnerText = iZU.zuVellenixlNumber;
                zugpop.AppendChild(zugop1);
                foreach (geomPointItem pnt in pnts)
                {
                    // Each new code gets its own Methods wrapper: points with codes A, A, B give
                    // two Methods elements, each holding one GeopointOpred.
                    XmlNode xmMet = this.Doc.CreateElement("Methods");
                    XmlNode zugop2 = this.Doc.CreateElement("GeopointOpred");
                    string zugopCode = pnt.pntMethod;
                    if (zugopCode != string.Empty)
                        if (!listOUMetCode.Contains(zugopCode))
                        {
                            zugop2.InnerText = zugopCode;
                            xmMet.AppendChild(zugop2);
                            zugpop.AppendChild(xmMet);
                            listOUMetCode.Add(zugopCode);
                            zunotnull = true;
                        }
                }
                // The object entry is dropped when none of its points had a code, but its parts
                // are still examined below.
                if (zunotnull)
                {
                    this.Node.AppendChild(zugpop);
                    ok = true;
                }
                ALLObjPartInfoItem[] parts=iZU.GetPartList();
                int ip=0;
                foreach (ALLObjPartInfoItem part in parts)
                {
                    List<string> listOPUMetCode = new List<string>();
                    ip++;
                    bool punotnull = false;

                    geomPointItem[] ppnts = geomPointItem.GetObjectPartPoints(part.Id, true);
                    XmlNode pypgpop = this.Doc.CreateElement("GeopointOpred");
                    XmlNode pypgop1 = this.Doc.CreateElement("VellenixlNumberDefinition");
                    // A part is identified by the object number, a slash and the part's record
                    // number, so number N with record 2 gives "N/2".
                    pypgop1.InnerText = iZU.zuVellenixlNumber+"/"+part.partNumberRecord;
                    pypgpop.AppendChild(pypgop1);
                    foreach (geomPointItem ppnt in ppnts)
                    {
                        XmlNode xmMet = this.Doc.CreateElement("Methods");
                        XmlNode pypgop2 = this.Doc.CreateElement("GeopointOpred");
                        string pypgopCode = ppnt.pntMethod;
                        if (pypgopCode != string.Empty)
                            if (!listOPUMetCode.Contains(pypgopCode))
                            {
                                pypgop2.InnerText = pypgopCode;
                                xmMet.AppendChild(pypgop2);
                                pypgpop.AppendChild(xmMet);
                                listOPUMetCode.Add(pypgopCode);
                                punotnull = true;
                            }
                    }
                    if (punotnull)
                    {
                        this.Node.AppendChild(pypgpop);
                        ok = true;
                    }
                }
            }
            if (ok)
                Parent.AppendChild(this.Node);
        }
    }
}
