/*
 * Builds a technical-plan XML package for a set of objects that share one parent file, then signs
 * it, archives it and runs a schema check. SavePackage is the entry point. It creates a working
 * folder named by a prefix and the package GUID, takes the user's choices from frmRubric7 and
 * EditTarget, stores the method code and scheme lists, and calls SaveGKU. SaveGKU builds the
 * XmlDocument section by section and copies attached, scheme and list files into the
 * Requests_GZK_Realty subfolder. SavePackage then collects those files for clsSigner, zips them
 * with DotNetZip and shows frmCheckXML. The constructor fixes arrObj and both GUIDs for the
 * instance, and MetodZU must be set before SaveGKU runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using ellaLix;
using clsSigner = ellaLix.clsSigner;
using System.IO;
using Ionic.Zip;
using soltaRix;

namespace xmlTP6
{
  /// <summary>
  /// Holds the objects to export and two GUIDs created once per instance. SavePackage sets MetodZU
  /// and frm before it calls SaveGKU, and SaveGKU reads MetodZU from the field rather than from a
  /// parameter.
  /// </summary>
  public class XMLOKS6 : BaseXML
  {
    /// <summary>
    /// Splits a '\r'-separated address into eight value/type pairs: even positions 0..14 hold the
    /// value, the following odd position its type. With more than one segment, positions up to 15
    /// are read; missing ones are taken as empty. Null gives all empty strings.
    /// </summary>
    public static void GetAddressView(string address, out string subject, out string tsubject, out string raion, out string traion, out string gorod, out string tgorod, out string np, out string tnp, out string street, out string tstreet, out string dom, out string tdom, out string korp, out string tkorp, out string kv, out string tkv)
    {
      // Every out parameter is assigned here first, so each return path leaves all sixteen outputs
      // defined, as C# requires.
      kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
      if (address == null)
      {
        // A null address returns at once with all sixteen outputs empty.
        kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
        return;
      }
      else
      {
        // Example: "Москва\rг\r" splits into 3 segments and is padded with 13 empties to 16, so
        // indices 0..15 are always in range. More than 16 segments are neither padded nor trimmed,
        // and only the first 16 are read. A single segment, meaning no '\r', skips all reads and
        // every output stays empty.
        string[] avg = address.Split('\r');
        if (avg.Length > 1 && avg.Length < 16) avg = avg.Concat(Enumerable.Repeat(string.Empty, 16 - avg.Length)).ToArray();
        if (avg.Length > 1)
        {
          // A value counts only when it is non-blank after trimming, but it is stored untrimmed.
          // Its type is taken only when that is non-blank too; otherwise the type stays empty. If
          // the value is blank, both stay empty even when the type segment has text.
          if (avg[0].Trim().Length > 0)
          {
            tsubject = avg[0 + 1].Trim().Length > 0 ? avg[0 + 1] : string.Empty;
            subject = avg[0];
          }

          if (avg[2].Trim().Length > 0)
          {
            traion = avg[2 + 1].Trim().Length > 0 ? avg[2 + 1] : string.Empty;
            raion = avg[2];
          }

          if (avg[4].Trim().Length > 0)
          {
            tgorod = avg[4 + 1].Trim().Length > 0 ? avg[4 + 1] : string.Empty;
            gorod = avg[4];
          }

          if (avg[6].Trim().Length > 0)
          {
            tnp = avg[6 + 1].Trim().Length > 0 ? avg[6 + 1] : string.Empty;
            np = avg[6];
          }

          if (avg[8].Trim().Length > 0)
          {
            tstreet = avg[8 + 1].Trim().Length > 0 ? avg[8 + 1] : string.Empty;
            street = avg[8];
          }

          if (avg[10].Trim().Length > 0)
          {
            tdom = avg[10 + 1].Trim().Length > 0 ? avg[10 + 1] : string.Empty;
            dom = avg[10];
          }

          if (avg[12].Trim().Length > 0)
          {
            tkorp = avg[12 + 1].Trim().Length > 0 ? avg[12 + 1] : string.Empty;
            korp = avg[12];
          }

          if (avg[14].Trim().Length > 0)
          {
            tkv = avg[14 + 1].Trim().Length > 0 ? avg[14 + 1] : string.Empty;
            kv = avg[14];
          }
        }
      }
    }

    /// <summary>
    /// Objects to export. SaveGKU and SavePackage take all file-level data from arrObj[0] (type,
    /// customer, documents, project), so the array must hold at least one item.
    /// </summary>
    private ALLObjectInfoItem[] arrObj;

    /// <summary>
    /// Created once in the constructor. Its string form becomes the folder suffix, the XML and ZIP
    /// file names and the GUID attribute of the TP root.
    /// </summary>
    private System.Guid packageGUID;
    /// <summary>
    /// Passed as a string to every section builder in SaveGKU, so all sections of one package carry
    /// the same coordinate-system identifier.
    /// </summary>
    private System.Guid coordSysGUID;

    public XMLOKS6(ALLObjectInfoItem[] arrObj)
    {
      this.packageGUID = System.Guid.NewGuid();
      this.coordSysGUID = System.Guid.NewGuid();

      this.arrObj = arrObj;
    }

    /// <summary>
    /// Holds the changeXY flag given to SavePackage. SaveGKU works from its own changeXY parameter.
    /// </summary>
    bool _changeXY = false;

    /// <summary>
    /// int.MinValue stands for "no value" and becomes an empty string; any other number is written
    /// in plain digits.
    /// </summary>
    public static string RTI(int _st) { return _st == int.MinValue ? "" : _st.ToString(); }
    /// <summary>
    /// Zero becomes "0000" and int.MinValue becomes empty. Other values are not padded: 7 gives
    /// "7", not "0007".
    /// </summary>
    public static string RTI4(int _st) { return _st == 0 ? "0000" : _st == int.MinValue ? "" : _st.ToString(); }

    /// <summary>
    /// Created by SavePackage, shown as a dialog, passed into SaveGKU, then disposed once SaveGKU
    /// returns.
    /// </summary>
    public xmlTP7.frmRubric7 frm;

    /// <summary>
    /// Scheme file paths chosen on the form. SavePackage copies them here before SaveGKU runs, and
    /// SaveGKU reads them through its parameters.
    /// </summary>
    public string[] GrafGeo = null;
    public string[] GrafSxm = null;
    public string[] GrafPlan = null;
    /// <summary>
    /// Method code resolved through dictMetod from the form's choice. Every package builder in
    /// SaveGKU receives it.
    /// </summary>
    public string MetodZU = string.Empty;

    /// <summary>
    /// Returns true only for the listed target codes; any other code, and null, gives false.
    /// SavePackage uses the result to choose the "nwh" or "chh" folder prefix and the default codes
    /// handed to the form. The single '|' evaluates every comparison, which gives the same result
    /// as '||' here.
    /// </summary>
    public static bool NewOrExist(string op)
    {
      if (op == "1" | op == "4" | op == "7" | op == "9" | op == "21" | op == "22" | op == "23" | op == "24" | op == "29" | op == "602" | op == "31" | op == "32" | op == "33" | op == "34" | op == "603" | op == "71" | op == "72" | op == "41" | op == "42" | op == "43" | op == "44" | op == "604" | op == "51" | op == "52" | op == "53" | op == "54" | op == "605" | op == "401" | op == "402" | op == "403" | op == "404")
        return true;
      else return false;
    }

    /// <summary>
    /// Appends one Document element to parent. Its children come in this order: CodeDocument, Name,
    /// Series, Number, Date (only when non-empty), IssueOrgan, AppliedFile (only when link is
    /// non-empty), and AdditionalMap (only when gr is set and the map has content). The attached
    /// file is copied into dest, and the Name attribute is written relative to the package folder.
    /// </summary>
    public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
    {
      XmlNode Document = doc.CreateElement("Document");
      // код
      XmlNode CodeDocument = doc.CreateElement("CodeDocument");
      CodeDocument.InnerText = Code;
      // имя
      XmlNode elementName = doc.CreateElement("Name");
      elementName.InnerText = Name;
      // серия
      XmlNode elementSeries = doc.CreateElement("Series");
      elementSeries.InnerText = Series;
      // номер
      XmlNode elementNumber = doc.CreateElement("Number");
      elementNumber.InnerText = Number;
      // дата начала действия
      XmlNode elementDate = doc.CreateElement("Date");
      elementDate.InnerText = Date;

      // кем выдан
      XmlNode elementIssueOrgan = doc.CreateElement("IssueOrgan");
      elementIssueOrgan.InnerText = IssueOrgan;

      // прикр. файл
      XmlNode elementAppliedFile = doc.CreateElement("AppliedFile");
      // An empty link means no file and no AppliedFile element. A non-empty link always adds the
      // element at the end, even when the file is missing.
      if (link != string.Empty)
      {
        if (File.Exists(link))
        {
          // Example: link "C:\docs\plan.scan.pdf" with docid 42 gives the last path part
          // "plan.scan.pdf", the extension "pdf", and the default name "pfile42.pdf".
          string[] _pathF = link.Split('\\');
          string[] _nameF = _pathF[_pathF.Length - 1].Split('.');
          string namepFD = "pfile" + docid.ToString() + "." + _nameF[_nameF.Length - 1];

          // When the document is not flagged doECP, the original file name is kept instead, here
          // "plan.scan.pdf".
          if (!docum.doECP)
          {
            namepFD = _pathF[_pathF.Length - 1];
            // If dest already holds a file of that name with different bytes, the docid prefix
            // keeps both files, giving "42_plan.scan.pdf". Identical bytes reuse the name, and the
            // copy below is then skipped. Both files are read whole to compare them.
            if (File.Exists(dest + "\\" + namepFD) && !File.ReadAllBytes(dest + "\\" + namepFD).SequenceEqual(File.ReadAllBytes(link))) namepFD = docid.ToString() + "_" + namepFD;
            // A detached signature next to the source is copied under the final name plus ".sig",
            // unless one is already there. SavePackage relies on this: files that already have a
            // ".sig" beside them are not signed again.
            if (File.Exists(link + ".sig"))
            {
              if (!File.Exists(dest + "\\" + namepFD + ".sig")) File.Copy(link + ".sig", dest + "\\" + namepFD + ".sig", true);
            }
          }
          // An existing target is never overwritten; when two documents have the same original
          // name and different content, the second took the docid prefix above.
          if (!File.Exists(dest + "\\" + namepFD)) File.Copy(link, dest + "\\" + namepFD, true);

          // The Name path begins with the subfolder name and uses a backslash separator. It must
          // match the folder that SavePackage creates and archives.
          AddAttribute(doc, elementAppliedFile, "Kind", "01");
          AddAttribute(doc, elementAppliedFile, "Name", "Requests_GZK_Realty\\" + namepFD);
        }
        else
        {
          // For a missing file the user is told, and nothing is copied. The AppliedFile element is
          // still appended further down, but with no attributes.
          MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

      Document.AppendChild(CodeDocument);
      Document.AppendChild(elementName);
      Document.AppendChild(elementSeries);
      Document.AppendChild(elementNumber);
      // A document date of DateTime.MinValue reaches this method as an empty string, so no Date
      // element is written for it.
      if (Date != string.Empty) Document.AppendChild(elementDate);
      Document.AppendChild(elementIssueOrgan);
      if (link != string.Empty) Document.AppendChild(elementAppliedFile);
      // AdditionalMap is attached only when scale or datecreate is non-empty. A dateupdate on its
      // own is added to the map node, but does not set mapHasContent, so the map is left out.
      if (gr)
      {
        XmlNode elementAdditionalMap = doc.CreateElement("AdditionalMap");
        XmlNode elementScale = doc.CreateElement("Scale");
        elementScale.InnerText = scale;
        XmlNode elementDateMap = doc.CreateElement("DateMap");
        elementDateMap.InnerText = datecreate;
        XmlNode elementDateUpdate = doc.CreateElement("DateUpdate");
        elementDateUpdate.InnerText = dateupdate;
        bool mapHasContent = false;
        if (scale != string.Empty)
        {
          elementAdditionalMap.AppendChild(elementScale);
          mapHasContent = true;
        }
        if (datecreate != string.Empty)
        {
          elementAdditionalMap.AppendChild(elementDateMap);
          mapHasContent = true;
        }
        if (dateupdate != string.Empty) elementAdditionalMap.AppendChild(elementDateUpdate);

        if (mapHasContent) Document.AppendChild(elementAdditionalMap);
      }

      parent.AppendChild(Document);
    }

    /// <summary>
    /// Appends an AppliedFiles block to parent and returns true whenever link is non-empty. SaveGKU
    /// uses the result to decide whether to attach the Appendix element at all. File naming and
    /// copying follow the same rules as AddInputData.
    /// </summary>
    public bool AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
    {
      bool added = false;
      // Appendices are numbered by how many children parent already has. If only this method
      // appends to parent, the numbers run 1, 2, 3 with no gaps, because an empty link appends
      // nothing and uses up no number.
      int appendixNumber = parent.ChildNodes.Count + 1;
      // AppliedFiles 
      XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");
      // номер приложения
      XmlNode elementNumberAppendix = doc.CreateElement("NumberAppendix");
      elementNumberAppendix.InnerText = appendixNumber.ToString();
      // имя приложения
      XmlNode elementNameAppendix = doc.CreateElement("NameAppendix");
      elementNameAppendix.InnerText = Name;
      AppliedFiles.AppendChild(elementNumberAppendix);
      AppliedFiles.AppendChild(elementNameAppendix);

      // AppliedFile is added to the block only when the file exists. For a missing file the block
      // carries just the number and the name.
      XmlNode elementAppliedFile = doc.CreateElement("AppliedFile");
      if (link != string.Empty)
      {
        if (File.Exists(link))
        {
          string[] _pathF = link.Split('\\');
          string[] _nameF = _pathF[_pathF.Length - 1].Split('.');
          string namepFD = "pfile" + docid.ToString() + "." + _nameF[_nameF.Length - 1];

          if (!docum.doECP)
          {
            namepFD = _pathF[_pathF.Length - 1];
            if (File.Exists(dest + "\\" + namepFD) && !File.ReadAllBytes(dest + "\\" + namepFD).SequenceEqual(File.ReadAllBytes(link))) namepFD = docid.ToString() + "_" + namepFD;
            if (File.Exists(link + ".sig"))
            {
              if (!File.Exists(dest + "\\" + namepFD + ".sig")) File.Copy(link + ".sig", dest + "\\" + namepFD + ".sig", true);
            }
          }
          if (!File.Exists(dest + "\\" + namepFD)) File.Copy(link, dest + "\\" + namepFD, true);

          AddAttribute(doc, elementAppliedFile, "Kind", "01");
          AddAttribute(doc, elementAppliedFile, "Name", "Requests_GZK_Realty\\" + namepFD);
          AppliedFiles.AppendChild(elementAppliedFile);
        }
        else
        {
          MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

      // The block is appended and counted as added even when the file was missing, since only the
      // link text is checked here.
      if (link != string.Empty)
      {
        parent.AppendChild(AppliedFiles);
        added = true;
      }

      return added;
    }

    /// <summary>
    /// A single space, null, an empty string or a lone "\r" become "-". Other text, including
    /// several spaces, passes through unchanged. Comparing a null string with '!=' does not
    /// dereference it.
    /// </summary>
    private string RT(string _st) { return _st != " " & _st != null & _st != string.Empty & _st != "\r" ? _st : "-"; }
    /// <summary>
    /// Rewrites a number with two decimals after an invariant-culture parse, for example "5.1"
    /// becomes "5.10". Text that doesn't parse is returned unchanged. An empty string or "\r" gives
    /// "-".
    /// </summary>
    private string DT(string _st)
    {
      double dd;
      string _st2 = _st;
      if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dd))
      {
        // The "0.00" format uses the current culture, which is why callers replace ',' with '.' on
        // the result.
        _st2 = dd.ToString("0.00");
      }

      return _st != string.Empty & _st != "\r" ? _st2 : "-";
    }

    /// <summary>
    /// Returns smulti when multi is set and sone otherwise.
    /// </summary>
    public string GetEnd(bool multi, string sone, string smulti)
    {
        if (multi) return smulti;
        else return sone;
    }

    /// <summary>
    /// Builds the expected PDF name from the schema type and the object Id, for example Id 15 with
    /// Geodesic gives "GeodesicObject15.pdf". Any other schema type gives an empty string, and
    /// CheckFile treats that as "no file".
    /// </summary>
    private string GetFileNamePDF(enkTypeFileSchema typefile, ALLObjectInfoItem obj)
    {
      if (typefile == enkTypeFileSchema.Geodesic)
        return "GeodesicObject" + obj.Id.ToString() + ".pdf";
      else
        if (typefile == enkTypeFileSchema.Disposition)
          return "DispositionObject" + obj.Id.ToString() + ".pdf";
        else
          if (typefile == enkTypeFileSchema.Diagram)
            return "DiagramObject" + obj.Id.ToString() + ".pdf";
          else
            return string.Empty;
    }

    /// <summary>
    /// Looks for that PDF in the document folder returned by GetDocDir(true) for the object's
    /// parent file. It returns true with the full path only when the file exists; otherwise
    /// outfilename stays empty.
    /// </summary>
    private bool CheckFile(enkTypeFileSchema typefile, ALLObjectInfoItem Obj, out string outfilename)
    {
      outfilename = string.Empty;
      string filedir = Obj.FileParent.GetDocDir(true);

      string namepdf = GetFileNamePDF(typefile, Obj);
      if (namepdf != string.Empty)
      {
        if (File.Exists(filedir + "\\" + namepdf))
        {
          outfilename = filedir + "\\" + namepdf;
          return true;
        }
        else
          return false;
      }
      else return false;
    }

    /// <summary>
    /// Создание XML-файла ХП
    /// </summary>
    /// <param name="filename"></param>
    /// <param name="ki"></param>
    public void SaveGKU(string filename, itUserItem ki, bool changeXY, DateTime enddate, string fn, string[] GrafGeo, string[] GrafSxm, string[] GrafPlan, xmlTP7.frmRubric7 frm, string dest, bool sro)
    {
      // заносим статистику
      objSUBJECT_MELLETO.AddNowStatistic((long)ki.Id, 0, 1, 0, 0, 0, 0);

      // переменные
      Dictionary<string, string> hash = SetupParams.GetParamsDict();

      // создание документа
      XmlDocument doc = new XmlDocument();
      // The declaration names UTF-8, and XmlDocument.Save to a path writes the file in the
      // encoding the declaration names.
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));

      // TP is the root. Its GUID attribute is fn, which SavePackage passes as the package GUID,
      // the same value that appears in the saved file name GKUOKS_<fn>.xml.
      XmlNode element2 = doc.CreateElement("TP");
      AddAttribute(doc, element2, "GUID", fn);
      AddAttribute(doc, element2, "Version", "06");
      AddAttribute(doc, element2, "NameSoftware", "Личный кабинет КИЮ");
      AddAttribute(doc, element2, "VersionSoftware", xmlMP.clsVersion.strVersion);
      AddAttribute(doc, element2, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

      // Building - здание или UnifiedComplex - ОКС есд
      XmlNode elementEntryUnifiedComplex = null;
      // elementObject is the wrapper element named after the object kind. elementData is the node
      // built for that kind and becomes its first child.
      XmlNode elementObject = null;
      XmlNode elementData = null;

      // The kind is decided from arrObj[0] alone, in this order: Building; Flat with a flat
      // object; Flat with a parking object; Construction; UnderConstruction. Anything else,
      // including a Flat file holding another object type, becomes UnifiedComplex. Only that last
      // branch sets elementEntryUnifiedComplex, which later changes what goes under the root. The
      // Flat and parking builders take the folder before MetodZU, while the others take MetodZU
      // first.
      if (arrObj[0].FileParent.flType == ALLFileType.Building)
      {
        elementObject = doc.CreateElement("Building");
        elementData = new ePackageBuilding(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
      }
      else
        if (arrObj[0].FileParent.flType == ALLFileType.Flat & arrObj[0].objType == aldeLia.ALLObjectType.otFlat)
        {
          elementObject = doc.CreateElement("Flat");
          elementData = new ePackageFlat(doc, arrObj, CoordSysGUID.ToString(), changeXY, filename + "\\Requests_GZK_Realty", MetodZU).Node;
        }
        else
          if (arrObj[0].FileParent.flType == ALLFileType.Flat & arrObj[0].objType == aldeLia.ALLObjectType.otPark)
          {
            elementObject = doc.CreateElement("CarParkingSpace");
            elementData = new ePackageCarParking(doc, arrObj, CoordSysGUID.ToString(), changeXY, filename + "\\Requests_GZK_Realty", MetodZU).Node;
          }
          else
            if (arrObj[0].FileParent.flType == ALLFileType.Construction)
            {
              elementObject = doc.CreateElement("Construction");
              elementData = new ePackageConstruction(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
            }
            else
              if (arrObj[0].FileParent.flType == ALLFileType.UnderConstruction)
              {
                elementObject = doc.CreateElement("Uncompleted");
                elementData = new ePackageUnderConstruction(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
              }
              else
              {
                elementEntryUnifiedComplex = doc.CreateElement("UnifiedRealEstateComplex");

                elementObject = doc.CreateElement("UnifiedComplex");
                elementData = new ePackageUnifiedComplex(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
              }

      // The data node is appended first, so it comes before every section added below.
      elementObject.AppendChild(elementData);

      // раздел 1 (ГКУ работы)
      XmlNode element3 = doc.CreateElement("GeneralVellenixlWorks");
      // The vellenixl date is the date passed in by the caller, not the current time.
      AddAttribute(doc, element3, "DateVellenixl", enddate.ToString("yyyy-MM-dd"));
      // кадастровый инженер
      string nd = arrObj[0].FileParent.flNumDog;
      // The contract number and date come from the parent file and are passed to the contractor
      // node.
      DateTime dt = arrObj[0].FileParent.flDateDog;
      // The contractor block is built from the user record. Spaces and hyphens are removed from
      // SNILS, so "123-456-789 01" is written as "12345678901". enddate is used here as well as in
      // the DateVellenixl attribute.
      XmlNode element4 = new eContractor5(doc, true, ki.LastName, ki.Name, ki.PatName, ki.SNILS.Replace(" ", "").Replace("-", ""), ki.Ros_Num, ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate, ki.Sro_Name, nd, dt).Node;
      element3.AppendChild(element4);
      XmlNode element6 = doc.CreateElement("Reason");
      // The Reason text is the target text stored for the parent file.
      element6.InnerText = AllFileTarget.GetFileTarget(arrObj[0].FileParent.Id).Text_Target;
      element3.AppendChild(element6);
      XmlNode element20 = doc.CreateElement("Clients");
      XmlNode element21 = null;
      // Customer type 1 builds a person client from the customer id. Any other type builds an
      // organisation client from the subject's INN, OGRN and country, with the sro flag set only
      // for type 4.
      if (arrObj[0].FileParent.dpFileCustomerType == 1)
      {
        // заявитель - ФЛ
        element21 = new eClient5(doc, arrObj[0].FileParent.flCustomerId).Node;
      }
      else
      {
        bool sro1 = (arrObj[0].FileParent.dpFileCustomerType == 4);
        element21 = new eClient5(doc, arrObj[0].FileParent.dpFileCustomer, sro1, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
      }
      element20.AppendChild(element21);


      //доп заявители
      ALLLinkFileSubject[] als = ALLLinkFileSubject.GetList(arrObj[0].FileParent);
      // Additional applicants linked to the parent file follow the main client in Clients and use
      // the same rule: type 1 builds a person client, any other type an organisation client, with
      // the flag set only for type 4.
      if (als.Length > 0)
      {
        foreach (ALLLinkFileSubject af in als)
        {
          itSubjectItem sub = af.Subject;
          if (sub.nTypeSubject == 1)
          {
            // заявитель - ФЛ
            element21 = new eClient5(doc, sub.nSubjectID).Node;
          }
          else
          {
            bool sro1 = (sub.nTypeSubject == 4);
            element21 = new eClient5(doc, sub.urFullName, sro1, sub.urINN, sub.urOGRN, sub.urCountry).Node;
          }
          element20.AppendChild(element21);
        }
      }

      element3.AppendChild(element20);
      elementObject.AppendChild(element3);

      // раздел 2 (ХП)
      XmlNode element119 = doc.CreateElement("InputData");
      // Documents collects one Document element for each included document that has a matching
      // selected row on the form.
      XmlNode element130 = doc.CreateElement("Documents");

      // входные документы
      ALLDocInfoItem[] arrdoc = arrObj[0].FileParent.GetDocList();
      // Only documents marked doInclude are exported. An empty or null name, series or number
      // becomes "б/н" and an empty or null issuing organ "н/н". Dates equal to DateTime.MinValue
      // become empty strings.
      foreach (ALLDocInfoItem obj in arrdoc)
      {
        if (obj.doInclude)
        {
          string name = obj.doDocName;
          if (name == string.Empty || name == null) name = "б/н";

          string series = obj.doDocSeries;
          if (series == string.Empty || series == null) series = "б/н";

          string number = obj.doDocNum;
          if (number == string.Empty || number == null) number = "б/н";

          string organ = obj.doIssueOrgName;
          if (organ == string.Empty || organ == null) organ = "н/н";

          string date = string.Empty;
          if (obj.doDocDate != DateTime.MinValue) date = obj.doDocDate.ToString("yyyy-MM-dd");

          string date2 = string.Empty;
          if (obj.GetStartDate() != DateTime.MinValue) date2 = obj.GetStartDate().ToString("yyyy-MM-dd");

          string date3 = string.Empty;
          if (obj.doDateCreate != DateTime.MinValue) date3 = obj.doDateCreate.ToString("yyyy-MM-dd");

          string date4 = string.Empty;
          if (obj.doDateUpdate != DateTime.MinValue) date4 = obj.doDateUpdate.ToString("yyyy-MM-dd");

          string scale = obj.doScaleDoc;
          // A null scale becomes an empty string, so AddInputData can compare it with string.Empty
          // safely.
          if (scale == string.Empty || scale == null) scale = string.Empty;

          long iddoc = obj.Id;

          // Each selected form row whose document id equals this document adds one Document
          // element. The row supplies the code, page count and file link, and its Doc decides the
          // file-naming rule. No matching row means no element, and two matching rows give two
          // elements.
          foreach (usListDocMulti um in frm.SelectListDoc)
          {
            if (um.Doc != null)
            {
              if (um.SelectUse & um.Doc.Id == obj.Id)
              {
                AddInputData(doc, element130, um.SelectItem.Code, name, series, number, date, date2, organ, "558403170000", um.SelectCountPages.ToString(), um.SelectLink, dest, scale, date3, date4, true, iddoc, um.Doc);
              }
            }
          }
        }
      }
      // Documents is always added to InputData, even when it has no children.
      element119.AppendChild(element130);



      // The catalogue of points is loaded once and compared with every point that the project
      // reports for arrObj.
      itOMSItem[] myOMS = itOMSItem.GetList(false);
      geomOMSSimple[] strct = arrObj[0].Project.GetOMSSimple(arrObj);
      List<geomOMSSimpleXML> arrgomss = new List<geomOMSSimpleXML>();

      foreach (geomOMSSimple go in strct)
      {
        string NumAdd = string.Empty;
        string TypeAdd = string.Empty;
        string ClassAdd = string.Empty;
        string DescrAdd = string.Empty;
        bool flagisFoun = false;
        if (myOMS != null)
        {
          foreach (itOMSItem io in myOMS)
          {
            // A catalogue entry matches on equal name and on X and Y that are equal after rounding
            // to two places, so 100.004 and 100.001 both read "100". The loop does not stop at the
            // first hit, so the last matching entry supplies the type, class and description.
            if (io.Num == go.Name & io.X.ToString("0.##") == go.X.ToString("0.##") & io.Y.ToString("0.##") == go.Y.ToString("0.##"))
            {
              NumAdd = io.Num;
              TypeAdd = io.Type;
              ClassAdd = io.Class;
              DescrAdd = io.Descr;
              flagisFoun = true;
            }
          }
        }

        // Points are deduplicated against those already collected. The comparison uses the same
        // rounding, RT and DT steps used when storing them. With changeXY the stored X holds the
        // source Y, so the check compares the axes crossed.
        if (flagisFoun)
        {
          bool flagisFoun1 = false;
          foreach (geomOMSSimpleXML go1 in arrgomss)
          {
            if (!changeXY)
            {
              if (go1.Name == RT(NumAdd) & go1.X == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.Y == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
            }
            else
            {
              if (go1.Name == RT(NumAdd) & go1.Y == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.X == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
            }
          }

          if (!flagisFoun1)
          {
            // changeXY swaps the axes written for the point. The stored values have '.' as the
            // decimal separator whatever the culture.
            if (!changeXY)
              arrgomss.Add(new geomOMSSimpleXML(
              "", RT(TypeAdd), RT(NumAdd), RT(ClassAdd), DT(go.X.ToString("0.##")).Replace(",", "."), DT(go.Y.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(DescrAdd)));
            else
              arrgomss.Add(new geomOMSSimpleXML(
              "", RT(TypeAdd), RT(NumAdd), RT(ClassAdd), DT(go.Y.ToString("0.##")).Replace(",", "."), DT(go.X.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(DescrAdd)));
          }
        }
        else
        {
          // A point with no catalogue entry keeps its own name, which is also used as its
          // description. Its class is "-", and its type is "-" because TypeAdd is still empty.
          bool flagisFoun1 = false;
          foreach (geomOMSSimpleXML go1 in arrgomss)
          {
            if (!changeXY)
            {
              if (go1.Name == RT(go.Name) & go1.X == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.Y == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
            }
            else
            {
              if (go1.Name == RT(go.Name) & go1.Y == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.X == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
            }
          }

          if (!flagisFoun1)
          {
            if (!changeXY)
              arrgomss.Add(new geomOMSSimpleXML(
              "", RT(TypeAdd), RT(go.Name), RT("-"), DT(go.X.ToString("0.##")).Replace(",", "."), DT(go.Y.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(go.Name)));
            else
              arrgomss.Add(new geomOMSSimpleXML(
              "", RT(TypeAdd), RT(go.Name), RT("-"), DT(go.Y.ToString("0.##")).Replace(",", "."), DT(go.X.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(go.Name)));
          }

        }
      }

      // <GeodesicBases>
      XmlNode element118 = doc.CreateElement("GeodesicBases");
      // GeodesicBases is added to InputData, after Documents, only when at least one point was
      // collected.
      if (arrgomss.Count > 0)
      {
        foreach (geomOMSSimpleXML go in arrgomss)
        {
          // <GeodesicBase>
          XmlNode element120 = doc.CreateElement("GeodesicBase");
          // <PName>
          XmlNode element141 = doc.CreateElement("PName");
          // PName holds the description chosen above: the catalogue description for a matched
          // point, or the point's own name otherwise.
          element141.InnerText = go.Desc;
          // <PKind>
          XmlNode element142 = doc.CreateElement("PKind");
          element142.InnerText = go.Type;
          // <PKlass>
          XmlNode element143 = doc.CreateElement("PKlass");
          element143.InnerText = go.Class;
          // <OrdX>
          XmlNode element144 = doc.CreateElement("OrdX");
          element144.InnerText = go.X;
          // <OrdY>
          XmlNode element145 = doc.CreateElement("OrdY");
          element145.InnerText = go.Y;

          element120.AppendChild(element141);
          element120.AppendChild(element142);
          element120.AppendChild(element143);
          element120.AppendChild(element144);
          element120.AppendChild(element145);

          // состояние пункта
          XmlNode element146 = doc.CreateElement("ConditionPoint");
          // ConditionPoint carries the status date as an attribute, then the outer, centre and
          // marker status codes, each wrapped in its own NetworkPoints element.
          AddAttribute(doc, element146, "AsOfDate", go.StatusDate.ToString("yyyy-MM-dd"));
          XmlNode element147 = doc.CreateElement("OutdoorPoint");
          XmlNode element148 = doc.CreateElement("NetworkPoints");
          element148.InnerText = go.StatusOuterCode;
          element147.AppendChild(element148);
          element146.AppendChild(element147);

          XmlNode element149 = doc.CreateElement("CenterPoint");
          XmlNode element150 = doc.CreateElement("NetworkPoints");
          element150.InnerText = go.StatusInnerCode;
          element149.AppendChild(element150);
          element146.AppendChild(element149);

          XmlNode element161 = doc.CreateElement("Mark");
          XmlNode element162 = doc.CreateElement("NetworkPoints");
          element162.InnerText = go.StatusMarkerCode;
          element161.AppendChild(element162);
          element146.AppendChild(element161);
          element120.AppendChild(element146);

          element118.AppendChild(element120);
        }
        element119.AppendChild(element118);
      }
      // </GeodesicBases>

      // <MeansSurvey>
      XmlNode element164 = doc.CreateElement("MeansSurvey");
      // <MeanSurvey>
      bool isAppendmeanSurvey = false;
      // Measuring instruments are listed for the project's file, and MeansSurvey is attached only
      // when there is at least one.
      itSredIzmItem[] myArrSrIzm = itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
      foreach (itSredIzmItem si in myArrSrIzm)
      {
        isAppendmeanSurvey = true;
        XmlNode element166 = doc.CreateElement("MeanSurvey");
        XmlNode element167 = doc.CreateElement("Name");
        // Name and certificate go through RT, so empty values become "-". Number and Duration are
        // written as they are.
        element167.InnerText = RT(si.Name);
        XmlNode element181 = doc.CreateElement("Registration");
        XmlNode element182 = doc.CreateElement("Number");
        element182.InnerText = si.Number;
        element181.AppendChild(element182);
        XmlNode element183 = doc.CreateElement("Duration");
        element183.InnerText = si.Duration;
        element181.AppendChild(element183);
        XmlNode elementElement191 = doc.CreateElement("CertificateVerification");
        elementElement191.InnerText = RT(si.Svidetelstvo);
        element166.AppendChild(element167);
        element166.AppendChild(element181);
        element166.AppendChild(elementElement191);
        element164.AppendChild(element166);
      }
      if (isAppendmeanSurvey) element119.AppendChild(element164);
      // </MeansSurvey>
      elementObject.AppendChild(element119);

      // Flat files get no Survey section. For other files the three builders add their own parts
      // to Survey and report through out flags whether they added anything, and Survey is attached
      // only if at least one did.
      if (arrObj[0].FileParent.flType != ALLFileType.Flat)
      {
        // раздел 3
        XmlNode element180 = doc.CreateElement("Survey");

        bool isgeo;
        new eGeopoint_Opred(doc, element180, arrObj, CoordSysGUID.ToString(), changeXY, out isgeo);

        bool istg;
        new eTochn_Geopoint(doc, element180, arrObj, CoordSysGUID.ToString(), changeXY, out istg, arrObj[0].FileParent.flType);

        bool istsg;
        new eTochn_SubGeopoint(doc, element180, arrObj, CoordSysGUID.ToString(), changeXY, out istsg, arrObj[0].FileParent.flType);

        if (isgeo | istg | istsg) elementObject.AppendChild(element180);
      }

      XmlNode elementConclusion = doc.CreateElement("Conclusion");
      // Conclusion text is produced by the project from the user id and the sro flag, which
      // SavePackage always passes as true.
      elementConclusion.InnerText = arrObj[0].Project.prjEndPrintTP6Xml((long)ki.Id, sro);
      elementObject.AppendChild(elementConclusion);

      //ИЕД графики
      if (arrObj[0].FileParent.flType != ALLFileType.Flat & arrObj[0].FileParent.flType != ALLFileType.RequestStandart)
      {
        // Skipped for Flat and RequestStandart files. GrafGeo must not be null, because its Length
        // is read directly.
        if (GrafGeo.Length > 0)
        {
          string _fp = filename + "\\Requests_GZK_Realty";
          
            XmlNode scheme = doc.CreateElement("SchemeGeodesicPlotting");
            // cg counts only sources that exist. For example, if the first path is missing and the
            // second is "b.jpg", that file is copied as Sxema_Geo1.jpg. Copies overwrite earlier
            // files, and the scheme element is appended even when no source existed.
            int cg = 1;
            foreach (string src in GrafGeo)
            {
              if (File.Exists(src))
              {
                // The extension is the text after the last '.' in the whole source path.
                string[] _pathF = src.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(src, _fp + "\\Sxema_Geo" + cg.ToString() + "." + ext, true);

                XmlNode elementAppliedFile = doc.CreateElement("AppliedFile");

                AddAttribute(doc, elementAppliedFile, "Kind", "01", true);
                AddAttribute(doc, elementAppliedFile, "Name", "Requests_GZK_Realty\\Sxema_Geo" + cg.ToString() + "." + ext);

                scheme.AppendChild(elementAppliedFile);
                cg = cg + 1;
              }
            }
            elementObject.AppendChild(scheme);

          
        }
      }
      // The disposition schemes are skipped only for Flat files; RequestStandart files still get
      // them.
      if (arrObj[0].FileParent.flType != ALLFileType.Flat)
      {
        if (GrafSxm.Length > 0)
        {
          string _fp = filename + "\\Requests_GZK_Realty";
          

            // Same numbering and copying as the geodesic schemes, with the Sxema_Sxm prefix.
            XmlNode scheme = doc.CreateElement("SchemeDisposition");
            int cg = 1;
            foreach (string src in GrafSxm)
            {
              if (File.Exists(src))
              {
                string[] _pathF = src.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(src, _fp + "\\Sxema_Sxm" + cg.ToString() + "." + ext, true);

                XmlNode elementAppliedFile = doc.CreateElement("AppliedFile");

                AddAttribute(doc, elementAppliedFile, "Kind", "01", true);
                AddAttribute(doc, elementAppliedFile, "Name", "Requests_GZK_Realty\\Sxema_Sxm" + cg.ToString() + "." + ext);

                scheme.AppendChild(elementAppliedFile);
                cg = cg + 1;
              }
            }
            elementObject.AppendChild(scheme);
          
        }
      }
      if (arrObj[0].FileParent.flType != ALLFileType.Flat & arrObj[0].FileParent.flType != ALLFileType.RequestStandart)
      {
        // Skipped for Flat and RequestStandart files, like the geodesic schemes, and uses the
        // Sxema_Plan prefix.
        if (GrafPlan.Length > 0)
        {
          string _fp = filename + "\\Requests_GZK_Realty";
            
            XmlNode scheme = doc.CreateElement("DiagramContour");
            int cg = 1;
            foreach (string src in GrafPlan)
            {
              if (File.Exists(src))
              {
                string[] _pathF = src.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(src, _fp + "\\Sxema_Plan" + cg.ToString() + "." + ext, true);

                XmlNode elementAppliedFile = doc.CreateElement("AppliedFile");

                AddAttribute(doc, elementAppliedFile, "Kind", "01", true);
                AddAttribute(doc, elementAppliedFile, "Name", "Requests_GZK_Realty\\Sxema_Plan" + cg.ToString() + "." + ext);

                scheme.AppendChild(elementAppliedFile);
                cg = cg + 1;
              }
            }
            elementObject.AppendChild(scheme);  
        }
      }

      //приклад к разделу 2 перед экспликацией

      if (frm.SelectRVZip != string.Empty)
      {
        // The selected archive is copied under its own name into Requests_GZK_Realty without any
        // reference in the XML. It still ends up in the package, because SavePackage adds that
        // whole folder to the ZIP.
        string _fp = filename + "\\Requests_GZK_Realty";

        string src = frm.SelectRVZip;
        if (File.Exists(src))
        {
          FileInfo _fi = new FileInfo(src);
          File.Copy(src, _fp + "\\" + _fi.Name, true);
        }
      }
      
      if (arrObj[0].FileParent.flType != ALLFileType.Flat)
      {
        if (frm.SelectTPList != string.Empty)
        {
          // The TP list goes to the package folder itself, not to the subfolder, as TP_List.<ext>.
          // SavePackage later collects it by the pattern "TP_List*".
          string _fp = filename;

          string src = frm.SelectTPList;
          if (File.Exists(src))
          {
            string[] _pathF = src.Split('.');
            string ext = _pathF[_pathF.Length - 1];
            File.Copy(src, _fp + "\\TP_List." + ext, true);
          }
        }
      }

      // приложения к ОКС
      XmlNode elementAppendix = doc.CreateElement("Appendix");
      // The appendix covers documents marked doInMPlan and matches them to form rows as InputData
      // does. It calls AddInputDataAppendix with gr false, so no map data is written, and it is
      // attached only if at least one call returned true.
      bool isAppendAppendix = false;
      // входные документы
      ALLDocInfoItem[] arrAppendix = arrObj[0].FileParent.GetDocList();
      foreach (ALLDocInfoItem obj in arrAppendix)
      {
        if (obj.doInMPlan)
        {
          string nameAppendix = obj.doDocName;
          if (nameAppendix == string.Empty || nameAppendix == null) nameAppendix = "б/н";

          string seriesAppendix = obj.doDocSeries;
          if (seriesAppendix == string.Empty || seriesAppendix == null) seriesAppendix = "б/н";

          string numberAppendix = obj.doDocNum;
          if (numberAppendix == string.Empty || numberAppendix == null) numberAppendix = "б/н";

          string organAppendix = obj.doIssueOrgName;
          if (organAppendix == string.Empty || organAppendix == null) organAppendix = "н/н";

          string dateAppendix = string.Empty;
          if (obj.doDocDate != DateTime.MinValue) dateAppendix = obj.doDocDate.ToString("yyyy-MM-dd");

          string date2Appendix = string.Empty;
          if (obj.GetStartDate() != DateTime.MinValue) date2Appendix = obj.GetStartDate().ToString("yyyy-MM-dd");

          string date3Appendix = string.Empty;
          if (obj.doDateCreate != DateTime.MinValue) date3Appendix = obj.doDateCreate.ToString("yyyy-MM-dd");

          string date4Appendix = string.Empty;
          if (obj.doDateUpdate != DateTime.MinValue) date4Appendix = obj.doDateUpdate.ToString("yyyy-MM-dd");

          string scaleAppendix = obj.doScaleDoc;
          if (scaleAppendix == string.Empty || scaleAppendix == null) scaleAppendix = string.Empty;

          long iddocAppendix = obj.Id;

          foreach (usListDocMulti um in frm.SelectListDoc)
          {
            if (um.Doc != null)
            {
              if (um.SelectUse & um.Doc.Id == obj.Id)
              {
                bool flAppendix = AddInputDataAppendix(doc, elementAppendix, um.SelectItem.Code, nameAppendix, seriesAppendix, numberAppendix, dateAppendix, date2Appendix, organAppendix, "558403170000", um.SelectCountPages.ToString(), um.SelectLink, dest, scaleAppendix, date3Appendix, date4Appendix, false, iddocAppendix, um.Doc);
                if (flAppendix) isAppendAppendix = true;
              }
            }
          }
        }
      }
      if (isAppendAppendix) elementObject.AppendChild(elementAppendix);

      // for UnifiedComplex
      bool forEntryUnifiedComplex = false;
      // For a unified complex the object element is wrapped in UnifiedRealEstateComplex. Every
      // building or construction in the project then gets its own EntryENK with the same sections
      // as above, built for that one object.
      if (elementEntryUnifiedComplex != null)
      {
        elementEntryUnifiedComplex.AppendChild(elementObject);

        XmlNode elementEntryQU = doc.CreateElement("EntryUnifiedComplex");
        // GetObjectList(true) is read from arrObj[0]'s project, so entries come from the whole
        // project and not only from arrObj.
        ALLObjectInfoItem[] arrobjQU = arrObj[0].Project.GetObjectList(true);

        foreach (ALLObjectInfoItem oi in arrobjQU)
        {
          if (oi.objType == aldeLia.ALLObjectType.otBuilding | oi.objType == aldeLia.ALLObjectType.otConstruction)
          {
            // Marks that at least one entry exists, so that the EntryUnifiedComplex wrapper gets
            // attached.
            forEntryUnifiedComplex = true;

            XmlNode elementEntENK = doc.CreateElement("EntryENK");
            if (oi.objType == aldeLia.ALLObjectType.otBuilding)
            {
              // This single-object builder overload writes the package data for oi alone.
              elementData = new ePackageBuilding(doc, oi, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
              elementEntENK.AppendChild(elementData);
            }
            else if (oi.objType == aldeLia.ALLObjectType.otConstruction)
            {
              elementData = new ePackageConstruction(doc, oi, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
              elementEntENK.AppendChild(elementData);
            }

            // раздел 2 (ХП)
            XmlNode element119ENK = doc.CreateElement("InputData");
            XmlNode element130ENK = doc.CreateElement("Documents");

            // входные документы
            ALLDocInfoItem[] arrdocENK = oi.FileParent.GetDocList();
            // Documents come from oi's own parent file, but they are still matched against the
            // rows of the form that was opened for arrObj[0]'s file. A document appears only if
            // one of those rows refers to its id.
            foreach (ALLDocInfoItem obj in arrdocENK)
            {
              if (obj.doInclude)
              {
                string name = obj.doDocName;
                if (name == string.Empty || name == null) name = "б/н";

                string series = obj.doDocSeries;
                if (series == string.Empty || series == null) series = "б/н";

                string number = obj.doDocNum;
                if (number == string.Empty || number == null) number = "б/н";

                string organ = obj.doIssueOrgName;
                if (organ == string.Empty || organ == null) organ = "н/н";

                string date = string.Empty;
                if (obj.doDocDate != DateTime.MinValue) date = obj.doDocDate.ToString("yyyy-MM-dd");

                string date2 = string.Empty;
                if (obj.GetStartDate() != DateTime.MinValue) date2 = obj.GetStartDate().ToString("yyyy-MM-dd");

                string date3 = string.Empty;
                if (obj.doDateCreate != DateTime.MinValue) date3 = obj.doDateCreate.ToString("yyyy-MM-dd");

                string date4 = string.Empty;
                if (obj.doDateUpdate != DateTime.MinValue) date4 = obj.doDateUpdate.ToString("yyyy-MM-dd");

                string scale = obj.doScaleDoc;
                if (scale == string.Empty || scale == null) scale = string.Empty;

                long iddoc = obj.Id;

                foreach (usListDocMulti um in frm.SelectListDoc)
                {
                  if (um.Doc != null)
                  {
                    if (um.SelectUse & um.Doc.Id == obj.Id)
                    {
                      AddInputData(doc, element130ENK, um.SelectItem.Code, name, series, number, date, date2, organ, "558403170000", um.SelectCountPages.ToString(), um.SelectLink, dest, scale, date3, date4, true, iddoc, um.Doc);
                    }
                  }
                }
              }
            }
            // As at the top level, the entry's Documents is always added to its InputData.
            element119ENK.AppendChild(element130ENK);
            // <GeodesicBases>
            itOMSItem[] myOMSENK = itOMSItem.GetList(false);
            // The point list covers only this object, and deduplication starts over with an empty
            // list for each entry.
            geomOMSSimple[] strctENK = oi.Project.GetOMSSimple(new ALLObjectInfoItem[] { oi });
            List<geomOMSSimpleXML> arrgomssENK = new List<geomOMSSimpleXML>();

            foreach (geomOMSSimple go in strctENK)
            {
              string NumAdd = string.Empty;
              string TypeAdd = string.Empty;
              string ClassAdd = string.Empty;
              string DescrAdd = string.Empty;
              bool flagisFoun = false;
              if (myOMSENK != null)
              {
                foreach (itOMSItem io in myOMSENK)
                {
                  if (io.Num == go.Name & io.X.ToString("0.##") == go.X.ToString("0.##") & io.Y.ToString("0.##") == go.Y.ToString("0.##"))
                  {
                    NumAdd = io.Num;
                    TypeAdd = io.Type;
                    ClassAdd = io.Class;
                    DescrAdd = io.Descr;
                    flagisFoun = true;
                  }
                }
              }

              if (flagisFoun)
              {
                bool flagisFoun1 = false;
                foreach (geomOMSSimpleXML go1 in arrgomssENK)
                {
                  if (!changeXY)
                  {
                    if (go1.Name == RT(NumAdd) & go1.X == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.Y == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
                  }
                  else
                  {
                    if (go1.Name == RT(NumAdd) & go1.Y == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.X == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
                  }
                }

                if (!flagisFoun1)
                {
                  if (!changeXY)
                    arrgomssENK.Add(new geomOMSSimpleXML(
                    "", RT(TypeAdd), RT(NumAdd), RT(ClassAdd), DT(go.X.ToString("0.##")).Replace(",", "."), DT(go.Y.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(DescrAdd)));
                  else
                    arrgomssENK.Add(new geomOMSSimpleXML(
                    "", RT(TypeAdd), RT(NumAdd), RT(ClassAdd), DT(go.Y.ToString("0.##")).Replace(",", "."), DT(go.X.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(DescrAdd)));
                }
              }
              else
              {
                bool flagisFoun1 = false;
                foreach (geomOMSSimpleXML go1 in arrgomssENK)
                {
                  if (!changeXY)
                  {
                    if (go1.Name == RT(go.Name) & go1.X == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.Y == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
                  }
                  else
                  {
                    if (go1.Name == RT(go.Name) & go1.Y == DT(go.X.ToString("0.##")).Replace(",", ".") & go1.X == DT(go.Y.ToString("0.##")).Replace(",", ".")) flagisFoun1 = true;
                  }
                }

                if (!flagisFoun1)
                {
                  if (!changeXY)
                    arrgomssENK.Add(new geomOMSSimpleXML(
                    "", RT(TypeAdd), RT(go.Name), RT("-"), DT(go.X.ToString("0.##")).Replace(",", "."), DT(go.Y.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(go.Name)));
                  else
                    arrgomssENK.Add(new geomOMSSimpleXML(
                    "", RT(TypeAdd), RT(go.Name), RT("-"), DT(go.Y.ToString("0.##")).Replace(",", "."), DT(go.X.ToString("0.##")).Replace(",", "."), go.StatusOuterCode, go.StatusInnerCode, go.StatusMarkerCode, go.StatusDate, RT(go.Name)));
                }
              }
            }
            // <GeodesicBases>
            XmlNode element118ENK = doc.CreateElement("GeodesicBases");
            // An entry gets GeodesicBases only when it has at least one point, as at the top
            // level.
            if (arrgomssENK.Count > 0)
            {
              foreach (geomOMSSimpleXML go in arrgomssENK)
              {
                // <GeodesicBase>
                XmlNode element120 = doc.CreateElement("GeodesicBase");
                // <PName>
                XmlNode element141 = doc.CreateElement("PName");
                element141.InnerText = go.Desc;
                // <PKind>
                XmlNode element142 = doc.CreateElement("PKind");
                element142.InnerText = go.Type;
                // <PKlass>
                XmlNode element143 = doc.CreateElement("PKlass");
                element143.InnerText = go.Class;
                // <OrdX>
                XmlNode element144 = doc.CreateElement("OrdX");
                element144.InnerText = go.X;
                // <OrdY>
                XmlNode element145 = doc.CreateElement("OrdY");
                element145.InnerText = go.Y;

                element120.AppendChild(element141);
                element120.AppendChild(element142);
                element120.AppendChild(element143);
                element120.AppendChild(element144);
                element120.AppendChild(element145);

                // состояние пункта
                XmlNode element146 = doc.CreateElement("ConditionPoint");
                AddAttribute(doc, element146, "AsOfDate", go.StatusDate.ToString("yyyy-MM-dd"));
                XmlNode element147 = doc.CreateElement("OutdoorPoint");
                XmlNode element148 = doc.CreateElement("NetworkPoints");
                element148.InnerText = go.StatusOuterCode;
                element147.AppendChild(element148);
                element146.AppendChild(element147);

                XmlNode element149 = doc.CreateElement("CenterPoint");
                XmlNode element150 = doc.CreateElement("NetworkPoints");
                element150.InnerText = go.StatusInnerCode;
                element149.AppendChild(element150);
                element146.AppendChild(element149);

                XmlNode element161 = doc.CreateElement("Mark");
                XmlNode element162 = doc.CreateElement("NetworkPoints");
                element162.InnerText = go.StatusMarkerCode;
                element161.AppendChild(element162);
                element146.AppendChild(element161);
                element120.AppendChild(element146);

                element118ENK.AppendChild(element120);
              }
              element119ENK.AppendChild(element118ENK);
            }
            // </GeodesicBases>

            // <MeansSurvey>
            XmlNode element164ENK = doc.CreateElement("MeansSurvey");
            // <MeanSurvey>
            bool isAppendmeanSurvey1 = false;
            // Measuring instruments come from oi's project file, and MeansSurvey is attached only
            // when there is one.
            itSredIzmItem[] myArrSrIzmENK = itSredIzmItem.GetSredIzmFileList(oi.Project.File.Id);
            foreach (itSredIzmItem si in myArrSrIzmENK)
            {
              isAppendmeanSurvey1 = true;
              XmlNode element166 = doc.CreateElement("MeanSurvey");
              XmlNode element167 = doc.CreateElement("Name");
              element167.InnerText = RT(si.Name);
              XmlNode element181 = doc.CreateElement("Registration");
              XmlNode element182 = doc.CreateElement("Number");
              element182.InnerText = si.Number;
              element181.AppendChild(element182);
              XmlNode element183 = doc.CreateElement("Duration");
              element183.InnerText = si.Duration;
              element181.AppendChild(element183);
              XmlNode element191 = doc.CreateElement("CertificateVerification");
              element191.InnerText = RT(si.Svidetelstvo);
              element166.AppendChild(element167);
              element166.AppendChild(element181);
              element166.AppendChild(element191);
              element164ENK.AppendChild(element166);
            }
            if (isAppendmeanSurvey1) element119ENK.AppendChild(element164ENK);
            // </MeansSurvey>
            elementEntENK.AppendChild(element119ENK);

            // As at the top level, Flat files get no Survey, and Survey is attached only when a
            // builder reports content.
            if (oi.FileParent.flType != ALLFileType.Flat)
            {
              // раздел 3
              XmlNode elementSurvey1 = doc.CreateElement("Survey");

              bool isgeo;
              new eGeopoint_Opred(doc, elementSurvey1, new ALLObjectInfoItem[] { oi }, CoordSysGUID.ToString(), changeXY, out isgeo);

              bool istg;
              new eTochn_Geopoint(doc, elementSurvey1, new ALLObjectInfoItem[] { oi }, CoordSysGUID.ToString(), changeXY, out istg, oi.FileParent.flType);

              bool istsg;
              new eTochn_SubGeopoint(doc, elementSurvey1, new ALLObjectInfoItem[] { oi }, CoordSysGUID.ToString(), changeXY, out istsg, oi.FileParent.flType);

              if (isgeo | istg | istsg) elementEntENK.AppendChild(elementSurvey1);
            }

            XmlNode elementConclusion1 = doc.CreateElement("Conclusion");
            // Each entry gets its own Conclusion from its own project, using the same user id and
            // sro flag.
            elementConclusion1.InnerText = oi.Project.prjEndPrintTP6Xml((long)ki.Id, sro);
            elementEntENK.AppendChild(elementConclusion1);

            //ИЕД графики
            string srcpath;
            // Scheme files for an entry are the PDFs found by CheckFile. They are named by object
            // Id instead of a counter, for example Sxema_Geo15.pdf. Unlike the top level, Kind and
            // Name are set on the scheme element itself rather than on an AppliedFile child.
            if (CheckFile(enkTypeFileSchema.Geodesic, oi, out srcpath))
            {
              string _fp = filename + "\\Requests_GZK_Realty";

              XmlNode scheme = doc.CreateElement("SchemeGeodesicPlotting");
              if (File.Exists(srcpath))
              {
                string[] _pathF = srcpath.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(srcpath, _fp + "\\Sxema_Geo" + oi.Id.ToString() + "." + ext, true);

                AddAttribute(doc, scheme, "Kind", "01", true);
                AddAttribute(doc, scheme, "Name", "Requests_GZK_Realty\\Sxema_Geo" + oi.Id.ToString() + "." + ext);
              }
              elementEntENK.AppendChild(scheme);
            }

            // Same lookup and naming for the disposition PDF, with the Sxema_Sxm prefix.
            if (CheckFile(enkTypeFileSchema.Disposition, oi, out srcpath))
            {
              string _fp = filename + "\\Requests_GZK_Realty";

              XmlNode scheme = doc.CreateElement("SchemeDisposition");
              if (File.Exists(srcpath))
              {
                string[] _pathF = srcpath.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(srcpath, _fp + "\\Sxema_Sxm" + oi.Id.ToString() + "." + ext, true);

                AddAttribute(doc, scheme, "Kind", "01", true);
                AddAttribute(doc, scheme, "Name", "Requests_GZK_Realty\\Sxema_Sxm" + oi.Id.ToString() + "." + ext);
              }
              elementEntENK.AppendChild(scheme);
            }

            // Same lookup and naming for the diagram PDF, with the Sxema_Plan prefix.
            if (CheckFile(enkTypeFileSchema.Diagram, oi, out srcpath))
            {
              string _fp = filename + "\\Requests_GZK_Realty";

              XmlNode scheme = doc.CreateElement("DiagramContour");
              if (File.Exists(srcpath))
              {
                string[] _pathF = srcpath.Split('.');
                string ext = _pathF[_pathF.Length - 1];
                File.Copy(srcpath, _fp + "\\Sxema_Plan" + oi.Id.ToString() + "." + ext, true);

                AddAttribute(doc, scheme, "Kind", "01", true);
                AddAttribute(doc, scheme, "Name", "Requests_GZK_Realty\\Sxema_Plan" + oi.Id.ToString() + "." + ext);
              }
              elementEntENK.AppendChild(scheme);
            }
            elementEntryQU.AppendChild(elementEntENK);
          }
        }
        // The EntryUnifiedComplex wrapper is attached only when at least one building or
        // construction was found. The complex node then replaces elementObject as the root's
        // child.
        if (forEntryUnifiedComplex) elementEntryUnifiedComplex.AppendChild(elementEntryQU);
        element2.AppendChild(elementEntryUnifiedComplex);
      }
      else
      {
        // For every other kind the object element goes directly under the root.
        element2.AppendChild(elementObject);
      }

      // The root is appended only after it is complete, so it follows the XML declaration added at
      // the start.
      doc.AppendChild(element2);

      // Save
      doc.Save(filename + "\\GKUOKS_" + fn + ".xml");
    }

    /// <summary>
    /// Runs the whole package flow: it creates the folders, shows two dialogs, builds the XML
    /// through SaveGKU, signs and zips the files unless checkonly is set, and shows the check form.
    /// aPath is joined without a separator, so it must already end with one.
    /// </summary>
    public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
    {
      string xmlfiledir = aPath + "XML_package";

      if (checkonly)
      {
        // A check-only run works in a new folder under the temp path, named by a fresh GUID, and
        // that folder is deleted at the end.
        xmlfiledir = Path.GetTempPath() + System.Guid.NewGuid().ToString();
      }
      if (!Directory.Exists(xmlfiledir)) Directory.CreateDirectory(xmlfiledir);

      xmlfiledir = xmlfiledir + "\\";

      // The form is opened for arrObj[0]'s parent file. Its size is restored from configuration
      // and saved back after the user confirms.
      frm = new xmlTP7.frmRubric7(arrObj[0].FileParent);
      string _f = AllParamXML.GetConfigParam("frmRubricTPW");
      if (_f != string.Empty) frm.Width = Convert.ToInt32(_f);
      string _h = AllParamXML.GetConfigParam("frmRubricTPH");
      if (_h != string.Empty) frm.Height = Convert.ToInt32(_h);

      _changeXY = changeXY;

      // num is 3 here, so NoVisibleRec is called below and the signing and archiving branch is
      // taken whenever checkonly is false.
      int num = 3;

      string prefix = !NewOrExist(arrObj[0].FileParent.flTargetCode) ? "chh" : "nwh";
      string packageGUIDString = this.packageGUID.ToString();

      // The layout is <xmlfiledir><prefix>_<guid>\Requests_GZK_Realty. SaveGKU and the archive
      // code both depend on that subfolder name.
      string filedirname = xmlfiledir + prefix + "_" + packageGUIDString;
      Directory.CreateDirectory(filedirname);
      Directory.CreateDirectory(filedirname + "\\Requests_GZK_Realty");

      #region Интерфейс

      frm.InitGraf(arrObj[0]);
      // The default codes passed to the form depend on NewOrExist for the parent file's target
      // code.
      frm.InitDoc("Наименование документа", new dictRequestDocOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode) ? "558103010000" : "558103030000");

      frm.InitTarget("Цель обращения", new dictVisit_PurposeOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode) ? "659009001000" : "659009003000");
      frm.InitDocList(arrObj[0].FileParent.GetDocList(), true);
      frm.InitChange(!NewOrExist(arrObj[0].FileParent.flTargetCode));
      frm.LoadXML(arrObj[0].FileParent);
      // "-" is the starting method value. Whatever the form holds when it closes is resolved
      // through dictMetod below.
      frm.MetodZU = "-";
      if (!(num == 1 | num == 4)) frm.NoVisibleRec();

      // Cancelling the form throws, so callers must catch it. The folders created above are left
      // in place.
      if (frm.ShowDialog() != DialogResult.OK)
        throw new ArgumentException("Формирование пакета прервано.");

      AllParamXML.SetConfigParam("frmRubricTPW", frm.Width.ToString());
      AllParamXML.SetConfigParam("frmRubricTPH", frm.Height.ToString());

      #endregion

      // If this second dialog is not confirmed, the method ends without producing any XML, archive
      // or check.
      EditTarget et = new EditTarget(false);
      et.Init(arrObj);
      if (et.ShowDialog() == DialogResult.OK)
      {
        xmlType.dictMetod dm = new xmlType.dictMetod();
        
        MetodZU = dm.GetRecByValue(frm.MetodZU).Code;
        

        GrafGeo = frm.SelectGrafGeo;
        GrafSxm = frm.SelectGrafSxm;
        GrafPlan = frm.SelectGrafPlans;

        // dest is the Requests_GZK_Realty folder, which matches the relative names that
        // AddInputData writes into the XML.
        SaveGKU(filedirname, ki, changeXY, enddate, packageGUIDString, GrafGeo, GrafSxm, GrafPlan, frm, filedirname + "\\Requests_GZK_Realty", true);
        frm.Dispose();

        // zipOk turns false only when archiving throws. It controls the final message and whether
        // the working folder is deleted.
        bool zipOk = true;
        if (!checkonly)
        {
          if (num == 3)
          {
            // вот тут создать архивы...

            string[] xmlfiles = System.IO.Directory.GetFiles(filedirname + "\\Requests_GZK_Realty\\");
            // These lists are taken before signing, so they hold the source files and any
            // signatures that were already present.
            string[] titulfiles = System.IO.Directory.GetFiles(filedirname, "Titul_List*.*"); // панель...
            string[] tpfiles = System.IO.Directory.GetFiles(filedirname, "TP_List*.*"); // панель...
            string[] planfiles = System.IO.Directory.GetFiles(filedirname, "PlanPosition*.*"); // панель...
            
            List<string> _files = new List<string>();

            _files.Clear();

            // The main XML is always signed. TP and title lists are signed only when their
            // settings equal "1", and PlanPosition files always are.
            _files.Add(filedirname + "\\GKUOKS_" + packageGUIDString + ".xml");
            if (SetupParams.GetValue("cbTPSign",true) == "1")
            {
              foreach (string fi in tpfiles)
              {
                _files.Add(fi);
              }
            }
            if (SetupParams.GetValue("cbSignTitulOKS",true) == "1")
            {
              foreach (string fi in titulfiles)
              {
                _files.Add(fi);
              }
            }
            
            //Добавляем Схемы только так!!!

            foreach (string fi in planfiles)
            {
              _files.Add(fi);
            }
            


            foreach (string fi in xmlfiles)
            {
              FileInfo _fiinfo = new FileInfo(fi);
              // In the subfolder, GKUOKS archives are signed unless cbTPZip is "0". Other files
              // are signed only when they are not themselves ".sig" and have no ".sig" beside
              // them, so attachments whose signatures were copied in are left as they are.
              if (_fiinfo.Name.Contains("GKUOKS") & _fiinfo.Extension.ToUpper().Contains("ZIP"))
              {
                if(SetupParams.GetValue("cbTPZip",true)!="0") _files.Add(fi);
              }
              else
              {
                if(!File.Exists(fi+".sig"))
                {
                  FileInfo _f2 = new FileInfo(fi);
                  if (_f2.Extension.ToUpper()!=".SIG") _files.Add(fi);
                }
              }
            }
            
            // clsSigner is built from the user record and receives the whole list in one call.
            clsSigner clsS = new clsSigner(ki);

            clsS.SetSign(_files.ToArray());

            // The folders are listed again after signing, so the newly written ".sig" files are
            // included in the archive.
            string[] ampFiles = System.IO.Directory.GetFiles(filedirname + "\\Requests_GZK_Realty");
            string[] titulfiles1 = System.IO.Directory.GetFiles(filedirname, "Titul_List*.*"); // панель...
            string[] tpfiles1 = System.IO.Directory.GetFiles(filedirname, "TP_List*.*"); // панель...
            string[] planfiles1 = System.IO.Directory.GetFiles(filedirname, "PlanPosition*.*"); // панель...

            try
            {
              // Code page 866 is used to encode entry names. The "" directory argument places
              // these files at the archive root.
              using (ZipFile zip1 = new ZipFile(Encoding.GetEncoding(866)))
              {
                ZipEntry e = zip1.AddFile(filedirname + "\\GKUOKS_" + packageGUIDString + ".xml", "");
                // The XML signature is expected to exist after SetSign. Any archiving failure is
                // reported to the user, and the check below still runs.
                ZipEntry e1 = zip1.AddFile(filedirname + "\\GKUOKS_" + packageGUIDString + ".xml.sig", "");
                
                foreach (string fi in titulfiles1)
                {
                  ZipEntry e11 = zip1.AddFile(fi, "");
                }

                foreach (string fi in tpfiles1)
                {
                  ZipEntry e11 = zip1.AddFile(fi, "");
                }

                foreach (string fi in planfiles1)
                {
                  ZipEntry e11 = zip1.AddFile(fi, "");
                }


                if (ampFiles.Length > 0)
                {
                  // The subfolder, with all attachments, schemes and signatures, is added under
                  // its own name only when it contains files.
                  ZipEntry f = zip1.AddDirectory(filedirname + "\\Requests_GZK_Realty", "Requests_GZK_Realty");
                }

                zip1.Comment = "";
                // The ZIP is saved in xmlfiledir, next to the working folder rather than inside
                // it.
                zip1.Save(xmlfiledir + "GKUOKS_" + packageGUIDString + ".zip");
              }
            }
            catch (System.Exception ex1)
            {
              System.Console.Error.WriteLine("exception: " + ex1);
              zipOk = false;
              MessageBox.Show("Ошибка создания архива: " + ex1.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }

        // The check form receives the working folder, the ZIP path, the XML path and the XSD under
        // the application's XMLShemas folder.
        frmCheckXML cives = new frmCheckXML();

        cives.Init(filedirname, xmlfiledir + "GKUOKS_" + packageGUIDString + ".zip", filedirname + "\\GKUOKS_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\TP_v06_R04\\TP_v06.xsd", checkonly);
        
        // The check is started by calling the button handler directly, so results are ready when
        // the dialog opens.
        cives.button1_Click(null, null);
        cives.ShowDialog();

        MessageBox.Show(zipOk ? "Формирование пакета завершено." : "Формирование пакета завершено с ошибками.", "Внимание", MessageBoxButtons.OK);
        if (checkonly)
        {
          // A check-only run deletes its whole temporary folder, including the XML.
          if (Directory.Exists(xmlfiledir)) Directory.Delete(xmlfiledir, true);
        }
        else
        {
          // The unpacked working folder is removed only when the form's ZIP option is checked and
          // archiving succeeded. The ZIP in xmlfiledir stays.
          if (frm.cbZip.Checked & zipOk)
            if (Directory.Exists(filedirname)) Directory.Delete(filedirname, true);
        }
      }
    }

    private void PS_loadEventDetailsCompleted(object sender, ellaLix.loadEventDetailsCompletedEventArgs e)
    {

    }

    private void PS_getEventsCompleted(object sender, ellaLix.getEventsCompletedEventArgs e)
    {

    }

    private void PS_createRequestCompleted(object sender, ellaLix.createRequestCompletedEventArgs e)
    {

    }

    /// <summary>
    /// Read-only access to the GUID fixed in the constructor. It is the same value SavePackage uses
    /// for the folder, file names and the TP GUID attribute.
    /// </summary>
    public System.Guid PackageGUID {
        get {
            return this.packageGUID;
        }
    }

    /// <summary>
    /// Read-only access to the coordinate-system GUID that SaveGKU passes as a string to every
    /// section builder.
    /// </summary>
    public System.Guid CoordSysGUID {
        get {
            return this.coordSysGUID;
        }
    }
  }
}
