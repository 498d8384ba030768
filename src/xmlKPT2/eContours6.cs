/*
 * Builds the "Contours" element of an XML package from arrays of geomContourItem and appends it to
 * a node the caller passes in. Each constructor creates the element as Node in Doc, adds one child
 * per contour, and attaches Node to Parent only after every contour is done. Some overloads write
 * the contours as a plain list under a chosen element name. Others compare zc with sourcezc by
 * cnNumberRecord and write new, existing and removed contours, in that order. Point geometry is
 * handed to eEntity_Spatial6 with the contour node as its parent, and AddInputData writes a
 * document element and copies its attached file into dest.
 */
using System;
using kiCommonType;
using aldeLia;
using alvaVel;

namespace xmlKPT2
{
    /// <summary>
    /// Every constructor shares state through Doc and Node: Doc is the target XmlDocument and Node
    /// is the Contours element being built. Both must be set before AddAttribute or CreateElement
    /// is called on them.
    /// </summary>
    public class eContours6 : BaseXML6
    {
        /// <summary>
        /// Writes one document element named TAGName under parent, with its code, name, series,
        /// number, optional date and issuing organ. When link is non-empty, it also copies the file
        /// at link into the dest folder and records the copied name in an AppliedFilePDF child.
        /// Some of the parameters, such as startdate, Kind and scale, are not read in the body
        /// shown here.
        /// </summary>
        public void AddInputData(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // nd is built detached and appended to parent only as the last step. Child order is
            // fixed by the AppendChild sequence below, not by the order in which the elements are
            // created.
            System.Xml.XmlNode nd = doc.CreateElement(TAGName);
            System.Xml.XmlNode ndCode = doc.CreateElement("CodeDocument");
            ndCode.InnerText = Code;

            System.Xml.XmlNode ndName = doc.CreateElement("Name");
            ndName.InnerText = Name;

            System.Xml.XmlNode ndSeries = doc.CreateElement("Series");
            ndSeries.InnerText = Series;

            System.Xml.XmlNode ndNumber = doc.CreateElement("Number");
            ndNumber.InnerText = Number;

            System.Xml.XmlNode ndDate = doc.CreateElement("Date");
            ndDate.InnerText = Date;

            System.Xml.XmlNode ndIssueOrgan = doc.CreateElement("IssueOrgan");
            ndIssueOrgan.InnerText = IssueOrgan;

            System.Xml.XmlNode ndVolume_Link = doc.CreateElement("AppliedFilePDF");

            // When link is empty, no file is touched and no AppliedFilePDF element is written.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot. For example, "C:\\in\\scan.pdf" gives "scan.pdf"
                    // and "pdf". A name with no dot keeps the whole name as its extension, so
                    // "scan" becomes "pfile42.scan".
                    string[] p = link.Split('\\');
                    string[] file = p[p.Length - 1].Split('.');
                    // The default target name comes from the document id. With docid 42 and
                    // "scan.pdf" it is "pfile42.pdf".
                    string n = "pfile"+docid.ToString()+"."+file[file.Length-1];
                    // When doECP is false the source file name is kept, behind the document id
                    // when a different file already holds that name in dest, and a detached ".sig"
                    // file lying next to the source is carried along under the same name plus ".sig".
                    if (!docum.doECP)
                    {
                        n = p[p.Length - 1];
                        // Example: if dest already holds a different "scan.pdf" and docid is 42,
                        // the copy is named "42_scan.pdf". If SameFile reports a match, the name
                        // stays "scan.pdf".
                        if (System.IO.File.Exists(dest + "\\" + n) && !SameFile(link, dest + "\\" + n)) n = docid.ToString() + "_" + n;
                        if (System.IO.File.Exists(link+".sig"))
                        {
                            // The signature is copied only when dest has no file of that name yet,
                            // so an existing ".sig" is never replaced.
                            if (!System.IO.File.Exists(dest + "\\" + n + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + n + ".sig", true);
                        }
                    }


                    // The copy happens only when the target name is not yet in dest. A file
                    // already there under that name is reused as is.
                    if (!System.IO.File.Exists(dest + "\\" + n))
                        System.IO.File.Copy(link, dest + "\\" + n, true);

                    // The Name attribute carries a fixed folder prefix in front of the chosen
                    // name, for example "Requests_GZK_Realty\\pfile42.pdf". It is the same name
                    // the file was copied to in dest.
                    AddAttribute(doc, ndVolume_Link, "Kind", "01", false);
                    AddAttribute(doc, ndVolume_Link, "Name", "Requests_GZK_Realty\\"+ n, false);
                }
                else
                {
                    // A non-empty link that points to no file only produces an error box.
                    // AppliedFilePDF is still appended below, but without attributes.
                    System.Windows.Forms.MessageBox.Show("Файл " + link+"не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            nd.AppendChild(ndCode);
            nd.AppendChild(ndName);
            nd.AppendChild(ndSeries);
            nd.AppendChild(ndNumber);
            // Date is the only optional child. Series, Number and the others are appended even
            // when their text is empty.
            if (Date != string.Empty) nd.AppendChild(ndDate);
            nd.AppendChild(ndIssueOrgan);
            if (link != string.Empty) nd.AppendChild(ndVolume_Link);
            parent.AppendChild(nd);
        }

        /// <summary>
        /// Writes each contour of zc as an element named caption, holding a numbering attribute and
        /// an Area block. Coordinates are added only when point is set. The trailing true is passed
        /// to eEntity_Spatial6 for every contour, whatever caption is.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point,
            string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest, bool nnew)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem x in zc)
            {
                System.Xml.XmlNode xNode = Doc.CreateElement(caption);
                // numpp selects the registry number cnNumberRecord. Otherwise the parcel view
                // number cnNumberViewParcel is used as the value of the attribute named attrib.
                if (numpp)
                {
                    AddAttribute(Doc, xNode, attrib, x.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, xNode, attrib, x.cnNumberViewParcel, false);
                }
                i++;
                System.Xml.XmlNode ndArea = Doc.CreateElement("Area");

                System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                // The unit code is the same fixed string for every contour.
                ndU.InnerText = "055";
                System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");

                // Area always gets two decimals with a dot separator, whatever the current
                // culture. For example, 1234.5 formats as "1234,50" under a comma culture and is
                // written as "1234.50".
                ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                // An empty inaccuracy stops the whole package. The user sees a message box, and
                // the ArgumentException leaves Node unattached to Parent.
                if (ndI.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                ndArea.AppendChild(ndAreaA);
                ndArea.AppendChild(ndU);
                ndArea.AppendChild(ndI);
                xNode.AppendChild(ndArea);
                // Area is appended to xNode before eEntity_Spatial6 receives xNode as its parent.
                if (point)
                {
                    eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, border, newcontur, obj, true);
                }
                Node.AppendChild(xNode);
            }
            // Node is attached only here, after the loop. An exception from any contour therefore
            // leaves Parent without a Contours element.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Same layout as the previous overload but numbered by the full parcel view number. New
        /// contours, those with caption "NewContour", also get the vellenixl numbers and documents
        /// they are formed from.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point,
            string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            int i = 1;
            foreach (geomContourItem x in zc)
            {
                System.Xml.XmlNode xNode = Doc.CreateElement(caption);
                if (numpp)
                {
                    AddAttribute(Doc, xNode, attrib, x.cnNumberRecord, false);
                }
                else
                {
                    AddAttribute(Doc, xNode, attrib, x.cnNumberViewParcelFull, false);
                }
                i++;
                System.Xml.XmlNode ndArea = Doc.CreateElement("Area");

                System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                ndU.InnerText = "055";
                System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");

                ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                if (ndI.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                ndArea.AppendChild(ndAreaA);
                ndArea.AppendChild(ndU);
                ndArea.AppendChild(ndI);
                xNode.AppendChild(ndArea);
                if (point)
                {
                    // Only NewContour elements pass the extra trailing true to eEntity_Spatial6.
                    // Other captions use the shorter overload.
                    if (caption == "NewContour")
                    {
                        eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, border, newcontur, obj);
                    }
                }

                // The source numbers are appended after the spatial data, so they follow Area and
                // the geometry inside xNode.
                if (caption == "NewContour")
                {
                    System.Xml.XmlNode providing_pass_vellenixl_numbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    // ProvidingPassVellenixlNumbers is attached only when at least one number or
                    // document was found, so new contours without a source get no empty element.
                    bool provide_data = false;
                    // Кадастровый номер
                    AllProvidingPassVellenixlNumber[] aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictVellenixlNumber);
                    // The four lookups run in a fixed order, vellenixl, conditional, other and
                    // document, so the child elements always appear in that order.
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  VellenixlNumber
                            AddNode(Doc, providing_pass_vellenixl_numbers, "VellenixlNumber", pppcn.Number, true);
                        }
                    }
                    // Условный номер
                    aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictConDNumber);
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  Definition
                            AddNode(Doc, providing_pass_vellenixl_numbers, "Definition", pppcn.Number, true);
                        }
                    }
                    // Иной, Предварительный
                    aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictOtherNum);
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  Other
                            AddNode(Doc, providing_pass_vellenixl_numbers, "Other", pppcn.Number, true);
                        }
                    }

                    // Документ
                    aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictDocNumber);
                    // The Documents element is attached only if at least one Document was written
                    // into it; ids that return null are skipped silently.
                    if (aPPCN.Length > 0)
                    {
                        System.Xml.XmlNode ndDocumente = Doc.CreateElement("Documents");
                        bool Docum = false;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            // Each number entry points to a document by Id_Doc within
                            // obj.FileParent. Entries whose document is not found are skipped.
                            ALLDocInfoItem docum = ALLDocInfoItem.GetDoc(obj.FileParent, pppcn.Id_Doc);
                            if (docum != null)
                            {
                                // provide_data is set as soon as a document is found, even if no
                                // selected list entry matches it later.
                                // ProvidingPassVellenixlNumbers can therefore be attached without
                                // a Documents child.
                                provide_data = true;
                                string docName = docum.doDocName;
                                // Missing text fields are replaced by the placeholder "б/н", and
                                // the issuing organ by "н/н". This way every Document gets
                                // non-empty text in these fields.
                                if ((docName == string.Empty) || (docName == null)) docName = "б/н";
                                string docSeries = docum.doDocSeries;
                                if ((docSeries == string.Empty) || (docSeries == null)) docSeries = "б/н";
                                string docNum = docum.doDocNum;
                                if ((docNum == string.Empty) || (docNum == null)) docNum = "б/н";
                                string docIssOrg = docum.doIssueOrgName;
                                if ((docIssOrg == string.Empty) || (docIssOrg == null)) docIssOrg = "н/н";
                                string docDate = string.Empty;
                                // DateTime.MinValue marks an unset date and gives an empty string.
                                // Other dates are written as yyyy-MM-dd.
                                if (docum.doDocDate != DateTime.MinValue) docDate = docum.doDocDate.ToString("yyyy-MM-dd");
                                string startdate = string.Empty;
                                if (docum.GetStartDate() != DateTime.MinValue) startdate = docum.GetStartDate().ToString("yyyy-MM-dd");
                                string datecreate = string.Empty;
                                if (docum.doDateCreate != DateTime.MinValue) datecreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                                string dateupdate = string.Empty;
                                if (docum.doDateUpdate != DateTime.MinValue) dateupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                                string scale = docum.doScaleDoc;
                                if ((scale == string.Empty) || (scale == null)) scale = string.Empty;

                                // The document is written once for each entry in
                                // frmRub.SelectListDoc that is selected (SelectUse) and whose
                                // Doc.Id equals the found document. Two matching entries write it
                                // twice, and an entry with a null Doc is passed over.
                                foreach (usListDocMulti lfrub in frmRub.SelectListDoc)
                                {
                                    if (lfrub.Doc != null)
                                    {
                                        if ((lfrub.SelectUse) && (lfrub.Doc.Id == docum.Id))
                                        {
                                            Docum = true;
                                            // The code and file come from the list entry, not from
                                            // the stored document. The entry supplies the selected
                                            // item code, the page count and the link to copy into
                                            // dest.
                                            AddDocument(doc, ndDocumente, "Document", lfrub.SelectItem.Code, docName, docSeries, docNum, docDate, startdate, docIssOrg, "558403170000", lfrub.SelectCountPages.ToString(), lfrub.SelectLink, dest, scale, datecreate, dateupdate, lfrub.Doc.Id, lfrub.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        // Documents is attached only if at least one Document was written.
                        if (Docum) providing_pass_vellenixl_numbers.AppendChild(ndDocumente);
                    }
                    if (provide_data)
                    {
                        xNode.AppendChild(providing_pass_vellenixl_numbers);
                    }
                }
                Node.AppendChild(xNode);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Compares the current contours zc with the previous contours sourcezc by cnNumberRecord.
        /// Contours only in zc become NewContour, contours in both become ExistContour, and
        /// contours only in sourcezc become DeleteAllBorder. Example: zc records {1,3} and sourcezc
        /// {1,2} give NewContour 3, then ExistContour 1, then DeleteAllBorder 2.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, ALLObjectInfoItem obj, 
            xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem x in zc)
            {
                // This is a linear scan that keeps going after a match. Only whether any sourcezc
                // item has the same record matters, so duplicates do not change the outcome.
                bool FindIt = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                }
                if (!FindIt)
                {
                    // New contours are identified by the full parcel view number, because they
                    // have no registry number that matches sourcezc.
                    System.Xml.XmlNode xNode = Doc.CreateElement("NewContour");
                    AddAttribute(Doc, xNode, "Definition", x.cnNumberViewParcelFull, false);
                    System.Xml.XmlNode ndArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                    System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                    ndU.InnerText = "055";
                    System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");
                    ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                    ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                    if (ndI.InnerText == string.Empty)
                    { 
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    ndArea.AppendChild(ndAreaA);
                    ndArea.AppendChild(ndU);
                    ndArea.AppendChild(ndI);
                    xNode.AppendChild(ndArea);
                    // New contours are passed border and newcontur as true, plus the trailing
                    // true, to eEntity_Spatial6.
                    eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, true, true, obj, true);

                    // Uses the same three number lookups as the earlier overload, in the same
                    // order, but with no document lookup. The element is attached only when at
                    // least one number exists.
                    System.Xml.XmlNode providing_pass_vellenixl_numbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool provide_data = false;
                    // Кадастровый номер
                    AllProvidingPassVellenixlNumber[] aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictVellenixlNumber);
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  VellenixlNumber
                            AddNode(Doc, providing_pass_vellenixl_numbers, "VellenixlNumber", pppcn.Number, true);
                        }
                    }
                    // Условный номер
                    aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictConDNumber);
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  Definition
                            AddNode(Doc, providing_pass_vellenixl_numbers, "Definition", pppcn.Number, true);
                        }
                    }
                    // Иной, Предварительный
                    aPPCN = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, x.Id, ALLICNumberType.ictOtherNum);
                    if (aPPCN.Length > 0)
                    {
                        provide_data = true;
                        foreach (AllProvidingPassVellenixlNumber pppcn in aPPCN)
                        {
                            //  Other
                            AddNode(Doc, providing_pass_vellenixl_numbers, "Other", pppcn.Number, true);
                        }
                    }
                    if (provide_data)
                    {
                        xNode.AppendChild(providing_pass_vellenixl_numbers);
                    }
                    Node.AppendChild(xNode);
                }
            }
            // This second full pass over zc is what puts every ExistContour after all NewContour
            // elements, whatever order zc has.
            foreach (geomContourItem x in zc)
            {
                bool FindIt = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                }
                if (FindIt)
                {
                    System.Xml.XmlNode xNode = Doc.CreateElement("ExistContour");
                    AddAttribute(Doc, xNode, "NumberRecord", x.cnNumberRecord, false);
                    System.Xml.XmlNode ndArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                    System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                    ndU.InnerText = "055";
                    System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");
                    ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                    ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                    if (ndI.InnerText == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
                    ndArea.AppendChild(ndAreaA);
                    ndArea.AppendChild(ndU);
                    ndArea.AppendChild(ndI);
                    xNode.AppendChild(ndArea);
                    // Existing contours pass newcontur as false and use the overload without the
                    // trailing flag.
                    eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, true, false, obj);
                    Node.AppendChild(xNode);
                }
            }
            // The deletion pass runs only when sourcezc is non-null.
            if (sourcezc != null)
            {
                foreach (geomContourItem x in sourcezc)
                {
                    bool FindIt = false;
                    foreach (geomContourItem y in zc)
                    {
                        if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                    }
                    if (!FindIt)
                    {
                        // A previous contour whose record is "-" gets no DeleteAllBorder element.
                        if (x.cnNumberRecord != "-")
                        {
                            System.Xml.XmlNode xNode = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, xNode, "NumberRecord", x.cnNumberRecord, false);
                            geomPointItem[] curp = x.Points;
                            foreach (geomPointItem curpEl in curp)
                            {
                                System.Xml.XmlNode ndPoint = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes on output: pntY is written as X and pntX
                                // as Y. Both are formatted with two decimals and a dot.
                                if (changeXY)
                                {
                                    AddAttribute(Doc, ndPoint, "X", curpEl.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ndPoint, "Y", curpEl.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, ndPoint, "X", curpEl.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ndPoint, "Y", curpEl.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                // NumGeopoint carries the point number as stored, so each old
                                // point can be matched by number as well as by coordinates.
                                AddAttribute(Doc, ndPoint, "NumGeopoint", curpEl.pntNum, false);
                                xNode.AppendChild(ndPoint);
                            }
                            Node.AppendChild(xNode);
                        }
                    }
                }
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes every contour of zc as a plain Contour element with an Area block and geometry.
        /// Its Number is cnNumberViewParcel when its record is absent from sourcezc and
        /// cnNumberRecord when present. The newnum result of that comparison is passed on to
        /// eEntity_Spatial6.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part, ALLObjectInfoItem obj)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem x in zc)
            {
                System.Xml.XmlNode xNode = Doc.CreateElement("Contour");
                bool newnum = true;
                bool finded = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) finded = true;
                }
                // Example: zc record "5" with no match in sourcezc is numbered by its view number,
                // and newnum stays true. A matching "1" is numbered "1", and newnum is false.
                if (!finded)
                {
                    AddAttribute(Doc, xNode, "Number", x.cnNumberViewParcel, false);
                    newnum = true;
                }
                else
                {
                    AddAttribute(Doc, xNode, "Number", x.cnNumberRecord, false);
                    newnum = false;
                }
                System.Xml.XmlNode ndArea = Doc.CreateElement("Area");
                System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                ndU.InnerText = "055";
                System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");
                ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                if (ndI.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                ndArea.AppendChild(ndAreaA);
                ndArea.AppendChild(ndU);
                ndArea.AppendChild(ndI);
                xNode.AppendChild(ndArea);
                // Border is always false here, and newnum comes from the comparison with sourcezc.
                eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, false, newnum, obj);
                Node.AppendChild(xNode);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Builds the same Contour list as the previous overload. The only difference is the
        /// trailing true it passes to eEntity_Spatial6 for every contour.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part, 
            ALLObjectInfoItem obj, bool newordinate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem x in zc)
            {
                System.Xml.XmlNode xNode = Doc.CreateElement("Contour");
                bool newnum = true;
                bool finded = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) finded = true;
                }
                if (!finded)
                {
                    AddAttribute(Doc, xNode, "Number", x.cnNumberViewParcel, false);
                    newnum = true;
                }
                else
                {
                    AddAttribute(Doc, xNode, "Number", x.cnNumberRecord, false);
                    newnum = false;
                }
                System.Xml.XmlNode ndArea = Doc.CreateElement("Area");
                System.Xml.XmlNode ndAreaA = Doc.CreateElement("Area");
                System.Xml.XmlNode ndU = Doc.CreateElement("Unit");
                ndU.InnerText = "055";
                System.Xml.XmlNode ndI = Doc.CreateElement("Inaccuracy");
                ndAreaA.InnerText = x.cnArea.ToString("0.00").Replace(',', '.');
                ndI.InnerText = x.cnInaccuracy.ToString("0").Replace(',', '.');
                if (ndI.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                ndArea.AppendChild(ndAreaA);
                ndArea.AppendChild(ndU);
                ndArea.AppendChild(ndI);
                xNode.AppendChild(ndArea);
                eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, false, newnum, obj, true);
                Node.AppendChild(xNode);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Follows the same new, existing and removed passes as the overload with the same leading
        /// parameters, but writes no Area block and no source numbers. Geometry comes from
        /// different eEntity_Spatial6 overloads.
        /// </summary>
        public eContours6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, ALLObjectInfoItem obj, 
            xmlMP.frmRubric frmRub, string dest, bool oks)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");
            foreach (geomContourItem x in zc)
            {
                bool FindIt = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                }
                if (!FindIt)
                {
                    System.Xml.XmlNode xNode = Doc.CreateElement("NewContour");
                    AddAttribute(Doc, xNode, "Definition", x.cnNumberViewParcelFull, false);
                    // New contours call eEntity_Spatial6 with two trailing true flags. This
                    // overload is not used anywhere else in this class.
                    eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, GUID, changeXY, true, true, obj, true, true);
                    Node.AppendChild(xNode);
                }
            }
            foreach (geomContourItem x in zc)
            {
                bool FindIt = false;
                foreach (geomContourItem y in sourcezc)
                {
                    if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                }
                if (FindIt)
                {
                    System.Xml.XmlNode xNode = Doc.CreateElement("ExistContour");
                    AddAttribute(Doc, xNode, "NumberRecord", x.cnNumberRecord, false);
                    // The cast on null selects the eEntity_Spatial6 overload that takes an
                    // ALLObjPartInfoItem, because a bare null alone would not identify that
                    // parameter type.
                    eEntity_Spatial6 cc = new eEntity_Spatial6(Doc, xNode, x, obj, (ALLObjPartInfoItem)null, GUID, changeXY, false, false);
                    Node.AppendChild(xNode);
                }
            }
            // The removal pass matches the one in the earlier comparing overload: records present
            // only in sourcezc and not equal to "-" get DeleteAllBorder with their old points.
            if (sourcezc != null)
            {
                foreach (geomContourItem x in sourcezc)
                {
                    bool FindIt = false;
                    foreach (geomContourItem y in zc)
                    {
                        if (y.cnNumberRecord == x.cnNumberRecord) FindIt = true;
                    }
                    if (!FindIt)
                    {
                        if (x.cnNumberRecord != "-")
                        {
                            System.Xml.XmlNode xNode = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, xNode, "NumberRecord", x.cnNumberRecord, false);
                            geomPointItem[] curp = x.Points;
                            foreach (geomPointItem curpEl in curp)
                            {
                                System.Xml.XmlNode ndPoint = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, ndPoint, "X", curpEl.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ndPoint, "Y", curpEl.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, ndPoint, "X", curpEl.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, ndPoint, "Y", curpEl.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                AddAttribute(Doc, ndPoint, "NumGeopoint", curpEl.pntNum, false);
                                xNode.AppendChild(ndPoint);
                            }
                            Node.AppendChild(xNode);
                        }
                    }
                }
            }
            // As in the other overloads, Contours reaches Parent only after all three passes
            // finish.
            Parent.AppendChild(Node);
        }
    }
}
