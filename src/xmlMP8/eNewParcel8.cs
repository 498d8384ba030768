/*
 * Builds a NewParcel XML element for one ALLObjectInfoItem. The constructor reads the object's
 * fields and related records through static lookups, then appends child elements to the inherited
 * Node in one fixed order: VellenixlBlock, numbers, area, address, category, forest data,
 * permitted use, geometry, size limits, note and RelatedParcels. Doc must be set first, because
 * every element is created from it and must belong to that XmlDocument to be appended. Many
 * sections are built unconditionally but appended only when a flag or a non-empty value shows
 * content, so the output order follows the append calls, not the order of creation. Supporting
 * documents are resolved through the object's FileParent and written only for selected entries of
 * frmRub.SelectListDoc, while neighbour documents go through AddSmegData.
 */
using System;
using System.Xml;
using Ionic.Zip;
using kiCommonType;
using aldeLia;
 
namespace xmlMP8
{
    /// <summary>
    /// Each instance does its work in the constructor, which fills Node. The helpers it calls
    /// without a receiver (AddAttribute, AddNode, AddAttributeIfNotEmpty, AddDocument) are not
    /// declared in this class, so they are members of BaseXML8 or one of its bases.
    /// </summary>
    public class eNewParcel8 : BaseXML8
    {
        /// <summary>
        /// Writes one Document element under parent. Its children always come out in the order
        /// CodeDocument, Name, Series, Number, Date, IssueOrgan, with the optional ones left out.
        /// From the constructor, Name and Series arrive as the placeholder "б/н" when missing and
        /// IssueOrgan as "н/н", so those three are present in practice. Date is an empty string
        /// when the source date was DateTime.MinValue, so Date is the child most often left out.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            // All six children are created before any test. A child that fails its test is never
            // attached, so it does not appear in the output even though it was created from doc.
            XmlNode Natural_Document = doc.CreateElement("Document");
            XmlNode natNatural_CodeDocument = doc.CreateElement("CodeDocument");
            natNatural_CodeDocument.InnerText = Code;
            XmlNode natNatural_Name = doc.CreateElement("Name");
            natNatural_Name.InnerText = Name;
            XmlNode natNatural_Series = doc.CreateElement("Series");
            natNatural_Series.InnerText = Series;
            XmlNode natNatural_Number = doc.CreateElement("Number");
            natNatural_Number.InnerText = Number;
            XmlNode natNatural_Date = doc.CreateElement("Date");
            natNatural_Date.InnerText = Date;
            XmlNode natNatural_IssueOrgan = doc.CreateElement("IssueOrgan");
            natNatural_IssueOrgan.InnerText = IssueOrgan;

            // CodeDocument and Number are appended unconditionally and so appear even when empty.
            // Their positions between the optional children keep the element order fixed whichever
            // optional values are present.
            Natural_Document.AppendChild(natNatural_CodeDocument);
            // The tests compare against string.Empty with !=. A null argument is therefore not
            // treated as empty and passes the test; only the exact empty string is skipped.
            if (Name != string.Empty)
            {
                Natural_Document.AppendChild(natNatural_Name);
            }
            if (Series != string.Empty)
            {
                Natural_Document.AppendChild(natNatural_Series);
            }
            Natural_Document.AppendChild(natNatural_Number);
            if (Date != string.Empty)
            {
                Natural_Document.AppendChild(natNatural_Date);
            }
            if (IssueOrgan != string.Empty)
            {
                Natural_Document.AppendChild(natNatural_IssueOrgan);
            }

            // The Document is attached to parent only after all its children are in place.
            // Repeated calls with the same parent add sibling Document elements in call order, so
            // each matching document from the constructor's scan gets its own Document element.
            parent.AppendChild(Natural_Document);
        }

