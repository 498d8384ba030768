/*
 * Builds the SubParcels XML element for one plot and attaches it to the given parent. The
 * constructor makes three passes over the plot's parts. Each pass matches a part by
 * partNumberRecord against the parts of the plot that GetObjectByCadNum returns for the same
 * vellenixl number, and uses point status and point counts to choose the kind. Every part that is
 * written gets an Area, an Encumbrance with any selected documents, and geometry handed to
 * eContours6 or eEntity_Spatial6. AddInputData writes one Document element per selected document
 * and copies its attached file, plus any .sig file, into dest.
 */
namespace xmlKPT2
{
  using System;
  using System.Xml;
  using kiCommonType;
  using aldeLia;


  /// <summary>
  /// Emits the SubParcels block for one plot, sorting its parts against the parts of the plot with
  /// the same vellenixl number into three child kinds: NewSubParcel, ExistSubParcel and
  /// InvariableSubParcel.
  /// </summary>
  public class eSubParcels6 : BaseXML6
  {
    /// <summary>
    /// Appends one Document element under parent, built from the strings given; of the parameters,
    /// only Code, Name, Series, Number, Date, IssueOrgan, link, dest, docid and docum are read
    /// here. When link names an existing file, that file is copied into dest and the element gets
    /// an AppliedFilePDF child that points at the copy.
    /// </summary>
    public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name,
                      string Series, string Number, string Date, string startdate,
                      string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
    {
      XmlNode nDocument = doc.CreateElement("Document");

      XmlNode nCodeDocument = doc.CreateElement("CodeDocument");
      nCodeDocument.InnerText = Code;

      XmlNode nName = doc.CreateElement("Name");
      nName.InnerText = Name;

      XmlNode nSeries = doc.CreateElement("Series");
      nSeries.InnerText = Series;

      XmlNode nNumber = doc.CreateElement("Number");
      nNumber.InnerText = Number;

      XmlNode nDate = doc.CreateElement("Date");
      nDate.InnerText = Date;

      XmlNode nIssueOrgan = doc.CreateElement("IssueOrgan");
      nIssueOrgan.InnerText = IssueOrgan;

      XmlNode Appl = doc.CreateElement("AppliedFilePDF");

      // An empty link skips the copy and the AppliedFilePDF child altogether. A non-empty link
      // whose file is missing only raises a message box, and the AppliedFilePDF element, with no
      // attributes, is still appended below.
      if (link != String.Empty)
      {
        if (System.IO.File.Exists(link))
        {
          // The path is split on backslashes only, so the last piece is the file name and the text
          // after its final dot is the extension. "C:\scans\act.pdf" with docid 42 gives
          // "pfile42.pdf"; a name with no dot, such as "act", gives "pfile42.act".
          string[] SplittedPath = link.Split('\\');
          String[] SplittedName = SplittedPath[SplittedPath.Length - 1].Split('.');
          String name = "pfile" + docid.ToString() + "." + SplittedName[SplittedName.Length - 1];
          // Documents with doECP set keep the pfile name. Others keep their own file name, e.g.
          // "act.pdf", and take the docid prefix ("42_act.pdf") only when dest already holds a
          // file of that name that SameFile does not match with link.
          if (!docum.doECP)
          {
            name = SplittedPath[SplittedPath.Length - 1];
            if (System.IO.File.Exists(dest + "\\" + name) && !SameFile(link, dest + "\\" + name)) name = docid.ToString() + "_" + name;
            // A companion file at link + ".sig" is copied next to the copy as name + ".sig",
            // unless dest already has one; only this branch copies such files.
            if (System.IO.File.Exists(link + ".sig"))
              if (!System.IO.File.Exists(dest + "\\" + name + ".sig"))
                System.IO.File.Copy(link + ".sig", dest + "\\" + name + ".sig",true);
          }
          // An existing file of the same name in dest is left as is; a second document with
          // other content under that name took the docid prefix above.
          if (!System.IO.File.Exists(dest + "\\" + name))
            System.IO.File.Copy(link, dest + "\\" + name,true);
          // The Name attribute joins a fixed folder prefix with the name chosen above; dest itself
          // never appears in the XML.
          AddAttribute(doc, Appl, "Kind", "01", false);
          AddAttribute(doc, Appl, "Name", @"Requests_GZK_Realty\"+name, false);
        }
        else
        {
          System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
      }
      // Children go in a fixed order. Date is skipped when empty and AppliedFilePDF when link is
      // empty; the rest always appear, even with empty text.
      nDocument.AppendChild(nCodeDocument);
      nDocument.AppendChild(nName);
      nDocument.AppendChild(nSeries);
      nDocument.AppendChild(nNumber);

      if (Date != String.Empty)
        nDocument.AppendChild(nDate);

      nDocument.AppendChild(nIssueOrgan);

      if (link != String.Empty)
        nDocument.AppendChild(Appl);

      parent.AppendChild(nDocument);
    }

    /// <summary>
    /// frmRub supplies which documents are selected and their files, and dest is the folder those
    /// files are copied to. A plot whose part list is empty adds nothing to Parent.
    /// </summary>
    public eSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY,xmlMP.frmRubric frmRub, string dest)
    {
      Doc = doc;

      Node = Doc.CreateElement("SubParcels");

      ALLObjPartInfoItem[] parts = obj.GetPartList();

      // todelete keeps only the text after the last colon of the vellenixl number, with a colon in
      // front: "x:y:15" gives ":15". A number with no colon gives ":" plus the whole number.
      // NewSubParcel joins it with the part number, e.g. ":15/3".
      string[] ZParsedCadNum = obj.zuVellenixlNumber.Split(':');
      string todelete = ":"+ZParsedCadNum[ZParsedCadNum.Length-1];
      // The plot looked up by the same vellenixl number supplies the reference part list; if none
      // is found, every part counts as new.
      ALLObjectInfoItem ZuObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
      // Starting from an empty array keeps the matching loops valid when no reference plot is
      // found. In that case include is false for every part, and all parts go to the first pass.
      ALLObjPartInfoItem[] ZParts = new ALLObjPartInfoItem[0];

      if (ZuObj != null)
        ZParts = ZuObj.GetPartList();

      bool write = false;
      // First pass: parts whose partNumberRecord matches no reference part become NewSubParcel.
      // Node1 is created for every part but appended only in that case.
      foreach (ALLObjPartInfoItem part in parts)
      {
        XmlNode Node1 = Doc.CreateElement("NewSubParcel");

        bool include = false;
        foreach (ALLObjPartInfoItem zpart in ZParts)
          if (zpart.partNumberRecord == part.partNumberRecord)
            include = true;

        if (!include)
        {
          write = true;

          AddAttribute(Doc, Node1, "Definition", todelete+"/"+part.partNumberRecord, false);

          XmlNode nArea = Doc.CreateElement("Area");

          XmlNode nArea_text = Doc.CreateElement("Area");
          // A null dopSquareStr stops the whole package with a message and an ArgumentException,
          // even for a part marked full whose area comes from the plot instead.
          if (part.dopSquareStr == null)
          {
            System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
            throw new System.ArgumentException("Формирование пакета прервано.");
          }
          // A full part reports the whole plot's area and area error; a partial part reports its
          // own. Decimal commas become dots, so "12,5" is written as "12.5".
          if (part.partIsFull)
          {
            nArea_text.InnerText = part.Object.zuSquareStr.Replace(',', '.');
          }
          else
          {
            nArea_text.InnerText = part.dopSquareStr.Replace(',', '.');
          }
          XmlNode Unit = Doc.CreateElement("Unit");
          Unit.InnerText = "055";

          XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
          if (part.partIsFull)
          {
            Inaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
          }
          else
          {
            Inaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');
          }
          // Empty Area text or an empty Inaccuracy is left out, while Unit is always written, so
          // an Area element is never empty.
          if (nArea_text.InnerText != String.Empty)
            nArea.AppendChild(nArea_text);

          nArea.AppendChild(Unit);

          if (Inaccuracy.InnerText != String.Empty)
            nArea.AppendChild(Inaccuracy);

          Node1.AppendChild(nArea);

          XmlNode nEncumbrance = Doc.CreateElement("Encumbrance");

          XmlNode nEncumbrance_Name = Doc.CreateElement("Name");
          nEncumbrance_Name.InnerText = part.partEncumbranceName + (("" != String.Empty) ? ", в пользу " : String.Empty);

          XmlNode nEncumbrance_Type = Doc.CreateElement("Type");
          nEncumbrance_Type.InnerText = part.partEncumbranceType;

          nEncumbrance.AppendChild(nEncumbrance_Name);
          nEncumbrance.AppendChild(nEncumbrance_Type);

          // реквизиты документа, устанавливающего права на ограничение
          XmlNode nDocuments = Doc.CreateElement("Documents");

          bool write_docum_q = false;
          ALLDocInfoItem[] docums = obj.FileParent.GetDocList();
          // Each document of the file is matched to the part by rebuilding its short title and
          // comparing it with dopDocument. Name "Act", number "5" and a set date give "Act, № 5 от
          // " followed by dpDocDateStr. A null number or a MinValue date drops that piece, but an
          // empty number still adds ", № ".
          foreach (ALLDocInfoItem docInfo in docums)
          {
            String shortname = docInfo.doDocName + ((docInfo.doDocNum != null) ? ", № " + docInfo.doDocNum : String.Empty) + ((docInfo.doDocDate != DateTime.MinValue) ? " от " + docInfo.dpDocDateStr : String.Empty);
            if (shortname == part.dopDocument)
            {
              string docname = docInfo.doDocName;
              // A blank name, series or number falls back to one placeholder, and a blank issuing
              // body to another, so these Document children always carry text.
              if (docname == string.Empty || docname == null) docname = "б/н";

              String series = docInfo.doDocSeries;
              if (series == string.Empty || series == null) series = "б/н";

              String num = docInfo.doDocNum;
              if (num == string.Empty || num == null) num = "б/н";

              String IssueOrg = docInfo.doIssueOrgName;
              if (IssueOrg == string.Empty || IssueOrg == null) IssueOrg = "н/н";

              String date = string.Empty;
              // A date equal to DateTime.MinValue counts as unset and stays empty; other dates are
              // written as yyyy-MM-dd.
              if (docInfo.doDocDate != DateTime.MinValue)
                date = docInfo.doDocDate.ToString("yyyy-MM-dd");

              String startdate = string.Empty;
              if (docInfo.GetStartDate() != DateTime.MinValue) startdate = docInfo.GetStartDate().ToString("yyyy-MM-dd");

              String datecreate = string.Empty;
              if (docInfo.doDateCreate != DateTime.MinValue)
                datecreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
              String dateupdate = string.Empty;
              if (docInfo.doDateUpdate != DateTime.MinValue)
                dateupdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");

              string scale = docInfo.doScaleDoc;
              if (scale == string.Empty || scale == null) scale = String.Empty;

              // Only entries ticked in the form (SelectUse) with the same Id are written, and the
              // code, SelectCountPages and link come from the selection entry. A document selected
              // in several entries is written once per entry.
              foreach (usListDocMulti d in frmRub.SelectListDoc)
              {
                if (d.Doc != null)
                {
                  if (d.SelectUse & d.Doc.Id == docInfo.Id)
                  {
                    write_docum_q = true;
                    AddInputData(Doc, nDocuments, d.SelectItem.Code, docname, series, num, date, startdate, IssueOrg, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, scale, datecreate, dateupdate, d.Doc.Id, d.Doc);
                  }
                }
              }
            }
          }

          // Documents is attached only if at least one Document was written, so an encumbrance
          // with no selected document carries just Name and Type.
          if (write_docum_q)
            nEncumbrance.AppendChild(nDocuments);

          Node1.AppendChild(nEncumbrance);

          // Geometry for a full part comes from the whole plot's EntitySpatial contours, and for a
          // partial part from the part's own EntityPart contours. More than one contour goes to
          // eContours6; otherwise a single eEntity_Spatial6 is written.
          if (part.partIsFull)
          {
            kiCommonType.geomContourItem[] parcel_contours = kiCommonType.geomContourItem.GetContourList(part.Object.Id, kiCommonType.geomContourTypeObject.EntitySpatial, part.Object.zuVellenixlNumber);
            if (parcel_contours.Length > 1)
            {
              new eContours6(Doc, Node1, parcel_contours, GUID, changeXY, false, true, "Contour", "Number", false, true, part.Object, null, String.Empty,true);
            }
            else
              new eEntity_Spatial6(Doc, Node1, part.Object, null, GUID, changeXY, false, true, true);
          }
          else
          {
            kiCommonType.geomContourItem[] parcel_contours = geomContourItem.GetContourList(part.Id, geomContourTypeObject.EntityPart, part.partNumberRecord);
            if (parcel_contours.Length > 1)
            {
              new eContours6(Doc, Node1, parcel_contours, GUID, changeXY, false, true, "Contour", "Number", false, true, part.Object, null, String.Empty,true);
            }
            else
              new eEntity_Spatial6(Doc, Node1, null, part, GUID, changeXY, false, true, true);
          }
          Node.AppendChild(Node1);
        }
      }

      // Second pass: parts that match a reference part but are judged changed become
      // ExistSubParcel, using the same matching rule as the first pass.
      foreach (ALLObjPartInfoItem part in parts)
      {
        bool include = false;
        int countPointsZ = 0;
        int countPoints = 0;
        // If the reference plot has duplicate part numbers, countPointsZ takes the point count of
        // the last match.
        foreach (ALLObjPartInfoItem zpart in ZParts)
          if (zpart.partNumberRecord == part.partNumberRecord)
          {
            include = true;
            countPointsZ = geomPointItem.GetObjectPartPoints(zpart.Id, true).Length;
          }

        // A part counts as unchanged only when every point carries the mpsExist flag and its point
        // count equals that of the matching reference part. Four existing points against four is
        // unchanged; four against five, or one point without the flag, is changed. A part with no
        // points passes the flag check and then depends only on the counts.
        bool Unchangeable = true;
        geomPointItem[] points = geomPointItem.GetObjectPartPoints(part.Id, true);
        countPoints = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
        foreach (geomPointItem p in points)
        {
          if ((p.pntStatus & geomPointStatus.mpsExist) != geomPointStatus.mpsExist)
            Unchangeable = false;
        }
        if (Unchangeable)
        {
          Unchangeable = (countPointsZ == countPoints)?true:false;
        }
        // The second and third passes use the same test with opposite outcomes, so each matched
        // part lands in exactly one of ExistSubParcel or InvariableSubParcel. The output holds all
        // new parts first, then existing ones, then invariable ones.
        if (include & !Unchangeable)
        {
          XmlNode Node1 = Doc.CreateElement("ExistSubParcel");
          write = true;

          String partNumberRecord = part.partNumberRecord;
          // A part numbered "-" is written under its partObjectId, or under "1" when that is
          // int.MinValue; the NewSubParcel Definition uses the raw number instead.
          if (part.partNumberRecord == "-") // для земель 
          {
            if (part.partObjectId != int.MinValue)
              partNumberRecord = part.partObjectId.ToString();
            else
              partNumberRecord = "1";
          }
          AddAttribute(Doc, Node1, "NumberRecord", partNumberRecord, false);
          XmlNode nArea = Doc.CreateElement("Area");

          XmlNode nArea_text = Doc.CreateElement("Area");
          if (part.dopSquareStr == null)
          {
            System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
            throw new System.ArgumentException("Формирование пакета прервано.");
          }
          // Here and in the third pass, an empty dopSquareStr, not partIsFull, picks the plot's
          // area and error over the part's own.
          if (part.dopSquareStr == "")
          {
            nArea_text.InnerText = part.Object.zuSquareStr.Replace(',', '.');
          }
          else
          {
            nArea_text.InnerText = part.dopSquareStr.Replace(',', '.');
          }
          XmlNode Unit = Doc.CreateElement("Unit");
          Unit.InnerText = "055";

          XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
          if (part.dopSquareStr == "")
          {
            Inaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
          }
          else
          {
            Inaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');
          }
          if (nArea_text.InnerText != String.Empty)
            nArea.AppendChild(nArea_text);

          nArea.AppendChild(Unit);

          if (Inaccuracy.InnerText != String.Empty)
            nArea.AppendChild(Inaccuracy);

          Node1.AppendChild(nArea);

          XmlNode nEncumbrance = Doc.CreateElement("Encumbrance");

          XmlNode nEncumbrance_Name = Doc.CreateElement("Name");
          nEncumbrance_Name.InnerText = part.partEncumbranceName + (("" != String.Empty) ? ", в пользу " : String.Empty);

          XmlNode nEncumbrance_Type = Doc.CreateElement("Type");
          nEncumbrance_Type.InnerText = part.partEncumbranceType;

          nEncumbrance.AppendChild(nEncumbrance_Name);
          nEncumbrance.AppendChild(nEncumbrance_Type);

          // реквизиты документа, устанавливающего права на ограничение
          XmlNode nDocuments = Doc.CreateElement("Documents");

          bool write_docum_q = false;
          ALLDocInfoItem[] docums = obj.FileParent.GetDocList();
          foreach (ALLDocInfoItem docInfo in docums)
          {
            String shortname = docInfo.doDocName + ((docInfo.doDocNum != null) ? ", № " + docInfo.doDocNum : String.Empty) + ((docInfo.doDocDate != DateTime.MinValue) ? " от " + docInfo.dpDocDateStr : String.Empty);
            if (shortname == part.dopDocument)
            {
              string docname = docInfo.doDocName;
              if (docname == string.Empty || docname == null) docname = "б/н";


              String series = docInfo.doDocSeries;
              if (series == string.Empty || series == null) series = "б/н";

              String num = docInfo.doDocNum;
              if (num == string.Empty || num == null) num = "б/н";

              String IssueOrg = docInfo.doIssueOrgName;
              if (IssueOrg == string.Empty || IssueOrg == null) IssueOrg = "н/н";

              String date = string.Empty;
              if (docInfo.doDocDate != DateTime.MinValue)
                date = docInfo.doDocDate.ToString("yyyy-MM-dd");

              String startdate = string.Empty;
              if (docInfo.GetStartDate() != DateTime.MinValue) startdate = docInfo.GetStartDate().ToString("yyyy-MM-dd");

              String datecreate = string.Empty;
              if (docInfo.doDateCreate != DateTime.MinValue)
                datecreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
              String dateupdate = string.Empty;
              if (docInfo.doDateUpdate != DateTime.MinValue)
                dateupdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");

              string scale = docInfo.doScaleDoc;
              if (scale == string.Empty || scale == null) scale = String.Empty;

              foreach (usListDocMulti d in frmRub.SelectListDoc)
              {
                if (d.Doc != null)
                {
                  if (d.SelectUse & d.Doc.Id == docInfo.Id)
                  {
                    write_docum_q = true;
                    AddInputData(Doc, nDocuments, d.SelectItem.Code, docname, series, num, date, startdate, IssueOrg, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, scale, datecreate, dateupdate, d.Doc.Id, d.Doc);
                  }
                }
              }
            }
          }

          if (write_docum_q) nEncumbrance.AppendChild(nDocuments);

          Node1.AppendChild(nEncumbrance);

          // z_contours are the contours of the reference plot's part with the same number (the
          // last such part). They stay null if no reference plot or matching part is found, and
          // they are passed on only when the part has several contours.
          kiCommonType.geomContourItem[] parcel_contours = geomContourItem.GetContourList(part.Id, geomContourTypeObject.EntityPart, part.partNumberRecord);
          kiCommonType.ALLObjectInfoItem z_obj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
          geomContourItem[] z_contours = null;
          if (z_obj != null)
          {
            ALLObjPartInfoItem[] z_parts = z_obj.GetPartList();
            foreach (ALLObjPartInfoItem z_part in z_parts)
            {
              if (z_part.partNumberRecord == part.partNumberRecord)
              {
                z_contours = geomContourItem.GetContourList(z_part.Id, geomContourTypeObject.EntityPart, z_part.partNumberRecord);
              }
            }
          }

          // With an empty dopSquareStr, the whole plot is written as one Entity_Spatial whatever
          // its contour count. Otherwise several contours go to eContours6 together with the
          // reference contours, and a single contour goes to eEntity_Spatial6 for the part.
          if (part.dopSquareStr == "")
          {
            new eEntity_Spatial6(Doc, Node1, part.Object, null, GUID, changeXY, false, false, false);
          }
          else
          {
            if (parcel_contours.Length > 1)
            {
              new eContours6(Doc, Node1, parcel_contours, z_contours, GUID, changeXY, true, part.Object, true);
            }
            else
              new eEntity_Spatial6(Doc, Node1, null, part, GUID, changeXY, false, false, false);
          }

          Node.AppendChild(Node1);
        }
      }

      foreach (ALLObjPartInfoItem part in parts)
      {
        bool include = false;
        int countPointsZ = 0;
        int countPoints = 0;
        foreach (ALLObjPartInfoItem zpart in ZParts)
          if (zpart.partNumberRecord == part.partNumberRecord)
          {
            include = true;
            countPointsZ = geomPointItem.GetObjectPartPoints(zpart.Id, true).Length;
          }

        bool Unchangeable = true;
        geomPointItem[] points = geomPointItem.GetObjectPartPoints(part.Id, true);
        countPoints = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
        foreach (geomPointItem p in points)
        {
          if ((p.pntStatus & geomPointStatus.mpsExist) != geomPointStatus.mpsExist)
            Unchangeable = false;
        }
        if (Unchangeable)
        {
          Unchangeable = (countPointsZ == countPoints) ? true : false;
        }
        // Third pass: matched parts judged unchanged become InvariableSubParcel, and their Area
        // has no Inaccuracy.
        if (include & Unchangeable)
        {
          write = true;
          XmlNode Node1 = Doc.CreateElement("InvariableSubParcel");

          String partNumberRecord = part.partNumberRecord;
          if (part.partNumberRecord == "-") // для земель 
          {
            if (part.partObjectId != int.MinValue)
              partNumberRecord = part.partObjectId.ToString();
            else
              partNumberRecord = "1";
          }
          AddAttribute(Doc, Node1, "NumberRecord", partNumberRecord, false);

          XmlNode nArea = Doc.CreateElement("Area");

          XmlNode nArea_text = Doc.CreateElement("Area");
          if (part.dopSquareStr == null)
          {
            System.Windows.Forms.MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
            throw new System.ArgumentException("Формирование пакета прервано.");
          }
          if (part.dopSquareStr == "")
          {
            nArea_text.InnerText = part.Object.zuSquareStr.Replace(',', '.');
          }
          else
          {
            nArea_text.InnerText = part.dopSquareStr.Replace(',', '.');
          }
          XmlNode Unit = Doc.CreateElement("Unit");
          Unit.InnerText = "055";


          if (nArea_text.InnerText != String.Empty)
            nArea.AppendChild(nArea_text);

          nArea.AppendChild(Unit);

          Node1.AppendChild(nArea);

          XmlNode nEncumbrance = Doc.CreateElement("Encumbrance");

          XmlNode nEncumbrance_Name = Doc.CreateElement("Name");
          nEncumbrance_Name.InnerText = part.partEncumbranceName + (("" != String.Empty) ? ", в пользу " : String.Empty);

          XmlNode nEncumbrance_Type = Doc.CreateElement("Type");
          nEncumbrance_Type.InnerText = part.partEncumbranceType;

          nEncumbrance.AppendChild(nEncumbrance_Name);
          nEncumbrance.AppendChild(nEncumbrance_Type);

          // реквизиты документа, устанавливающего права на ограничение
          XmlNode nDocuments = Doc.CreateElement("Documents");

          bool write_docum_q = false;
          ALLDocInfoItem[] docums = obj.FileParent.GetDocList();
          foreach (ALLDocInfoItem docInfo in docums)
          {
            String shortname = docInfo.doDocName + ((docInfo.doDocNum != null) ? ", № " + docInfo.doDocNum : String.Empty) + ((docInfo.doDocDate != DateTime.MinValue) ? " от " + docInfo.dpDocDateStr : String.Empty);
            if (shortname == part.dopDocument)
            {
              string docname = docInfo.doDocName;
              if (docname == string.Empty || docname == null) docname = "б/н";


              String series = docInfo.doDocSeries;
              if (series == string.Empty || series == null) series = "б/н";

              String num = docInfo.doDocNum;
              if (num == string.Empty || num == null) num = "б/н";

              String IssueOrg = docInfo.doIssueOrgName;
              if (IssueOrg == string.Empty || IssueOrg == null) IssueOrg = "н/н";

              String date = string.Empty;
              if (docInfo.doDocDate != DateTime.MinValue)
                date = docInfo.doDocDate.ToString("yyyy-MM-dd");

              String startdate = string.Empty;
              if (docInfo.GetStartDate() != DateTime.MinValue) startdate = docInfo.GetStartDate().ToString("yyyy-MM-dd");


              String datecreate = string.Empty;
              if (docInfo.doDateCreate != DateTime.MinValue)
                datecreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
              String dateupdate = string.Empty;
              if (docInfo.doDateUpdate != DateTime.MinValue)
                dateupdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");

              string scale = docInfo.doScaleDoc;
              if (scale == string.Empty || scale == null) scale = String.Empty;

              foreach (usListDocMulti d in frmRub.SelectListDoc)
              {
                if (d.Doc != null)
                {
                  if (d.SelectUse & d.Doc.Id == docInfo.Id)
                  {
                    write_docum_q = true;
                    AddInputData(Doc, nDocuments, d.SelectItem.Code, docname, series, num, date, startdate, IssueOrg, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, scale, datecreate, dateupdate, d.Doc.Id, d.Doc);
                  }
                }
              }
            }
          }

          if (write_docum_q) nEncumbrance.AppendChild(nDocuments);

          Node1.AppendChild(nEncumbrance);

          // Invariable parts get geometry only when they have more than one contour, written as a
          // contour list; with a single contour no spatial element is added.
          if (part.dopSquareStr == "")
          {
            kiCommonType.geomContourItem[] parcel_contours = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.EntitySpatial, part.Object.zuVellenixlNumber);
            if (parcel_contours.Length > 1)
              new eContours6(Doc, Node1, parcel_contours, GUID, changeXY, false, false, "Contour", "Number", true, false, null, null, String.Empty);
          }
          else
          {
            kiCommonType.geomContourItem[] parcel_contours = geomContourItem.GetContourList(part.Id, geomContourTypeObject.EntityPart, part.partNumberRecord);
            if (parcel_contours.Length > 1)
              new eContours6(Doc, Node1, parcel_contours, GUID, changeXY, false, false, "Contour", "Number", true, false, null, null, String.Empty);
          }

          Node.AppendChild(Node1);
        }
      }
      // write is set by any pass that appended a child, so an empty SubParcels element is never
      // attached.
      if (write) Parent.AppendChild(Node);
    }

  }
}
