/*
 * Builds one SubParcels element per object and writes as NewSubParcel only those parts whose
 * partNumberRecord is not on the stored object with the same vellenixl number. For each such part,
 * the constructor writes an Area block, an Encumbrance with its ticked documents, and the geometry
 * through eContours8 or eEntity_Spatial8. The constructor calls AddInputData once for each
 * matching ticked document. AddInputData appends a Document element and copies the attached file,
 * plus any .sig file, into dest. Doc is assigned before any element is created, because every node
 * and attribute is built from it. A part with a null dopSquareStr throws ArgumentException and
 * ends the whole run.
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
    /// Like ePartionSubParcel8, but it emits only parts missing from the stored object, all as
    /// NewSubParcel.
    /// </summary>
    public class eNewSubParcel8 : BaseXML8
    {
        /// <summary>
        /// Writes one Document and copies the file and its .sig into dest, with the same naming
        /// rules as in ePartionSubParcel8.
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
            // An empty link leaves AppliedFilePDF out. A link to a file that does not exist only
            // shows a message, and the element is then appended with no attributes.
            if (link != String.Empty)
                if (File.Exists(link))
                {
                    // The name is taken after the last backslash, and the piece after its last dot
                    // is used as the extension. For "C:\a\plan" with no dot, splt2 is ["plan"], so
                    // the signed-package name becomes "pfile12.plan".
                    string[] splt = link.Split(new char[] { '\\' });
                    string[] splt2 = splt[splt.Length - 1].Split(new char[] { '.' });

                    // For "C:\a\plan.pdf" with docid 12, the signed-package name becomes
                    // "pfile12.pdf". Documents without doECP keep "plan.pdf".
                    string nname = "pfile" + docid.ToString() + "." + splt2[splt2.Length - 1];
                    if (docum.doECP == false)
                    {
                        nname = splt[splt.Length - 1];
                        // If a different file with the same name already sits in dest, the docid
                        // is prefixed. With id 12, "plan.pdf" becomes "12_plan.pdf", and its
                        // signature follows as "12_plan.pdf.sig".
                        if (File.Exists(dest + "\\" + nname) && !MP8.SameFile(link, dest + "\\" + nname)) nname = docid.ToString() + "_" + nname;
                        if (File.Exists(link + ".sig"))
                        {
                            // The existence check means the first signature copied under a name is
                            // kept, even though File.Copy is called with overwrite true.
                            if (!File.Exists(dest + "\\" + nname + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + nname + ".sig", true);
                        }
                    }

                    // An existing file in dest is kept, so repeated references to one document
                    // copy it once.
                    if (!File.Exists(dest + "\\" + nname))
                        File.Copy(link, dest + "\\" + nname, true);

                    AddAttribute(doc, AppliedFilePDF, "Kind", "01", false);
                    // The Name attribute is relative to the package, so the files copied into dest
                    // are referred to under the Requests_GZK_Realty folder.
                    AddAttribute(doc, AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + nname, false);
                }
                else
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);



            Document.AppendChild(CodeDocument);
            Document.AppendChild(nName);
            Document.AppendChild(nSeries);
            Document.AppendChild(nNumber);
            // Only Date is dropped when empty. Name, Series, Number and IssueOrgan are always
            // written, using the б/н or н/н placeholders from the caller.
            if (Date != String.Empty) Document.AppendChild(nDate);
            Document.AppendChild(IssueOrgan1);
            if (link != String.Empty) Document.AppendChild(AppliedFilePDF);

            parent.AppendChild(Document);

        }




        public eNewSubParcel8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest, bool prcadnum)
        {
            Doc = doc;

            // Each object gets its own SubParcels element and its own comparison against the
            // stored object.
            foreach (ALLObjectInfoItem obj in arrObj)
            {
                #region Определяем вновь образованные и уточняемые участки
                ALLObjPartInfoItem[] prts = null;


                System.Collections.Generic.List<ALLObjPartInfoItem> lstPrts = new System.Collections.Generic.List<ALLObjPartInfoItem>();
                lstPrts.Clear();

                ALLObjPartInfoItem[] prts2 = obj.GetPartList();

                // A part counts as new only when no stored part of the same object has the same
                // partNumberRecord. With no stored object, every part is new.
                ALLObjectInfoItem objOld = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (objOld != null)
                {
                    ALLObjPartInfoItem[] prt2 = objOld.GetPartList();
                    foreach (ALLObjPartInfoItem p1 in prts2)
                    {
                        bool find = false;
                        // The inner loop does not stop at the first hit. For example, with stored
                        // parts "1" and "2" and current parts "1", "2" and "3", only "3" reaches
                        // lstPrts.
                        foreach (ALLObjPartInfoItem p2 in prt2)
                            if (p1.partNumberRecord == p2.partNumberRecord)
                            {
                                find = true;
                            }

                        if (!find)
                            lstPrts.Add(p1);
                    }
                    // New parts keep the order returned by GetPartList.
                    prts = lstPrts.ToArray();
                }
                else
                {
                    prts = prts2;
                }

                #endregion


                XmlNode SubParcels = Doc.CreateElement("SubParcels");


                XmlNode VellenixlNumberParcel = Doc.CreateElement("VellenixlNumberParcel"); VellenixlNumberParcel.InnerText = obj.zuVellenixlNumber;
                // When prcadnum is set, the parcel number is the first child of SubParcels, ahead
                // of every NewSubParcel.
                if (prcadnum)
                    SubParcels.AppendChild(VellenixlNumberParcel);
                // append records whether any NewSubParcel was written. An object with no new parts
                // adds nothing to Parent, even when the number element was created.
                bool append = false;
                foreach (ALLObjPartInfoItem prt in prts)
                {
                    XmlNode NewSubParcel = Doc.CreateElement("NewSubParcel");
                    AddAttribute(Doc, NewSubParcel, "Definition", prt.partNumberRecord, false);
                    XmlNode Area2 = Doc.CreateElement("Area");

                    // The outer Area groups value, unit and error, and this inner Area holds the
                    // figure itself.
                    XmlNode AreaValue = Doc.CreateElement("Area");
                    // A null dopSquareStr aborts the whole package. A whole part takes the
                    // parcel's figures even when dopSquareStr is empty.
                    if (prt.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + prt.partNumberRecord);
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    // Here a whole part is detected by partIsFull, not by an empty dopSquareStr as
                    // in ePartionSubParcel8.
                    if (prt.partIsFull)
                        AreaValue.InnerText = prt.Object.zuSquareStr.Replace(',', '.');
                    else
                        AreaValue.InnerText = prt.dopSquareStr.Replace(',', '.');

                    // Unit is always written. Area and Inaccuracy are written only when their text
                    // is non-empty, and commas become dots, so "12,5" is written as "12.5".
                    XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
                    XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                    if (prt.partIsFull)
                        Inaccuracy.InnerText = prt.Object.zuErrorSquareStr.Replace(',', '.');
                    else
                        Inaccuracy.InnerText = prt.dopInaccuracyStr.Replace(',', '.');

                    if (AreaValue.InnerText != String.Empty) Area2.AppendChild(AreaValue);
                    Area2.AppendChild(Unit);
                    if (Inaccuracy.InnerText != String.Empty) Area2.AppendChild(Inaccuracy);
                    NewSubParcel.AppendChild(Area2);


                    // Name and Type are written even when the part's encumbrance strings are
                    // empty.
                    XmlNode Encumbrance = Doc.CreateElement("Encumbrance");
                    XmlNode EncumbranceName = Doc.CreateElement("Name"); EncumbranceName.InnerText = prt.partEncumbranceName;
                    XmlNode EncumbranceType = Doc.CreateElement("Type"); EncumbranceType.InnerText = prt.partEncumbranceType;

                    Encumbrance.AppendChild(EncumbranceName);
                    Encumbrance.AppendChild(EncumbranceType);
                    XmlNode nDocs = Doc.CreateElement("Documents");

                    bool isDocs = false;

                    // The document list is read again from the object's FileParent for every part.
                    ALLDocInfoItem[] arrF = obj.FileParent.GetDocList();

                    foreach (ALLDocInfoItem doc2 in arrF)
                    {
                        // A null doDocNum drops the number piece, but an empty one still adds ", №
                        // ". For example, "Plan" with doDocNum "" and no date gives "Plan, № ".
                        string docName = doc2.doDocName + (doc2.doDocNum != null ? ", № " + doc2.doDocNum : String.Empty) + (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : String.Empty);
                        // dopDocument must equal the rebuilt "Name, № N от date" text, or the
                        // document is skipped.
                        if (docName == prt.dopDocument)
                        {
                            string nm, ss, nmb, org, dat, startdate;

                            // The placeholders ensure that Name, Series, Number and IssueOrgan
                            // never reach AddInputData empty.
                            nm = doc2.doDocName; if (nm == String.Empty || nm == null) nm = "б/н";
                            ss = doc2.doDocSeries; if (ss == String.Empty || ss == null) ss = "б/н";
                            nmb = doc2.doDocNum; if (nmb == String.Empty || nmb == null) nmb = "б/н";
                            org = doc2.doIssueOrgName; if (org == String.Empty || org == null) org = "н/н";
                            // A date equal to DateTime.MinValue counts as unset and gives an empty
                            // string. Other dates are written as yyyy-MM-dd.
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

                            // A document is added once for every ticked list entry with its Id, so
                            // two such entries write it twice.
                            foreach (usListDocMulti ls in frmRub.SelectListDoc)
                            {
                                if (ls.Doc != null)
                                {
                                    // Because & does not short-circuit, ls.Doc.Id is read even
                                    // when SelectUse is false, which is why the null check above
                                    // comes first.
                                    if (ls.SelectUse & ls.Doc.Id == doc2.Id)
                                    {
                                        isDocs = true;
                                        // The id and item come from the selected list entry, which
                                        // equals doc2.Id here because of the check above.
                                        AddInputData(Doc, nDocs, ls.SelectItem.Code, nm, ss, nmb, dat, startdate, org,
                                            "558403170000", ls.SelectCountPages.ToString(), ls.SelectLink, dest,
                                            scale, datecreate, dateupdate, ls.Doc.Id, ls.Doc);
                                    }
                                }
                            }

                        }
                    }

                    // Documents is attached only when at least one Document was appended, so no
                    // empty element is written.
                    if (isDocs)
                        Encumbrance.AppendChild(nDocs);

                    NewSubParcel.AppendChild(Encumbrance);

                    // Whole parts take the parcel's location contours, and other parts take their
                    // own. More than one contour is written as Contours.
                    if (prt.partIsFull)
                    {
                        // For a whole part, the parcel's location contours are looked up by the
                        // object's Id and vellenixl number. More than one contour goes to
                        // eContours8, and otherwise eEntity_Spatial8 is given the object.
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Object.Id, geomContourTypeObject.ALLObjectLocationContour, prt.Object.zuVellenixlNumber);

                        if (arrc.Length > 1)
                            new eContours8(Doc, NewSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, NewSubParcel, prt.Object, null, CoordSys_GUID, changeXY, false, true, true);
                    }
                    else
                    {
                        // For a partial part, the part's own contours are looked up by its Id and
                        // partNumberRecord. With one contour or none, eEntity_Spatial8 is given
                        // the part instead of the object.
                        geomContourItem[] arrc = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ALLObjectPartContour, prt.partNumberRecord);

                        if (arrc.Length > 1)
                            new eContours8(Doc, NewSubParcel, arrc, CoordSys_GUID, changeXY, false, true, "Contour", "Number", false, true, null, null, "", true);
                        else
                            new eEntity_Spatial8(Doc, NewSubParcel, null, prt, CoordSys_GUID, changeXY, false, true, true);
                    }
                    SubParcels.AppendChild(NewSubParcel);
                    append = true;
                }

                // SubParcels is added to Parent only after at least one NewSubParcel was written
                // for this object.
                if (append)
                    Parent.AppendChild(SubParcels);
            }
        }
    }
}
