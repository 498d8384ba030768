/*
 * For each object in arrObj, sorts its parts into new and existing by comparing partNumberRecord
 * with the stored object under the same vellenixl number. It then builds one SubParcels element
 * holding a NewSubParcel for each new part, followed by an ExistSubParcel for each existing part.
 * Both kinds carry an Area block, an Encumbrance with its name, type and optional Documents, and
 * geometry from eContours8 or eEntity_Spatial8. Documents are matched to a part by a composed
 * display name, then filtered to entries ticked in frmRub.SelectListDoc. For each selected entry,
 * AddInputData writes a Document element and copies the attached file, plus any signature file,
 * into dest.
 */
using System;
using System.IO;
using System.Xml;

using xmlType;
using xmlMP;

using kiCommonType;
using alvaVel;
using System.Windows.Forms;

namespace xmlMP8
{
    /// <summary>
    /// Writes one SubParcels element per object, listing new parts as NewSubParcel and parts
    /// already on the record under the same vellenixl number as ExistSubParcel.
    /// </summary>
    public class ePartionSubParcel8 : BaseXML8
    {
        /// <summary>
        /// Writes one Document element under parent, containing CodeDocument, Name, Series, Number,
        /// an optional Date, IssueOrgan and, when link is non-empty, AppliedFilePDF. If the linked
        /// file exists, it is copied into dest.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent,
            string Code, string Name, string Series, string Number,
            string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {

            XmlNode Document = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("CodeDocument"); CodeDocument.InnerText = Code;
            XmlNode nName = doc.CreateElement("Name"); nName.InnerText = Name;
            XmlNode nSeries = doc.CreateElement("Series"); nSeries.InnerText = Series;
            XmlNode nNumber = doc.CreateElement("Number"); nNumber.InnerText = Number;
            XmlNode nDate = doc.CreateElement("Date"); nDate.InnerText = Date;

            XmlNode IssueOrgan1 = doc.CreateElement("IssueOrgan"); IssueOrgan1.InnerText = IssueOrgan;




            XmlNode AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link writes no AppliedFilePDF. A missing file only shows an error box, and
            // the AppliedFilePDF appended below then has no attributes.
            if (link != String.Empty)
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot; for example, link C:\a\plan.pdf with docid 12 gives
                    // "pfile12.pdf". A name with no dot uses the whole name as the extension.
                    string[] splt = link.Split(new char[] { '\\' });
                    string[] splt2 = splt[splt.Length - 1].Split(new char[] { '.' });

                    string nname = "pfile" + docid.ToString() + "." + splt2[splt2.Length - 1];
                    // When doECP is false, the original file name is kept. If dest already holds a
                    // different file under that name, the name gets docid and an underscore in
                    // front, so plan.pdf becomes 12_plan.pdf.
                    if (docum.doECP == false)
                    {
                        nname = splt[splt.Length - 1];
                        if (File.Exists(dest + "\\" + nname) && !MP8.SameFile(link, dest + "\\" + nname)) nname = docid.ToString() + "_" + nname;
                        // A companion file named link plus ".sig" is copied next to the target as
                        // nname plus ".sig", unless dest already holds one.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + nname + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + nname + ".sig", true);
                        }
                    }

