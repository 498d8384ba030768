/*
 * Builds a Contours XML element under a caller-supplied parent. Each constructor overload writes
 * one child per geomContourItem with an Area block, and most overloads also pass the child to
 * eEntity_Spatial6. The overloads that take sourcezc compare cnNumberRecord strings against those
 * source contours. Matches become existing contours, non-matches new ones, and one overload also
 * lists removed source contours. When the caption is NewContour, a ProvidingPassVellenixlNumbers
 * block is added from four lookups plus documents selected in frmRubric. AddInputData writes one
 * document element and copies its linked file, and any .sig file next to it, into dest. Every
 * constructor sets the inherited Doc first, builds Node, and appends Node to Parent only after its
 * loop, so a thrown error leaves Parent unchanged.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using System.Xml;
using alvaVel;
using xmlType;
using System.IO ;


namespace xmlMP
{
    /// <summary>
    /// Doc, Node and the AddAttribute, AddNode and AddDocument helpers come from BaseXML6; each
    /// constructor assigns Doc before any CreateElement call, so the helpers and element factories
    /// all work on the caller's XmlDocument.
    /// </summary>
    public class eContours6 : BaseXML6
    {
        /// <summary>
        /// Writes one TAGName element with children CodeDocument, Name, Series, Number, an optional
        /// Date, IssueOrgan and an optional AppliedFilePDF, then appends it to parent; when link
        /// names an existing file, that file is also copied into dest.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            XmlNode root = doc.CreateElement(TAGName);
            // Values set through InnerText are escaped when the document is written, so characters
            // such as & or < in them are not read as markup.
            XmlNode _eCodeDocument = doc.CreateElement("CodeDocument"); _eCodeDocument.InnerText = Code;
            XmlNode _Name = doc.CreateElement("Name"); _Name.InnerText = Name;
            XmlNode _Series = doc.CreateElement("Series"); _Series.InnerText = Series;
            XmlNode _Number = doc.CreateElement("Number"); _Number.InnerText = Number;
            XmlNode _Date = doc.CreateElement("Date"); _Date.InnerText = Date;
            XmlNode _eIssueOrgan = doc.CreateElement("IssueOrgan"); _eIssueOrgan.InnerText = IssueOrgan;
            // Created unconditionally but attached only when link is non-empty; its attributes are
            // added only when the file at link exists.
            XmlNode _AppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link means no attached file; File.Exists returns false for a null path, so
            // a null link ends in the not-found message instead.
            if (link != "")
            {
                if (System.IO.File.Exists(link))
                {
                    // The last backslash-separated segment is taken as the file name, e.g. link
                    // C:\docs\plan.pdf gives plan.pdf.
                    string[] name = link.Split('\\');
                    // The text after the last dot is used as the extension, e.g. plan.pdf gives
                    // pdf.
                    string[] nff = name[name.Length - 1].Split('.');
                    // Default target name built from the document id, e.g. docid 42 and extension
                    // pdf give pfile42.pdf; it is kept only when docum.doECP is true.
                    string newcode = "pfile" + docid.ToString() + "."+nff[nff.Length-1];
                    // Without doECP the original file name is kept and a neighbouring signature
                    // file is carried along.
                    if (!docum.doECP)
                    {
                        newcode = name[name.Length - 1];
                        // Example: plan.pdf already in dest and SameContent returning false for
                        // the two paths gives 42_plan.pdf for docid 42; when SameContent returns
                        // true the existing name is reused and the copy below is skipped.
                        if (System.IO.File.Exists(dest + "\\" + newcode) && !eSubParcels6.SameContent(link, dest + "\\" + newcode)) newcode = docid.ToString() + "_" + newcode;
                        // The .sig file is looked up next to the source and named after the final
                        // target name, so it stays paired with a renamed copy such as
                        // 42_plan.pdf.sig.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // An existing signature at the destination is left alone, so the
                            // overwrite flag on the copy below never takes effect.
                            if (!System.IO.File.Exists(dest + "\\" + newcode + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + newcode + ".sig", true);
                        }
                    }
                    // A file already present under this name is left as is; a different source
                    // with the same file name was given the docid prefix above.
                    if (!System.IO.File.Exists(dest + "\\" + newcode))
                        System.IO.File.Copy(link, dest + "\\" + newcode, true);
                    // Kind and Name are written only on the existing-file path, after the copy
                    // step.
                    AddAttribute(doc, _AppliedFilePDF, "Kind", "01");
                    // Name holds a relative path made of the fixed folder, a backslash and the
                    // target file name chosen above, not the original source path.
                    AddAttribute(doc, _AppliedFilePDF, "Name", "Requests_GZK_Realty\\" + newcode);
                }
                else
                {
                    // A missing file only shows an error box and does not throw; AppliedFilePDF is
                    // still appended below, with no attributes.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Children are attached in this fixed order regardless of the order they were created
            // in.
            root.AppendChild(_eCodeDocument);
            root.AppendChild(_Name);
            root.AppendChild(_Series);
            root.AppendChild(_Number);
            // Date is left out when it is an empty string; the other text children are always
            // written, even when empty.
            if (Date != string.Empty)
                root.AppendChild(_Date);
            root.AppendChild(_eIssueOrgan);
            // The same non-empty link test as above, so AppliedFilePDF is present whenever a link
            // was given, whether or not the file was found.
            if (link != "")
                root.AppendChild(_AppliedFilePDF);
            // root is attached to parent only after all its children are in place.
            parent.AppendChild(root);
        }

        /// <summary>
        /// For each contour in zc, writes an element named caption with an attribute named attrib,
        /// an Area block and, when point is set, spatial data from eEntity_Spatial6 that also
        /// receives objForZone.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point, string caption, string attrib,
         bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objForZone, frmRubric frmRub, string dest, bool nnew)
        {
            Doc = doc;
            // Node collects the per-contour elements and is attached to Parent only after the
            // loop.
            Node = Doc.CreateElement("Contours");

            int ip = 1;

            // zc must not be null; an empty zc still produces an empty Contours element under
            // Parent.
            foreach (geomContourItem polyline in zc)
            {
                XmlNode valuesNode = Doc.CreateElement(caption);
                // numpp selects the record number; otherwise the view number of the parcel is used
                // as the attribute value.
                if (numpp)
                {
                    AddAttribute(Doc, valuesNode, attrib, polyline.cnNumberRecord);
                }
                else
                {
                    AddAttribute(Doc, valuesNode, attrib, polyline.cnNumberViewParcel);
                }
                ip++;

                // The outer Area wraps an inner Area, Unit and Inaccuracy, attached in that order
                // below.
                XmlNode _eArea = Doc.CreateElement("Area");
                XmlNode _Area = Doc.CreateElement("Area");
                XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике
                XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");
                // ToString("0.00") rounds to two decimals in the current culture, and the Replace
                // turns a comma separator into a dot, e.g. 1234.567 in a comma culture gives
                // 1234,57 and then 1234.57.
                _Area.InnerText = polyline.cnArea.ToString("0.00").Replace(',', '.');
                _Inaccuracy.InnerText = polyline.cnInaccuracy.ToString("0.00").Replace(',', '.');

                // Shows a message and then throws ArgumentException; because Node is not yet
                // attached to Parent, nothing from this call reaches Parent.
                if (_Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                _eArea.AppendChild(_Area);
                _eArea.AppendChild(_Unit);
                _eArea.AppendChild(_Inaccuracy);
                valuesNode.AppendChild(_eArea);

                // With point false the contour element carries only its attribute and Area block.
                if (point)
                {
                    // The eEntity_Spatial6 object is not kept, so any effect comes from its
                    // constructor, which receives valuesNode as the parent.
                    new eEntity_Spatial6(Doc, valuesNode, polyline, GUID, changeXY, border, newcontur, obj, objForZone, true);
                }

                Node.AppendChild(valuesNode);
            }
            // Contours is attached once, after all contours, so Parent receives the whole block in
            // a single step.
            Parent.AppendChild(Node);
        }


        /// <summary>
        /// Same as the constructor above, but a caption of "NewContour" also adds supporting
        /// vellenixl numbers and documents, and the full view number is used when numpp is off.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point, string caption, string attrib,
         bool numpp, bool newcontur, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            int ip = 1;

            // Same per-contour steps as the first constructor; only the attribute source, the
            // spatial overload and the NewContour block differ.
            foreach (geomContourItem polyline in zc)
            {
                XmlNode valuesNode = Doc.CreateElement(caption);
                if (numpp)
                {
                    AddAttribute(Doc, valuesNode, attrib, polyline.cnNumberRecord);
                }
                else
                {
                    // cnNumberViewParcelFull is used here where the first constructor uses
                    // cnNumberViewParcel.
                    AddAttribute(Doc, valuesNode, attrib, polyline.cnNumberViewParcelFull);
                }
                ip++;

                XmlNode _eArea = Doc.CreateElement("Area");
                XmlNode _Area = Doc.CreateElement("Area");
                XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике
                XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");
                _Area.InnerText = polyline.cnArea.ToString("0.00").Replace(',', '.');
                _Inaccuracy.InnerText = polyline.cnInaccuracy.ToString("0.00").Replace(',', '.');

                if (_Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                _eArea.AppendChild(_Area);
                _eArea.AppendChild(_Unit);
                _eArea.AppendChild(_Inaccuracy);
                valuesNode.AppendChild(_eArea);

                if (point)
                {
                    // With caption NewContour the spatial overload gets a trailing true instead of
                    // objcoord.
                    if (caption == "NewContour")
                    {
                        new eEntity_Spatial6(Doc, valuesNode, polyline, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        new eEntity_Spatial6(Doc, valuesNode, polyline, GUID, changeXY, border, newcontur, obj, objcoord);
                    }
                }

                // The caption string alone switches on the supporting-number block; any other
                // caption skips it.
                if (caption == "NewContour")
                {
                    //Приложение КПТ кадастровых номеров
                    XmlNode _eProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    // _ePr records whether the wrapper received any content and decides at the end
                    // whether it is attached.
                    Boolean _ePr = false;

                    // The four lookups run in a fixed order, so VellenixlNumber children come
                    // first, then Definition, then Other, then Documents, inside
                    // ProvidingPassVellenixlNumbers.
                    AllProvidingPassVellenixlNumber[] _Pr = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, polyline.Id, ALLICNumberType.ICN);
                    // The lookup result is read through Length directly, so each lookup is
                    // expected to return an array, possibly empty, never null.
                    if (_Pr.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Pr)
                        {
                            // One VellenixlNumber element per entry, in the order the lookup
                            // returns them, each holding that entry's Number as text.
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "VellenixlNumber", s.Number);
                        }
                    }

                    // Same pattern as above, keyed by the same object and contour ids but with the
                    // Definition number type.
                    AllProvidingPassVellenixlNumber[] _Prx = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, polyline.Id, ALLICNumberType.Definition);
                    if (_Prx.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Prx)
                        {
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "Definition", s.Number);
                        }
                    }

                    // Same pattern again with the Other number type, written as Other elements.
                    AllProvidingPassVellenixlNumber[] _Prz = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, polyline.Id, ALLICNumberType.Other);
                    if (_Prz.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Prz)
                        {
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "Other", s.Number);
                        }
                    }

                    // Other_doc entries are not written as numbers; each carries Id_Doc, which is
                    // resolved to a document below.
                    AllProvidingPassVellenixlNumber[] _Pry = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, polyline.Id, ALLICNumberType.Other_doc);
                    if (_Pry.Length > 0)
                    {
                        // Documents is filled only from entries whose document is both found and
                        // selected in frmRub.
                        XmlNode _eDocuments = Doc.CreateElement("Documents");
                        Boolean _dd = false;
                        foreach (AllProvidingPassVellenixlNumber s in _Pry)
                        {
                            // Documents that cannot be found are skipped; if none is written, no
                            // Documents element is written.
                            ALLDocInfoItem dx = ALLDocInfoItem.GetDoc((ALLBaseInfoItem)obj.FileParent, s.Id_Doc);
                            if (dx != null)
                            {
                                // _ePr is set as soon as a document is found, even if no list
                                // entry matches it below, so the wrapper can be attached with no
                                // Documents child.
                                _ePr = true;
                                //ищем документ с такими реквизитами в списке документов
                                string sDocument_Code = dx.doDocName;
                                // Empty or null code, series and number become the placeholder
                                // б/н; an empty or null issuing organ becomes н/н.
                                if (sDocument_Code == string.Empty || sDocument_Code == null) sDocument_Code = "б/н";
                                string sDocument_Series = dx.doDocSeries;
                                if (sDocument_Series == string.Empty || sDocument_Series == null) sDocument_Series = "б/н";
                                string sDocument_Number = dx.doDocNum;
                                if (sDocument_Number == string.Empty || sDocument_Number == null) sDocument_Number = "б/н";
                                string sIssueOrgan = dx.doIssueOrgName;
                                if (sIssueOrgan == string.Empty || sIssueOrgan == null) sIssueOrgan = "н/н";
                                string sDocument_Composing_Date = string.Empty;
                                // DateTime.MinValue is treated as an unset date and gives an empty
                                // string; any other date is written as a four-digit year, month
                                // and day joined by hyphens.
                                if (dx.doDocDate != DateTime.MinValue) sDocument_Composing_Date = dx.doDocDate.ToString("yyyy-MM-dd");
                                string sStart_Work_Date = string.Empty;
                                // GetStartDate is called twice, once for the test and once for the
                                // value.
                                if (dx.GetStartDate() != DateTime.MinValue) sStart_Work_Date = dx.GetStartDate().ToString("yyyy-MM-dd");
                                string sdatecreate = string.Empty;
                                if (dx.doDateCreate != DateTime.MinValue) sdatecreate = dx.doDateCreate.ToString("yyyy-MM-dd");
                                string sdateupdate = string.Empty;
                                if (dx.doDateUpdate != DateTime.MinValue) sdateupdate = dx.doDateUpdate.ToString("yyyy-MM-dd");
                                string sscale = dx.doScaleDoc;
                                // Turns a null scale into an empty string; a non-empty scale
                                // passes through unchanged.
                                if (sscale == string.Empty || sscale == null) sscale = string.Empty;

                                // Every entry in frmRub.SelectListDoc that is in use and refers to
                                // the same document id produces its own Document element, so two
                                // matching entries give two elements.
                                foreach (usListDocMulti plds in frmRub.SelectListDoc)
                                {
                                    if (plds.Doc != null)
                                    {
                                        // The single & evaluates both sides; plds.Doc was tested
                                        // for null just above, so reading Doc.Id does not throw.
                                        if (plds.SelectUse & plds.Doc.Id == dx.Id)
                                        {
                                            _dd = true;
                                            // The document code comes from the list entry's
                                            // SelectItem.Code, while the name, series, number,
                                            // dates and organ come from the looked-up document;
                                            // page count, link and dest also come from the list
                                            // entry.
                                            AddDocument(doc, _eDocuments, "Document", plds.SelectItem.Code, sDocument_Code,
                                                        sDocument_Series,
                                                        sDocument_Number,
                                                        sDocument_Composing_Date,
                                                        sStart_Work_Date,
                                                        sIssueOrgan,
                                                        "558403170000",
                                                        plds.SelectCountPages.ToString(), plds.SelectLink, dest, sscale,
                                                        sdatecreate,
                                                        sdateupdate,
                                                        plds.Doc.Id, plds.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        // _dd is set only when a list entry matched, so Documents is never
                        // appended empty.
                        if (_dd)
                            _eProvidingPassVellenixlNumbers.AppendChild(_eDocuments);

                    }
                    // The wrapper is attached only when at least one number was written or one
                    // document was found.
                    if (_ePr)
                        valuesNode.AppendChild(_eProvidingPassVellenixlNumbers);
                }

                Node.AppendChild(valuesNode);
            }
            Parent.AppendChild(Node);
        }


        /// <summary>
        /// Writes contours in three passes: zc contours whose cnNumberRecord is absent from
        /// sourcezc as NewContour, those present as ExistContour, and sourcezc contours absent from
        /// zc as DeleteAllBorder.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            // First pass. Example: zc records 1 and 3 with sourcezc records 1 and 2 give
            // NewContour for 3, ExistContour for 1 and DeleteAllBorder for 2, in that order
            // whatever the order of zc.
            foreach (geomContourItem cont in zc)
            {
                Boolean _t = false;
                // The scan does not stop at the first match; any number of matches still gives
                // true.
                foreach (geomContourItem cont1 in sourcezc)
                {
                    if (cont1.cnNumberRecord == cont.cnNumberRecord)
                        _t = true;
                }

                if (!_t)
                {
                    XmlNode _NewContour = Doc.CreateElement("NewContour");
                    // A new contour is identified by its full view number rather than a record
                    // number.
                    AddAttribute(Doc, _NewContour, "Definition", cont.cnNumberViewParcelFull);

                    XmlNode _eArea = Doc.CreateElement("Area");
                    XmlNode _Area = Doc.CreateElement("Area");
                    XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике
                    XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");
                    _Area.InnerText = cont.cnArea.ToString("0.00").Replace(',', '.');
                    _Inaccuracy.InnerText = cont.cnInaccuracy.ToString("0.00").Replace(',', '.');

                    if (_Inaccuracy.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    _eArea.AppendChild(_Area);
                    _eArea.AppendChild(_Unit);
                    _eArea.AppendChild(_Inaccuracy);
                    _NewContour.AppendChild(_eArea);

                    // Spatial data is always written here; this constructor has no point flag.
                    new eEntity_Spatial6(Doc, _NewContour, cont, GUID, changeXY, true, true, obj, true);

                    // Built exactly as in the NewContour branch of the previous constructor, keyed
                    // by cont.Id.
                    XmlNode _eProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    Boolean _ePr = false;

                    AllProvidingPassVellenixlNumber[] _Pr = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, cont.Id, ALLICNumberType.ICN);
                    if (_Pr.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Pr)
                        {
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "VellenixlNumber", s.Number);
                        }
                    }

                    AllProvidingPassVellenixlNumber[] _Prx = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, cont.Id, ALLICNumberType.Definition);
                    if (_Prx.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Prx)
                        {
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "Definition", s.Number);
                        }
                    }

                    AllProvidingPassVellenixlNumber[] _Prz = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, cont.Id, ALLICNumberType.Other);
                    if (_Prz.Length > 0)
                    {
                        _ePr = true;
                        foreach (AllProvidingPassVellenixlNumber s in _Prz)
                        {
                            AddNode(Doc, _eProvidingPassVellenixlNumbers, "Other", s.Number);
                        }
                    }

                    AllProvidingPassVellenixlNumber[] _Pry = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, cont.Id, ALLICNumberType.Other_doc);
                    if (_Pry.Length > 0)
                    {
                        XmlNode _eDocuments = Doc.CreateElement("Documents");
                        Boolean _dd = false;
                        foreach (AllProvidingPassVellenixlNumber s in _Pry)
                        {
                            // A document id that GetDoc cannot resolve is skipped without a
                            // message.
                            ALLDocInfoItem dx = ALLDocInfoItem.GetDoc((ALLBaseInfoItem)obj.FileParent, s.Id_Doc);
                            if (dx != null)
                            {
                                _ePr = true;
                                //ищем документ с такими реквизитами в списке документов
                                string sDocument_Code = dx.doDocName;
                                if (sDocument_Code == string.Empty || sDocument_Code == null) sDocument_Code = "б/н";
                                string sDocument_Series = dx.doDocSeries;
                                if (sDocument_Series == string.Empty || sDocument_Series == null) sDocument_Series = "б/н";
                                string sDocument_Number = dx.doDocNum;
                                if (sDocument_Number == string.Empty || sDocument_Number == null) sDocument_Number = "б/н";
                                string sIssueOrgan = dx.doIssueOrgName;
                                if (sIssueOrgan == string.Empty || sIssueOrgan == null) sIssueOrgan = "н/н";
                                string sDocument_Composing_Date = string.Empty;
                                if (dx.doDocDate != DateTime.MinValue) sDocument_Composing_Date = dx.doDocDate.ToString("yyyy-MM-dd");
                                string sStart_Work_Date = string.Empty;
                                if (dx.GetStartDate() != DateTime.MinValue) sStart_Work_Date = dx.GetStartDate().ToString("yyyy-MM-dd");
                                string sdatecreate = string.Empty;
                                if (dx.doDateCreate != DateTime.MinValue) sdatecreate = dx.doDateCreate.ToString("yyyy-MM-dd");
                                string sdateupdate = string.Empty;
                                if (dx.doDateUpdate != DateTime.MinValue) sdateupdate = dx.doDateUpdate.ToString("yyyy-MM-dd");
                                string sscale = dx.doScaleDoc;
                                if (sscale == string.Empty || sscale == null) sscale = "";

                                // Same selection rule as before: each in-use list entry with the
                                // same document id adds one Document.
                                foreach (usListDocMulti plds in frmRub.SelectListDoc)
                                {
                                    if (plds.Doc != null)
                                    {
                                        if (plds.SelectUse & plds.Doc.Id == dx.Id)
                                        {
                                            _dd = true;
                                            AddDocument(doc, _eDocuments, "Document", plds.SelectItem.Code, sDocument_Code,
                                                        sDocument_Series,
                                                        sDocument_Number,
                                                        sDocument_Composing_Date,
                                                        sStart_Work_Date,
                                                        sIssueOrgan,
														"558403170000",
                                                        plds.SelectCountPages.ToString(), plds.SelectLink, dest, sscale,
                                                        sdatecreate, sdateupdate,
                                                        plds.Doc.Id, plds.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        if (_dd)
                            _eProvidingPassVellenixlNumbers.AppendChild(_eDocuments);
                    }
                    // Attached only when a number was written or a document was found.
                    if (_ePr)
                        _NewContour.AppendChild(_eProvidingPassVellenixlNumbers);

                    Node.AppendChild(_NewContour);
                }
            }

            // Second pass over zc with the same match test, so every zc contour lands in exactly
            // one of the first two passes.
            foreach (geomContourItem cont in zc)
            {
                Boolean _t = false;
                foreach (geomContourItem cont1 in sourcezc)
                {
                    if (cont1.cnNumberRecord == cont.cnNumberRecord)
                        _t = true;
                }

                if (_t)
                {
                    XmlNode _ExistContour = Doc.CreateElement("ExistContour");
                    // An existing contour is identified by its record number.
                    AddAttribute(Doc, _ExistContour, "NumberRecord", cont.cnNumberRecord);

                    XmlNode _eArea = Doc.CreateElement("Area");
                    XmlNode _Area = Doc.CreateElement("Area");
                    XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике
                    XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");
                    _Area.InnerText = cont.cnArea.ToString("0.00").Replace(',', '.');
                    _Inaccuracy.InnerText = cont.cnInaccuracy.ToString("0.00").Replace(',', '.');

                    if (_Inaccuracy.InnerText == string.Empty)
                    {
                        MessageBox.Show("Отсутствует погрешность контура ");
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    _eArea.AppendChild(_Area);
                    _eArea.AppendChild(_Unit);
                    _eArea.AppendChild(_Inaccuracy);
                    _ExistContour.AppendChild(_eArea);

                    // Unlike the NewContour call, this overload receives objcoord.
                    new eEntity_Spatial6(Doc, _ExistContour, cont, GUID, changeXY, true, false, obj, objcoord);
                    Node.AppendChild(_ExistContour);

                }
            }

            // This pass alone tests sourcezc for null; the two passes above already iterate it.
            if (sourcezc != null)
            {
                //Объекты которые полностью исключены из ЕГРН
                foreach (geomContourItem cont1 in sourcezc)
                {
                    Boolean _t = false;
                    foreach (geomContourItem cont in zc)
                    {
                        if (cont1.cnNumberRecord == cont.cnNumberRecord)
                            _t = true;
                    }

                    if (!_t)
                    {
                        // A source contour with record number "-" is never listed as removed.
                        if (cont1.cnNumberRecord != "-")
                        {
                            XmlNode _DeleteAllBorder = Doc.CreateElement("DeleteAllBorder");
                            AddAttribute(Doc, _DeleteAllBorder, "NumberRecord", cont1.cnNumberRecord);
                            // Each source point becomes one OldOrdinate element, in the order of
                            // the Points array.
                            geomPointItem[] p = cont1.Points;
                            foreach (geomPointItem point in p)
                            {
                                XmlNode _OldOrdinate = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes, e.g. pntX 100.5 and pntY 200.25 give X
                                // 200.25 and Y 100.50; without it they give X 100.50 and Y 200.25.
                                if (changeXY)
                                {
                                    AddAttribute(Doc, _OldOrdinate, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, _OldOrdinate, "Y", point.pntX.ToString("0.00").Replace(',', '.'));

                                }
                                else
                                {
                                    AddAttribute(Doc, _OldOrdinate, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, _OldOrdinate, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                                }
                                // NumGeopoint carries the point's own number unchanged.
                                AddAttribute(Doc, _OldOrdinate, "NumGeopoint", point.pntNum);
                                _DeleteAllBorder.AppendChild(_OldOrdinate);


                            }
                            Node.AppendChild(_DeleteAllBorder);
                        }
                    }
                }
            }

            // Attached after all three passes, so the order within Contours is new, then existing,
            // then removed.
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Writes one Contour element per zc contour, numbered and flagged by whether its record
        /// number appears in sourcezc, with an Area block and spatial data that receives objcoord.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, ALLObjectInfoItem objcoord)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem cont in zc)
            {
                XmlNode _Contour = Doc.CreateElement("Contour");                
                Boolean _ClosedCircuit = true;
                
                Boolean _Exist = false;
                // sourcezc must not be null here; the scan runs for every contour.
                foreach (geomContourItem cont1 in sourcezc)
                {
                    if (cont1.cnNumberRecord == cont.cnNumberRecord)
                        _Exist = true;
                }
                // A contour absent from sourcezc gets its view number and _ClosedCircuit true; a
                // matched one gets its record number and false.
                if (!_Exist)
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberViewParcel);
                    _ClosedCircuit = true;
                }
                else
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberRecord);                
                    _ClosedCircuit = false;                
                }
                
                XmlNode _eArea = Doc.CreateElement("Area");                
                XmlNode _Area = Doc.CreateElement("Area");                
                XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике                
                XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");                
                _Area.InnerText = cont.cnArea.ToString("0.00").Replace(',', '.');                
                _Inaccuracy.InnerText = cont.cnInaccuracy.ToString("0.00").Replace(',', '.');                                
                // Same guard as the other constructors: a message, then ArgumentException before
                // Node reaches Parent.
                if (_Inaccuracy.InnerText == string.Empty)                
                {                    
                    MessageBox.Show("Отсутствует погрешность контура ");                    
                    throw new System.ArgumentException("Формирование пакета прервано.");                
                }

                _eArea.AppendChild(_Area);                _eArea.AppendChild(_Unit);                _eArea.AppendChild(_Inaccuracy);
                _Contour.AppendChild(_eArea);

                // _ClosedCircuit is passed in the position where the other constructors pass the
                // new-contour flag.
                new eEntity_Spatial6(Doc, _Contour, cont, GUID, changeXY, false, _ClosedCircuit, obj, objcoord);

                Node.AppendChild(_Contour);
            }
            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Same as the previous constructor except that the spatial overload gets a trailing true
        /// in place of objcoord.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, bool newordinate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem cont in zc)
            {
                XmlNode _Contour = Doc.CreateElement("Contour");
                Boolean _ClosedCircuit = true;
                Boolean _Exist = false;
                // Same record-number match against sourcezc, which must not be null.
                foreach (geomContourItem cont1 in sourcezc)
                {
                    if (cont1.cnNumberRecord == cont.cnNumberRecord)
                        _Exist = true;
                }
                if (!_Exist)
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberViewParcel);
                    _ClosedCircuit = true;
                }
                else
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberRecord);
                    _ClosedCircuit = false;
                }

                
                XmlNode _eArea = Doc.CreateElement("Area");
                XmlNode _Area = Doc.CreateElement("Area");
                XmlNode _Unit = Doc.CreateElement("Unit"); _Unit.InnerText = "055";//Квадратный метр, согласно методике
                XmlNode _Inaccuracy = Doc.CreateElement("Inaccuracy");
                _Area.InnerText = cont.cnArea.ToString("0.00").Replace(',', '.');
                _Inaccuracy.InnerText = cont.cnInaccuracy.ToString("0.00").Replace(',', '.');
                if (_Inaccuracy.InnerText == string.Empty)
                {
                    MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                _eArea.AppendChild(_Area);
                _eArea.AppendChild(_Unit);
                _eArea.AppendChild(_Inaccuracy);
                _Contour.AppendChild(_eArea);

                // _ClosedCircuit again reflects whether the contour is absent from sourcezc.
                new eEntity_Spatial6(Doc, _Contour, cont, GUID, changeXY, false, _ClosedCircuit, obj, true);
                Node.AppendChild(_Contour);
            }
            Parent.AppendChild(Node);
        }


        /// <summary>
        /// Writes Contour elements numbered the same way as the two constructors above, but with no
        /// Area block.
        /// </summary>
        public eContours6(XmlDocument doc, XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part,
            ALLObjectInfoItem obj, ALLObjectInfoItem objcoord, bool exparcel)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contours");

            foreach (geomContourItem cont in zc)
            {
                XmlNode _Contour = Doc.CreateElement("Contour");
                Boolean _ClosedCircuit = true;
                Boolean _Exist = false;
                // The match only chooses the Number attribute; _ClosedCircuit is computed but not
                // passed on.
                foreach (geomContourItem cont1 in sourcezc)
                {
                    if (cont1.cnNumberRecord == cont.cnNumberRecord)
                        _Exist = true;
                }
                if (!_Exist)
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberViewParcel);
                    _ClosedCircuit = true;
                }
                else
                {
                    AddAttribute(Doc, _Contour, "Number", cont.cnNumberRecord);
                    _ClosedCircuit = false;
                }                
                // Spatial data is built with both flags false and objcoord plus a trailing true.
                new eEntity_Spatial6(Doc, _Contour, cont, GUID, changeXY, false, false, obj, objcoord, true);

                Node.AppendChild(_Contour);
            }
            // As in the other overloads, Parent receives Contours even when zc is empty.
            Parent.AppendChild(Node);
        }

    }
}