        /// <summary>
        /// Maps an operation to a one-character string. A targetcode of exactly "60" overrides
        /// everything and gives "7". Otherwise: lotOpGroupingZU gives "1", lotOpEdit gives "3" when
        /// _prIsxChangeBorder is true and "2" when it is false, lotOpAllocateZU gives "4",
        /// lotOpAllocateAreaZU gives "5" and lotOpCreate gives "6". Any other operation falls
        /// through to "2", the same result as a plain edit. Example: lotOpEdit with the flag set
        /// and targetcode "10" gives "3", and the same call with targetcode "60" gives "7".
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            // The checks run top to bottom and the first match wins. The combined edit-and-border
            // test must stay ahead of the plain lotOpEdit test, or "3" could never be returned.
            // The & between the operation test and the flag is the non-short-circuit boolean AND,
            // so both sides are evaluated, but neither has side effects.
            if (targetcode == "60")
                return "7";
            else
                if (operation == ALLZUOperation.lotOpGroupingZU)
                    return "1";
                else if (operation == ALLZUOperation.lotOpEdit & _prIsxChangeBorder)
                    return "3";
                else if (operation == ALLZUOperation.lotOpEdit)
                    return "2";
                else if (operation == ALLZUOperation.lotOpAllocateZU)
                    return "4";
                else if (operation == ALLZUOperation.lotOpAllocateAreaZU)
                    return "5";
                else if (operation == ALLZUOperation.lotOpCreate)
                    return "6";
                else
                    return "2";
        }

        #region New construct

        /// <summary>
        /// Блок XML для НОВОГО земельного участка
        /// </summary>
        /// <param name="doc">XML-документ</param>
        /// <param name="obj">Информация о ЗУ</param>
        /// <param name="CoordSys_GUID">Идентификатор системы координат</param>
        /// <param name="changeXY">Менять местами координаты X и Y (при подаче документов в филиал Кадастровой палаты Москвы)</param>
        /// <param name="_prIsxChangeBorder">В межевом плане данного ЗУ есть ИЗМЕНЯЕМЫЕ границы</param>
        public eNewParcel8(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            // расширенный кадастровый номер
            eCadNumPlot8 cad = eCadNumPlot8.Parse(obj.zuVellenixlNumber);
            // Doc is assigned before anything else because every element below, including Node, is
            // created through it. An XmlNode created by one XmlDocument cannot be appended into
            // another document's tree, because AppendChild throws ArgumentException.
            Doc = doc;
            // Node is filled here but never attached to Doc, so the finished NewParcel element is
            // left detached for whatever code holds this object.
            Node = Doc.CreateElement("NewParcel");
            // The object's zuVellenixlNumber becomes the Definition attribute. The same value is
            // also passed to the region lookup in the address section and to the contour lookup
            // that chooses the geometry writer.
            AddAttribute(Doc, Node, "Definition", obj.zuVellenixlNumber, false);

            // Two-character code taken from the vellenixl block when it has at least two
            // characters, for example "77:01:0001" gives "77"; a shorter or empty block keeps
            // "98".
            string _prCodeOKATO = "98";

            // кадастровый квартал
            XmlNode zuNew_VellenixlBlock = Doc.CreateElement("VellenixlBlock");
            // The block value is read back through InnerText, not through obj, for the
            // two-character code below. It is written even when empty, because the append further
            // down is unconditional.
            zuNew_VellenixlBlock.InnerText = obj.zuVellenixlBlock;

            // The Length > 1 test guards Substring(0, 2). On a one-character block, Substring(0,
            // 2) would throw ArgumentOutOfRangeException.
            if (zuNew_VellenixlBlock.InnerText.Length > 1)
                _prCodeOKATO = zuNew_VellenixlBlock.InnerText.Substring(0, 2);

            // Appended right after the Definition attribute is set, so VellenixlBlock is always
            // the first child element of NewParcel.
            Node.AppendChild(zuNew_VellenixlBlock);

            // ранее присвоенные кадастровые номера
            AllPrevVellenixlNumber[] prevCadnums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,  ALLICFileType.gilNewParcels);
            // The PrevVellenixlNumbers element is created only when there are stored numbers, and
            // appended only when at least one of them passes the format test below.
            if (prevCadnums.Length > 0)
            {
                // Created inside the Length > 0 branch, so an empty lookup result creates no
                // element at all.
                XmlNode zuNew_CLPrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                bool flg = false;
                foreach (AllPrevVellenixlNumber prevcn in prevCadnums)
                {
                    // Every digit 0 through 9 is removed and the remainder must equal ":::". So
                    // apart from digits, a number must contain exactly three colons and nothing
                    // else. Example: "77:01:0001234:56" reduces to ":::" and is kept;
                    // "77:01:0001234" reduces to "::" and is skipped; "77:01:0001234:5a" reduces
                    // to ":::a" and is skipped. Empty segments are not rejected, so ":::" on its
                    // own also passes.
                    if (prevcn.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        flg = true;
                        // Numbers that pass are written unchanged in lookup order. Numbers that
                        // fail are dropped silently, with no message or substitute.
                        AddNode(Doc, zuNew_CLPrevVellenixlNumbers, "VellenixlNumber", prevcn.VellenixlNumber, true);
                    }
                }
                // flg stays false when every stored number fails the test. In that case the
                // prepared element is discarded, and the output looks the same as when there were
                // no stored numbers.
                if (flg)
                    Node.AppendChild(zuNew_CLPrevVellenixlNumbers);
            }

            // Кадастровые номера, присвоенные при пере раде
            XmlNode zu_ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // Set when any of the four number kinds below yields output; the
            // ProvidingPassVellenixlNumbers element is appended only then.
            bool fnd13 = false;
            // The four lookups run in a fixed order so the children come out as VellenixlNumber,
            // then Definition, then Other, then Documents.
            AllProvidingPassVellenixlNumber[] cadnums = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ICVellenixl);
            // All four lookups use the same object id and the same int.MinValue second argument;
            // only the ALLICNumberType differs. Each non-empty result sets fnd13 before its loop,
            // because every returned entry produces a child.
            if (cadnums.Length > 0)
            {
                fnd13 = true;
                foreach (AllProvidingPassVellenixlNumber cadnum in cadnums)
                {
                    AddNode(Doc, zu_ProvidingPassVellenixlNumbers, "VellenixlNumber", cadnum.Number, true);
                }
            }

            // ICConditional entries are written under the element name Definition, not
            // VellenixlNumber, but they go into the same ProvidingPassVellenixlNumbers container.
            AllProvidingPassVellenixlNumber[] cadnums2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ICConditional);
            if (cadnums2.Length > 0)
            {
                fnd13 = true;
                foreach (AllProvidingPassVellenixlNumber cadnum in cadnums2)
                {
                    AddNode(Doc, zu_ProvidingPassVellenixlNumbers, "Definition", cadnum.Number, true);
                }
            }

            // ICOther entries become Other children, placed after all Definition children from the
            // previous lookup.
            AllProvidingPassVellenixlNumber[] cadnums3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ICOther);
            if (cadnums3.Length > 0)
            {
                fnd13 = true;
                foreach (AllProvidingPassVellenixlNumber cadnum in cadnums3)
                {
                    AddNode(Doc, zu_ProvidingPassVellenixlNumbers, "Other", cadnum.Number, true);
                }
            }

            // ICDocuments entries are handled differently. Their Number is not written; each
            // entry's Id_Doc is resolved to a document record, and only documents selected on the
            // form produce output.
            AllProvidingPassVellenixlNumber[] cadnums4 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ICDocuments);
            if (cadnums4.Length > 0)
            {
                // Documents is a separate container that collects one child per matching selected
                // form entry. It is placed inside ProvidingPassVellenixlNumbers only after the
                // loop.
                XmlNode zu_Documents = Doc.CreateElement("Documents");
                // The two flags are set at different points. fnd13 becomes true as soon as a
                // document record resolves, while fnddoc becomes true only when a selected form
                // entry matches it. So ProvidingPassVellenixlNumbers can be appended while
                // Documents is left out.
                bool fnddoc = false;
                foreach (AllProvidingPassVellenixlNumber cadnum in cadnums4)
                {
                    // Lookup is scoped to obj.FileParent. A null result skips the entry without
                    // setting either flag, so an unresolved Id_Doc leaves no trace in the output.
                    ALLDocInfoItem rdo = ALLDocInfoItem.GetDoc(obj.FileParent, cadnum.Id_Doc);
                    if (rdo != null)
                    {
                        fnd13 = true;
                        string pr_doNameOrg = rdo.doDocName;
                        // Each text field is normalised the same way: null or "" becomes "б/н" for
                        // name, series and number, and "н/н" for the issuing organ. The | operator
                        // evaluates both comparisons, which cannot throw because string == accepts
                        // null.
                        if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                            pr_doNameOrg = "б/н";

                        // ищем серию документа
                        string pr_doSeries = rdo.doDocSeries;
                        if (pr_doSeries == string.Empty | pr_doSeries == null)
                            pr_doSeries = "б/н";
                        // ищем номер документа
                        string pr_doNumDoc = rdo.doDocNum;
                        if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                            pr_doNumDoc = "б/н";

                        // Орган, выдавший документ
                        string pr_doIssueOrgName = rdo.doIssueOrgName;
                        if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                            pr_doIssueOrgName = "н/н";
                        // Дата выдачи документа
                        string pr_doDate = string.Empty;
                        // DateTime.MinValue marks an absent date and leaves an empty string. Any
                        // other value is formatted as four-digit year, month and day joined by
                        // hyphens, so every date sent to AddDocument has a single fixed layout
                        // whatever the current culture.
                        if (rdo.doDocDate != DateTime.MinValue)
                            pr_doDate = rdo.doDocDate.ToString("yyyy-MM-dd");
                        // Дата вступления в силу документа
                        string pr_doStartActionDate = string.Empty;
                        // GetStartDate is called once for the test and again for formatting. Both
                        // calls are made on the same rdo with nothing in between, so the value
                        // that passed the test is the one that gets formatted.
                        if (rdo.GetStartDate() != DateTime.MinValue)
                            pr_doStartActionDate = rdo.GetStartDate().ToString("yyyy-MM-dd");

                        // Дата создания документа
                        string pr_doDateCreate = string.Empty;
                        if (rdo.doDateCreate != DateTime.MinValue)
                            pr_doDateCreate = rdo.doDateCreate.ToString("yyyy-MM-dd");
                        // Дата коррекции документа
                        string pr_doDateUpdate = string.Empty;
                        if (rdo.doDateUpdate != DateTime.MinValue)
                            pr_doDateUpdate = rdo.doDateUpdate.ToString("yyyy-MM-dd");

                        // Масштаб
                        string pr_achDocPurposeText = rdo.doScaleDoc;
                        // Only a null scale changes here; an empty scale is replaced by the same
                        // empty string. AddDocument therefore never receives null for this
                        // argument.
                        if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                            pr_achDocPurposeText = string.Empty;
                        // копируем данные из списка использування
                        foreach (usListDocMulti usd in frmRub.SelectListDoc)
                        {
                            // Every entry in frmRub.SelectListDoc is checked, so a document
                            // selected more than once produces one Document element per matching
                            // entry, each with that entry's code, page count and link. The null
                            // check must come before Doc.Id is read. In the next condition, ==
                            // binds tighter than &, so it reads SelectUse & (Doc.Id == rdo.Id).
                            if (usd.Doc != null)
                                if ((usd.SelectUse & usd.Doc.Id == rdo.Id))
                                {
                                    fnddoc = true;
                                    // The same fixed string "558403170000" is passed in every
                                    // AddDocument call in this constructor. The document's code
                                    // comes from the form entry's SelectItem, not from the
                                    // document record.
                                    AddDocument(doc, zu_Documents, "Document", usd.SelectItem.Code, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doStartActionDate, pr_doIssueOrgName, "558403170000", usd.SelectCountPages.ToString(), usd.SelectLink, dest, pr_achDocPurposeText, pr_doDateCreate, pr_doDateUpdate, usd.Doc.Id, usd.Doc);
                                }
                        }
                    }
                }
                // Documents is placed inside ProvidingPassVellenixlNumbers, after any number
                // children added above.
                if (fnddoc)
                    zu_ProvidingPassVellenixlNumbers.AppendChild(zu_Documents);
            }

            // The container was created unconditionally before the four lookups; it reaches
            // NewParcel only if one of them set fnd13.
            if (fnd13)
                Node.AppendChild(zu_ProvidingPassVellenixlNumbers);

            //раздел 2.1. Описание объекта недвижимости, внутренних частей (в составе единого недвижимого комплекса)
            XmlNode zu_ObjectRealty = Doc.CreateElement("ObjectRealty");

            //раздел 2.1.2. Внутренние кадастровые номера земельных участков (в составе единого недвижимого комплекса)
            bool fnd212 = false;
            // fnd2111 and fnd2113 record, separately, whether each sub-list got at least one
            // child. ObjectRealty is attached only if at least one of them did.
            bool fnd2111 = false;

            // Inner numbers and old numbers are gathered first and only then placed under
            // ObjectRealty, so InnerVellenixlNumbers always precedes OldNumbers.
            AllInnerVellenixlNumber[] incadnums = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.gilNewParcels);
            

            // Created even when the lookup is empty; unlike PrevVellenixlNumbers, it is attached
            // later only when a flag says it has children.
            XmlNode zuNew_InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
            if (incadnums.Length > 0)
            {
                foreach (AllInnerVellenixlNumber incadnum in incadnums)
                {
                    // The flag is set inside the loop, which runs only for a non-empty array. So
                    // fnd2111 is true exactly when at least one VellenixlNumber child was added.
                    fnd2111 = true;
                    XmlNode natObjectRealty_InnerVellenixlNumbers_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    // Inner numbers are copied as stored, without the three-colon format test
                    // applied to previous numbers.
                    natObjectRealty_InnerVellenixlNumbers_VellenixlNumber.InnerText = incadnum.VellenixlNumber;
                    zuNew_InnerVellenixlNumbers.AppendChild(natObjectRealty_InnerVellenixlNumbers_VellenixlNumber);
                }
            }

            //раздел 2.1.3. Учетные номера
            bool fnd2113 = false;

            // Old numbers use the same object id and ALLICFileType.gilNewParcels as the
            // inner-number lookup above.
            AllOldNumber[] oldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.gilNewParcels);

            XmlNode zuNew_OldNumbers = Doc.CreateElement("OldNumbers");
            if (oldNumbers.Length > 0)
            {
                foreach (AllOldNumber oldNumber in oldNumbers)
                {
                    fnd2113 = true;
                    XmlNode natObjectRealty_OldNumber = Doc.CreateElement("OldNumber");
                    // Each OldNumber carries its data only as Type and Number attributes and has
                    // no text content.
                    AddAttribute(Doc, natObjectRealty_OldNumber, "Type", oldNumber.Type_Number, true);
                    AddAttribute(Doc, natObjectRealty_OldNumber, "Number", oldNumber.Number, true);
                    zuNew_OldNumbers.AppendChild(natObjectRealty_OldNumber);
                }
            }

            // вставляем раздел
            if (fnd2111)
                zu_ObjectRealty.AppendChild(zuNew_InnerVellenixlNumbers);
            // Appended after InnerVellenixlNumbers, so the two sub-lists keep that order even
            // though either may be missing.
            if (fnd2113)
                zu_ObjectRealty.AppendChild(zuNew_OldNumbers);
            // Using | rather than || makes no difference here, because both operands are plain
            // booleans.
            if (fnd2113 | fnd2111)
                Node.AppendChild(zu_ObjectRealty);

            //раздел 2.2. Сведения о площади объекта недвижимости
            XmlNode zuNew_Area = Doc.CreateElement("Area");

            //раздел 2.2.1. Площадь
            XmlNode natObjectRealty_Area_Area = Doc.CreateElement("Area");
            // ToString("0") rounds the adjusted area to a whole number. Example: 1234.6 gives
            // "1235" and 1234.4 gives "1234". With no decimals, the culture's decimal separator
            // never appears.
            natObjectRealty_Area_Area.InnerText = obj.zuAdjustSquare.ToString("0");

            //раздел 2.2.2. Единица измерения площади объекта недвижимости
            XmlNode natObjectRealty_Area_Unit = Doc.CreateElement("Unit");
            // The unit is the fixed code "055" for every parcel; the MinArea and MaxArea blocks
            // below use the same code.
            natObjectRealty_Area_Unit.InnerText = "055";

            //раздел 2.2.3. Погрешность измерения
            XmlNode natObjectRealty_Area_Inaccuracy = Doc.CreateElement("Inaccuracy");
            // Any comma becomes a point, so a value stored as "3,5" is written as "3.5" whatever
            // decimal separator produced the stored string.
            natObjectRealty_Area_Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

            // ToString("0") always yields at least one character, so this test always passes and
            // Area is always written. Inaccuracy, on the other hand, is skipped when the error
            // string is empty.
            if (natObjectRealty_Area_Area.InnerText != string.Empty) zuNew_Area.AppendChild(natObjectRealty_Area_Area);
            zuNew_Area.AppendChild(natObjectRealty_Area_Unit);
            if (natObjectRealty_Area_Inaccuracy.InnerText != string.Empty) zuNew_Area.AppendChild(natObjectRealty_Area_Inaccuracy);

            // The Area section is appended unconditionally; Unit is always inside it.
            Node.AppendChild(zuNew_Area);

            // Адрес земельного участка
            XmlNode zuNew_Address = Doc.CreateElement("Address");
            // zuOrient true gives "0" and false gives "1". The same flag is passed to the
            // Other-text lookup below, so the attribute and the Other text are derived from one
            // source.
            AddAttribute(Doc,zuNew_Address, "AddressOrLocation", obj.zuOrient?"0":"1", true);

            // Код ОКАТО
            string natObjectRealty_Address_OKATO_Value = refKLADR.XMLOKATO(obj.zuAddress);
            // Address children come out in a fixed order: OKATO, KLADR, PostalCode, Region, then
            // the named address levels from District to Apartment, then Other, then any supporting
            // Document. All values come from refKLADR lookups on obj.zuAddress; only the Region
            // lookup also receives the parcel's zuVellenixlNumber.
            AddNode(Doc, zuNew_Address, "OKATO", natObjectRealty_Address_OKATO_Value, false);

            // Код КЛАДР
            string natObjectRealty_Address_KLADR_Value = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, zuNew_Address, "KLADR", natObjectRealty_Address_KLADR_Value, true);

            // Индекс
            string natObjectRealty_Address_PostCode_Value = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, zuNew_Address, "PostalCode", natObjectRealty_Address_PostCode_Value, false);

            // Код региона
            string natObjectRealty_Address_Region_Value = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, zuNew_Address, "Region", natObjectRealty_Address_Region_Value, true);

            // Район
            KLADRLevel pr_District = refKLADR.XMLDistrict(obj.zuAddress);
            // Each address level follows the same pattern: a level whose isEmptyName is true is
            // skipped completely. A present level is written as an empty element that carries its
            // text only in attributes.
            if (!pr_District.isEmptyName)
            {
                XmlNode nat_Address_District = Doc.CreateElement("District");
                AddAttribute(Doc, nat_Address_District, "Name", pr_District.NameLevel, false);
                AddAttribute(Doc, nat_Address_District, "Type", pr_District.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_District);
            }

            // Город
            KLADRLevel pr_City = refKLADR.XMLCity(obj.zuAddress);
            if (!pr_City.isEmptyName)
            {
                XmlNode nat_Address_City = Doc.CreateElement("City");
                AddAttribute(Doc, nat_Address_City, "Name", pr_City.NameLevel, false);
                AddAttribute(Doc, nat_Address_City, "Type", pr_City.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_City);
            }

            // Городской район
            KLADRLevel pr_UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!pr_UrbanDistrict.isEmptyName)
            {
                XmlNode nat_Address_UrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nat_Address_UrbanDistrict, "Name", pr_UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, nat_Address_UrbanDistrict, "Type", pr_UrbanDistrict.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_UrbanDistrict);
            }

            // Сельсовет
            KLADRLevel pr_Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!pr_Soviet.isEmptyName)
            {
                XmlNode nat_Address_Soviet = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nat_Address_Soviet, "Name", pr_Soviet.NameLevel, false);
                AddAttribute(Doc, nat_Address_Soviet, "Type", pr_Soviet.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Soviet);
            }

            // Населённый пункт
            KLADRLevel pr_Locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!pr_Locality.isEmptyName)
            {
                XmlNode nat_Address_Locality = Doc.CreateElement("Locality");
                AddAttribute(Doc, nat_Address_Locality, "Name", pr_Locality.NameLevel, false);
                AddAttribute(Doc, nat_Address_Locality, "Type", pr_Locality.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Locality);
            }

            // Элемент улично-дорожной сети
            KLADRLevel pr_Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!pr_Street.isEmptyName)
            {
                XmlNode nat_Address_Street = Doc.CreateElement("Street");
                AddAttribute(Doc, nat_Address_Street, "Name", pr_Street.NameLevel, false);
                AddAttribute(Doc, nat_Address_Street, "Type", pr_Street.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Street);
            }

            // Элемент планировочной структуры
            KLADRLevel pr_Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!pr_Level1.isEmptyName)
            {
                // From Level1 onward, including Apartment, the level's NameLevel goes into an
                // attribute called Value instead of Name. The Type attribute is the same as for
                // the higher levels.
                XmlNode nat_Address_Level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nat_Address_Level1, "Value", pr_Level1.NameLevel, false);
                AddAttribute(Doc, nat_Address_Level1, "Type", pr_Level1.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Level1);
            }

            // Элемент планировочной структуры
            KLADRLevel pr_Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!pr_Level2.isEmptyName)
            {
                XmlNode nat_Address_Level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nat_Address_Level2, "Value", pr_Level2.NameLevel, false);
                AddAttribute(Doc, nat_Address_Level2, "Type", pr_Level2.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Level2);
            }

            // Элемент планировочной структуры
            KLADRLevel pr_Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!pr_Level3.isEmptyName)
            {
                XmlNode nat_Address_Level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nat_Address_Level3, "Value", pr_Level3.NameLevel, false);
                AddAttribute(Doc, nat_Address_Level3, "Type", pr_Level3.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Level3);
            }

            // Код квартиры (на последнем уровне)
            KLADRLevel pr_Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!pr_Apartment.isEmptyName)
            {
                XmlNode nat_Address_Apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nat_Address_Apartment, "Value", pr_Apartment.NameLevel, false);
                AddAttribute(Doc, nat_Address_Apartment, "Type", pr_Apartment.TypeLevel, false);
                zuNew_Address.AppendChild(nat_Address_Apartment);
            }

            // Адрес
            string natObjectRealty_Address_Other_Value = refKLADR.XMLOtherRF(obj.zuAddress, obj.zuOrient);
            // Other is added after every address level, so it follows Apartment when Apartment is
            // present.
            AddNode(Doc, zuNew_Address, "Other", natObjectRealty_Address_Other_Value, false);

            // Сведения о документе, на основании которого внесен адрес
            long _docid = obj.zuAddressDocId;
            // A document id equal to int.MinValue means no document. The int constant widens to
            // long for the comparison, so only that exact long value is treated as absent.
            if (_docid != int.MinValue)
            {
                // Resolved in obj.FileParent like the numbered documents above. A null record
                // means the Address gets no Document child.
                ALLDocInfoItem rdo = ALLDocInfoItem.GetDoc(obj.FileParent, _docid);
                if (rdo != null)
                {
                    // ищем наименование документа
                    string pr_doNameOrg = rdo.doDocName;
                    // The field clean-up repeats the rules used for the numbered documents, so an
                    // address document with no name, series or number appears as "б/н" in those
                    // fields.
                    if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                        pr_doNameOrg = "б/н";

                    // ищем серию документа
                    string pr_doSeries = rdo.doDocSeries;
                    if (pr_doSeries == string.Empty | pr_doSeries == null)
                        pr_doSeries = "б/н";
                    // ищем номер документа
                    string pr_doNumDoc = rdo.doDocNum;
                    if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                        pr_doNumDoc = "б/н";

                    // Орган, выдавший документ
                    string pr_doIssueOrgName = rdo.doIssueOrgName;
                    if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                        pr_doIssueOrgName = "н/н";
                    // Дата выдачи документа
                    string pr_doDate = string.Empty;
                    if (rdo.doDocDate != DateTime.MinValue)
                        pr_doDate = rdo.doDocDate.ToString("yyyy-MM-dd");
                    // Дата вступления в силу документа
                    string pr_doStartActionDate = string.Empty;
                    if (rdo.GetStartDate() != DateTime.MinValue)
                        pr_doStartActionDate = rdo.GetStartDate().ToString("yyyy-MM-dd");

                    // Дата создания документа
                    string pr_doDateCreate = string.Empty;
                    if (rdo.doDateCreate != DateTime.MinValue)
                        pr_doDateCreate = rdo.doDateCreate.ToString("yyyy-MM-dd");
                    // Дата коррекции документа
                    string pr_doDateUpdate = string.Empty;
                    if (rdo.doDateUpdate != DateTime.MinValue)
                        pr_doDateUpdate = rdo.doDateUpdate.ToString("yyyy-MM-dd");

                    // Масштаб
                    string pr_achDocPurposeText = rdo.doScaleDoc;
                    if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                        pr_achDocPurposeText = string.Empty;

                    // копируем данные из списка использування
                    foreach (usListDocMulti usd in frmRub.SelectListDoc)
                    {
                        // Matching entries add an element named Document directly inside Address.
                        // Because this runs after Other, any documents are the last children of
                        // Address.
                        if (usd.Doc != null)
                            if ((usd.SelectUse & usd.Doc.Id == rdo.Id))
                            {
                                AddDocument(doc, zuNew_Address, "Document", usd.SelectItem.Code, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doStartActionDate, pr_doIssueOrgName, "558403170000", usd.SelectCountPages.ToString(), usd.SelectLink, dest, pr_achDocPurposeText, pr_doDateCreate, pr_doDateUpdate, usd.Doc.Id, usd.Doc);
                            }
                    }
                }
            }
            // Address is appended whether or not any address level or document was found; at
            // minimum it carries the AddressOrLocation attribute and the lookup nodes added above.
            Node.AppendChild(zuNew_Address);

            //раздел 2.4. Категория земель
            XmlNode zuNew_Category = Doc.CreateElement("Category");
            // The category code is written as an attribute of Category itself. The same code
            // controls, further down, whether forest data is emitted.
            AddAttribute(Doc, zuNew_Category, "Category", obj.zuCategoryCode, false);

            // Сведения о документе, на основании которого внесена категория
            long _categorydocid = obj.zuCategoryDocId;
            // Same absent-id convention as the address document. Here the resulting child element
            // is named DocCategory.
            if (_categorydocid != int.MinValue)
            {
                // A category document that is not found in obj.FileParent leaves Category with
                // only its attribute.
                ALLDocInfoItem rdo = ALLDocInfoItem.GetDoc(obj.FileParent, _categorydocid);
                if (rdo != null)
                {
                    // ищем наименование документа
                    string pr_doNameOrg = rdo.doDocName;
                    if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                        pr_doNameOrg = "б/н";

                    // ищем серию документа
                    string pr_doSeries = rdo.doDocSeries;
                    if (pr_doSeries == string.Empty | pr_doSeries == null)
                        pr_doSeries = "б/н";
                    // ищем номер документа
                    string pr_doNumDoc = rdo.doDocNum;
                    if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                        pr_doNumDoc = "б/н";

                    // Орган, выдавший документ
                    string pr_doIssueOrgName = rdo.doIssueOrgName;
                    if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                        pr_doIssueOrgName = "н/н";
                    // Дата выдачи документа
                    string pr_doDate = string.Empty;
                    if (rdo.doDocDate != DateTime.MinValue)
                        pr_doDate = rdo.doDocDate.ToString("yyyy-MM-dd");
                    // Дата вступления в силу документа
                    string pr_doStartActionDate = string.Empty;
                    if (rdo.GetStartDate() != DateTime.MinValue)
                        pr_doStartActionDate = rdo.GetStartDate().ToString("yyyy-MM-dd");

                    // Дата создания документа
                    string pr_doDateCreate = string.Empty;
                    if (rdo.doDateCreate != DateTime.MinValue)
                        pr_doDateCreate = rdo.doDateCreate.ToString("yyyy-MM-dd");
                    // Дата коррекции документа
                    string pr_doDateUpdate = string.Empty;
                    if (rdo.doDateUpdate != DateTime.MinValue)
                        pr_doDateUpdate = rdo.doDateUpdate.ToString("yyyy-MM-dd");

                    // Масштаб
                    string pr_achDocPurposeText = rdo.doScaleDoc;
                    if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                        pr_achDocPurposeText = string.Empty;

                    // копируем данные из списка использування
                    foreach (usListDocMulti usd in frmRub.SelectListDoc)
                    {
                        // Only entries selected on the form and pointing at this same record
                        // contribute. Each match adds one DocCategory child inside Category.
                        if (usd.Doc != null)
                            if ((usd.SelectUse & usd.Doc.Id == rdo.Id))
                            {
                                AddDocument(doc, zuNew_Category, "DocCategory", usd.SelectItem.Code, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doStartActionDate, pr_doIssueOrgName, "558403170000", usd.SelectCountPages.ToString(), usd.SelectLink, dest, pr_achDocPurposeText, pr_doDateCreate, pr_doDateUpdate, usd.Doc.Id, usd.Doc);
                            }
                    }
                }
            }
            // Category is always appended, right after Address.
            Node.AppendChild(zuNew_Category);

            //раздел 2.5. Сведения о лесах
            XmlNode zuNew_NaturalObject = Doc.CreateElement("NaturalObject");

            //раздел 2.5.1. Категория защитных лесов
            XmlNode zuNew_NaturalObject_Kind = Doc.CreateElement("Kind");
            // Kind is attached to NaturalObject even when empty. Whether NaturalObject reaches the
            // output depends on Kind and the category code, tested below.
            zuNew_NaturalObject_Kind.InnerText = obj.zuForest_Kind;
            zuNew_NaturalObject.AppendChild(zuNew_NaturalObject_Kind);

            //раздел 2.5.2. Целевое назначение леса
            XmlNode zuNew_NaturalObject_ForestUse = Doc.CreateElement("ForestUse");
            zuNew_NaturalObject_ForestUse.InnerText = obj.zuForest_Use;
            // ForestUse and ProtectiveForest are included only when non-empty, so NaturalObject
            // may contain Kind alone.
            if (obj.zuForest_Use != string.Empty) zuNew_NaturalObject.AppendChild(zuNew_NaturalObject_ForestUse);

            //раздел 2.5.3. Ценные леса
            XmlNode zuNew_NaturalObject_ProtectiveForest = Doc.CreateElement("ProtectiveForest");
            zuNew_NaturalObject_ProtectiveForest.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty) zuNew_NaturalObject.AppendChild(zuNew_NaturalObject_ProtectiveForest);            
            // Forest data is emitted only when Kind is non-empty and the category code is exactly
            // "003005000000". With any other category code, the forest fields are dropped even if
            // they are filled.
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode == "003005000000")
            Node.AppendChild(zuNew_NaturalObject);
            
            //раздел 2.6. Сведения о разрешенном использовании земельного участка(без учета Постановления Правительства РФ от 10 января 2011 г. N 19)
            string natDocName = "DocUtilization";
            // The element name and the document element name both switch together with the code's
            // first character, so a LandUse element always carries DocLandUse children and a
            // Utilization element always carries DocUtilization children.
            string natNatural_Element = "Utilization";
            bool LandUse = false;
            // The empty-string check guards the [0] index. A code whose first character is '2'
            // selects the LandUse form; any other first character, or an empty code, keeps
            // Utilization.
            if (obj.zuUtilizationCode != string.Empty)
                LandUse = obj.zuUtilizationCode[0] == '2';
            if (LandUse) natNatural_Element = "LandUse";
            XmlNode zuNew_Utilization = Doc.CreateElement(natNatural_Element);
            if (LandUse)
            {
                // In the LandUse form only the code is written, under the attribute name LandUse.
                // ByDoc is not written in this branch.
                AddAttributeIfNotEmpty(Doc, zuNew_Utilization, "LandUse", obj.zuUtilizationCode);
                natDocName = "DocLandUse";
            }
            else
            {
                // In the Utilization form both ByDoc and the code are written, each through the
                // helper that skips empty values.
                AddAttributeIfNotEmpty(Doc, zuNew_Utilization, "ByDoc", obj.zuUtilizationByDoc);
                AddAttributeIfNotEmpty(Doc, zuNew_Utilization, "Utilization", obj.zuUtilizationCode);
            }

            // Сведения о документе, на основании которого внесено разрешенное использование
            long _utilizationdocid = obj.zuUtilizationDocId;
            // Same absent-id convention as for the address and category documents; the child name
            // comes from natDocName chosen above.
            if (_utilizationdocid != int.MinValue)
            {
                ALLDocInfoItem rdo = ALLDocInfoItem.GetDoc(obj.FileParent, _utilizationdocid);
                if (rdo != null)
                {
                    // ищем наименование документа
                    string pr_doNameOrg = rdo.doDocName;
                    if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                        pr_doNameOrg = "б/н";

                    // ищем серию документа
                    string pr_doSeries = rdo.doDocSeries;
                    if (pr_doSeries == string.Empty | pr_doSeries == null)
                        pr_doSeries = "б/н";
                    // ищем номер документа
                    string pr_doNumDoc = rdo.doDocNum;
                    if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                        pr_doNumDoc = "б/н";

                    // Орган, выдавший документ
                    string pr_doIssueOrgName = rdo.doIssueOrgName;
                    if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                        pr_doIssueOrgName = "н/н";
                    // Дата выдачи документа
                    string pr_doDate = string.Empty;
                    if (rdo.doDocDate != DateTime.MinValue)
                        pr_doDate = rdo.doDocDate.ToString("yyyy-MM-dd");
                    // Дата вступления в силу документа
                    string pr_doStartActionDate = string.Empty;
                    if (rdo.GetStartDate() != DateTime.MinValue)
                        pr_doStartActionDate = rdo.GetStartDate().ToString("yyyy-MM-dd");

                    // Дата создания документа
                    string pr_doDateCreate = string.Empty;
                    if (rdo.doDateCreate != DateTime.MinValue)
                        pr_doDateCreate = rdo.doDateCreate.ToString("yyyy-MM-dd");
                    // Дата коррекции документа
                    string pr_doDateUpdate = string.Empty;
                    if (rdo.doDateUpdate != DateTime.MinValue)
                        pr_doDateUpdate = rdo.doDateUpdate.ToString("yyyy-MM-dd");

                    // Масштаб
                    string pr_achDocPurposeText = rdo.doScaleDoc;
                    if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                        pr_achDocPurposeText = string.Empty;

                    // копируем данные из списка использування
                    foreach (usListDocMulti usd in frmRub.SelectListDoc)
                    {
                        // Each selected entry that points at this record adds one child named by
                        // natDocName inside the permitted-use element.
                        if (usd.Doc != null)
                            if ((usd.SelectUse & usd.Doc.Id == rdo.Id))
                            {
                                AddDocument(doc, zuNew_Utilization, natDocName, usd.SelectItem.Code, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doStartActionDate, pr_doIssueOrgName, "558403170000", usd.SelectCountPages.ToString(), usd.SelectLink, dest, pr_achDocPurposeText, pr_doDateCreate, pr_doDateUpdate, usd.Doc.Id, usd.Doc);
                            }
                    }
                }
            }
            // The permitted-use element is appended before eNewSubParcel8 receives Node on the
            // next statement, so anything that constructor appends under Node comes after it.
            Node.AppendChild(zuNew_Utilization);

            // Сведения об образуемом земельном участке
            eNewSubParcel8 newparcel = new eNewSubParcel8(Doc, Node, new ALLObjectInfoItem[] { obj }, CoordSys_GUID,  changeXY, frmRub, dest, false);

            // геометрия
            geomContourItem[] ctrs = (obj.zuName == ALLZUName.zConditionalPart3 ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjId, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjId, obj.zuVellenixlNumber));
            // More than one contour sends the contours to eContours8 with the element names
            // "NewContour" and "Definition". One contour, or none, falls to eEntity_Spatial8,
            // which works from obj directly and gets no contour list.
            if (ctrs.Length > 1)
                new eContours8(Doc, Node, ctrs, CoordSys_GUID,  changeXY, true, true, "NewContour", "Definition", false, true, obj, frmRub, dest);
            else
                new eEntity_Spatial8(Doc, Node, obj, null, CoordSys_GUID,  changeXY, true, true, true);

            // Минимально допустимый размер земельного участка
            XmlNode zu_MinArea = Doc.CreateElement("MinArea");
            // MinArea is always built but only appended when zuMinSize is not double.MinValue,
            // which marks an unset value. Its Area is rounded like the main area; for example
            // 600.4 gives "600", and it carries the same "055" unit.
            XmlNode zu_MinArea_Area = Doc.CreateElement("Area");
            zu_MinArea_Area.InnerText = obj.zuMinSize.ToString("0");
            XmlNode zu_MinArea_Unit = Doc.CreateElement("Unit");
            zu_MinArea_Unit.InnerText = "055";
            zu_MinArea.AppendChild(zu_MinArea_Area);
            zu_MinArea.AppendChild(zu_MinArea_Unit);
            if (obj.zuMinSize != double.MinValue) Node.AppendChild(zu_MinArea);

            // Максимально допустимый размер земельного участка
            XmlNode zu_MaxArea = Doc.CreateElement("MaxArea");
            XmlNode zu_MaxArea_Area = Doc.CreateElement("Area");
            // MaxArea repeats the MinArea pattern with zuMaxSize. When both are set, MaxArea
            // always follows MinArea.
            zu_MaxArea_Area.InnerText = obj.zuMaxSize.ToString("0");
            XmlNode zu_MaxArea_Unit = Doc.CreateElement("Unit");
            zu_MaxArea_Unit.InnerText = "055";
            zu_MaxArea.AppendChild(zu_MaxArea_Area);
            zu_MaxArea.AppendChild(zu_MaxArea_Unit);
            if (obj.zuMaxSize != double.MinValue) Node.AppendChild(zu_MaxArea);

            // Примечания
            XmlNode zuNew_Note = Doc.CreateElement("Note");
            string _note = obj.zuNoteTXT;
            zuNew_Note.InnerText = _note;
            // An empty note string leaves out the Note element altogether.
            if (_note != string.Empty)
                Node.AppendChild(zuNew_Note);

            // сведения о смежниках
            XmlNode zu_RelatedParcels = Doc.CreateElement("RelatedParcels");
            bool fnd5_2 = false;
            string pr_OwnerName = string.Empty, pr_OwnerAdres = string.Empty, pr_natSmegRight = string.Empty;
            bool fnd5_3 = false;

            // The point array is fetched once and reused by the segment loop below to turn segment
            // endpoint ids into point labels, so it must be loaded before that loop.
            geomPointItem[] points = geomPointItem.GetObjectPoints(obj.Id, true);
            foreach (geomPointItem rp in points)
            {
                pr_OwnerName = string.Empty; pr_OwnerAdres = string.Empty; pr_natSmegRight = string.Empty;
                // Neighbour records for a point are keyed by the point's Id with
                // ALLSmegZUParentType.smegPoint; segment records use segId with smegContur.
                ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(obj.FileParent, rp.Id, ALLSmegZUParentType.smegPoint);
                fnd5_3 = false;

                XmlNode zu_RelatedParcels5 = Doc.CreateElement("ParcelNeighbours");
                XmlNode zu_RelatedParcels5_Definition = Doc.CreateElement("Definition");
                // A point group is labelled with the point's OldNumView alone.
                zu_RelatedParcels5_Definition.InnerText = rp.OldNumView;
                zu_RelatedParcels5.AppendChild(zu_RelatedParcels5_Definition);

                foreach (ALLSmegZUInfoItem smeg in smegs)
                {
                    XmlNode zu_RelatedParcels5_ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                    // A neighbour counts only when it has a vellenixl number or an owner; the
                    // ParcelNeighbour element is still added to the group either way, but a group
                    // in which no neighbour counts is dropped as a whole.
                    if (smeg.smegKn != string.Empty)
                    {
                        XmlNode zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber.InnerText = smeg.smegKn;
                        zu_RelatedParcels5_ParcelNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber);
                        fnd5_3 = true; fnd5_2 = true;
                    }
                    // Whether the owner block is written depends on dopOwner being non-empty. The
                    // block itself is filled from smegRigth, OwnerName and OwnerAdres instead.
                    if (smeg.dopOwner != string.Empty)
                    {
                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight = Doc.CreateElement("NameRight");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight.InnerText = smeg.smegRigth;
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner = Doc.CreateElement("NameOwner");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner.InnerText = smeg.OwnerName;
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress = Doc.CreateElement("ContactAddress");
                        // Every occurrence of ", контактный адрес - " is removed, joining the text
                        // around it. For example "A, контактный адрес - B" becomes "AB".
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress.InnerText = smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents = Doc.CreateElement("Documents");
                        bool flgDoc = false;

                        // The whole document list of obj.FileParent is scanned again for every
                        // neighbour that has an owner. Every document whose display string matches
                        // is written, so more than one Document can appear.
                        ALLDocInfoItem[] docl = obj.FileParent.GetDocList();
                        foreach (ALLDocInfoItem doc2 in docl)
                        {
                            // Имя документа
                            string ss = doc2.doDocName + (doc2.doDocNum != null ? ", № " + doc2.doDocNum : string.Empty) + (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : string.Empty);
                            // The display string is the name, then ", № " and the number when the
                            // number is not null, then " от " and dpDocDateStr when the date is
                            // set. Example: name "Act", number "12", no date gives "Act, № 12". A
                            // non-null empty number still adds ", № ". A neighbour's Doc must
                            // equal this string exactly.
                            if (ss == smeg.Doc)
                            {
                                // наименование документа
                                string pr_doNameOrg = doc2.doDocName;
                                if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                                    pr_doNameOrg = "б/н";

                                string pr_doSeries = doc2.doDocSeries;
                                if (pr_doSeries == string.Empty | pr_doSeries == null)
                                    pr_doSeries = "б/н";

                                string pr_doNumDoc = doc2.doDocNum;
                                if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                                    pr_doNumDoc = "б/н";

                                // Орган, выдавший документ
                                string pr_doIssueOrgName = doc2.doIssueOrgName;
                                if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                                    pr_doIssueOrgName = "н/н";
                                // Дата выдачи документа
                                string pr_doDate = string.Empty;
                                if (doc2.doDocDate != DateTime.MinValue)
                                    pr_doDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                                // Дата вступления в силу документа
                                string pr_doStartActionDate = string.Empty;
                                if (doc2.GetStartDate() != DateTime.MinValue)
                                    pr_doStartActionDate = doc2.GetStartDate().ToString("yyyy-MM-dd");

                                // Дата создания документа
                                string pr_doDateCreate = string.Empty;
                                if (doc2.doDateCreate != DateTime.MinValue)
                                    pr_doDateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                                // Дата коррекции документа
                                string pr_doDateUpdate = string.Empty;
                                if (doc2.doDateUpdate != DateTime.MinValue)
                                    pr_doDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");

                                // Масштаб
                                string pr_achDocPurposeText = doc2.doScaleDoc;
                                if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                                    pr_achDocPurposeText = string.Empty;

                                flgDoc = true;
                                // The neighbour document passes its dpDocTypeCODE as the code,
                                // together with the cleaned name, series, number, issue date and
                                // issuing organ. AddSmegData writes these without the
                                // selected-entry filter used for the other documents.
                                AddSmegData(Doc, zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents, doc2.dpDocTypeCODE, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doIssueOrgName, doc2.Id, doc2);
                            }
                        }
                        // Documents is attached to OwnerNeighbour only when at least one display
                        // string matched; otherwise OwnerNeighbour holds only NameOwner and
                        // ContactAddress.
                        if (flgDoc)
                            zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents);

                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour);

                        // OwnerNeighbours, holding NameRight and one OwnerNeighbour, goes after
                        // any VellenixlNumber already added to the same ParcelNeighbour.
                        zu_RelatedParcels5_ParcelNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours);

                        fnd5_3 = true; fnd5_2 = true;
                    }
                    zu_RelatedParcels5.AppendChild(zu_RelatedParcels5_ParcelNeighbour);
                }
                if (fnd5_3)
                    zu_RelatedParcels.AppendChild(zu_RelatedParcels5);
            }

            // Segment groups are written only after all point groups, so RelatedParcels lists
            // points first, then segments.
            geomSegmentItem[] segments = geomSegmentItem.GetObjectSegments(obj.Id, true);
            foreach (geomSegmentItem rg in segments)
            {
                pr_OwnerName = string.Empty; pr_OwnerAdres = string.Empty; pr_natSmegRight = string.Empty;
                ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(obj.FileParent, rg.segId, ALLSmegZUParentType.smegContur);
                // Reset for each segment, so a segment without a counting neighbour is dropped
                // even when an earlier group was kept.
                fnd5_3 = false;

                XmlNode zu_RelatedParcels5 = Doc.CreateElement("ParcelNeighbours");
                XmlNode zu_RelatedParcels5_Definition = Doc.CreateElement("Definition");
                // The label names both endpoints through the point array loaded above. For
                // example, endpoints labelled "5" and "6" give "от т.5 до т.6".
                zu_RelatedParcels5_Definition.InnerText = "от т." + geomPointItem.FindPoint(points, rg.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(points, rg.segEndPointId).OldNumView;
                zu_RelatedParcels5.AppendChild(zu_RelatedParcels5_Definition);

                foreach (ALLSmegZUInfoItem smeg in smegs)
                {
                    XmlNode zu_RelatedParcels5_ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");
                    // Neighbour entries for segments follow the same rules as for points: a
                    // vellenixl number or a non-empty owner makes the group count.
                    if (smeg.smegKn != string.Empty)
                    {
                        XmlNode zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber.InnerText = smeg.smegKn;
                        zu_RelatedParcels5_ParcelNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_VellenixlNumber);
                        fnd5_3 = true; fnd5_2 = true;
                    }
                    if (smeg.dopOwner != string.Empty)
                    {
                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours = Doc.CreateElement("OwnerNeighbours");

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight = Doc.CreateElement("NameRight");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight.InnerText = smeg.smegRigth;
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_NameRight);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour = Doc.CreateElement("OwnerNeighbour");

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner = Doc.CreateElement("NameOwner");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner.InnerText = smeg.OwnerName;
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_NameOwner);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress = Doc.CreateElement("ContactAddress");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress.InnerText = smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_ContactAddress);

                        XmlNode zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents = Doc.CreateElement("Documents");
                        bool flgDoc = false;

                        ALLDocInfoItem[] docl = obj.FileParent.GetDocList();
                        foreach (ALLDocInfoItem doc2 in docl)
                        {
                            // Имя документа
                            string ss = doc2.doDocName + (doc2.doDocNum != null ? ", № " + doc2.doDocNum : string.Empty) + (doc2.doDocDate != DateTime.MinValue ? " от " + doc2.dpDocDateStr : string.Empty);
                            // The same exact display-string match as in the point loop links a
                            // segment neighbour's Doc to a document in the file.
                            if (ss == smeg.Doc)
                            {
                                // наименование документа
                                string pr_doNameOrg = doc2.doDocName;
                                if (pr_doNameOrg == string.Empty | pr_doNameOrg == null)
                                    pr_doNameOrg = "б/н";

                                string pr_doSeries = doc2.doDocSeries;
                                if (pr_doSeries == string.Empty | pr_doSeries == null)
                                    pr_doSeries = "б/н";

                                string pr_doNumDoc = doc2.doDocNum;
                                if (pr_doNumDoc == string.Empty | pr_doNumDoc == null)
                                    pr_doNumDoc = "б/н";

                                // Орган, выдавший документ
                                string pr_doIssueOrgName = doc2.doIssueOrgName;
                                if (pr_doIssueOrgName == string.Empty | pr_doIssueOrgName == null)
                                    pr_doIssueOrgName = "н/н";
                                // Дата выдачи документа
                                string pr_doDate = string.Empty;
                                if (doc2.doDocDate != DateTime.MinValue)
                                    pr_doDate = doc2.doDocDate.ToString("yyyy-MM-dd");
                                // Дата вступления в силу документа
                                string pr_doStartActionDate = string.Empty;
                                if (doc2.GetStartDate() != DateTime.MinValue)
                                    pr_doStartActionDate = doc2.GetStartDate().ToString("yyyy-MM-dd");

                                // Дата создания документа
                                string pr_doDateCreate = string.Empty;
                                if (doc2.doDateCreate != DateTime.MinValue)
                                    pr_doDateCreate = doc2.doDateCreate.ToString("yyyy-MM-dd");
                                // Дата коррекции документа
                                string pr_doDateUpdate = string.Empty;
                                if (doc2.doDateUpdate != DateTime.MinValue)
                                    pr_doDateUpdate = doc2.doDateUpdate.ToString("yyyy-MM-dd");

                                // Масштаб
                                string pr_achDocPurposeText = doc2.doScaleDoc;
                                if (pr_achDocPurposeText == string.Empty | pr_achDocPurposeText == null)
                                    pr_achDocPurposeText = string.Empty;

                                flgDoc = true;
                                // Each match adds another Document under this owner, in the order
                                // of the file's document list.
                                AddSmegData(Doc, zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents, doc2.dpDocTypeCODE, pr_doNameOrg, pr_doSeries, pr_doNumDoc, pr_doDate, pr_doIssueOrgName, doc2.Id, doc2);
                            }
                        }
                        if (flgDoc)
                            zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour_Documents);

                        zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours_OwnerNeighbour);

                        zu_RelatedParcels5_ParcelNeighbour.AppendChild(zu_RelatedParcels5_ParcelNeighbour_OwnerNeighbours);

                        fnd5_3 = true; fnd5_2 = true;
                    }
                    zu_RelatedParcels5.AppendChild(zu_RelatedParcels5_ParcelNeighbour);
                }
                // A segment group is kept only if at least one of its neighbours had a vellenixl
                // number or an owner.
                if (fnd5_3)
                    zu_RelatedParcels.AppendChild(zu_RelatedParcels5);
            }

            // fnd5_2 is set on every path that sets fnd5_3, so RelatedParcels is appended exactly
            // when at least one point or segment group was kept. As the last append, it is the
            // final child of NewParcel.
            if (fnd5_2)
                Node.AppendChild(zu_RelatedParcels);

        }

        #endregion
    }
}