                    // The copy is skipped when the target already exists, so an existing file in
                    // dest under nname is reused as it stands.
                    if (!File.Exists(dest + "\\" + nname))
                        File.Copy(link, dest + "\\" + nname, true);

                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // The Name attribute is a relative path, the Requests_GZK_Realty folder joined
                    // by a backslash to the chosen file name.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + nname, false);
                }
                else
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);



            Document.AppendChild(CodeDocument);
            Document.AppendChild(nName);
            Document.AppendChild(nSeries);
            Document.AppendChild(nNumber);
            // Only Date is left out when empty; the other elements are appended even when their
            // text is empty.
            if (Date != String.Empty) Document.AppendChild(nDate);
            Document.AppendChild(IssueOrgan1);
            if (link != String.Empty) Document.AppendChild(AppliedFilePDF);

            parent.AppendChild(Document);

        }




        /// <summary>
        /// prcadnum controls whether VellenixlNumberParcel is written first inside each SubParcels.
        /// Any part with a null dopSquareStr stops the whole package with ArgumentException after a
        /// message is shown.
        /// </summary>
        public ePartionSubParcel8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            // Doc is stored before the loop because every element below, including those written
            // by AddInputData and the geometry writers, is created from it.
            Doc = doc;

            foreach (ALLObjectInfoItem obj in arrObj)
            {
                #region Определяем вновь образованные и уточняемые участки
                ALLObjPartInfoItem[] prts = null;

                ALLObjPartInfoItem[] prtsOld = null;
                ALLObjPartInfoItem[] prtsNew = null;

                System.Collections.Generic.List<ALLObjPartInfoItem> lstPrts = new System.Collections.Generic.List<ALLObjPartInfoItem>();
                lstPrts.Clear();
                System.Collections.Generic.List<ALLObjPartInfoItem> lstPrtsOld = new System.Collections.Generic.List<ALLObjPartInfoItem>();
                lstPrtsOld.Clear();

                // prts2 holds all parts of the object in their list order, which both result lists
                // keep.
                ALLObjPartInfoItem[] prts2 = obj.GetPartList();

                // Parts are split by partNumberRecord against the object stored under the same
                // vellenixl number. With no stored object, every part counts as new.
                ALLObjectInfoItem objOld = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (objOld != null)
                {
                    ALLObjPartInfoItem[] prt2 = objOld.GetPartList();
                    // Each part lands in exactly one list: lstPrts when no stored part shares its
                    // record number, lstPrtsOld when one does.
                    foreach (ALLObjPartInfoItem p1 in prts2)
                    {
                        bool find = false;
                        foreach (ALLObjPartInfoItem p2 in prt2)
                            if (p1.partNumberRecord == p2.partNumberRecord)
                            {
                                find = true;
                            }

                        if (!find)
                            lstPrts.Add(p1);
                        else
                            lstPrtsOld.Add(p1);
                    }
                    prts = lstPrts.ToArray();

                    // prts and prtsNew refer to the same array; only prtsNew is read below.
                    prtsNew = prts;
                    prtsOld = lstPrtsOld.ToArray();
                }
                else
                {
                    prts = prts2;

                    prtsNew = prts;
                    prtsOld = new ALLObjPartInfoItem[0];
                }

                #endregion


                XmlNode SubParcels = Doc.CreateElement("SubParcels");


                // The node is always created but is added first inside SubParcels only when
                // prcadnum is true.
                XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel"); VellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                if (prcadnum)
                    SubParcels.AppendChild(VellenixlNumberParcel);
                bool append = false;
                // New parts are written before existing ones, so every NewSubParcel precedes every
                // ExistSubParcel in SubParcels.
                foreach (ALLObjPartInfoItem prt in prtsNew)
                {
                    XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                    // New parts are identified by a Definition attribute holding the raw
                    // partNumberRecord, with no "-" replacement.
                    AddAttribute(Doc, NewSubParcel, "Definition", prt.partNumberRecord, false);
                    // The outer Area element wraps an inner element also named Area that holds the
                    // value.
                    XmlNode Area2 = Doc.CreateElement("Area");

                    XmlNode AreaValue = Doc.CreateElement("Area");
                    // A null dopSquareStr aborts the export with ArgumentException. SubParcels
                    // already appended to Parent for earlier objects remain in the document.
                    if (prt.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    // An empty dopSquareStr means the area of the whole object is used. Decimal
                    // commas become dots, so "12,5" is written as "12.5".
                    if (prt.dopSquareStr == "")
                        AreaValue.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    else
                        AreaValue.InnerText = prt.dopSquareStr.Replace(',', '.');
                    
                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    // The inaccuracy is chosen by the same dopSquareStr test, so the area and its
                    // inaccuracy always come from the same source, the object or the part.
                    if (prt.dopSquareStr == "")
                        Inaccuracy.InnerText = prt.Object.zuErrorSquareStr.Replace(',', '.');
                    else
                        Inaccuracy.InnerText = prt.dopInaccuracyStr.Replace(',', '.');

                    // Empty area or inaccuracy text leaves that child out; Unit is written every
                    // time with the fixed code "055".
                    if (AreaValue.InnerText != String.Empty) Area2.AppendChild(AreaValue);
                    Area2.AppendChild(Unit);
                    if (Inaccuracy.InnerText != String.Empty) Area2.AppendChild(Inaccuracy);
                    NewSubParcel.AppendChild(Area2);


                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name"); EncumbranceName.InnerText = prt.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type"); EncumbranceType.InnerText = prt.partEncumbranceType;

                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);
                    XmlNode nDocs = Doc.CreateElement("Documents");

                    bool isDocs = false;

                    // The object's document list is fetched again for each part.
                    ALLDocInfoItem[] arrF = obj.FileParent.GetDocList();

                    foreach (ALLDocInfoItem doc2 in arrF)
                    {
                        // The composed name is doDocName, then ", № " and the number when doDocNum
                        // is not null, then " от " and dpDocDateStr when a date is set. For
                        // example, "Act", "5" and a set date give "Act, № 5 от " followed by the
                        // date text. It must equal prt.dopDocument exactly.
                        string docName = doc2.doDocName + (doc2.doDocNum != null ? ", № " + doc2.doDocNum : String.Empty) + (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : String.Empty);
                        if (docName == prt.dopDocument)
                        {
                            string nm, ss, nmb, org, dat, startdate;

                            // Empty or null name, series and number become "б/н", and an empty
                            // issuing organ becomes "н/н".
                            nm = doc2.doDocName; if (nm == String.Empty || nm == null) nm = "б/н";
                            ss = doc2.doDocSeries; if (ss == String.Empty || ss == null) ss = "б/н";
                            nmb = doc2.doDocNum; if (nmb == String.Empty || nmb == null) nmb = "б/н";
                            org = doc2.doIssueOrgName; if (org == String.Empty || org == null) org = "н/н";
                            dat = String.Empty;
                            // DateTime.MinValue marks an unset date, which leaves the string
                            // empty; set dates are written as yyyy-MM-dd.
                            if (doc2.doDocDate != DateTime.MinValue)
                                dat = doc2.doDocDate.ToString("yyyy-MM-dd");

                            startdate = String.Empty;
                            if (doc2.GetStartDate() != DateTime.MinValue)
                                startdate = doc2.GetStartDate().ToString("yyyy-MM-dd");

                            string datecreate = String.Empty;
                            if (doc2.doDateCreate != DateTime.MinValue)
                                datecreate = doc2.doDateCreate.ToString("yyyy-MM-dd");

                            string dateupdate = String.Empty;
                            if (doc2.doDateUpdate != DateTime.MinValue)
                                dateupdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");

                            string scale = doc2.doScaleDoc;
                            // A null scale is turned into an empty string.
                            if (scale == String.Empty || scale == null) scale = String.Empty;

                            // A matched document is written once for every ticked entry in
                            // SelectListDoc with the same Id. Each uses that entry's code, page
                            // count and link, and the fixed Kind value "558403170000".
                            foreach (usListDocMulti ls in frmRub.SelectListDoc)
                            {
                                if (ls.Doc != null)
                                {
                                    // The single & is a non-short-circuit boolean AND, so both
                                    // operands are evaluated; the result is true only when the
                                    // entry is ticked and its Id matches.
                                    if (ls.SelectUse & ls.Doc.Id == doc2.Id)
                                    {
                                        isDocs = true;
                                        AddInputData(Doc, nDocs, ls.SelectItem.Code, nm, ss, nmb, dat, startdate, org,
                                            "558403170000", ls.SelectCountPages.ToString(), ls.SelectLink, dest,
                                            scale, datecreate, dateupdate, doc2.Id, doc2);
                                    }
                                }
                            }

                        }
                    }

                    // Documents is attached only when AddInputData ran at least once for this
                    // part.
                    if (isDocs)
                        Encumbrance.AppendChild(nDocs);

                    NewSubParcel.AppendChild(Encumbrance);

                    // With an empty dopSquareStr, the object's location contours are read by
                    // object Id and vellenixl number; otherwise the part's own contours are read
                    // by part Id and record number. More than one contour goes to eContours8, and
                    // a single one or none goes to eEntity_Spatial8.
                    if (prt.dopSquareStr == "")
                    {
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Object.Id, geomContourTypeObject.ALLObjectLocationContour, prt.Object.zuVellenixlNumber);

                        if (arrc.Length > 1)
                            new eContours8(Doc, NewSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, NewSubParcel, prt.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ALLObjectPartContour, prt.partNumberRecord);

                        if (arrc.Length > 1)
                            new eContours8(Doc, NewSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, NewSubParcel, null, prt, CoordSys_GUID, changeXY, false, true, true);
                    }
                    SubParcels.AppendChild(NewSubParcel);
                    // Marks that SubParcels has content, so it is attached to Parent after both
                    // loops.
                    append = true;
                }

                #region ExistSubParcel
                // Existing parts follow the same steps as new ones. They differ only in the
                // element name and in carrying a NumberRecord attribute with the raw
                // partNumberRecord instead of Definition.
                foreach (ALLObjPartInfoItem prt in prtsOld)
                {
                    XmlNode ExistSubParcel = Doc.CreateElement("ExistSubParcel");
                    AddAttribute(Doc, ExistSubParcel, "NumberRecord", prt.partNumberRecord, false);

                    XmlNode Area3 = Doc.CreateElement("Area");

                    XmlNode AreaValue = Doc.CreateElement("Area");
                    // The same null check applies here, so a single part without an area stops the
                    // export whichever list it is in.
                    if (prt.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    if (prt.dopSquareStr == "")
                        AreaValue.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    else
                        AreaValue.InnerText = prt.dopSquareStr.Replace(',', '.');
                    

                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (prt.dopSquareStr == "")
                        Inaccuracy.InnerText = prt.Object.zuErrorSquareStr.Replace(',', '.');
                    else
                        Inaccuracy.InnerText = prt.dopInaccuracyStr.Replace(',', '.');

                    if (AreaValue.InnerText != String.Empty) Area3.AppendChild(AreaValue);
                    Area3.AppendChild(Unit);
                    if (Inaccuracy.InnerText != String.Empty) Area3.AppendChild(Inaccuracy);
                    ExistSubParcel.AppendChild(Area3);


                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name"); EncumbranceName.InnerText = prt.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type"); EncumbranceType.InnerText = prt.partEncumbranceType;

                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);
                    XmlNode nDocs = Doc.CreateElement("Documents");

                    bool isDocs = false;

                    ALLDocInfoItem[] arrF = obj.FileParent.GetDocList();

                    // Document matching repeats the new-part logic: the composed name must equal
                    // dopDocument, and only ticked list entries with the same Id are written.
                    foreach (ALLDocInfoItem doc2 in arrF)
                    {
                        string docName = doc2.doDocName + (doc2.doDocNum != null ? ", № " + doc2.doDocNum : String.Empty) + (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : String.Empty);
                        if (docName == prt.dopDocument)
                        {
                            string nm, ss, nmb, org, dat, startdate;

                            nm = doc2.doDocName; if (nm == String.Empty || nm == null) nm = "б/н";
                            ss = doc2.doDocSeries; if (ss == String.Empty || ss == null) ss = "б/н";
                            nmb = doc2.doDocNum; if (nmb == String.Empty || nmb == null) nmb = "б/н";
                            org = doc2.doIssueOrgName; if (org == String.Empty || org == null) org = "н/н";
                            dat = String.Empty;
                            if (doc2.doDocDate != DateTime.MinValue)
                                dat = doc2.doDocDate.ToString("yyyy-MM-dd");

                            startdate = String.Empty;
                            if (doc2.GetStartDate() != DateTime.MinValue)
                                startdate = doc2.GetStartDate().ToString("yyyy-MM-dd");

                            string datecreate = String.Empty;
                            if (doc2.doDateCreate != DateTime.MinValue)
                                datecreate = doc2.doDateCreate.ToString("yyyy-MM-dd");

                            string dateupdate = String.Empty;
                            if (doc2.doDateUpdate != DateTime.MinValue)
                                dateupdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");

                            string scale = doc2.doScaleDoc;
                            if (scale == String.Empty || scale == null) scale = String.Empty;

                            foreach (usListDocMulti ls in frmRub.SelectListDoc)
                            {
                                if (ls.Doc != null)
                                {
                                    if (ls.SelectUse & ls.Doc.Id == doc2.Id)
                                    {
                                        isDocs = true;
                                        AddInputData(Doc, nDocs, ls.SelectItem.Code, nm, ss, nmb, dat, startdate, org,
                                            "558403170000", ls.SelectCountPages.ToString(), ls.SelectLink, dest,
                                            scale, datecreate, dateupdate, doc2.Id, doc2);
                                    }
                                }
                            }

                        }
                    }

                    if (isDocs)
                        Encumbrance.AppendChild(nDocs);

                    ExistSubParcel.AppendChild(Encumbrance);

                    // Geometry here follows the same rule as for new parts: the object's location
                    // contours when dopSquareStr is empty, otherwise the part's contours, with
                    // eContours8 used only for more than one contour.
                    if (prt.dopSquareStr == "")
                    {
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Object.Id, geomContourTypeObject.ALLObjectLocationContour, prt.Object.zuVellenixlNumber);

                        if (arrc.Length > 1)
                            new eContours8(Doc, ExistSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, ExistSubParcel, prt.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ALLObjectPartContour, prt.partNumberRecord);

                        if (arrc.Length > 1)
                            new eContours8(Doc, ExistSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, ExistSubParcel, null, prt, CoordSys_GUID, changeXY, false, true, true);
                    }

                    SubParcels.AppendChild(ExistSubParcel);
                    append = true;
                }

                #endregion

                // SubParcels is left out for an object with no parts, even when the vellenixl
                // number was added to it.
                if (append)
                    Parent.AppendChild(SubParcels);
            }
        }
    }
}
