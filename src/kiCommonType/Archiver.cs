/*
 * Copies one case, with its links, measuring tools, documents, objects, projects, geometry and
 * subjects, into an XML backup, and rebuilds such a backup as new database rows. On export,
 * AddFileReqSection calls one writer per section. The object writer calls itself again for child
 * objects, and parcels nest the same way, while every subject id met along the way is gathered in
 * ListSubject for the closing SubjectItems section. On restore, the file is rewritten without its
 * declaration and loaded, the layout is chosen from the ZUDFile attributes, and rows are created
 * in dependency order: subjects, the case, links, documents, then objects with their parts,
 * geometry and smegs. Old ids in the file are turned into new ones through four dictionaries kept
 * on the single shared instance, so each row must be created before anything that refers to it is
 * read. Missing values are written as empty attributes and come back as MinValue or sentinel
 * values through the AddAttribute overloads and GetValue<T>.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using alvaVel;
using System.Management;
using aldeLia;

namespace kiCommonType
{
  /// <summary>
  /// Builds a backup XML of one case from the database and restores such a file, in the current or
  /// the older layout, into new database rows. Old ids in the file are mapped to the new ones
  /// through the four dictionaries, so a restore must fill each map before any later step looks up
  /// an id in it.
  /// </summary>
  public class Archiver
  {
    /// <summary>
    /// A single shared instance. Every call to CopyToXML or RestoreXML replaces the case, the
    /// document and the subject list, so two runs must not overlap.
    /// </summary>
    private static Archiver arc;
    /// <summary>
    /// This is the case being exported, or the case most recently created by a restore. RestoreXML
    /// returns it.
    /// </summary>
    private ALLFileInfoItem file;
    /// <summary>
    /// The document that CopyToXML is building or that RestoreXML has loaded. Every Add and Get
    /// helper reads this field instead of taking the document as a parameter, so the helpers work
    /// only inside one of those two calls, and each call replaces whatever the previous one left
    /// here.
    /// </summary>
    private XmlDocument     xmlFile;
    /// <summary>
    /// These maps are keyed by the ids written in the file and give the ids of the rows created in
    /// this restore. They are cleared at the start of each RestoreXML. Dictionary.Add throws on a
    /// repeated old id, and the catch in RestoreXML turns that into a failed restore.
    /// </summary>
    private Dictionary<long, long> dictSubjectId;
    /// <summary>
    /// Filled by GetFileDocument or GetFileDocumentOld as each document row is created. It is read
    /// for every document reference that comes later: object address, category and utilization
    /// documents, providing-pass document entries, part documents, smeg documents and the case's
    /// power-of-attorney.
    /// </summary>
    private Dictionary<long, long> dictDocId;
    /// <summary>
    /// Filled as each object is saved, including EZP child objects and objects from the older
    /// layout, under their old Id, nPlotZuId or nBuildingId. GetParts and GetParcelParts read it to
    /// turn the object reference of a part into the new object id.
    /// </summary>
    private Dictionary<long, long> dictObjectId;
    /// <summary>
    /// Filled while points are created and read by segments and by pntUtPointId. Points from every
    /// contour, part and parcel of the restore share this one map, so the same old point id
    /// appearing twice anywhere in the file makes Add throw.
    /// </summary>
    private Dictionary<long, long> dictPointId;
    /// <summary>
    /// Ids of the subjects referenced anywhere in the exported case, with no repeats. AddAttribute
    /// fills it when called with subject set to true, and AddSubjectList writes it out at the end.
    /// </summary>
    private List<long> ListSubject;
    /// <summary>
    /// Private, so an instance can be obtained only through GetArchiver. Only the four id maps are
    /// created here. ListSubject is created anew by each CopyToXML and xmlFile by each CopyToXML or
    /// RestoreXML.
    /// </summary>
    private Archiver()
    {
      dictDocId = new Dictionary<long, long>();
      dictSubjectId = new Dictionary<long, long>();
      dictObjectId = new Dictionary<long, long>();
      dictPointId = new Dictionary<long, long>();
    }
    /// <summary>
    /// Creates the instance lazily with no locking. Callers are expected to be on the single UI
    /// thread.
    /// </summary>
    public static Archiver GetArchiver()
    {
      // The first call creates the instance and every later call returns that same object, so the
      // id maps and the last document stay in memory between calls until the next export or
      // restore replaces them.
      if (arc == null)
        arc = new Archiver();
      return arc;
    }
    /// <summary>
    /// Writes the case to filename and returns true. On any failure it shows a message box and
    /// returns false. A null case throws before anything is written.
    /// </summary>
    public bool CopyToXML(ALLFileInfoItem fii, string filename)
    {
      // The check runs before file, ListSubject or xmlFile is touched, so a null case leaves the
      // state of the previous run as it was. The exception is thrown to the caller and is not
      // turned into a message box, unlike the failures inside the try block.
      if (fii == null)
        throw new ArgumentNullException("Дело должно быть задано для выполнения архивирования.");
      // Every section writer reads the case from this field rather than from a parameter, and
      // AddSmegZu also passes it to filter smeg rows, so it must be set before AddFileReqSection
      // runs.
      file = fii;

      // A fresh list for each export, so that subjects from an earlier export are not written into
      // this file.
      ListSubject = new List<long>();

      // A new document for each export. RestoreXML also assigns xmlFile, so after an export the
      // field holds the exported tree until the next call.
      xmlFile = new XmlDocument();
      // RestoreXML strips this exact declaration line before loading. The two strings must be kept
      // identical, or files written here will keep it on restore.
      xmlFile.AppendChild(xmlFile.CreateXmlDeclaration("1.0", "unicode", null));
      // The root element name is not checked on restore. RestoreXML finds ZUDFile elements by tag
      // name anywhere in the document, so a different root would still load.
      XmlNode xmlroot = (XmlNode)xmlFile.CreateElement("ZUDFileBackUp");
      xmlFile.AppendChild((XmlNode)xmlroot);
      try
      {
        // Reading the database rows and building the tree both happen inside the try block, so an
        // exception from any getter during the walk is caught below and reported in the same way
        // as a failure to save.
        AddFileReqSection(xmlroot);
        // XmlDocument.Save takes the output encoding from the declaration added above, so the file
        // is written in the encoding that declaration names. RestoreXML later rewrites the file
        // through StreamReader and StreamWriter before loading it.
        xmlFile.Save(filename);
        return true;
      }
      catch (Exception exception)
      {
        // The text of the caught exception is appended on a new line after the fixed message, so
        // the user sees the cause. The exception itself is not rethrown.
        MessageBox.Show("При помещении в XML произошла ошибка!" + Environment.NewLine + exception.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        // Callers learn of the failure only through false, since the message box has already
        // reported it.
        return false;
      }
      finally
      {
      }
    }

    /// <summary>
    /// Writes the case attributes and then each section under a single ZUDFile element.
    /// </summary>
    private void AddFileReqSection(XmlNode xnRoot)
    {
      // All case fields are attributes of this one element, and the sections are its children.
      // GetFileReqSection reads the case fields back from each ZUDFile it finds and picks
      // FileObjects and Projects out of that element's direct children.
      XmlNode child   = (XmlNode)xmlFile.CreateElement("ZUDFile");
      // Id, flContractorId, flDateCheck and flDateCreate are written but GetFileReqSection does
      // not read them. The restored case receives a new id from Save, and the sentinel is passed
      // in the id positions that are not taken from the file.
      AddAttribute(child,  "Id",                     file.Id);
      // The true flag records the customer and agent subject ids so that their full records end up
      // in SubjectItems.
      AddAttribute(child,  "flAgentCustomerId",      file.flAgentCustomerId,     true);
      AddAttribute(child,  "flContractorId",         file.flContractorId);
      AddAttribute(child,  "flCustomerId",           file.flCustomerId,          true);
      AddAttribute(child,  "flDateCheck",            file.flDateCheck);
      AddAttribute(child,  "flDateCreate",           file.flDateCreate);
      AddAttribute(child,  "flDateEnd",              file.flDateEnd);
      AddAttribute(child,  "flDir",                  file.flDir);
      // flDovId is a document id, so it goes through the plain long overload and is not collected
      // into ListSubject. Restore keeps the old value until the documents exist and then maps it
      // through dictDocId.
      AddAttribute(child,  "flDovId",                file.flDovId);
      AddAttribute(child,  "flName",                 file.flName);
      AddAttribute(child,  "flNum",                  file.flNum);
      AddAttribute(child,  "flTargetCode",           file.flTargetCode);
      AddAttribute(child,  "flActZak",               file.flActZak);
      AddAttribute(child,  "flActKn",                file.flActKn);
      AddAttribute(child,  "flActVid",               file.flActVid);
      // Enums are stored as their int value. Restore casts the int back, so the enum numbering
      // must not change.
      AddAttribute(child,  "flType",                 (int)file.flType);
      AddAttribute(child,  "flDateDog",              file.flDateDog);
      AddAttribute(child,  "flNumDog",               file.flNumDog);

      // Order matters only for the last call. AddSubjectList reads ListSubject, which every
      // earlier section fills through AddAttribute(..., true), including the smeg owners and
      // agents nested deep in the geometry.
      AddFileSubject(child);
      AddFileSoglasovanie(child);
      AddFileInformation(child);
      AddFileSredstvo(child);
      AddFileDocuments(child);
      AddFileObjects(child);
      AddFileProjects(child);
      // This must stay last. A subject referenced by a section added after it would not be
      // written, and on restore GetSubjectID would then give the sentinel for it.
      AddSubjectList(child);
      // The case element is attached to the root only after every section has been built. An
      // exception thrown by any section writer leaves the loop before this line, and CopyToXML's
      // catch then skips Save, so no file is written in that case.
      xnRoot.AppendChild(child);
    }
    private void AddFileSubject(XmlNode xnReq)
    {
      // The section is omitted when empty. Restore then finds no FileSubject elements and adds no
      // links.
      ALLLinkFileSubject[] list = ALLLinkFileSubject.GetList(file);
      if (list.Length == 0)
        return;
      // The wrapper name is plural and each entry singular. GetFileSubject searches for the
      // singular FileSubject tag across the whole document, so the wrapper only groups the
      // entries.
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("FileSubjects");
      foreach (ALLLinkFileSubject allLinkFileSubject in list)
      {
        XmlNode child = this.xmlFile.CreateElement("FileSubject");
        // The true flag puts each linked subject into ListSubject, so AddSubjectList writes the
        // subject's full record and restore can map this SubjectId through dictSubjectId.
        this.AddAttribute(child, "SubjectId", allLinkFileSubject.SubjectId, true);
        xmlnode.AppendChild(child);
      }
      xnReq.AppendChild(xmlnode);
    }
    private void AddFileSoglasovanie(XmlNode xnReq)
    {
      // Agreement links keep their coordination date. A DateTime.MinValue date is written as an
      // empty attribute.
      ALLLinkKartaSubject[] list = ALLLinkKartaSubject.GetList(file);
      if (list.Length == 0)
        return;
      // Grouped like FileSubjects. GetFileSoglasovanie finds the singular FileSoglasovanie tag
      // anywhere in the document.
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("FileSoglasovanies");
      foreach (ALLLinkKartaSubject allLinkKartaSubject in list)
      {
        XmlNode child = this.xmlFile.CreateElement("FileSoglasovanie");
        // Linked subjects go into ListSubject here as well, so the agreement links can be restored
        // with new subject ids.
        this.AddAttribute(child, "SubjectId", allLinkKartaSubject.SubjectId, true);
        // Written through the DateTime overload, which keeps only the day, month and year.
        // GetFileSoglasovanie reads it back with GetValue<DateTime>.
        this.AddAttribute(child, "DateCoord", allLinkKartaSubject.DateCoord);
        xmlnode.AppendChild(child);
      }
      xnReq.AppendChild(xmlnode);
    }
    private void AddFileInformation(XmlNode xnReq)
    {
      // Archive registration entries hold no ids, so nothing here is added to ListSubject and
      // restore needs no id map for them.
      ALLLinkInformationKarta[] list = ALLLinkInformationKarta.GetList(file);
      if (list.Length == 0)
        return;
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("FileInformations");
      foreach (ALLLinkInformationKarta allLinkInformationKarta in list)
      {
        XmlNode child = this.xmlFile.CreateElement("FileInformation");
        this.AddAttribute(child, "NameArchive", allLinkInformationKarta.NameArchive);
        this.AddAttribute(child, "NumberReg", allLinkInformationKarta.NumberReg);
        // DateReg is written as "dd.MM.yyyy". On restore Convert.ToDateTime parses that text with
        // the current culture, so the machine that restores must accept this form of date.
        this.AddAttribute(child, "DateReg", allLinkInformationKarta.DateReg);
        xmlnode.AppendChild(child);
      }
      xnReq.AppendChild(xmlnode);
    }
    private void AddFileSredstvo(XmlNode xnReq)
    {
      // Measuring tools used in the case. On restore each one is matched or added through
      // itSredIzmItem.AddOrSelect before it is linked.
      ALLSredIzmInfoItem[] list = ALLSredIzmInfoItem.GetList(file);
      if (list.Length == 0)
        return;
      // Tools are grouped under Sredstvos. GetFileSredstvo and GetFileSredstvoOld find each
      // Sredstvo by tag name anywhere in the document.
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("Sredstvos");
      foreach (ALLSredIzmInfoItem allSredIzmInfoItem in list)
      {
        XmlNode child = this.xmlFile.CreateElement("Sredstvo");
        this.AddAttribute(child, "SredIzmName", allSredIzmInfoItem.SredIzmName);
        this.AddAttribute(child, "SredIzmNumber", allSredIzmInfoItem.SredIzmNumber);
        this.AddAttribute(child, "SredIzmSertificate", allSredIzmInfoItem.SredIzmSertificate);
        this.AddAttribute(child, "SredIzmSvidetelstvo", allSredIzmInfoItem.SredIzmSvidetelstvo);
        this.AddAttribute(child, "SredIzmDuration", allSredIzmInfoItem.SredIzmDuration);
        xmlnode.AppendChild(child);
      }
      xnReq.AppendChild(xmlnode);
    }
    private void AddFileDocuments(XmlNode xnReq)
    {
      // Only the case's own documents are written here. AddDocuments takes the list and the
      // section name as parameters, and FileDocuments is the name the older-layout reader also
      // searches for.
      AddDocuments(xnReq, file.GetDocList(), "FileDocuments");
    }
    /// <summary>
    /// Unlike the other sections, this element is written even when there are no documents. Each
    /// document's old doId becomes a key in dictDocId during restore.
    /// </summary>
    private void AddDocuments(XmlNode xnPar, ALLDocInfoItem[] docs, string sectname)
    {
      XmlNode child1 = (XmlNode)xmlFile.CreateElement(sectname);
      foreach (ALLDocInfoItem allDocInfoItem in docs)
      { XmlNode child2 = (XmlNode)xmlFile.CreateElement("FileDocument");
        // Restore uses doId as the key when it fills dictDocId, so two documents with the same
        // doId in one file make Dictionary.Add throw and the whole restore fails.
        AddAttribute(child2, "doId", allDocInfoItem.Id);
        // doDocId is read back as an int and passed to the document constructor right after the
        // case.
        AddAttribute(child2, "doDocId", allDocInfoItem.doDocId);
        AddAttribute(child2, "doDocName", allDocInfoItem.doDocName);
        AddAttribute(child2, "doDocSeries", allDocInfoItem.doDocSeries);
        AddAttribute(child2, "doDocNum", allDocInfoItem.doDocNum);
        AddAttribute(child2, "doIssueOrgId", allDocInfoItem.doIssueOrgId);
        AddAttribute(child2, "doIssueOrgName", allDocInfoItem.doIssueOrgName);
        // Both dates go through the DateTime overload, so the time of day is lost and
        // DateTime.MinValue becomes an empty attribute.
        AddAttribute(child2, "doDocDate", allDocInfoItem.doDocDate);
        AddAttribute(child2, "doStartDate", allDocInfoItem.doStartDate);
        AddAttribute(child2, "doPages", allDocInfoItem.doPages);
        AddAttribute(child2, "doDocImagePath", allDocInfoItem.doDocImagePath);
        // Bools are written with bool.ToString() as "True"/"False", which GetValue<bool> reads
        // back through Convert.ToBoolean.
        AddAttribute(child2, "doInclude", allDocInfoItem.doInclude.ToString());
        AddAttribute(child2, "doDocTypeId", allDocInfoItem.doDocTypeId);
        AddAttribute(child2, "doOrder", allDocInfoItem.doOrder);
        // The attribute name differs from the property name: doScale here holds dbScale, and
        // restore reads doScale.
        AddAttribute(child2, "doScale", allDocInfoItem.dbScale);
        AddAttribute(child2, "doDateCreate", allDocInfoItem.doDateCreate);
        AddAttribute(child2, "doDateUpdate", allDocInfoItem.doDateUpdate);
        // These three flags are written with bool.ToString, as doInclude is, and GetValue<bool>
        // reads them through Convert.ToBoolean.
        AddAttribute(child2, "doInMPlan", allDocInfoItem.doInMPlan.ToString());
        AddAttribute(child2, "doInSoglasovanie", allDocInfoItem.doInSoglasovanie.ToString());
        AddAttribute(child2, "doInDeclaration", allDocInfoItem.doInDeclaration.ToString());
        child1.AppendChild(child2);
      }
      // The section is attached even when docs is empty, so FileDocuments is always present under
      // the case element.
      xnPar.AppendChild(child1);
    }

    /// <summary>
    /// File-level objects pass -1 as the project id, which tells AddMeasures to write no measures
    /// for them.
    /// </summary>
    private void AddFileObjects(XmlNode xnReq)
    {
      ALLObjectInfoItem[] objs = file.GetObjectList(true);
      AddObjects(xnReq, objs, -1, "FileObjects");
    }
    /// <summary>
    /// The wrapper and each project element are both named "Projects". GetProjects walks only the
    /// children of the wrapper, so nesting is what tells them apart.
    /// </summary>
    private void AddFileProjects(XmlNode xnPar)
    {
      ALLProjectInfoItem[] prjs = file.GetProjectList();
      XmlNode child1 = (XmlNode)xmlFile.CreateElement("Projects");
      foreach (ALLProjectInfoItem allProjectInfoItem in prjs)
      { XmlNode child2 = (XmlNode)xmlFile.CreateElement("Projects");
        // The project Id is written but GetProjects does not read it. Each restored project is
        // created new and takes the new id given by Save.
        AddAttribute(child2, "Id",         allProjectInfoItem.Id);
        AddAttribute(child2, "prjChange",  allProjectInfoItem.prjChange);
        AddAttribute(child2, "prjEnd",     allProjectInfoItem.prjEnd);
        AddAttribute(child2, "prjEndPM",   allProjectInfoItem.prjEndPM);
        AddAttribute(child2, "prjSoglas",  allProjectInfoItem.prjSoglas);
        AddAttribute(child2, "prjName",    allProjectInfoItem.prjName);
        AddAttribute(child2, "prjNote",    allProjectInfoItem.prjNote);
        AddAttribute(child2, "prjNum",     allProjectInfoItem.prjNum);
        // Status and type are enums written as their int values. GetProjects creates every project
        // with a fixed type and does not read either attribute.
        AddAttribute(child2, "prjStatus",  (int)allProjectInfoItem.prjStatus);
        AddAttribute(child2, "prjType",    (int)allProjectInfoItem.prjType);
        // The objects of this project are nested inside the project element under ProjectObjects,
        // so GetProjects finds them as children of the project and saves them with the project as
        // their parent.
        AddProjectObjects(child2, allProjectInfoItem);
        child1.AppendChild(child2);
      }
      // The Projects wrapper is attached even when the case has no projects, so an empty Projects
      // element is normal output.
      xnPar.AppendChild(child1);
    }
    private void AddProjectObjects(XmlNode xnPrj, ALLProjectInfoItem project)
    {
      ALLObjectInfoItem[] objs = project.GetObjectList(true);
      // Passing the real project id, not -1, lets AddMeasures write the measures that are stored
      // for this project and object pair.
      AddObjects(xnPrj, objs, project.Id, "ProjectObjects");
    }
    /// <summary>
    /// Writes the full record of every subject collected in ListSubject. An id with no subject in
    /// the database is skipped silently.
    /// </summary>
    private void AddSubjectList(XmlNode xnPar)
    {
      XmlNode xmlnode = (XmlNode)this.xmlFile.CreateElement("SubjectItems");
      foreach (long num in ListSubject)
      {
        // The list keeps first-seen order, so SubjectItems lists subjects in the order they were
        // met during the walk: case customer and agent first, then link sections, then subjects
        // found in geometry and object owners.
        itSubjectItem subject = itSubjectItem.GetSubject(num);
        if (subject != null)
        {
          XmlNode child = this.xmlFile.CreateElement("SubjectItem");
          // nSubjectID holds the old id. GetSubjectList uses it as the key in dictSubjectId, so
          // every subject reference written elsewhere in the file must use this same value.
          this.AddAttribute(child, "nSubjectID", subject.nSubjectID);
          this.AddAttribute(child, "nTypeSubject", subject.nTypeSubject);
          this.AddAttribute(child, "fizFirstName", subject.fizFirstName);
          this.AddAttribute(child, "fizLastName", subject.fizLastName);
          this.AddAttribute(child, "fizPatronymic", subject.fizPatronymic);
          this.AddAttribute(child, "Adres", subject.Adres);
          this.AddAttribute(child, "fizDocDate", subject.fizDocDate);
          this.AddAttribute(child, "fizDocIssueID", subject.fizDocIssueID);
          this.AddAttribute(child, "fizDocIssueName", subject.fizDocIssueName);
          this.AddAttribute(child, "fizDocNum", subject.fizDocNum);
          this.AddAttribute(child, "fizDocSeries", subject.fizDocSeries);
          this.AddAttribute(child, "fizDocType", subject.fizDocType);
          this.AddAttribute(child, "fizDolgnost", subject.fizDolgnost);
          this.AddAttribute(child, "fizEmail", subject.fizEmail);
          this.AddAttribute(child, "fizINN", subject.fizINN);
          this.AddAttribute(child, "fizSNILS", subject.fizSNILS);
          this.AddAttribute(child, "fizTelefon", subject.fizTelefon);
          this.AddAttribute(child, "urContact", subject.urContact);
          this.AddAttribute(child, "urCountry", subject.urCountry);
          this.AddAttribute(child, "urDolgnost", subject.urDolgnost);
          this.AddAttribute(child, "urEGRUL", subject.urEGRUL);
          this.AddAttribute(child, "urEGRULDate", subject.urEGRULDate);
          this.AddAttribute(child, "urEmail", subject.urEmail);
          this.AddAttribute(child, "urFIO", subject.urFIO);
          this.AddAttribute(child, "urFullName", subject.urFullName);
          this.AddAttribute(child, "urINN", subject.urINN);
          this.AddAttribute(child, "urOGRN", subject.urOGRN);
          this.AddAttribute(child, "urOGRNDate", subject.urOGRNDate);
          this.AddAttribute(child, "urOKOGU", subject.urOKOGU);
          this.AddAttribute(child, "urOKPO", subject.urOKPO);
          this.AddAttribute(child, "urShortName", subject.urShortName);
          this.AddAttribute(child, "urTelefon", subject.urTelefon);
          this.AddAttribute(child, "urTypeOrg", subject.urTypeOrg);
          xmlnode.AppendChild(child);
        }
      }
      // Attached even when empty. GetSubjectList then finds no SubjectItem, dictSubjectId stays
      // empty, and every subject lookup during restore gives the sentinel.
      xnPar.AppendChild(xmlnode);
    }
    /// <summary>
    /// Writes objects under the element sectname. It is reentered through AddEZP for child objects,
    /// so the nesting depth follows the object hierarchy. nPrjId is -1 outside a project.
    /// </summary>
    private void AddObjects(XmlNode xnPar, ALLObjectInfoItem[] objs, long nPrjId, string sectname)
    {
      // One wrapper per call. Callers pass FileObjects, ProjectObjects or EZPObjects, and restore
      // dispatches on exactly those names, so renaming one here breaks the matching branch in
      // GetFileReqSection, GetProjects or GetObjects.
      XmlNode child1 = (XmlNode)xmlFile.CreateElement(sectname);
      foreach (ALLObjectInfoItem allObjectInfoItem in objs)
      { XmlNode child2 = (XmlNode)xmlFile.CreateElement("Object");
        // Id is kept so that restore can map parts, which reference partObjectId, to the new
        // object.
        AddAttribute(child2, "Id",                  allObjectInfoItem.Id.ToString());
        AddAttribute(child2, "zuAddress",           allObjectInfoItem.zuAddress);
        // Document ids are written as they are in the database. GetObjects passes zuAddressDocId,
        // zuCategoryDocId and zuUtilizationDocId through GetDocID, so they resolve only to
        // documents of this backup.
        AddAttribute(child2, "zuAddressDocId",      allObjectInfoItem.zuAddressDocId);
        // The adjusted square is written from its string property zuAdjustSquareStr, while
        // GetObjects reads zuAdjustSquare as a double, so the text must parse as a number with a
        // dot or comma separator, and an empty text becomes double.MinValue.
        AddAttribute(child2, "zuAdjustSquare",      allObjectInfoItem.zuAdjustSquareStr);
        AddAttribute(child2, "zuVellenixlBlock",    allObjectInfoItem.zuVellenixlBlock);
        // The object type is written as an int string. GetObjects casts it back to ALLObjectType.
        AddAttribute(child2, "objType",             ((int)allObjectInfoItem.objType).ToString());
        AddAttribute(child2, "zuVellenixlNumber",   allObjectInfoItem.zuVellenixlNumber);
        AddAttribute(child2, "zuCategoryCode",      allObjectInfoItem.zuCategoryCode);
        AddAttribute(child2, "zuCategoryDocId",     allObjectInfoItem.zuCategoryDocId);
        AddAttribute(child2, "zuDeclaredSquare",    allObjectInfoItem.zuDeclaredSquare);
        AddAttribute(child2, "zuDKK",               allObjectInfoItem.zuDKK);
        AddAttribute(child2, "zuDopName",           allObjectInfoItem.zuDopName);
        AddAttribute(child2, "zuErrorSquare",       allObjectInfoItem.zuErrorSquare);
        AddAttribute(child2, "zuFormula",           allObjectInfoItem.zuFormula);
        AddAttribute(child2, "zuMaxSize",           allObjectInfoItem.zuMaxSize);
        AddAttribute(child2, "zuMinSize",           allObjectInfoItem.zuMinSize);
        AddAttribute(child2, "zuNameCode",          allObjectInfoItem.zuNameCode);
        AddAttribute(child2, "zuForest_Kind",       allObjectInfoItem.zuForest_Kind);
        AddAttribute(child2, "zuForest_Use",        allObjectInfoItem.zuForest_Use);
        AddAttribute(child2, "zuForest_Protective", allObjectInfoItem.zuForest_Protective);
        AddAttribute(child2, "zuNote",              allObjectInfoItem.zuNote);
        // The operation enum is cast to int here and cast back to ALLZUOperation as the first Save
        // argument in GetObjects.
        AddAttribute(child2, "zuOperation",         (int)allObjectInfoItem.zuOperation);
        // zuOrient is written with ToString and read back as a bool, so its text must be True,
        // False or a digit from 0 to 5, which GetValue<bool> accepts.
        AddAttribute(child2, "zuOrient",            allObjectInfoItem.zuOrient.ToString());
        // zuParentId holds an old object id. GetObjects passes it to Save as written, while
        // GetObjectChilds ignores it and uses the new id of the enclosing object.
        AddAttribute(child2, "zuParentId",          allObjectInfoItem.zuParentId);
        AddAttribute(child2, "zuSystemCoord",       allObjectInfoItem.zuSystemCoord);
        AddAttribute(child2, "zuUtilizationByDoc",  allObjectInfoItem.zuUtilizationByDoc);
        AddAttribute(child2, "zuUtilizationCode",   allObjectInfoItem.zuUtilizationCode);
        AddAttribute(child2, "zuUtilizationDocId",  allObjectInfoItem.zuUtilizationDocId);


        // The extra PM fields are written only when a record exists. On restore the attributes are
        // then missing and read as the empty, false or MinValue defaults.
        ALLObjectPMDop pmdop = ALLObjectPMDop.GetList(allObjectInfoItem.Id);
        if (pmdop != null)
        {
          // The attribute names do not follow the property names: refDop is written as pmDopText,
          // prDop as pmDop and refSquare as pmSquare. GetObjects reads the attribute names, so any
          // rename must change both sides.
          AddAttribute(child2, "pmDopText",       pmdop.refDop);
          AddAttribute(child2, "pmDop",           pmdop.prDop);
          AddAttribute(child2, "pmSquare",        pmdop.refSquare);
        }

        // Each of these helpers reads its own table for this object and appends an element only
        // when it finds rows, so an object with no rows of a kind gets no element for it.
        // GetObjects then has no branch to run for that kind.
        AddDostupZu(child2, allObjectInfoItem);
        AddOKSZu(child2, allObjectInfoItem);
        AddOldNumberZu(child2, allObjectInfoItem);
        AddParentNumberZu(child2, allObjectInfoItem);
        AddOKSOldNumber(child2, allObjectInfoItem);
        AddOKSParentBlock(child2, allObjectInfoItem);
        AddOKSParentNumber(child2, allObjectInfoItem);
        AddOKSParentZU(child2, allObjectInfoItem);
        AddFlatOKSOldNumber(child2, allObjectInfoItem);
        AddFlatOKSParentBlock(child2, allObjectInfoItem);
        AddBuildOKSParentBlock(child2, allObjectInfoItem);
        AddKartaParentBlock(child2, allObjectInfoItem);
        AddLevelOKS(child2, allObjectInfoItem);
        //  План
        AddZonePlan(child2, allObjectInfoItem);
        AddReallocation(child2, allObjectInfoItem);
        //  Геометрия
        AddGeometry(child2, allObjectInfoItem.Id, geomContourTypeObject.ctZU);
        //  Части ЗУ
        AddObjectParts(child2, allObjectInfoItem);
        // Дочерние объекты (ЕЗП)
        AddEZP(child2, nPrjId, allObjectInfoItem);
        // Положение участка на карте
        AddCarPosition(child2, allObjectInfoItem);


        // Parcels form a tree separate from the EZP child objects. AddParcels writes the nesting,
        // and only GetObjects has a branch that reads ObjectParcels back.
        ALLParcelInfoItem[] parcels = allObjectInfoItem.GetParcelList();
        AddParcels(child2, parcels, "ObjectParcels");
        // This produces output only inside a project. AddMeasures returns at once for -1.
        AddMeasures(child2, nPrjId, allObjectInfoItem.Id);
        // Owners are written last. On restore they are linked as the ObjectSubjects element is
        // reached, after the object has been saved and its id mapped.
        AddObjectSubject(child2, allObjectInfoItem);
        child1.AppendChild(child2);
      }
      xnPar.AppendChild(child1);
    }

    /// <summary>
    /// Writes four lists of map position data: deltas and points, each for METKA and for POINT.
    /// Each list is written only when it is non-empty, and restore reads each one back by its
    /// element name.
    /// </summary>
    private void AddCarPosition(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // The type argument selects which of the four lists is read. The METKA and POINT rows are
      // kept apart only by the wrapper names written below, and restore uses those names to choose
      // the type again.
      List<ALLCarPositionDelta> listDeltas = ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.METKA);

      if (listDeltas.Count > 0)
      {
        XmlNode xnPos = (XmlNode)xmlFile.CreateElement("CarPositionMetkaDeltas");

        foreach (var cp in listDeltas)
        {
          XmlNode xnPosition = (XmlNode)xmlFile.CreateElement("CarPositionMetkaDelta");
          // NUM_METKA and NUM_POINT are written through whatever overload matches their type, and
          // GetObjects reads both back as strings.
          this.AddAttribute(xnPosition, "NUM_METKA", cp.NUM_METKA);
          this.AddAttribute(xnPosition, "NUM_POINT", cp.NUM_POINT);
          // X, Y and DELTA are formatted with the current culture. GetValue<double> turns a comma
          // into a dot before parsing, to accept either separator.
          this.AddAttribute(xnPosition, "DELTA",     cp.DELTA.ToString());
          xnPos.AppendChild(xnPosition);
        }
        xnPar.AppendChild(xnPos);
      }

      listDeltas = ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.POINT);

      if (listDeltas.Count > 0)
      {
        XmlNode xnPos = (XmlNode)xmlFile.CreateElement("CarPositionPointDeltas");

        foreach (var cp in listDeltas)
        {
          XmlNode xnPosition = (XmlNode)xmlFile.CreateElement("CarPositionPointDelta");
          this.AddAttribute(xnPosition, "NUM_METKA", cp.NUM_METKA);
          this.AddAttribute(xnPosition, "NUM_POINT", cp.NUM_POINT);
          this.AddAttribute(xnPosition, "DELTA", cp.DELTA.ToString());
          xnPos.AppendChild(xnPosition);
        }
        xnPar.AppendChild(xnPos);
      }

      var listPoints = ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.METKA);

      if (listPoints.Count > 0)
      {
        XmlNode xnPos = (XmlNode)xmlFile.CreateElement("CarPositionMetkaPoints");

        foreach (var cp in listPoints)
        {
          XmlNode xnPosition = (XmlNode)xmlFile.CreateElement("CarPositionMetkaPoint");
          this.AddAttribute(xnPosition, "NUM_POINT", cp.NUM_POINT);
          this.AddAttribute(xnPosition, "X",         cp.X.ToString());
          this.AddAttribute(xnPosition, "Y",         cp.Y.ToString());
          this.AddAttribute(xnPosition, "DELTA",     cp.DELTA.ToString());
          xnPos.AppendChild(xnPosition);
        }
        xnPar.AppendChild(xnPos);
      }

      listPoints = ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.POINT);

      if (listPoints.Count > 0)
      {
        XmlNode xnPos = (XmlNode)xmlFile.CreateElement("CarPositionPointPoints");

        foreach (var cp in listPoints)
        {
          XmlNode xnPosition = (XmlNode)xmlFile.CreateElement("CarPositionPointPoint");
          this.AddAttribute(xnPosition, "NUM_POINT", cp.NUM_POINT);
          this.AddAttribute(xnPosition, "X",         cp.X.ToString());
          this.AddAttribute(xnPosition, "Y",         cp.Y.ToString());
          this.AddAttribute(xnPosition, "DELTA",     cp.DELTA.ToString());
          xnPos.AppendChild(xnPosition);
        }
        xnPar.AppendChild(xnPos);
      }

    }

    /// <summary>
    /// The providing-pass numbers of the whole object are fetched with contour id -2147483648L, the
    /// "no contour" sentinel. Per-contour numbers are written separately by AddDostupContour.
    /// </summary>
    private void AddDostupZu(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      AllProvidingPassVellenixlNumber[] camun = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.ntVellenixl);
      if (camun.Length > 0)
      {
        // These wrapper and entry names are the same ones AddDostupContour uses. Whether numbers
        // belong to the whole object or to one contour is told only by where they sit, under
        // Object or under Contour, and restore reads them in the matching place.
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupKNs");
        foreach (AllProvidingPassVellenixlNumber cam in camun)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupKN");
          // Only the number text is kept. On restore it is added with the sentinel for both
          // contour and document.
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] dnomer = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.ntDefinition);
      if (dnomer.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupDefs");
        foreach (AllProvidingPassVellenixlNumber cam in dnomer)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupDef");
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] other = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.ntOther);
      if (other.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupOthers");
        foreach (AllProvidingPassVellenixlNumber cam in other)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupOther");
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] doc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.ntDoc);
      if (doc.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupDocs");
        foreach (AllProvidingPassVellenixlNumber cam in doc)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupDoc");
          // Document entries store the old document id. On restore it goes through GetDocID, so
          // documents must already be restored.
          AddAttribute(n2, "Id_Doc", cam.Id_Doc);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }

    }

    /// <summary>
    /// Inner vellenixl numbers and the previous ZU/OKS numbers. Each group is written only when it
    /// has rows.
    /// </summary>
    private void AddOKSZu(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // Inner vellenixl numbers are always read here with ftZU, whatever the object's own type,
      // and GetObjects adds them back with ftZU.
      AllInnerVellenixlNumber[] internalZUs = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ftZU);
      if (internalZUs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("OKSKNs");
        foreach (AllInnerVellenixlNumber saf in internalZUs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("OKSKN");
          AddAttribute(n2, "VellenixlNumber", saf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      // ftZUOKS rows go under OKSDefs rather than OldNumbers, so on restore each old-number type
      // is told apart only by its wrapper name.
      AllOldNumber[] PrevOKSZUs = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ftZUOKS);
      if (PrevOKSZUs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("OKSDefs");
        foreach (AllOldNumber saf in PrevOKSZUs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("OKSDef");
          AddAttribute(n2, "Number", saf.Number);
          AddAttribute(n2, "Type_Number", saf.Type_Number);
          // The row's Date and Organ properties are written as Date_Number and Organ_Number, the
          // names every old-number branch in GetObjects reads.
          AddAttribute(n2, "Date_Number", saf.Date);
          AddAttribute(n2, "Organ_Number", saf.Organ);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }


    }
    private void AddOldNumberZu(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // ftZU old numbers. The same entry layout is used for OKS and flat OKS old numbers, under
      // different wrapper names.
      AllOldNumber[] oldNumZUs = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ftZU);
      if (oldNumZUs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("OldNumbers");
        foreach (AllOldNumber saf in oldNumZUs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("OldNumber");
          AddAttribute(n2, "Number", saf.Number);
          AddAttribute(n2, "Type_Number", saf.Type_Number);
          AddAttribute(n2, "Date_Number", saf.Date);
          AddAttribute(n2, "Organ_Number", saf.Organ);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Previous vellenixl numbers of a land plot. The element is created up front but attached only
    /// when rows exist.
    /// </summary>
    private void AddParentNumberZu(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentNumbers");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftZU);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddOKSOldNumber(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      AllOldNumber[] OksOldNumZUs = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ftOKS);
      if (OksOldNumZUs.Length > 0)
      {
        // Entries are named OldNumber here as in AddOldNumberZu. Only the wrapper OldNumbersOKS
        // tells GetObjects to restore them with ftOKS.
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("OldNumbersOKS");
        foreach (AllOldNumber saf in OksOldNumZUs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("OldNumber");
          AddAttribute(n2, "Number", saf.Number);
          AddAttribute(n2, "Type_Number", saf.Type_Number);
          AddAttribute(n2, "Date_Number", saf.Date);
          AddAttribute(n2, "Organ_Number", saf.Organ);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Three groups of data stored in the previous-number table under different types. The
    /// MethodOKS items keep their value in VellenixlNumber and are written as "Method", and restore
    /// reads them back the same way.
    /// </summary>
    private void AddOKSParentNumber(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // The element is created before the rows are read and attached only if rows exist. An empty
      // result leaves the element unattached and adds nothing to the output.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentNumbersOKS");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftOKS);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      // The variable is reused with a new element for each of the three groups, so one group's
      // element is never attached under another group's name.
      n1 = (XmlNode)xmlFile.CreateElement("OtherParentNumbersOKS");
      // предыдущие кад номера 
      objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftOtherOKS);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      // ftMetod rows come from the same previous-number table as the two groups above, written
      // with a different wrapper and entry name.
      n1 = (XmlNode)xmlFile.CreateElement("MethodOKS");
      objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftMetod);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Item");
          AddAttribute(n2, "Method", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }

    }
    private void AddOKSParentZU(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // ftParcel previous numbers go under ParentZUOKS, and GetObjects adds them back with
      // ftParcel.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentZUOKS");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftParcel);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddOKSParentBlock(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // ftCadBlock previous numbers go under ParentBlockOKS. GetObjectsOKSOld fills the same type
      // from the old block list.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentBlockOKS");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftCadBlock);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddFlatOKSOldNumber(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      AllOldNumber[] PrevZUs = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ftFlatOKS);
      if (PrevZUs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("OldNumbersFlatOKS");
        foreach (AllOldNumber saf in PrevZUs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("OldNumber");
          AddAttribute(n2, "Number", saf.Number);
          AddAttribute(n2, "Type_Number", saf.Type_Number);
          AddAttribute(n2, "Date_Number", saf.Date);
          AddAttribute(n2, "Organ_Number", saf.Organ);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddFlatOKSParentBlock(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentBlockFlatOKS");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftFlatOKS);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddBuildOKSParentBlock(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // ftBuildOKS previous numbers. AddKartaParentBlock reads ftBuildOKS from the old-number
      // table instead, so the same type code is used in two tables and written under two wrapper
      // names.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentBlockBuildOKS");
      // предыдущие кад номера 
      AllPrevVellenixlNumber[] objs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ftBuildOKS);
      if (objs.Length > 0)
      {
        foreach (AllPrevVellenixlNumber sdf in objs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ParentNumber");
          AddAttribute(n2, "VellenixlNumber", sdf.VellenixlNumber);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// This reads the ftBuildOKS old-number rows but keeps only Organ, written as Zone Value.
    /// Restore writes Value back into Organ with an empty number and type.
    /// </summary>
    private void AddKartaParentBlock(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ParentBlockKarta");
      AllOldNumber[] old = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ftBuildOKS);
      if (old.Length > 0)
      {
        foreach (AllOldNumber olds in old)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Zone");
          AddAttribute(n2, "Value", olds.Organ);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Storey positions of the object itself. The part-level counterpart is AddLevelOKSPart, with
    /// ftPart.
    /// </summary>
    private void AddLevelOKS(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      // Storey positions are grouped under LevelOKS. The same element name is used for parts, and
      // restore tells them apart by whether it sits under Object or under Part.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("LevelOKS");
      AllPositionInObject[] levels = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.ftObject);
      if (levels.Length > 0)
      {
        foreach (AllPositionInObject sdf in levels)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Level");
          // TypeLevelCode, NumberLevel and NumberOnPlan are written as TypeStorey, NumStorey and
          // NumOnPlan. AllPositionInObject.Add takes them back in the order number, type, plan.
          AddAttribute(n2, "TypeStorey", sdf.TypeLevelCode);
          AddAttribute(n2, "NumStorey", sdf.NumberLevel);
          AddAttribute(n2, "NumOnPlan", sdf.NumberOnPlan);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }

    private void AddZonePlan(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("ZonePlans");
      ALLTerritorialZone[] zones = ALLTerritorialZone.GetList(obj);
      if (zones.Length > 0)
      {
        foreach (ALLTerritorialZone zn in zones)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("ZonePlan");
          // Property names lose the n prefix here, and restore reads the prefixed names nTypeUse,
          // nUse, nUseCode and nDop back into the ALLTerritorialZone constructor in the same
          // order.
          AddAttribute(n2, "nTypeUse",  zn.TypeUse);
          AddAttribute(n2, "nUse",      zn.Use);
          AddAttribute(n2, "nUseCode",  zn.UseCode);
          // Min and Max are written through the overload that matches their type, and GetObjects
          // reads them as doubles.
          AddAttribute(n2, "nMin",      zn.Min);
          AddAttribute(n2, "nMax",      zn.Max);
          AddAttribute(n2, "nDop",      zn.Dop);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Parts is stored as "number$square" entries joined by '|'. For example "1$20|2$30.5" gives
    /// two Part elements. A part without '$' gets an empty nSQ, and empty entries, such as one
    /// after a trailing '|', are skipped.
    /// </summary>
    private void AddReallocation(XmlNode xnPar, ALLObjectInfoItem obj)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("Reallocations");
      ALLReallocation[] zones = ALLReallocation.GetList(obj);
      if (zones.Length > 0)
      {
        foreach (ALLReallocation zn in zones)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Reallocation");
          AddAttribute(n2, "nNumber", zn.Number);
          // SQ is turned into text with the current culture. GetObjects reads it as a double that
          // accepts either a comma or a dot.
          AddAttribute(n2, "nSQ",     zn.SQ.ToString());

          // Split is called on Parts directly, so Parts must be non-null for every reallocation
          // row.
          string[] parts = zn.Parts.Split(new char[] { '|' });
          foreach (string prt in parts)
          {
            if (prt != string.Empty)
            {
              // Only the first '$' splits number from square. For example "3$1$2" gives three
              // items, so the number is "3" and the square is "1", and the rest is dropped.
              string[] nums = prt.Split(new char[] { '$' });
              string num = nums[0];
              string sq  = string.Empty;
              if (nums.Length > 1)
                sq = nums[1];
              XmlNode n3 = (XmlNode)xmlFile.CreateElement("Part");
              AddAttribute(n3, "nNumber", num);
              AddAttribute(n3, "nSQ", sq);
              n2.AppendChild(n3);
            }
          }
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddLevelOKSPart(XmlNode xnPar, ALLObjPartInfoItem part)
    {
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("LevelOKS");
      // Positions of a part are looked up by the part's own id with ftPart. GetParts adds them
      // back with ftPart under the new part id.
      AllPositionInObject[] levels = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.ftPart);
      if (levels.Length > 0)
      {
        foreach (AllPositionInObject sdf in levels)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Level");
          AddAttribute(n2, "TypeStorey", sdf.TypeLevelCode);
          AddAttribute(n2, "NumStorey", sdf.NumberLevel);
          AddAttribute(n2, "NumOnPlan", sdf.NumberOnPlan);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Same layout as AddDostupZu but scoped to a single contour. Restore adds these numbers with
    /// the new contour id.
    /// </summary>
    private void AddDostupContour(XmlNode xnPar, geomContourItem contour)
    {
      // Filtered by the contour's object id and the contour's own id, unlike AddDostupZu, which
      // asks for the no-contour sentinel.
      AllProvidingPassVellenixlNumber[] camun = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(contour.cnObjectId, contour.Id, ALLICNumberType.ntVellenixl);
      if (camun.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupKNs");
        foreach (AllProvidingPassVellenixlNumber cam in camun)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupKN");
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] dnomer = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(contour.cnObjectId, contour.Id, ALLICNumberType.ntDefinition);
      if (dnomer.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupDefs");
        foreach (AllProvidingPassVellenixlNumber cam in dnomer)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupDef");
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] other = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(contour.cnObjectId, contour.Id, ALLICNumberType.ntOther);
      if (other.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupOthers");
        foreach (AllProvidingPassVellenixlNumber cam in other)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupOther");
          AddAttribute(n2, "Number", cam.Number);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
      AllProvidingPassVellenixlNumber[] doc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(contour.cnObjectId, contour.Id, ALLICNumberType.ntDoc);
      if (doc.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("DostupDocs");
        foreach (AllProvidingPassVellenixlNumber cam in doc)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("DostupDoc");
          // Document entries keep the old document id. GetGeometry maps it through GetDocID, which
          // works because documents are restored before any object.
          AddAttribute(n2, "Id_Doc", cam.Id_Doc);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Parts carry their own storey positions and geometry. partObjectId is an object id that
    /// restore maps through GetObjectID, so it can be resolved only if that object was restored
    /// earlier.
    /// </summary>
    private void AddObjectParts(XmlNode xnObj, ALLObjectInfoItem obj)
    {
      ALLObjPartInfoItem[] parts = obj.GetPartList();
      if (parts.Length != 0)
      {
        XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("Parts");
        foreach (ALLObjPartInfoItem allObjPartInfoItem in parts)
        {
          XmlNode child = (XmlNode)xmlFile.CreateElement("Part");
          // The part Id is written but GetParts does not read it. Parts get no entry in any id
          // map, so nothing in the file can refer to a part by id.
          AddAttribute(child, "Id", allObjPartInfoItem.Id);
          AddAttribute(child, "partChange", allObjPartInfoItem.partChange);
          // partDocumentId is mapped through GetDocID when the part is recreated.
          AddAttribute(child, "partDocumentId", allObjPartInfoItem.partDocumentId);
          AddAttribute(child, "partEncumbranceAccountNumber", allObjPartInfoItem.partEncumbranceAccountNumber);
          AddAttribute(child, "partEncumbranceVellenixlNumberRestriction", allObjPartInfoItem.partEncumbranceVellenixlNumberRestriction);
          AddAttribute(child, "partEncumbranceName", allObjPartInfoItem.partEncumbranceName);
          AddAttribute(child, "partEncumbranceType", allObjPartInfoItem.partEncumbranceType);
          AddAttribute(child, "partFormula", allObjPartInfoItem.partFormula);
          AddAttribute(child, "partInaccuracy", allObjPartInfoItem.partInaccuracy);
          AddAttribute(child, "partIsFull", allObjPartInfoItem.partIsFull);
          AddAttribute(child, "partIsNew", allObjPartInfoItem.partIsNew);
          AddAttribute(child, "partIsObjectRealty", allObjPartInfoItem.partIsObjectRealty);
          AddAttribute(child, "partNumberRecord", allObjPartInfoItem.partNumberRecord);
          AddAttribute(child, "partObjectId", allObjPartInfoItem.partObjectId);
          AddAttribute(child, "partObjectRealtyName", allObjPartInfoItem.partObjectRealtyName);
          AddAttribute(child, "partObjectRealtyNumber", allObjPartInfoItem.partObjectRealtyNumber);
          AddAttribute(child, "partSquare", allObjPartInfoItem.partSquare);
          // Storey positions are written before the geometry. GetParts checks each child by name,
          // so the order of these two children does not matter on restore.
          AddLevelOKSPart(child, allObjPartInfoItem);
          // Part contours are read with ctZUPart. GetGeometry takes the contour type back from
          // cnTypeObject in the file.
          AddGeometry(child, allObjPartInfoItem.Id, geomContourTypeObject.ctZUPart);
          xmlnode.AppendChild(child);
        }
        xnObj.AppendChild(xmlnode);
      }
    }
    /// <summary>
    /// The same AddObjects layout, nested as EZPObjects under the parent object.
    /// </summary>
    private void AddEZP(XmlNode xnObj, long nPrjId, ALLObjectInfoItem nObj)
    {
      ALLObjectInfoItem[] objs = nObj.GetChildList(true);
      AddObjects(xnObj, objs, nPrjId, "EZPObjects");
    }
    private void AddMeasures(XmlNode xnObj, long nPrjId, long nObjId)
    {
      // Only objects inside a project have measures. -1 marks the file level.
      if (nPrjId==-1)
        return;
      // Measures are stored per project and object pair, so the same object can have different
      // measures in different projects.
      geomMeasureItem[] list = geomMeasureItem.GetMeasures(nPrjId,nObjId);
      if (list.Length == 0)
        return;
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("Measures");
      foreach (geomMeasureItem geomMeasureItem in list)
      {
        XmlNode child = this.xmlFile.CreateElement("Measure");
        this.AddAttribute(child, "measDirAngle", geomMeasureItem.measDirAngle);
        this.AddAttribute(child, "measDistance", geomMeasureItem.measDistance);
        this.AddAttribute(child, "measHorAngle", geomMeasureItem.measHorAngle);
        this.AddAttribute(child, "measOrder", geomMeasureItem.measOrder);
        this.AddAttribute(child, "measPath", geomMeasureItem.measPath);
        this.AddAttribute(child, "measPointName", geomMeasureItem.measPointName);
        this.AddAttribute(child, "measStatus", geomMeasureItem.measStatus);
        // measTypePoint is an enum written as int. GetMeasures casts it back to
        // geomMeasurePointType.
        this.AddAttribute(child, "measTypePoint", (int)geomMeasureItem.measTypePoint);
        this.AddAttribute(child, "measX", geomMeasureItem.measX);
        this.AddAttribute(child, "measY", geomMeasureItem.measY);
        xmlnode.AppendChild(child);
      }
      xnObj.AppendChild(xmlnode);
    }

    /// <summary>
    /// Recursive: the child parcels of each parcel are nested with the same section name, and
    /// GetParcels rebuilds the tree in the same way.
    /// </summary>
    private void AddParcels(XmlNode xnPar, ALLParcelInfoItem[] parcels, string sectname)
    {
      // Written even when the list is empty, so every object and every parcel carries an
      // ObjectParcels element, and it may be empty.
      XmlNode n0 = (XmlNode)xmlFile.CreateElement(sectname);
      foreach (ALLParcelInfoItem prc in parcels)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("ObjectParcel");
        // The parcel Id is written but GetParcels does not read it. Child parcels are linked by
        // their nesting, not by id.
        AddAttribute(n1, "Id", prc.Id.ToString());
        AddAttribute(n1, "zuVellenixlNumber", prc.zuVellenixlNumber);
        // zuParentId is not read back either. GetParcels gives each child the new id of the
        // enclosing parcel.
        AddAttribute(n1, "zuParentId", prc.zuParentId);

        AddGeometry(n1, prc.Id, geomContourTypeObject.ctParcel);
        ALLParcelInfoItem[] chprcs = prc.GetChildList();
        // The recursion ends at a parcel that has no children, which still gets an empty
        // ObjectParcels element of its own.
        AddParcels(n1, chprcs, sectname);
        n0.AppendChild(n1);

      }
      xnPar.AppendChild(n0);

    }
    /// <summary>
    /// Writes every contour of the owner with its points, its segments and the providing-pass
    /// numbers for that contour. Points come before Segments so that the point id map is filled
    /// before segments look up their end points on restore.
    /// </summary>
    private void AddGeometry(XmlNode xnPar, long id_obj, geomContourTypeObject type_contour)
    {
      // A Geometry element is written even for an owner with no contours, and restore then finds
      // no Contour children.
      XmlNode n1 = (XmlNode)xmlFile.CreateElement("Geometry");
      geomContourItem[] gcs = geomContourItem.GetContourList(id_obj, type_contour, "");
      foreach (geomContourItem geomcom in gcs)
      {
        XmlNode geomnode = (XmlNode)xmlFile.CreateElement("Contour");
        // The contour Id is not read back. GetGeometry creates a new contour and uses its new Id
        // for the points, segments and providing-pass numbers under it.
        AddAttribute(geomnode, "Id", geomcom.Id);
        AddAttribute(geomnode, "cnIsNew", geomcom.cnIsNew);
        AddAttribute(geomnode, "cnVidContour", (int)geomcom.cnVidContour);
        AddAttribute(geomnode, "cnTypeObject", (int)geomcom.cnTypeObject);
        AddAttribute(geomnode, "cnTypeContour", (int)geomcom.cnTypeContour);
        // cnObjectId is written but GetGeometry uses the id of the new owner passed to it instead.
        AddAttribute(geomnode, "cnObjectId", geomcom.cnObjectId);
        AddAttribute(geomnode, "cnNumberRecord", geomcom.cnNumberRecord);
        AddAttribute(geomnode, "cnInaccuracy", geomcom.cnInaccuracy);
        AddAttribute(geomnode, "cnArea", geomcom.cnArea);
        AddAttribute(geomnode, "cnNumZone", geomcom.cnNumZone);
        AddAttribute(geomnode, "cnSystemCoordinat", geomcom.cnSystemCoordinat);
        AddAttribute(geomnode, "cnFormula", geomcom.cnFormula);

        // Points and Segments are written for every contour even when empty, and Points always
        // come first within the Contour element.
        XmlNode geompoints = (XmlNode)xmlFile.CreateElement("Points");
        geomPointItem[] ppts = geomPointItem.GetContourPoints(geomcom.Id);
        foreach (geomPointItem geompnt in ppts)
        {
          XmlNode geomnodeP = (XmlNode)xmlFile.CreateElement("Point");
          // The old point id is kept because segments (segBegPointId and segEndPointId) and
          // pntUtPointId refer to it, and restore remaps them through dictPointId.
          AddAttribute(geomnodeP, "Id", geompnt.Id);
          AddAttribute(geomnodeP, "pntCadNum", geompnt.pntCadNum);
          AddAttribute(geomnodeP, "pntEnough", geompnt.pntEnough);
          AddAttribute(geomnodeP, "pntError", geompnt.pntError);
          AddAttribute(geomnodeP, "pntFormula", geompnt.pntFormula);
          AddAttribute(geomnodeP, "pntIsDel", geompnt.pntIsDel);
          AddAttribute(geomnodeP, "pntKind", geompnt.pntKind);
          AddAttribute(geomnodeP, "pntKindText", geompnt.pntKindText);
          AddAttribute(geomnodeP, "pntMethod", geompnt.pntMethod);
          AddAttribute(geomnodeP, "pntNum", geompnt.pntNum);
          AddAttribute(geomnodeP, "pntOrder", geompnt.pntOrder);
          AddAttribute(geomnodeP, "pntStatus", (int)geompnt.pntStatus);
          // pntUtPointId is also an old point id. GetPoints maps it through dictPointId when the
          // point is created, so it resolves only to a point that has already been restored.
          AddAttribute(geomnodeP, "pntUtPointId", geompnt.pntUtPointId);
          AddAttribute(geomnodeP, "pntWay", geompnt.pntWay);
          AddAttribute(geomnodeP, "pntX", geompnt.pntX);
          AddAttribute(geomnodeP, "pntY", geompnt.pntY);
          // pntHDown is written as pntH1 and pntHUp as pntH2. GetPoints passes pntH1 before pntH2,
          // in the same order.
          AddAttribute(geomnodeP, "pntH1", geompnt.pntHDown);
          AddAttribute(geomnodeP, "pntH2", geompnt.pntHUp);
          // Overload resolution on geomPointItem picks the point version of AddSmegZu, which
          // filters smegs by ctPoint.
          AddSmegZu(geomnodeP, geompnt);
          geompoints.AppendChild(geomnodeP);
        }
        geomnode.AppendChild(geompoints);

        XmlNode geomsegm = (XmlNode)xmlFile.CreateElement("Segments");
        geomSegmentItem[] segms = geomSegmentItem.GetContourSegments(geomcom.Id, true);
        foreach (geomSegmentItem geoseg in segms)
        {
          XmlNode geomnodeS = (XmlNode)xmlFile.CreateElement("Segment");
          // segId is written as Id. GetSegments does not read it, and the new segment takes its
          // own id.
          AddAttribute(geomnodeS, "Id", geoseg.segId);
          AddAttribute(geomnodeS, "segAgree", (int)geoseg.segAgree);
          AddAttribute(geomnodeS, "segAngle", geoseg.segAngle);
          // Both ends are old point ids. On restore they are mapped through dictPointId, so the
          // points of this contour must appear before its segments.
          AddAttribute(geomnodeS, "segBegPointId", geoseg.segBegPointId);
          AddAttribute(geomnodeS, "segDescr", geoseg.segDescr);
          AddAttribute(geomnodeS, "segEndPointId", geoseg.segEndPointId);
          AddAttribute(geomnodeS, "segError", geoseg.segError);
          AddAttribute(geomnodeS, "segHzProlozh", geoseg.segHzProlozh);
          AddAttribute(geomnodeS, "segIsDel", geoseg.segIsDel);
          AddAttribute(geomnodeS, "segNear", geoseg.segNear);
          AddAttribute(geomnodeS, "segNote", geoseg.segNote);
          AddAttribute(geomnodeS, "segStatus", (int)geoseg.segStatus);
          AddSmegZu(geomnodeS, geoseg);
          geomsegm.AppendChild(geomnodeS);
        }
        geomnode.AppendChild(geomsegm);
        // Numbers for this contour follow the segments inside the Contour element. GetGeometry
        // adds them with the new contour id.
        AddDostupContour(geomnode, geomcom);
        n1.AppendChild(geomnode);
      }
      xnPar.AppendChild(n1);
    }

    /// <summary>
    /// Smeg records of a segment. The outer element and each record are both named "Smegs", and
    /// GetSmeg walks only the children of the outer element.
    /// </summary>
    private void AddSmegZu(XmlNode xnPar, geomSegmentItem segment)
    {
      // Smegs are filtered by the current case as well as the segment id, so file must hold the
      // case being exported.
      ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(file, segment.segId, ALLSmegZUParentType.ctSegment);
      if (smegs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("Smegs");
        foreach (ALLSmegZUInfoItem sz in smegs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Smegs");
          AddAttribute(n2, "Id", sz.Id);
          // Owner and agent are subject ids, so they are collected for SubjectItems.
          AddAttribute(n2, "smegIdAgent", sz.smegIdAgent, true);
          AddAttribute(n2, "smegIdDoc", sz.smegIdDoc);
          AddAttribute(n2, "smegIdDov", sz.smegIdDov);
          AddAttribute(n2, "smegIdOwner", sz.smegIdOwner, true);
          // smegIdParent and smegTypeParent are written but GetSmeg does not read them. It links
          // the smeg to the new segment or point instead.
          AddAttribute(n2, "smegIdParent", sz.smegIdParent);
          AddAttribute(n2, "smegKn", sz.smegKn);
          AddAttribute(n2, "smegIzvDate", sz.smegIzvDate);
          AddAttribute(n2, "smegIzvType", sz.smegIzvType);
          // smegRigthArx is a "code|docId;docId" string. GetSmeg splits it and remaps the document
          // ids.
          AddAttribute(n2, "smegRigth", sz.smegRigthArx);
          AddAttribute(n2, "smegTypeParent", (int)sz.smegTypeParent);
          AddAttribute(n2, "smegVozrDateEnd", sz.smegVozrDateEnd);
          AddAttribute(n2, "smegVozrSposob", sz.smegVozrSposob);
          AddAttribute(n2, "smegVozrText", sz.smegVozrText);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    private void AddSmegZu(XmlNode xnPar, geomPointItem point)
    {
      // The same fields as in the segment version, filtered by the point's id and ctPoint.
      ALLSmegZUInfoItem[] smegs = ALLSmegZUInfoItem.GetList(file, point.Id, ALLSmegZUParentType.ctPoint);
      if (smegs.Length > 0)
      {
        XmlNode n1 = (XmlNode)xmlFile.CreateElement("Smegs");
        foreach (ALLSmegZUInfoItem sz in smegs)
        {
          XmlNode n2 = (XmlNode)xmlFile.CreateElement("Smegs");
          AddAttribute(n2, "Id", sz.Id);
          AddAttribute(n2, "smegIdAgent", sz.smegIdAgent, true);
          AddAttribute(n2, "smegIdDoc", sz.smegIdDoc);
          AddAttribute(n2, "smegIdDov", sz.smegIdDov);
          AddAttribute(n2, "smegIdOwner", sz.smegIdOwner, true);
          AddAttribute(n2, "smegIdParent", sz.smegIdParent);
          AddAttribute(n2, "smegKn", sz.smegKn);
          AddAttribute(n2, "smegIzvDate", sz.smegIzvDate);
          AddAttribute(n2, "smegIzvType", sz.smegIzvType);
          AddAttribute(n2, "smegRigth", sz.smegRigthArx);
          AddAttribute(n2, "smegTypeParent", (int)sz.smegTypeParent);
          AddAttribute(n2, "smegVozrDateEnd", sz.smegVozrDateEnd);
          AddAttribute(n2, "smegVozrSposob", sz.smegVozrSposob);
          AddAttribute(n2, "smegVozrText", sz.smegVozrText);
          n1.AppendChild(n2);
        }
        xnPar.AppendChild(n1);
      }
    }
    /// <summary>
    /// Owners of the object with share numerator and denominator. The true flag also collects
    /// RightType, RightChisl and RightZnam into ListSubject, so any of these values that matches a
    /// subject id pulls that subject into SubjectItems.
    /// </summary>
    private void AddObjectSubject(XmlNode xnReq, ALLObjectInfoItem nObj)
    {
      ALLObjectSubject[] list = ALLObjectSubject.GetList(nObj);
      if (list.Length == 0)
        return;
      XmlNode xmlnode = (XmlNode)xmlFile.CreateElement("ObjectSubjects");
      foreach (ALLObjectSubject allObjectSubject in list)
      {
        XmlNode child = this.xmlFile.CreateElement("ObjectSubject");
        // IdSubject is written as SubjectId, the name GetObjects reads back and maps through
        // GetSubjectID.
        this.AddAttribute(child, "SubjectId", allObjectSubject.IdSubject, true);
        this.AddAttribute(child, "RightType", allObjectSubject.RightType, true);
        this.AddAttribute(child, "RightChisl", allObjectSubject.RightChisl, true);
        this.AddAttribute(child, "RightZnam", allObjectSubject.RightZnam, true);
        xmlnode.AppendChild(child);
      }
      xnReq.AppendChild(xmlnode);
    }
    /// <summary>
    /// Restores a backup into new database rows and returns the new case. On any exception it shows
    /// a message box and returns null. Rows created before the failure stay in the database.
    /// maxpoint is not used here.
    /// </summary>
    public ALLFileInfoItem RestoreXML(string filename, int maxpoint)
    {
      // A new document replaces the one left by an earlier export or restore.
      xmlFile = new XmlDocument();
      // No resolver, so DTDs and external entities in the file are not fetched.
      xmlFile.XmlResolver = null;
      try
      {
        // Rewrites the source file in place: it copies it line by line to a .tmp without the
        // declaration that CopyToXML writes, then replaces the original. The input file is
        // therefore changed even when the restore later fails.
        StreamReader sr = new StreamReader(filename);
        // The copy is created next to the input under the same name plus ".tmp", and StreamWriter
        // overwrites any earlier file of that name.
        StreamWriter sw = new StreamWriter(filename+".tmp");
        while (!sr.EndOfStream)
        {
          // Line endings are rewritten by WriteLine. The second Replace removes a fixed character
          // pair wherever it occurs in a line.
          sw.WriteLine(sr.ReadLine().Replace("<?xml version=\"1.0\" encoding=\"unicode\"?>", "").Replace("\u0A0D\0", ""));
        }
        // Both streams are closed before the delete and the move, which would otherwise fail while
        // the files are still open.
        sr.Close();
        sw.Close();
        File.Delete(filename);
        // The stripped copy takes the original's name, so Load below reads the rewritten text.
        File.Move(filename + ".tmp", filename);
        // StreamReader found the source encoding from its byte order mark and StreamWriter wrote
        // the copy in its default UTF-8, so Load reads a UTF-8 file that no longer carries a
        // declaration.
        xmlFile.Load(filename);
        // The wait window is created after the file has loaded, so errors in the file's markup are
        // reported before it appears.
        allWaitImport wait = new allWaitImport();
        wait.ShowText("Идет импорт XML");

        // The maps must start empty. Ids from an earlier restore would otherwise resolve to rows
        // of another case, and repeated keys would throw.
        dictSubjectId.Clear();
        dictDocId.Clear();
        dictObjectId.Clear();
        dictPointId.Clear();

        // The layout is chosen from the first file attribute: flNum marks the current layout and
        // nTypeZud the older one. Each branch then walks every ZUDFile again by itself.
        XmlNodeList list = xmlFile.GetElementsByTagName("ZUDFile");
        foreach (XmlNode node in list)
        {
          // GetValue<string> gives "" for a missing attribute. An element with neither flNum nor
          // nTypeZud therefore starts no import, and the method returns whatever file held before.
          string col1 = GetValue<string>(node, "flNum");
          if (col1 != string.Empty)
            GetFileReqSection();
          string col2 = GetValue<string>(node, "nTypeZud");
          if (col2 != string.Empty)
            GetFileReqSectionOld();
        }
        wait.Hide();
        wait.Close();
        // file holds the case most recently created by whichever import branch ran.
        return file;
      }
      catch (Exception exception)
      {
        MessageBox.Show("Произошла ошибка!" + Environment.NewLine + exception.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return null;
      }
    }
    private void GetFileReqSection()
    {
      // Subjects are restored first because the case, the links and the smegs below look up new
      // subject ids through GetSubjectID.
      GetSubjectList();
      // This reads every ZUDFile in the document by tag name, wherever it sits, and imports each
      // of them.
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("ZUDFile");
      foreach (XmlNode nodes in Allnodes)
      {
        string baseNum = GetValue<string>(nodes, "flNum");
        string numZud = baseNum;

        ALLFileType fltype = (ALLFileType)GetValue<int>(nodes, "flType");

        // The case object is built with its type and name first so that CheckNum can test numbers
        // before anything is saved.
        file = new ALLFileInfoItem(fltype, GetValue<string>(nodes, "flName"));

        // Finds a free case number by adding a counter. If "12" is taken this tries "12(1)", then
        // "12(2)", and so on, and loops until CheckNum accepts one.
        bool key = file.CheckNum(baseNum, null);
        int i = 0;
        while (!key)
        {
          i++;
          numZud = baseNum + "(" + i.ToString() + ")";
          key = file.CheckNum(numZud, null);
        }
        // The old power-of-attorney document id is kept because documents do not exist yet. It is
        // resolved by GetFileDocument once dictDocId is filled.
        long oldDovId = GetValue<long>(nodes, "flDovId");
        // Customer and agent ids are mapped through dictSubjectId, which GetSubjectList has just
        // filled. Two of the id arguments are passed as the sentinel instead of values from the
        // file.
        file.Save(numZud,
                   GetValue<string>(nodes, "flName"),
                   GetSubjectID(GetValue<long>(nodes, "flCustomerId")),
                   GetSubjectID(GetValue<long>(nodes, "flAgentCustomerId")),
                   -2147483648L,
                   GetValue<string>(nodes, "flDir"),
                   -2147483648L,
                   GetValue<DateTime>(nodes, "flDateEnd"),
                   GetValue<string>(nodes, "flTargetCode"),
                   GetValue<string>(nodes, "flActZak"),
                   GetValue<string>(nodes, "flActKn"),
                   GetValue<string>(nodes, "flActVid"),
                   GetValue<DateTime>(nodes, "flDateDog"),
                   GetValue<string>(nodes, "flNumDog"));
        // These collections are read with GetElementsByTagName over the whole document, not under
        // this ZUDFile node.
        GetFileSubject();
        GetFileSoglasovanie();
        GetFileInformation();
        GetFileSredstvo();
        // Documents must be restored before objects, parts, providing-pass numbers and smegs,
        // since all of them map document ids through dictDocId.
        GetFileDocument(oldDovId);
        // Only FileObjects and Projects are taken from the case's direct children, so
        // ProjectObjects nested inside Projects are never read as file-level objects.
        foreach (XmlNode childNode in nodes.ChildNodes)
        {
          if (childNode.Name == "FileObjects")
          {
            // The case itself is the parent of file-level objects, and for them it is also the
            // parent.Id that GetObjects passes on as the project id.
            GetObjects(childNode, file);
          }
          if (childNode.Name == "Projects")
          {
            // GetProjects walks the children of this wrapper, each of which is a project element
            // that is also named Projects.
            GetProjects(childNode);
          }
        }
      }
    }
    /// <summary>
    /// Imports the older layout, converting type codes, targets, dates and object fields to the
    /// current codes.
    /// </summary>
    private void GetFileReqSectionOld()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("ZUDFile");
      foreach (XmlNode nodes in Allnodes)
      {
        // The older layout keeps the case number in cNumGosFond and the name in cNameZud. They are
        // read here in place of flNum and flName.
        string baseNum = GetValue<string>(nodes, "cNumGosFond");
        string numZud = baseNum;

        // The older type numbering is shifted at the top: old 9 becomes 8 and old 10 becomes 9.
        // Other values are cast as they are.
        int      tipfile = GetValue<int>(nodes, "nTypeZud");
        if (tipfile == 9)
        { //Сооружение
          tipfile = 8;
        }
        if (tipfile == 10)
        { //Незавершенное строительство
          tipfile = 9;
        }
        file = new ALLFileInfoItem((ALLFileType)tipfile, GetValue<string>(nodes, "cNameZud"));

        // The same search for a free number as in GetFileReqSection: "12" taken gives "12(1)",
        // then "12(2)", and so on.
        bool key = file.CheckNum(baseNum, null);
        int i = 0;
        while (!key)
        {
          i++;
          numZud = baseNum + "(" + i.ToString() + ")";
          key = file.CheckNum(numZud, null);
        }
        // "11" is the target used when no Target element exists. With several elements the last
        // one wins, and the same holds for the Exec end date.
        string target    = "11";
        DateTime endDate = DateTime.MinValue;
        foreach (XmlNode child in nodes.ChildNodes)
        {
          if (child.Name == "Targets")
          {
            foreach (XmlNode zChild in child.ChildNodes)
            {
              if (zChild.Name == "Target")
              {
                target = GetValue<string>(zChild, "nTargetId");
              }
            }
          }
          if (child.Name == "Executors")
          {
            foreach (XmlNode zChild in child.ChildNodes)
            {
              if (zChild.Name == "Exec")
              {
                endDate = GetValue<DateTime>(zChild, "dEnd");
              }
            }
          }
        }
        // cDir is read twice, once as the folder and once as the act offer. The type check below
        // clears one of the two, so only one of them is saved.
        string      dir = GetValue<string>(nodes, "cDir");
        string         actoffer = GetValue<string>(nodes, "cDir");
        string prnum = "";
        string category = "";
        // After the remap, 9 is unfinished construction. Only for it the cDir value moves to
        // actoffer, and ObjectZud text such as "A$B" gives prnum "A" and category "B".
        if (tipfile == 9)
        { //Незавершенное строительство
          dir = "";
          foreach (XmlNode child in nodes.ChildNodes)
          {
            if (child.Name == "ObjectZud")
            {
              string s1 = child.InnerText;
              // With several ObjectZud children the last one wins, and text without '$' leaves the
              // category empty.
              string[] parts = s1.Split(new char[] { '$' });
              prnum     = parts[0];
              if (parts.Length > 1)
                category = parts[1];
            }
          }
        }
        else
        {
          actoffer = "";
        }
        // The old layout has no customer, agent or contract data, so those are saved as sentinels
        // and MinValue.
        file.Save(numZud,
                   GetValue<string>(nodes, "cNameZud"),
                   -2147483648L,
                   -2147483648L,
                   -2147483648L,
                   dir,
                   -2147483648L,
                   endDate,
                   target,
                   actoffer,
                   prnum,
                   category,
                   DateTime.MinValue,
                   string.Empty);
        // Tools and documents are restored before objects, because the object readers map document
        // ids through dictDocId.
        GetFileSredstvoOld();
        GetFileDocumentOld();
        foreach (XmlNode childNode in nodes.ChildNodes)
        {
          if (childNode.Name == "FileObjects")
          {
            // Objects and projects are read by different converters for a land plot and for the
            // building-type cases. Any other case type imports no objects.
            if (file.flType == ALLFileType.ftParcel)
              GetObjectsParcelOld(childNode, file);
            if (file.flType == ALLFileType.ftBuilding
             || file.flType == ALLFileType.ftConstruction
             || file.flType == ALLFileType.ftFlat
             || file.flType == ALLFileType.ftUnderConstruction
             || file.flType == ALLFileType.ftEON
              )
              GetObjectsOKSOld(childNode, file);
          }
          if (childNode.Name == "Projects")
          {
            if (file.flType == ALLFileType.ftParcel)
              GetProjectsParcelOld(childNode);
            if (file.flType == ALLFileType.ftBuilding
             || file.flType == ALLFileType.ftConstruction
             || file.flType == ALLFileType.ftFlat
             || file.flType == ALLFileType.ftUnderConstruction
             || file.flType == ALLFileType.ftEON
            )
              GetProjectsOKSOld(childNode);
          }
        }

      }
    }


    /// <summary>
    /// Adds or reuses each subject and maps its old nSubjectID to the row returned. A repeated
    /// nSubjectID in the file throws on Add.
    /// </summary>
    private void GetSubjectList()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("SubjectItem");
      foreach (XmlNode nodes in Allnodes)
      {
        // Because a subject may be reused, two old ids can map to the same new id. Only a repeated
        // old id throws.
        itSubjectItem sj = itSubjectItem.AddOrSelect(GetValue<int>(nodes, "nTypeSubject"),
                                                      GetValue<string>(nodes, "fizLastName"),
                                                      GetValue<string>(nodes, "fizFirstName"),
                                                      GetValue<string>(nodes, "fizPatronymic"),
                                                      GetValue<string>(nodes, "fizDocType"),      //1  enum_DocumentKindCode
                                                      GetValue<string>(nodes, "fizDocSeries"),
                                                      GetValue<string>(nodes, "fizDocNum"),
                                                      GetValue<DateTime>(nodes, "fizDocDate"),
                                                      -2147483648L,
                                                      GetValue<string>(nodes, "fizDocIssueName"), //2 dict_IssueDocumentation
                                                      GetValue<string>(nodes, "fizSNILS"),
                                                      GetValue<string>(nodes, "fizINN"),
                                                      GetValue<string>(nodes, "fizEmail"),
                                                      GetValue<string>(nodes, "fizTelefon"),
                                                      GetValue<string>(nodes, "fizDolgnost"),
                                                      GetValue<string>(nodes, "urFullName"),
                                                      GetValue<string>(nodes, "urShortName"),
                                                      GetValue<string>(nodes, "urINN"),
                                                      GetValue<string>(nodes, "urOKOGU"),
                                                      GetValue<string>(nodes, "urOKPO"),
                                                      GetValue<string>(nodes, "urOGRN"),
                                                      GetValue<DateTime>(nodes, "urOGRNDate"),
                                                      GetValue<string>(nodes, "urEGRUL"),
                                                      GetValue<DateTime>(nodes, "urEGRULDate"),
                                                      GetValue<string>(nodes, "urEmail"),
                                                      GetValue<string>(nodes, "urTelefon"),
                                                      GetValue<string>(nodes, "urContact"),
                                                      GetValue<string>(nodes, "urFIO"),
                                                      GetValue<string>(nodes, "urDolgnost"),
                                                      GetValue<string>(nodes, "urCountry"),
                                                      GetValue<string>(nodes, "urTypeOrg"),
                                                      GetValue<string>(nodes, "Adres")
          );
        long oldId = GetValue<long>(nodes, "nSubjectID");
        AddSubjectID(oldId, sj.nSubjectID);
      }
    }
    /// <summary>
    /// The case must be saved before this call because each tool is linked to file.
    /// </summary>
    private void GetFileSredstvo()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("Sredstvo");
      foreach (XmlNode nodes in Allnodes)
      {
        itSredIzmItem sri = itSredIzmItem.AddOrSelect(GetValue<string>(nodes, "SredIzmName"),
                                                   GetValue<string>(nodes, "SredIzmSertificate"),
                                                   GetValue<string>(nodes, "SredIzmSvidetelstvo"),
                                                   GetValue<string>(nodes, "SredIzmNumber"),
                                                   GetValue<string>(nodes, "SredIzmDuration")
                                                   , false);
        // Each link is saved at once. There is no id map for tools, because nothing in the file
        // refers to a tool by id.
        ALLSredIzmInfoItem allSredIzm = new ALLSredIzmInfoItem(file, sri);
        allSredIzm.Save();
      }
    }
    /// <summary>
    /// The older layout has no number or duration, so empty strings are passed for them.
    /// </summary>
    private void GetFileSredstvoOld()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("Sredstvo");
      foreach (XmlNode nodes in Allnodes)
      {
        itSredIzmItem sri = itSredIzmItem.AddOrSelect(
          GetValue<string>(nodes, "cName"),
          GetValue<string>(nodes, "cSertificate"),
          GetValue<string>(nodes, "cSvidetelstvo"),
          "", "", false);
        ALLSredIzmInfoItem allSredIzm = new ALLSredIzmInfoItem(file, sri);
        allSredIzm.Save();
      }
    }
    private void GetFileSubject()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileSubject");
      foreach (XmlNode nodes in Allnodes)
      {
        // An unknown SubjectId gives the sentinel, and the link is still saved with it.
        new ALLLinkFileSubject(file, GetSubjectID(GetValue<long>(nodes, "SubjectId"))).Save();
      }
    }
    private void GetFileSoglasovanie()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileSoglasovanie");
      foreach (XmlNode nodes in Allnodes)
      {
        new ALLLinkKartaSubject(file,
                                 GetSubjectID(GetValue<long>(nodes, "SubjectId")),
                                 GetValue<DateTime>(nodes, "DateCoord")).Save();
      }
    }
    private void GetFileInformation()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileInformation");
      foreach (XmlNode nodes in Allnodes)
      {
        // The constructor takes number, date and archive name in that order, which differs from
        // the order the export writes the attributes.
        new ALLLinkInformationKarta(file,
          GetValue<string>(nodes, "NumberReg"),
          GetValue<DateTime>(nodes, "DateReg"),
          GetValue<string>(nodes, "NameArchive")).Save();
      }
    }

    /// <summary>
    /// Documents are created in document order and each old doId is mapped to the new id. The case
    /// is then updated with the mapped id of the power-of-attorney document, which is the sentinel
    /// if it was not found.
    /// </summary>
    private void GetFileDocument(long dovId)
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileDocument");
      foreach (XmlNode nodes in Allnodes)
      {
        // doDocId is passed right after the case, and int.MinValue is passed in the next position
        // instead of a value from the file. doIssueOrgId is not read.
        ALLDocInfoItem itm = new ALLDocInfoItem(file,
          GetValue<int>(nodes, "doDocId"),
          GetValue<string>(nodes, "doDocName"),
          int.MinValue,
          GetValue<string>(nodes, "doIssueOrgName"),
          GetValue<string>(nodes, "doDocNum"),
          GetValue<string>(nodes, "doDocSeries"),
          GetValue<DateTime>(nodes, "doDocDate"),
          GetValue<DateTime>(nodes, "doStartDate"),
          GetValue<int>(nodes, "doPages"),
          GetValue<string>(nodes, "doDocImagePath"),
          GetValue<bool>(nodes, "doInclude"),
          GetValue<int>(nodes, "doDocTypeId"),
          GetValue<string>(nodes, "doScale"),
          GetValue<DateTime>(nodes, "doDateCreate"),
          GetValue<DateTime>(nodes, "doDateUpdate"),
          GetValue<bool>(nodes, "doInMPlan"),
          GetValue<bool>(nodes, "doInSoglasovanie"),
          GetValue<bool>(nodes, "doInDeclaration"), true, false, false, false, false, false, false);
        // The old id is mapped after the document exists, using the id the constructor assigned to
        // it.
        AddDocID(GetValue<long>(nodes, "doId"), itm.Id);
      }
      file.Alter(GetDocID(dovId));
    }
    /// <summary>
    /// The older layout nests documents as the children of each FileDocuments element, and the old
    /// id is nDocId.
    /// </summary>
    private void GetFileDocumentOld()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileDocuments");
      foreach (XmlNode nodes1 in Allnodes)
      {
        foreach (XmlNode nodes in nodes1.ChildNodes)
        {
          // The older layout has no start date, so DateTime.MinValue goes in its place, and the
          // document flags are passed as fixed values after nInMPlan.
          ALLDocInfoItem itm = new ALLDocInfoItem(file,
            GetValue<int>(nodes, "doDocNameId"),
            GetValue<string>(nodes, "cNameDoc"),
            int.MinValue,
            GetValue<string>(nodes, "cIssueOrg"),
            GetValue<string>(nodes, "cNumDoc"),
            GetValue<string>(nodes, "cSeriecDoc"),
            GetValue<DateTime>(nodes, "dDateDoc"),
            DateTime.MinValue,
            GetValue<int>(nodes, "nPage"),
            GetValue<string>(nodes, "cScannerLink"),
            GetValue<bool>(nodes, "nInclude"),
            GetValue<int>(nodes, "ntypeDoc"),
            GetValue<string>(nodes, "cScale"),
            GetValue<DateTime>(nodes, "dDateCreate"),
            GetValue<DateTime>(nodes, "dDateUpdate"),
            GetValue<bool>(nodes, "nInMPlan"),
            false, false, true, false, false, false, false, false, false);
          AddDocID(GetValue<long>(nodes, "nDocId"), itm.Id);
        }
      }
    }
    /// <summary>
    /// Returns arr[index], or an empty string when the array is too short. The old-layout field
    /// parsing depends on this so that a short record gives empty parts instead of throwing.
    /// </summary>
    private string GetSubString(string[] arr, int index)
    {
      string res = string.Empty;
      // For example, with an array of three items, index 2 gives the third item and index 3 gives
      // "".
      if (arr.Length > index)
        return arr[index];
      else
        return res;
    }
    /// <summary>
    /// Restores objects of the current layout under parent, which is the case or a project, and
    /// then their subsections in document order. The new object id is mapped before the children
    /// are walked, so that parts found later can resolve partObjectId.
    /// </summary>
    private void GetObjects(XmlNode xnObjects, ALLBaseInfoItem parent)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        // The item is built with its parent, either the case or a project, and Save then gives it
        // the Id used for the id map and every child row below.
        ALLObjectInfoItem allObjectInfoItem = new ALLObjectInfoItem(parent);
        // The call order matches AllObjectInfoItem.Save. The three document ids are remapped,
        // while zuParentId is passed as written in the file.
        allObjectInfoItem.Save((ALLZUOperation)GetValue<int>(objectInfo, "zuOperation"),
                                GetValue<string>(objectInfo, "zuVellenixlNumber"),
                                GetValue<string>(objectInfo, "zuVellenixlBlock"),
                                GetValue<string>(objectInfo, "zuNameCode"),
                                GetValue<double>(objectInfo, "zuAdjustSquare"),
                                GetValue<double>(objectInfo, "zuDeclaredSquare"),
                                GetValue<double>(objectInfo, "zuErrorSquare"),
                                GetValue<bool>(objectInfo, "zuOrient"),
                                GetValue<string>(objectInfo, "zuDKK"),
                                GetValue<string>(objectInfo, "zuDopName"),
                                GetValue<string>(objectInfo, "zuFormula"),
                                GetValue<string>(objectInfo, "zuSystemCoord"),
                                GetValue<string>(objectInfo, "zuAddress"),
                                GetDocID(GetValue<long>(objectInfo, "zuAddressDocId")),
                                GetValue<string>(objectInfo, "zuCategoryCode"),
                                GetDocID(GetValue<long>(objectInfo, "zuCategoryDocId")),
                                GetValue<string>(objectInfo, "zuUtilizationCode"),
                                GetValue<string>(objectInfo, "zuUtilizationByDoc"),
                                GetDocID(GetValue<long>(objectInfo, "zuUtilizationDocId")),
                                GetValue<double>(objectInfo, "zuMinSize"),
                                GetValue<double>(objectInfo, "zuMaxSize"),
                                GetValue<string>(objectInfo, "zuNote"),
                                GetValue<long>(objectInfo, "zuParentId"),
                                (ALLObjectType)GetValue<int>(objectInfo, "objType"),
                                GetValue<string>(objectInfo, "zuForest_Kind"),
                                GetValue<string>(objectInfo, "zuForest_Protective"),
                                GetValue<string>(objectInfo, "zuForest_Use")
                                );
        // A PM record is always created, even when the attributes are missing, and those read as
        // empty, false and MinValue.
        new ALLObjectPMDop(allObjectInfoItem.Id, 
                              GetValue<string>(objectInfo,  "pmDopText"),
                              GetValue<bool>(objectInfo,    "pmDop"),
                              GetValue<double>(objectInfo,  "pmSquare"));

        long oldId = GetValue<long>(objectInfo, "Id");
        AddObjectID(oldId, allObjectInfoItem.Id);

        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {
          if (childNode.Name == "DostupKNs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              // Numbers of the whole object are added with the sentinel for both contour and
              // document. Only DostupDocs below fills the document position.
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntVellenixl);
            }
          }
          if (childNode.Name == "DostupDefs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntDefinition);
            }
          }
          if (childNode.Name == "DostupOthers")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntOther);
            }
          }
          if (childNode.Name == "DostupDocs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              // Document entries have an empty number and the mapped document id, the reverse of
              // the number entries above.
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, GetDocID(GetValue<long>(dKn, "Id_Doc")), string.Empty, ALLICNumberType.ntDoc);
            }
          }
          if (childNode.Name == "OKSKNs")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllInnerVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"), ALLICFileType.ftZU);
            }
          }
          if (childNode.Name == "OKSDefs")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // OKSDefs go back with ftZUOKS, the type AddOKSZu read them under.
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftZUOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          
          if (childNode.Name == "ObjectSubjects")
          {
            foreach (XmlNode osbj in childNode.ChildNodes)
            {
              // -1 and -1 are passed as they are. The share fields use the overload with a default
              // of 1.
              new ALLObjectSubject(allObjectInfoItem, GetSubjectID(GetValue<long>(osbj, "SubjectId")),
                                    -1, -1, GetValue<long>(osbj, "RightType", 1),
                                    GetValue<long>(osbj, "RightChisl", 1),
                                    GetValue<long>(osbj, "RightZnam", 1));
            }
          }

          if (childNode.Name == "OldNumbers")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Each old-number wrapper maps back to its own type: OldNumbers to ftZU,
              // OldNumbersOKS to ftOKS and OldNumbersFlatOKS to ftFlatOKS, all with the same
              // attributes.
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftZU, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "OldNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "OldNumbersFlatOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftFlatOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          // The previous-number wrappers map back the same way: ParentNumbers to ftZU,
          // ParentNumbersOKS to ftOKS and OtherParentNumbersOKS to ftOtherOKS.
          if (childNode.Name == "ParentNumbers")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftZU);
            }
          }
          if (childNode.Name == "ParentNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftOKS);
            }
          }
          if (childNode.Name == "OtherParentNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftOtherOKS);
            }
          }
          if (childNode.Name == "MethodOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Methods are stored in the previous-number table with type ftMetod, mirroring the
              // export.
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Method"),
                                         ALLICFileType.ftMetod);
            }
          }
          if (childNode.Name == "ParentBlockKarta")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Only the organ value is restored for a ParentBlockKarta Zone. Number, type and
              // date are empty or MinValue.
              AllOldNumber.Add(allObjectInfoItem.Id, "",
                                                      "",
                                                      ALLICFileType.ftBuildOKS, DateTime.MinValue,
                                                      GetValue<string>(oNode, "Value"));
            }
          }
          // ParentZUOKS returns to ftParcel, ParentBlockOKS to ftCadBlock, ParentBlockFlatOKS to
          // ftFlatOKS and ParentBlockBuildOKS to ftBuildOKS, mirroring the export helpers.
          if (childNode.Name == "ParentZUOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftParcel);
            }
          }
          if (childNode.Name == "ParentBlockOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftCadBlock);
            }
          }
          if (childNode.Name == "ParentBlockFlatOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftFlatOKS);
            }
          }
          if (childNode.Name == "ParentBlockBuildOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftBuildOKS);
            }
          }
          if (childNode.Name == "LevelOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Add takes number, type and plan, the reverse of the order in which AddLevelOKS
              // writes the attributes.
              AllPositionInObject.Add(allObjectInfoItem.Id, ALLTypePositionInObject.ftObject,
                                      GetValue<string>(oNode, "NumStorey"),
                                      GetValue<string>(oNode, "TypeStorey"),
                                      GetValue<string>(oNode, "NumOnPlan"));
            }
          }
          if (childNode.Name == "ZonePlans")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Zones are created directly on the new object item. nMin and nMax are read as
              // doubles, so empty values become double.MinValue.
              new ALLTerritorialZone(allObjectInfoItem,
                                      GetValue<string>(oNode, "nTypeUse"),
                                      GetValue<string>(oNode, "nUse"),
                                      GetValue<string>(oNode, "nUseCode"),
                                      GetValue<double>(oNode, "nMin"),
                                      GetValue<double>(oNode, "nMax"),
                                      GetValue<string>(oNode, "nDop")
                );
            }
          }
          if (childNode.Name == "Reallocations")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              string pts = string.Empty;
              foreach (XmlNode prt in oNode.ChildNodes)
              {
                // Rebuilds the "number$square|..." string that the export split apart. For example
                // parts (1, 20) and (2, 30) give "1$20|2$30" after the trailing '|' is trimmed.
                pts = pts + GetValue<string>(prt, "nNumber") + "$" + GetValue<string>(prt, "nSQ")+"|";
              }
              pts = pts.TrimEnd(new char[] { '|' });
              new ALLReallocation(allObjectInfoItem, GetValue<string>(oNode, "nNumber"),
                                                      GetValue<double>(oNode, "nSQ"),
                                                      pts, 0, 0
                                                      );
            }
          }
          if (childNode.Name == "Geometry")
          {
            // Object geometry is created under the new object id. The contour type comes from
            // cnTypeObject in the file.
            GetGeometry(childNode, allObjectInfoItem.Id);
          }
          if (childNode.Name == "Parts")
          {
            // parent.Id is passed as the project id, but GetParts does not use it.
            GetParts(childNode, allObjectInfoItem, parent.Id);
          }
          if (childNode.Name == "EZPObjects")
          {
            // Child objects are saved under the same case or project, and their parent link is set
            // to this object.
            GetObjectChilds(childNode, allObjectInfoItem, parent);
          }
          if (childNode.Name == "CarPositionMetkaDeltas")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              // Map position rows are created as each wrapper is met. The METKA or POINT type
              // comes only from the wrapper name.
              new ALLCarPositionDelta(allObjectInfoItem.Id, CarPositionTypePoint.METKA,
                                      GetValue<string>(oNode, "NUM_METKA"),
                                      GetValue<string>(oNode, "NUM_POINT"),
                                      GetValue<double>(oNode, "DELTA")
              );
            }
          }
          if (childNode.Name == "CarPositionPointDeltas")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionDelta(allObjectInfoItem.Id, CarPositionTypePoint.POINT,
                                     GetValue<string>(oNode, "NUM_METKA"),
                                     GetValue<string>(oNode, "NUM_POINT"),
                                     GetValue<double>(oNode, "DELTA")
             );
            }
          }
          if (childNode.Name == "CarPositionMetkaPoints")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionPoint(allObjectInfoItem.Id, CarPositionTypePoint.METKA,
                                      GetValue<string>(oNode, "NUM_POINT"),
                                      GetValue<double>(oNode, "X"),
                                      GetValue<double>(oNode, "Y"),
                                      GetValue<double>(oNode, "DELTA")
              );
            }
          }
          if (childNode.Name == "CarPositionPointPoints")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionPoint(allObjectInfoItem.Id, CarPositionTypePoint.POINT,
                                     GetValue<string>(oNode, "NUM_POINT"),
                                     GetValue<double>(oNode, "X"),
                                     GetValue<double>(oNode, "Y"),
                                     GetValue<double>(oNode, "DELTA")
             );
            }
          }
          if (childNode.Name == "ObjectParcels")
          {
            // Top-level parcels have no parent parcel, which is marked by the sentinel.
            GetParcels(childNode, allObjectInfoItem, -2147483648L);
          }

          if (childNode.Name == "Measures")
          {
            // In this layout measures are written only for objects inside a project, so here
            // parent is the new project and its id is used.
            GetMeasures(childNode, allObjectInfoItem, parent.Id);
          }
        }
      }
    }
    /// <summary>
    /// Like GetObjects, but the parent link is always the id of the new enclosing object, not the
    /// zuParentId in the file. This version has no owner, zone, reallocation, parcel, map-only or
    /// PM handling.
    /// </summary>
    private void GetObjectChilds(XmlNode xnObjects, ALLObjectInfoItem pobj, ALLBaseInfoItem parent)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        ALLObjectInfoItem allObjectInfoItem = new ALLObjectInfoItem(parent);
        // This Save is the same as in GetObjects except that the parent link argument is pobj.Id.
        allObjectInfoItem.Save((ALLZUOperation)GetValue<int>(objectInfo, "zuOperation"),
                                GetValue<string>(objectInfo, "zuVellenixlNumber"),
                                GetValue<string>(objectInfo, "zuVellenixlBlock"),
                                GetValue<string>(objectInfo, "zuNameCode"),
                                GetValue<double>(objectInfo, "zuAdjustSquare"),
                                GetValue<double>(objectInfo, "zuDeclaredSquare"),
                                GetValue<double>(objectInfo, "zuErrorSquare"),
                                GetValue<bool>(objectInfo, "zuOrient"),
                                GetValue<string>(objectInfo, "zuDKK"),
                                GetValue<string>(objectInfo, "zuDopName"),
                                GetValue<string>(objectInfo, "zuFormula"),
                                GetValue<string>(objectInfo, "zuSystemCoord"),
                                GetValue<string>(objectInfo, "zuAddress"),
                                GetDocID(GetValue<long>(objectInfo, "zuAddressDocId")),
                                GetValue<string>(objectInfo, "zuCategoryCode"),
                                GetDocID(GetValue<long>(objectInfo, "zuCategoryDocId")),
                                GetValue<string>(objectInfo, "zuUtilizationCode"),
                                GetValue<string>(objectInfo, "zuUtilizationByDoc"),
                                GetDocID(GetValue<long>(objectInfo, "zuUtilizationDocId")),
                                GetValue<double>(objectInfo, "zuMinSize"),
                                GetValue<double>(objectInfo, "zuMaxSize"),
                                GetValue<string>(objectInfo, "zuNote"),
                                pobj.Id,
                                (ALLObjectType)GetValue<int>(objectInfo, "objType"),
                                GetValue<string>(objectInfo, "zuForest_Kind"),
                                GetValue<string>(objectInfo, "zuForest_Protective"),
                                GetValue<string>(objectInfo, "zuForest_Use")
                                );

        long oldId = GetValue<long>(objectInfo, "Id");
        // Child objects are mapped too, so parts anywhere later in the file can point at them.
        AddObjectID(oldId, allObjectInfoItem.Id);

        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {
          if (childNode.Name == "DostupKNs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntVellenixl);
            }
          }
          if (childNode.Name == "DostupDefs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntDefinition);
            }
          }
          if (childNode.Name == "DostupOthers")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntOther);
            }
          }
          if (childNode.Name == "DostupDocs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, GetDocID(GetValue<long>(dKn, "Id_Doc")), string.Empty, ALLICNumberType.ntDoc);
            }
          }
          if (childNode.Name == "OKSKNs")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllInnerVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"), ALLICFileType.ftZU);
            }
          }
          if (childNode.Name == "OKSDefs")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftZUOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "OldNumbers")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftZU, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "OldNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "OldNumbersFlatOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllOldNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Type_Number"), GetValue<string>(oNode, "Number"),
                               ALLICFileType.ftFlatOKS, GetValue<DateTime>(oNode, "Date_Number"),
                               GetValue<string>(oNode, "Organ_Number"));
            }
          }
          if (childNode.Name == "ParentNumbers")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftZU);
            }
          }
          if (childNode.Name == "ParentNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftOKS);
            }
          }
          if (childNode.Name == "OtherParentNumbersOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftOtherOKS);
            }
          }
          if (childNode.Name == "MethodOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "Method"),
                                         ALLICFileType.ftMetod);
            }
          }
          if (childNode.Name == "ParentZUOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftParcel);
            }
          }
          if (childNode.Name == "ParentBlockOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftCadBlock);
            }
          }
          if (childNode.Name == "ParentBlockFlatOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftFlatOKS);
            }
          }
          if (childNode.Name == "ParentBlockBuildOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, GetValue<string>(oNode, "VellenixlNumber"),
                                         ALLICFileType.ftBuildOKS);
            }
          }
          if (childNode.Name == "LevelOKS")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              AllPositionInObject.Add(allObjectInfoItem.Id, ALLTypePositionInObject.ftObject,
                                      GetValue<string>(oNode, "NumStorey"),
                                      GetValue<string>(oNode, "TypeStorey"),
                                      GetValue<string>(oNode, "NumOnPlan"));
            }
          }
          // Geometry, parts and nested child objects are handled as in GetObjects, so a grandchild
          // keeps the same case or project parent and links to this object.
          if (childNode.Name == "Geometry")
          {
            GetGeometry(childNode, allObjectInfoItem.Id);
          }
          if (childNode.Name == "Parts")
          {
            GetParts(childNode, allObjectInfoItem, parent.Id);
          }
          if (childNode.Name == "EZPObjects")
          {
            GetObjectChilds(childNode, allObjectInfoItem, parent);
          }
          if (childNode.Name == "CarPositionMetkaDeltas")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionDelta(allObjectInfoItem.Id, CarPositionTypePoint.METKA,
                                      GetValue<string>(oNode, "NUM_METKA"),
                                      GetValue<string>(oNode, "NUM_POINT"),
                                      GetValue<double>(oNode, "DELTA")
              );
            }
          }
          if (childNode.Name == "CarPositionPointDeltas")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionDelta(allObjectInfoItem.Id, CarPositionTypePoint.POINT,
                                     GetValue<string>(oNode, "NUM_METKA"),
                                     GetValue<string>(oNode, "NUM_POINT"),
                                     GetValue<double>(oNode, "DELTA")
             );
            }
          }
          if (childNode.Name == "CarPositionMetkaPoints")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionPoint(allObjectInfoItem.Id, CarPositionTypePoint.METKA,
                                      GetValue<string>(oNode, "NUM_POINT"),
                                      GetValue<double>(oNode, "X"),
                                      GetValue<double>(oNode, "Y"),
                                      GetValue<double>(oNode, "DELTA")
              );
            }
          }
          if (childNode.Name == "CarPositionPointPoints")
          {
            foreach (XmlNode oNode in childNode.ChildNodes)
            {
              new ALLCarPositionPoint(allObjectInfoItem.Id, CarPositionTypePoint.POINT,
                                     GetValue<string>(oNode, "NUM_POINT"),
                                     GetValue<double>(oNode, "X"),
                                     GetValue<double>(oNode, "Y"),
                                     GetValue<double>(oNode, "DELTA")
             );
            }
          }


          if (childNode.Name == "Measures")
          {
            GetMeasures(childNode, allObjectInfoItem, parent.Id);
          }
        }
      }
    }
    /// <summary>
    /// Recreates the parcel tree. Each child parcel gets the new id of its parent parcel, and all
    /// parcels belong to the same object.
    /// </summary>
    private void GetParcels(XmlNode xnObjects, ALLObjectInfoItem pobj, long parentId)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        // parentId is the sentinel for top-level parcels and the new id of the enclosing parcel
        // otherwise.
        ALLParcelInfoItem allobj = new ALLParcelInfoItem(pobj, parentId);
        // Only zuVellenixlNumber is read from the attributes. The object and the parent parcel
        // come from the constructor.
        allobj.Save(GetValue<string>(objectInfo, "zuVellenixlNumber"));

        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {

          if (childNode.Name == "Geometry")
          {
            // Parcel contours are created under the new parcel id.
            this.GetGeometry(childNode, allobj.Id);
          }
          if (childNode.Name == "ObjectParcels")
          {
            GetParcels(childNode, pobj, allobj.Id);
          }
        }
      }
    }



    /// <summary>
    /// Old-layout child land plots, linked to the new parent object. It converts the same fields as
    /// GetObjectsParcelOld.
    /// </summary>
    private void GetObjectChildsOLD(XmlNode xnObjects, ALLObjectInfoItem pobj, ALLBaseInfoItem parent)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        ALLObjectInfoItem allObjectInfoItem = new ALLObjectInfoItem(parent);

        // Old type numbers 1 to 4 become "01" to "04" and 5 becomes "07". Anything else, including
        // a missing value, becomes "01".
        string nTypeName = GetValue<string>(objectInfo, "nTypeName");
        if (nTypeName == "1") 
          nTypeName = "01";
        else if (nTypeName == "2") 
          nTypeName = "02";
        else if (nTypeName == "3") 
          nTypeName = "03";
        else if (nTypeName == "4") 
          nTypeName = "04";
        else if (nTypeName == "5")
          nTypeName = "07";
        else nTypeName = "01";
        // The old address is a list of lines split by '\r'. Line 18 holds '#' fields, and its
        // third field holds '%' pairs. These are reassembled into the current '#'/'%' address
        // string, and any missing piece becomes an empty string.
        string cadressOld = GetValue<string>(objectInfo, "cAddress");
        string[] _s1 = cadressOld.Split(new char[] { '\r' });
        string[] _s2 = GetSubString(_s1, 18).Split(new char[] { '#' });
        string[] _s3 = GetSubString(_s2, 2).Split(new char[] { '%' });
        string cadress = GetSubString(_s2, 0) + "#" + GetSubString(_s2, 1) + "#"
              + GetSubString(_s3, 0) + "%" + GetSubString(_s3, 1) + "#"
              + GetSubString(_s3, 2) + "%" + GetSubString(_s3, 3) + "#"
              + GetSubString(_s3, 4) + "%" + GetSubString(_s3, 5) + "#"
              + GetSubString(_s2, 5) + "#" + GetSubString(_s2, 6) + "#"
              + GetSubString(_s3, 6) + "%" + GetSubString(_s3, 7) + "#"
              + GetSubString(_s3, 8) + "%" + GetSubString(_s3, 9) + "#"
              + GetSubString(_s3, 10) + "%" + GetSubString(_s3, 11) + "#"
              + GetSubString(_s3, 12) + "%" + GetSubString(_s3, 13) + "#%#"
              + GetSubString(_s3, 14) + "%" + GetSubString(_s3, 15) + "#"
              + GetSubString(_s1, 16) + "#" + GetSubString(_s2, 3) + "#";
        string utilOld = GetValue<string>(objectInfo, "cSituationDKK");
        // cSituationDKK is passed as an int. An empty or non-numeric value gives int.MinValue, the
        // "no value" sentinel.
        int dkk = int.MinValue;
        if (utilOld != string.Empty)
        {
          if (!int.TryParse(utilOld, out dkk))
            dkk = int.MinValue;
        }
        else
          dkk = int.MinValue;


        string category     = "";
        string categoryOld  = GetValue<string>(objectInfo, "nCategoryId");
        // Old category numbers map to 12-digit codes. For example "3" gives "003003000000", and
        // "9" is mapped to the same code as "2". Any other value leaves the category empty.
        if (categoryOld == "1") 
          category = "003001000000";
        else if (categoryOld == "2") 
          category = "003002000000";
        else if (categoryOld == "3") 
          category = "003003000000";
        else if (categoryOld == "4") 
          category = "003004000000";
        else if (categoryOld == "5") 
          category = "003005000000";
        else if (categoryOld == "6") 
          category = "003006000000";
        else if (categoryOld == "7") 
          category = "003007000000";
        else if (categoryOld == "8") 
          category = "003008000000";
        else if (categoryOld == "9") 
          category = "003002000000";

        // Old attributes fill the current Save positions: cCadastrNum is the number, cRegNum the
        // block, dkk goes where GetObjects passes zuAddressDocId, cPermission where it passes
        // zuUtilizationByDoc, and pobj.Id is the parent link.
        allObjectInfoItem.Save((ALLZUOperation)GetValue<int>(objectInfo, "nOperation"),
                               GetValue<string>(objectInfo, "cCadastrNum"),
                               GetValue<string>(objectInfo, "cRegNum"),
                               nTypeName,
                               GetValue<double>(objectInfo, "nAdjustSquare"),
                               GetValue<double>(objectInfo, "nDeclaredSquare"),
                              GetValue<double>(objectInfo, "nInaccuracySquare"),
                              GetValue<bool>(objectInfo, "nGuidePlot"),
                              string.Empty,
                              GetValue<string>(objectInfo, "cDop"),
                              GetValue<string>(objectInfo, "cFormula"),
                              GetValue<string>(objectInfo, "cCoordSystem"),
                              cadress,
                              dkk,
                              category,
                              GetDocID(GetValue<long>(objectInfo, "nCategoryDocId")),
                              "",
                              GetValue<string>(objectInfo, "cPermission"),
                              GetDocID(GetValue<long>(objectInfo, "nPermissDocId")),
                              GetValue<double>(objectInfo, "nMinSize"),
                              GetValue<double>(objectInfo, "nMaxSize"),
                              GetValue<string>(objectInfo, "cSpecialMarks"),
                              pobj.Id,
                              ALLObjectType.otParcel,
                              string.Empty, string.Empty, string.Empty
          );

        // Old objects are keyed by nPlotZuId, which GetParcelParts later maps back through
        // GetObjectID.
        long oldId = GetValue<long>(objectInfo, "nPlotZuId");
        AddObjectID(oldId, allObjectInfoItem.Id);

        // Обозначения обремений  (дост пути)
        string cgrDopSpecOld = GetValue<string>(objectInfo, "cgrZu");
        // cgrZu holds three '$' fields: definition numbers joined by '|', inner vellenixl numbers
        // joined by '|', and document ids joined by '|'. Short strings give empty fields through
        // GetSubString.
        string[] gOld = cgrDopSpecOld.Split(new char[] { '$' });
        string params1 = GetSubString(gOld, 0);
        string dodDoc = GetSubString(gOld, 2);
        string params2 = GetSubString(gOld, 1);

        string[] parm1 = params1.Split(new char[] { '|' });
        foreach (string s in parm1)
        {
          // Blank entries are dropped, so a trailing '|' or empty field adds nothing.
          if (s.Trim() != string.Empty)
            AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, s.Trim(),  ALLICNumberType.ntDefinition);
        }
        if (dodDoc != string.Empty)
        {
          string[] parm1i = dodDoc.Split(new char[] { '|' });
          foreach (string s in parm1i)
          {
            // These document ids are mapped through GetDocID. A non-numeric entry throws and
            // fails the whole restore.
            AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, GetDocID(Convert.ToInt64(s)), string.Empty, ALLICNumberType.ntDoc);
          }
        }


        string cadNumOld = GetValue<string>(objectInfo, "cPreviewNum");
        // Previous numbers are comma-separated. Each entry is added, including empty ones.
        string[] cadNumPr = cadNumOld.Split(new char[] { ',' });
        foreach (string s in cadNumPr)
        {
          // For example "a,,b" adds three entries with an empty one in the middle, and an empty
          // cPreviewNum still adds one empty previous number.
          AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, s, ALLICFileType.ftZU);
        }
        string[] s11 = params2.Split(new char[] { '|' });
        foreach (string s in s11)
        {
          if (s.Trim() != string.Empty)
            AllInnerVellenixlNumber.Add(allObjectInfoItem.Id, s.Trim(), ALLICFileType.ftZU);
        }



        // The contours come from the old geometry under the object node itself. Point ids are
        // mapped along the way.
        GetGeometryParcel(objectInfo, allObjectInfoItem.Id);

        // Only Measures are read from the children of an old child plot. Its Parts and nested
        // EZPObjects are not read.
        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {
          if (childNode.Name == "Measures")
          {
            GetMeasures(childNode, allObjectInfoItem, parent.Id);
          }
        }
      }
    }
    /// <summary>
    /// Top-level old-layout land plots. The parent link comes from nParentZuId as written in the
    /// file, and child plots in EZPObjects are linked to the new object instead.
    /// </summary>
    private void GetObjectsParcelOld(XmlNode xnObjects, ALLBaseInfoItem parent)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        ALLObjectInfoItem allObjectInfoItem = new ALLObjectInfoItem(parent);

        // The same conversion of type, address, DKK and category as in GetObjectChildsOLD. The two
        // differ in the parent link and in which children they read.
        string nTypeName = GetValue<string>(objectInfo, "nTypeName");
        if (nTypeName == "1")
          nTypeName = "01";
        else if (nTypeName == "2")
          nTypeName = "02";
        else if (nTypeName == "3")
          nTypeName = "03";
        else if (nTypeName == "4")
          nTypeName = "04";
        else if (nTypeName == "5")
          nTypeName = "07";
        else nTypeName = "01";
        string cadressOld = GetValue<string>(objectInfo, "cAddress");
        string[] _s1 = cadressOld.Split(new char[] { '\r' });
        string[] _s2 = GetSubString(_s1, 18).Split(new char[] { '#' });
        string[] _s3 = GetSubString(_s2, 2).Split(new char[] { '%' });
        string cadress = GetSubString(_s2, 0) + "#" + GetSubString(_s2, 1) + "#"
              + GetSubString(_s3, 0) + "%" + GetSubString(_s3, 1) + "#"
              + GetSubString(_s3, 2) + "%" + GetSubString(_s3, 3) + "#"
              + GetSubString(_s3, 4) + "%" + GetSubString(_s3, 5) + "#"
              + GetSubString(_s2, 5) + "#" + GetSubString(_s2, 6) + "#"
              + GetSubString(_s3, 6) + "%" + GetSubString(_s3, 7) + "#"
              + GetSubString(_s3, 8) + "%" + GetSubString(_s3, 9) + "#"
              + GetSubString(_s3, 10) + "%" + GetSubString(_s3, 11) + "#"
              + GetSubString(_s3, 12) + "%" + GetSubString(_s3, 13) + "#%#"
              + GetSubString(_s3, 14) + "%" + GetSubString(_s3, 15) + "#"
              + GetSubString(_s1, 16) + "#" + GetSubString(_s2, 3) + "#";
        string utilOld = GetValue<string>(objectInfo, "cSituationDKK");
        int dkk = int.MinValue;
        if (utilOld != string.Empty)
        {
          if (!int.TryParse(utilOld, out dkk))
            dkk = int.MinValue;
        }
        else
          dkk = int.MinValue;


        string category = "";
        string categoryOld = GetValue<string>(objectInfo, "nCategoryId");
        if (categoryOld == "1")
          category = "003001000000";
        else if (categoryOld == "2")
          category = "003002000000";
        else if (categoryOld == "3")
          category = "003003000000";
        else if (categoryOld == "4")
          category = "003004000000";
        else if (categoryOld == "5")
          category = "003005000000";
        else if (categoryOld == "6")
          category = "003006000000";
        else if (categoryOld == "7")
          category = "003007000000";
        else if (categoryOld == "8")
          category = "003008000000";
        else if (categoryOld == "9")
          category = "003002000000";

        allObjectInfoItem.Save((ALLZUOperation)GetValue<int>(objectInfo, "nOperation"),
                               GetValue<string>(objectInfo, "cCadastrNum"),
                               GetValue<string>(objectInfo, "cRegNum"),
                               nTypeName,
                               GetValue<double>(objectInfo, "nAdjustSquare"),
                               GetValue<double>(objectInfo, "nDeclaredSquare"),
                              GetValue<double>(objectInfo, "nInaccuracySquare"),
                              GetValue<bool>(objectInfo, "nGuidePlot"),
                              string.Empty,
                              GetValue<string>(objectInfo, "cDop"),
                              GetValue<string>(objectInfo, "cFormula"),
                              GetValue<string>(objectInfo, "cCoordSystem"),
                              cadress,
                              dkk,
                              category,
                              GetDocID(GetValue<long>(objectInfo, "nCategoryDocId")),
                              "",
                              GetValue<string>(objectInfo, "cPermission"),
                              GetDocID(GetValue<long>(objectInfo, "nPermissDocId")),
                              GetValue<double>(objectInfo, "nMinSize"),
                              GetValue<double>(objectInfo, "nMaxSize"),
                              GetValue<string>(objectInfo, "cSpecialMarks"),
                              GetValue<long>(objectInfo, "nParentZuId"),
                              ALLObjectType.otParcel,
                              string.Empty, string.Empty, string.Empty
          );

        long oldId = GetValue<long>(objectInfo, "nPlotZuId");
        AddObjectID(oldId, allObjectInfoItem.Id);

        // Обозначения обремений  (дост пути)
        string cgrDopSpecOld = GetValue<string>(objectInfo, "cgrZu");
        string[] gOld = cgrDopSpecOld.Split(new char[] { '$' });
        string params1 = GetSubString(gOld, 0);
        string dodDoc = GetSubString(gOld, 2);
        string params2 = GetSubString(gOld, 1);

        string[] parm1 = params1.Split(new char[] { '|' });
        foreach (string s in parm1)
        {
          if (s.Trim() != string.Empty)
            AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, -2147483648L, s.Trim(), ALLICNumberType.ntDefinition);
        }
        if (dodDoc != string.Empty)
        {
          string[] parm1i = dodDoc.Split(new char[] { '|' });
          foreach (string s in parm1i)
          {
            AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.Id, -2147483648L, GetDocID(Convert.ToInt64(s)), string.Empty, ALLICNumberType.ntDoc);
          }
        }


        string cadNumOld = GetValue<string>(objectInfo, "cPreviewNum");
        string[] cadNumPr = cadNumOld.Split(new char[] { ',' });
        foreach (string s in cadNumPr)
        {
          AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, s, ALLICFileType.ftZU);
        }
        string[] s11 = params2.Split(new char[] { '|' });
        foreach (string s in s11)
        {
          if (s.Trim() != string.Empty)
            AllInnerVellenixlNumber.Add(allObjectInfoItem.Id, s.Trim(), ALLICFileType.ftZU);
        }



        GetGeometryParcel(objectInfo, allObjectInfoItem.Id);

        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {
          if (childNode.Name == "Parts")
          {
            // Parts are read after the plot's geometry, so the points the parts refer to through
            // UtPointId are already mapped.
            GetParcelParts(childNode, allObjectInfoItem, parent.Id);
          }
          if (childNode.Name == "EZPObjects")
          {
            // Child plots go through GetObjectChildsOLD with the same case or project parent,
            // linked to this plot's new id.
            GetObjectChildsOLD(childNode, allObjectInfoItem, parent);
          }
          if (childNode.Name == "Measures")
          {
            GetMeasures(childNode, allObjectInfoItem, parent.Id);
          }
        }
      }
    }

    /// <summary>
    /// Maps an old measure name to a type code. For example "Площадь" gives "05" and "Высота" gives
    /// "04". An unknown name gives an empty string, and callers then skip it.
    /// </summary>
    public static string GetTypeKOD(string res)
    {
      string dff = "";
      // Each check is separate. The names are distinct, so at most one sets dff, and any other
      // text leaves it "".
      if (res == "Площадь")
        dff = "05";
      if (res == "Протяженность")
        dff = "01";
      if (res == "Площадь застройки")
        dff = "06";
      if (res == "Глубина")
        dff = "02";
      if (res == "Объем")
        dff = "03";
      if (res == "Высота")
        dff = "04";
      return dff;
    }
    /// <summary>
    /// The unit for the same names, such as "кв.м." for area. An unknown name gives an empty
    /// string.
    /// </summary>
    public static string GetTypeIzm(string res)
    {
      string dff = "";
      if (res == "Площадь")
        dff = "кв.м.";
      if (res == "Протяженность")
        dff = "м.";
      if (res == "Площадь застройки")
        dff = "кв.м.";
      if (res == "Глубина")
        dff = "м.";
      if (res == "Объем")
        dff = "куб.м.";
      if (res == "Высота")
        dff = "м.";
      return dff;
    }
    /// <summary>
    /// Converts old building, construction, flat and unfinished-construction records. The old
    /// fields are packed into other Save arguments, for example the storey count into the category
    /// slot and the material into the utilization-document slot, so the argument order of Save must
    /// not move.
    /// </summary>
    private void GetObjectsOKSOld(XmlNode xnObjects, ALLBaseInfoItem parent)
    {
      foreach (XmlNode objectInfo in xnObjects.ChildNodes)
      {
        ALLObjectInfoItem allObjectInfoItem = new ALLObjectInfoItem(parent);
        // The operation is always ooNop for old OKS records. Nothing in the old attributes changes
        // it.
        ALLZUOperation zuoperation = ALLZUOperation.ooNop;
        string cadnum = GetValue<string>(objectInfo, "CCADNUM");
        double ssquare    = GetValue<double>(objectInfo, "NSQUARE");
        string stcadnum = GetValue<string>(objectInfo, "CINVNUM");
        // CINVNUM is "inventory|vellenixl". The second part is optional.
        string[] arrcd = stcadnum.Split(new char[] { '|' });
        string invcad = arrcd[0];
        string cazcad = string.Empty;
        if (arrcd.Length > 1) cazcad = arrcd[1];
        string owner      = string.Empty;
        string authorized = string.Empty;
        string typeSound  = string.Empty;
        string nameDoc    = string.Empty;

        string nalllevel = GetValue<string>(objectInfo, "NALLLEVEL");
        string ndownlevel = GetValue<string>(objectInfo, "NDOWNLEVEL");
        int yearexp = GetValue<int>(objectInfo, "NYEAREXP");
        string cSituationDKK = string.Empty;
        // The year fields stay empty when they are missing, since int.MinValue marks a missing
        // int.
        if (yearexp != int.MinValue)
          cSituationDKK = yearexp.ToString();
        int yearend = GetValue<int>(objectInfo, "NYEAREND");
        string cPermission = string.Empty;
        if (yearend != int.MinValue)
          cPermission = yearend.ToString();

        int material = GetValue<int>(objectInfo, "NMATERIAL");
        string nmaterial = string.Empty;
        // The material code gets a fixed prefix. For example material 5 gives "061005".
        if (material != int.MinValue)
          nmaterial = "06100" + material.ToString();
        int usebuild = GetValue<int>(objectInfo, "NUSEBUILDING");
        string nusebuild = string.Empty;
        // objType is read from the item as it was built from parent, before Save.
        if (allObjectInfoItem.objType == ALLObjectType.otBuilding)
        {
          if (usebuild != int.MinValue)
            nusebuild = "20400" + usebuild.ToString();
        }
        if (allObjectInfoItem.objType == ALLObjectType.otConstruction)
        {
          // Constructions take the purpose text as written, from the attribute cUSEBUILDING, which
          // is separate from the int NUSEBUILDING.
          nusebuild = GetValue<string>(objectInfo, "cUSEBUILDING");
        }
        // Flats take their purpose code from either material or usebuild and never keep a
        // material. For example usebuild 206002 gives "206002000000".
        if (allObjectInfoItem.FileParent.flType == ALLFileType.ftFlat)
        {
          if (usebuild != int.MinValue)
          {
            if (material != int.MinValue)
            {
              if (material.ToString() == "205001")
                nusebuild = "205001" + "000000";
              if (material.ToString() == "205002")
                nusebuild = "205002" + "000000";
            }
            else
            {
              if (usebuild.ToString() == "206002")
                nusebuild = "206002" + "000000";
              if (usebuild.ToString() == "206001")
                nusebuild = "206001" + "000000";
              if (usebuild.ToString() == "206003")
                nusebuild = "2060010000001";
            }
          }
          else
          {
            nusebuild = "";
          }
          nmaterial = "";
        }
        string cadress = GetValue<string>(objectInfo, "CADDRESS");
        // Address lines are split on carriage return only. Index 18 gives the document name and
        // index 20 the '$' fields, and GetSubString gives "" for any missing line.
        string[] arr1 = cadress.Split(new char[] { '\r' });
        // Line 20 of the old address holds '$' fields: [1] is "x:y", [2] is an '@' list whose
        // meaning depends on the object type, [3] is nn and [4] is vv.
        string[] tcadress = GetSubString(arr1, 20).Split(new char[] { '$' });

        string xx = "";
        string yy = "";
        string ob = "";
        string sl = "";
        string dob = "";
        string nn = "";
        string vv = "";
        string cradress = "";
        double headersq = double.MinValue;
        int nbuild = int.MinValue;
        nameDoc = GetSubString(arr1, 18);
        string[] prgraph = null;
        // objType stays onNone unless one of the four branches below sets it. Those branches test
        // either the item's objType or the case type.
        ALLObjectType objType = ALLObjectType.onNone;
        string _oldkod = string.Empty;
        if (allObjectInfoItem.objType == ALLObjectType.otBuilding)
        { //Здание
          objType = ALLObjectType.otBuilding;
          if (tcadress.Length > 1)
          {
            // For example "100:200" gives xx "100" and yy "200". Without ':' yy stays empty.
            string[] s = GetSubString(tcadress, 1).Split(new char[] { ':' });
            xx = s[0];
            if (s.Length > 1)
              yy = s[1];
          }
          if (tcadress.Length > 2)
          {
            string[] s = GetSubString(tcadress, 2).Split(new char[] { '@' });
            ob = s[0];
            if (s.Length > 1)
              sl = s[1];
            // This checks for a third item but takes s[1] again, so the second item stays in sl.
            if (s.Length > 2)
              sl = s[1];
            if (s.Length > 3)
              dob = s[3];
          }
          if (tcadress.Length > 3)
          {
            nn = GetSubString(tcadress, 3);
          }
          if (tcadress.Length > 4)
          {
            vv = GetSubString(tcadress, 4);
          }
        }

        if (allObjectInfoItem.FileParent.flType == ALLFileType.ftFlat)
        { //Помещение

          objType = ALLObjectType.otFlat;
          if (tcadress.Length > 1)
          {
            string[] s = GetSubString(tcadress, 1).Split(new char[] { ':' });
            xx = s[0];
            if (s.Length > 1)
              yy = s[1];
          }

          if (tcadress.Length > 3)
          {
            nn = GetSubString(tcadress, 3);
          }
          if (tcadress.Length > 4)
          {
            vv = GetSubString(tcadress, 4);
          }
          // For flats, field 2 is "dob@type|...@storeys@blocks". The storeys are '|'-separated
          // entries "plan#type#number", which are added after Save.
          if (tcadress.Length > 2)
          {
            // For example "d@T|x@p1#t1#1|p2#t2#2@77" gives dob "d", typeSound "T", the storeys
            // "p1#t1#1" and "p2#t2#2", and sl "77".
            string[] s = GetSubString(tcadress, 2).Split(new char[] { '@' });
            dob = GetSubString(s, 0);

            string[] o;

            o = GetSubString(s, 1).Split(new char[] { '|' });
            typeSound = o[0];
            sl = GetSubString(s, 3);
            if (s.Length > 2)
            {
              prgraph = GetSubString(s, 2).Split(new char[] { '|' });
            }
          }
        }

        if (allObjectInfoItem.objType == ALLObjectType.otConstruction)
        { //Сооружение
          objType = ALLObjectType.otConstruction;
          // For a construction the old square is moved into the measure string and the area is
          // cleared. For example the kind "Площадь" with 120.5 gives "05:120.5|".
          headersq = ssquare;
          ssquare = double.MinValue;
          if (tcadress.Length > 1)
          {
            string[] s = GetSubString(tcadress, 1).Split(new char[] { ':' });
            xx = s[0];
            if (s.Length > 1)
              yy = s[1];
          }
          if (tcadress.Length > 2)
          {
            string[] s = GetSubString(tcadress, 2).Split(new char[] { '@' });
            // For a construction item 0 is dob and item 1 is ob, the reverse of the building
            // layout.
            dob = GetSubString(s, 0);
            if (s.Length > 1)
              ob = s[1];
            if (s.Length > 2)
            {
              // A known measure name adds one "code:square|" entry. With an unknown name nothing
              // is added to _oldkod.
              string tisz = GetTypeKOD(s[2]);
              if (tisz != string.Empty)
              {
                // headersq.ToString uses the current culture, so the decimal separator inside the
                // code string follows the machine that runs the restore.
                _oldkod = _oldkod + tisz + ":" + headersq.ToString() + "|";
              }
            }
            if (s.Length > 3)
              sl = s[3];
          }
          if (tcadress.Length > 3)
          {
            nn = GetSubString(tcadress, 3);
          }
          if (tcadress.Length > 4)
          {
            vv = GetSubString(tcadress, 4);
          }

        }
        if (allObjectInfoItem.FileParent.flType == ALLFileType.ftUnderConstruction)
        { //Незавершенное строительство
          objType = ALLObjectType.otUncomplited;
          cSituationDKK = "";
          cPermission = "";
          nmaterial = "";
          nusebuild = "";

          nalllevel = "";
          ndownlevel = "";
          // A missing build year reads as int.MinValue and is stored as 0.
          nbuild = GetValue<int>(objectInfo, "NYEAREXP");
          if (nbuild < 0)
            nbuild = 0;
          headersq = ssquare;
          ssquare = double.MinValue;
          if (tcadress.Length > 1)
          {
            string[] s = GetSubString(tcadress, 1).Split(new char[] { ':' });
            xx = s[0];
            if (s.Length > 1)
              yy = s[1];
          }
          if (tcadress.Length > 2)
          {
            string[] s = GetSubString(tcadress, 2).Split(new char[] { '@' });
            // For unfinished construction item 0 is ob, as for a building.
            ob = s[0];
            if (s.Length > 2)
            {
              string tisz = GetTypeKOD(s[2]);
              if (tisz != string.Empty)
              {
                _oldkod = _oldkod + tisz + ":" + headersq.ToString() + "|";
              }
            }
            if (s.Length > 3)
              sl = s[3];
            // The purpose code is in item 5 when it is present and in item 1 otherwise.
            if (s.Length > 5)
              nusebuild = GetSubString(s, 5);
            else
              nusebuild = GetSubString(s, 1);
          }
          if (tcadress.Length > 3)
          {
            nn = GetSubString(tcadress, 3);
          }
          if (tcadress.Length > 4)
          {
            vv = GetSubString(tcadress, 4);
          }
        }
        // Rebuilds the current address from lines 0 to 17 as '%' pairs, with x, y, nn and vv in
        // their '#' positions. Missing lines become empty.
        cadress     = xx + "#" + yy + "#"
                      + GetSubString(arr1, 0) + "%" + GetSubString(arr1, 1) + "#"
                      + GetSubString(arr1, 2) + "%" + GetSubString(arr1, 3) + "#"
                      + GetSubString(arr1, 4) + "%" + GetSubString(arr1, 5) + "#"
                      + nn + "#" + vv + "#"
                      + GetSubString(arr1, 6) + "%" + GetSubString(arr1, 7) + "#"
                      + GetSubString(arr1, 8) + "%" + GetSubString(arr1, 9) + "#"
                      + GetSubString(arr1, 10) + "%" + GetSubString(arr1, 11) + "#"
                      + GetSubString(arr1, 12) + "%" + GetSubString(arr1, 13) + "#"
                      + GetSubString(arr1, 14) + "%" + GetSubString(arr1, 15) + "#"
                      + GetSubString(arr1, 16) + "%" + GetSubString(arr1, 17) + "#"
                      + nameDoc + "#" + cradress + "#";
        // Strips the outer '|' characters, so "05:120.5|" becomes "05:120.5".
        _oldkod  = _oldkod.TrimEnd(new char[] {'|'}).TrimStart(new char[] { '|' });
        nmaterial = nmaterial.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
        // The arguments follow the positions GetObjects uses: cPermission goes where it passes
        // zuNameCode, dob to zuDKK, nalllevel to zuFormula, ndownlevel to zuCategoryCode,
        // nmaterial to zuUtilizationByDoc, nbuild to zuUtilizationDocId and _oldkod to zuNote. The
        // parent link is the sentinel.
        allObjectInfoItem.Save(zuoperation, cadnum, owner,
                               cPermission, ssquare,
                               double.MinValue, double.MinValue, false,
                               dob,
                               nusebuild,
                               nalllevel,
                               ob,
                               cadress,
                               -2147483648L,
                               ndownlevel,
                               -2147483648L,
                               cSituationDKK,
                               nmaterial,
                               nbuild,
                               double.MinValue,
                               double.MinValue,
                               _oldkod,
                               -2147483648L,
                               objType,
                               string.Empty,
                               string.Empty,
                               string.Empty);

        if (sl.Length > 0)
        {
          // Block numbers may be split by spaces, ';' or ','. For example "01:02; 01:03" gives two
          // entries after spaces are removed.
          string[] cad = sl.Replace(" ","").Replace(";", ",").Split(new char[]{','}) ;
          foreach (string s in cad)
          {
            // Entries are added as they come, so a trailing comma adds one empty block number.
            AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, s, ALLICFileType.ftCadBlock);
          }
        }
        if (prgraph != null)
        {
          foreach (string s in prgraph)
          {
            if (s != string.Empty)
            {
              string[] m = s.Split(new char[] { '#' });
              // Each storey string is "plan#type#number" and Add takes number, type, plan, so the
              // indexes run 2, 1, 0, and missing parts become "".
              AllPositionInObject.Add(allObjectInfoItem.Id, ALLTypePositionInObject.ftObject, GetSubString(m, 2), GetSubString(m, 1), GetSubString(m, 0));
            }
          }
        }
        if (authorized != string.Empty)
          AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, authorized, ALLICFileType.ftFlatOKS);
        // typeSound, the first '|' item of the second '@' item for a flat, is stored as a
        // ftBuildOKS previous number.
        if (typeSound != string.Empty)
          AllPrevVellenixlNumber.Add(allObjectInfoItem.Id, typeSound, ALLICFileType.ftBuildOKS);
        // The old building id is mapped so that later references can resolve it. A repeated id
        // fails the restore.
        long oldId = GetValue<long>(objectInfo, "nBuildingId");
        AddObjectID(oldId, allObjectInfoItem.Id);

        // Geometry is read after the object id is mapped. The case type decides the parser option
        // inside GetGeometryOKS.
        GetGeometryOKS(objectInfo, allObjectInfoItem.Id, allObjectInfoItem.FileParent);

        foreach (XmlNode childNode in objectInfo.ChildNodes)
        {
          if (childNode.Name == "Parts")
          {
            GetOKSParts(childNode, allObjectInfoItem, parent.Id);
          }
          if (childNode.Name == "Measures")
          {
            // Old measures use their own attribute names, such as nCorX, and GetMeasuresOld reads
            // those names.
            GetMeasuresOld(childNode, allObjectInfoItem, parent.Id);
          }
        }

      }
    }


    /// <summary>
    /// Each project is created as ptLandMan, and prjStatus and prjType are not read back. Its
    /// objects are restored with the project as their parent.
    /// </summary>
    private void GetProjects(XmlNode xnChild)
    {
      foreach (XmlNode nodes in xnChild.ChildNodes)
      {
        ALLProjectInfoItem prj = new ALLProjectInfoItem(file, ALLProjectType.ptLandMan, string.Empty, string.Empty, string.Empty, string.Empty);
        // The seven strings go to Save in the order name, number, note, end, PM end, agreement and
        // change.
        prj.Save(GetValue<string>(nodes, "prjName"),
                  GetValue<string>(nodes, "prjNum"),
                  GetValue<string>(nodes, "prjNote"),
                  GetValue<string>(nodes, "prjEnd"),
                  GetValue<string>(nodes, "prjEndPM"),
                  GetValue<string>(nodes, "prjSoglas"),
                  GetValue<string>(nodes, "prjChange")
          );

        foreach (XmlNode childNode in nodes.ChildNodes)
        {
          // Project objects get the project as parent, so their measures are stored under the new
          // project id.
          if (childNode.Name == "ProjectObjects")
            GetObjects(childNode, prj);
        }
      }
    }
    /// <summary>
    /// The old layout nests each project one level deeper inside the Projects element.
    /// </summary>
    private void GetProjectsParcelOld(XmlNode xnChild)
    {
      // The outer loop walks the children of the wrapper and the inner loop the projects inside
      // each of them.
      foreach (XmlNode nszu in xnChild.ChildNodes)
      {
        foreach (XmlNode nodes in nszu.ChildNodes)
        {

          ALLProjectInfoItem prj = new ALLProjectInfoItem(file, ALLProjectType.ptLandMan, string.Empty, string.Empty, string.Empty, string.Empty);
          // The older layout has no change field, so an empty string is passed.
          prj.Save(GetValue<string>(nodes, "cNameProject"),
                    GetValue<string>(nodes, "nNumProject"),
                    GetValue<string>(nodes, "cNote"),
                    GetValue<string>(nodes, "cEnd"),
                    GetValue<string>(nodes, "cEndPM"),
                    GetValue<string>(nodes, "cSoglas"),
                    ""
            );

          foreach (XmlNode childNode in nodes.ChildNodes)
          {
            if (childNode.Name == "ProjectObjects")
              GetObjectsParcelOld(childNode, prj);
          }
        }
      }
    }
    private void GetProjectsOKSOld(XmlNode xnChild)
    {
      foreach (XmlNode nszu in xnChild.ChildNodes)
      {
        foreach (XmlNode nodes in nszu.ChildNodes)
        {

          ALLProjectInfoItem prj = new ALLProjectInfoItem(file, ALLProjectType.ptLandMan, string.Empty, string.Empty, string.Empty, string.Empty);
          prj.Save(GetValue<string>(nodes, "cNameProject"),
                    GetValue<string>(nodes, "nNumProject"),
                    GetValue<string>(nodes, "cNote"),
                    GetValue<string>(nodes, "cEnd"),
                    GetValue<string>(nodes, "cEndPM"),
                    GetValue<string>(nodes, "cSoglas"),
                    ""
            );

          foreach (XmlNode childNode in nodes.ChildNodes)
          {
            if (childNode.Name == "ProjectObjects")
              GetObjectsOKSOld(childNode, prj);
          }
        }
      }
    }
    private void GetObjectSubject()
    {
      XmlNodeList Allnodes = xmlFile.GetElementsByTagName("FileSubject");
      foreach (XmlNode nodes in Allnodes)
      {
        new ALLLinkFileSubject(file, GetSubjectID(GetValue<long>(nodes, "SubjectId"))).Save();
      }
    }
    /// <summary>
    /// Recreates contours with their points, segments and per-contour providing-pass numbers.
    /// Points must come before Segments in the file, because segments look up their end points in
    /// dictPointId.
    /// </summary>
    private void GetGeometry(XmlNode xnChild, long objID)
    {
      foreach (XmlNode contour in xnChild.ChildNodes)
      {

        // The owner of the contour is objID, the new id of the object, part or parcel, and not
        // cnObjectId from the file.
        geomContourItem allObjectInfoItem =
                        new geomContourItem(GetValue<bool>(contour, "cnIsNew"),
                                              objID,
                                              GetValue<string>(contour, "cnNumberRecord"),
                                              GetValue<double>(contour, "cnArea"),
                                              GetValue<double>(contour, "cnInaccuracy"),
                                              (geomContourTypeObject)GetValue<int>(contour, "cnTypeObject"),
                                              (geomContourType)GetValue<int>(contour, "cnTypeContour"),
                                              (geomContourVid)GetValue<int>(contour, "cnVidContour"),
                                              GetValue<string>(contour, "cnNumZone"),
                                              GetValue<string>(contour, "cnSystemCoordinat"),
                                              GetValue<string>(contour, "cnFormula")
                                              );
        foreach (XmlNode childNode in contour.ChildNodes)
        {
          if (childNode.Name == "Points")
            GetPoints(childNode, allObjectInfoItem);
          if (childNode.Name == "Segments")
            GetSegments(childNode);
          if (childNode.Name == "DostupKNs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              // Numbers for a contour carry both the new owner id and the new contour id, with the
              // sentinel as the document.
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.cnObjectId, allObjectInfoItem.Id, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntVellenixl);
            }
          }
          if (childNode.Name == "DostupDefs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.cnObjectId, allObjectInfoItem.Id, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntDefinition);
            }
          }
          if (childNode.Name == "DostupOthers")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.cnObjectId, allObjectInfoItem.Id, -2147483648L, GetValue<string>(dKn, "Number"), ALLICNumberType.ntOther);
            }
          }
          if (childNode.Name == "DostupDocs")
          {
            foreach (XmlNode dKn in childNode.ChildNodes)
            {
              AllProvidingPassVellenixlNumber.Add(allObjectInfoItem.cnObjectId, allObjectInfoItem.Id, GetDocID(GetValue<long>(dKn, "Id_Doc")), string.Empty, ALLICNumberType.ntDoc);
            }
          }
        }
      }
    }
    /// <summary>
    /// Old parcel geometry. A contour row whose ParentId is the sentinel starts a new outer
    /// contour, and rows after it add their points and segments to the last contour created.
    /// Contours are labelled "-" when there is only one and 1, 2, ... when there are several.
    /// </summary>
    private void GetGeometryParcel(XmlNode xnChild, long objID)
    {
      tmpContursObject cont = new tmpContursObject(xnChild);
      geomContourItem allObjectInfoItem = null;
      int i = 0;
      foreach (tmpConturObject t in cont.Conturs)
      {
        if (t.ParentId == -2147483648L)
        {
          // i counts only rows that start an outer contour, so rows that belong to a contour do
          // not advance the label.
          i++;
          string z = "-";
          if (cont.CountContur > 1)
            z = i.ToString();
          allObjectInfoItem =
                        new geomContourItem(false,
                                              objID,
                                              z,
                                              t.RealSquare,
                                              t.Error,
                                              geomContourTypeObject.ctZU,
                                              geomContourType.ctUp,
                                              geomContourVid.ctClose,
                                              "",
                                              "",
                                              ""
                                              );
        }
        // The parcel reader passes UtPointId as it was read, while the OKS and part readers map it
        // through dictPointId first.
        foreach (tmpMarkPoint pnt in t.Point)
        {
          // The method text is translated to a code through dictGeopointOpredCode. Points are
          // mapped before the segments of the same row use them.
          geomPointItem allGoASD = new geomPointItem(allObjectInfoItem.Id, null, null, geomPointStatus.rdNone, geomPointStatus.rdNone,
            pnt.Num, pnt.Order, pnt.X, pnt.Y, pnt.H1, pnt.H2, pnt.Error, pnt.Status, new dictGeopointOpredCode().GetRecByValue(pnt.Method).Code, pnt.Way, pnt.Kind,
            pnt.IsDel, false, pnt.Formula, pnt.UtPointId, false, false, false);
          // The map is shared with every other geometry reader for the whole restore, so point ids
          // from an earlier object are still found here.
          AddPointID(pnt.Id, allGoASD.Id);
        }
        foreach (tmpSegment pnt in t.Segment)
        {
          // Segments use the mapped ids directly, and an end that is not in the map gets the
          // sentinel.
          geomSegmentItem allGoA = new geomSegmentItem(GetPointID(pnt.BeginPointId), GetPointID(pnt.EndPointId),
                        pnt.Agree, pnt.Status, pnt.Error, pnt.Angle, pnt.HzProlozh, pnt.Descr, pnt.Near, pnt.Note, pnt.IsDel, true);
        }
      }
    }
    private void GetGeometryOKS(XmlNode xnChild, long objID, ALLFileInfoItem curImp)
    {
      // Buildings are parsed without the KLSADD option and the other case types with it.
      bool isKLSADD = true;
      if (curImp.flType == ALLFileType.ftBuilding)
        isKLSADD = false;
      tmpContursObject cont = new tmpContursObject(xnChild, isKLSADD);
      geomContourItem allObjectInfoItem = null;
      int i = 0;
      foreach (tmpConturObject t in cont.Conturs)
      {
        if (t.ParentId == -2147483648L)
        {
          geomContourType tipCon = geomContourType.ctUp;
          geomContourVid vidCon = geomContourVid.ctClose;
          // A polygon keeps the default ctClose. Only a line or a circle changes vidCon.
          if (t.CConturType == tmpAConturType.ftPolygon)
            vidCon = geomContourVid.ctClose;
          if (t.CConturType == tmpAConturType.ctLine)
            vidCon = geomContourVid.ctNoClose;
          if (t.CConturType == tmpAConturType.ctCircle)
            vidCon = geomContourVid.ctCircle;
          // A contour type name containing "Подземный" marks an underground contour.
          if (t.typenamecountur != null)
            if (t.typenamecountur.Contains("Подземный"))
              tipCon = geomContourType.ctDown;
          i++;
          string z = "-";
          if (cont.CountContur > 1)
            z = i.ToString();
          double sq = t.RealSquare;
          double er = t.Error;
          // Only polygons keep area and error. Lines and circles are stored with 0 for both.
          if (t.CConturType != tmpAConturType.ftPolygon)
            sq = 0;
          if (t.CConturType != tmpAConturType.ftPolygon)
            er = 0;
          allObjectInfoItem = new geomContourItem(false,
                                                    objID,
                                                    z,
                                                    sq,
                                                    er,
                                                    geomContourTypeObject.ctZU,
                                                    tipCon,
                                                    vidCon,
                                                    "",
                                                    "",
                                                    ""
                                                    );
        }
        foreach (tmpMarkPoint pnt in t.Point)
        {
          // This reader maps the method text with dictGeopointOpredCodeImport, while the parcel
          // and part readers use dictGeopointOpredCode.
          geomPointItem allGoASD = new geomPointItem(allObjectInfoItem.Id, null, null, geomPointStatus.rdNone, geomPointStatus.rdNone,
            pnt.Num, pnt.Order, pnt.X, pnt.Y, pnt.H1, pnt.H2, pnt.Error, pnt.Status,
            new dictGeopointOpredCodeImport().GetRecByValue(pnt.Method).Code, 
            pnt.Way, pnt.KindCode,
            pnt.IsDel, false, pnt.Formula, System.Convert.ToInt32(GetPointID(pnt.UtPointId)), false, false, false);
          AddPointID(pnt.Id, allGoASD.Id);
        }
        foreach (tmpSegment pnt in t.Segment)
        {
          long bbb = GetPointID(pnt.BeginPointId);
          long eee = GetPointID(pnt.EndPointId);
          if (bbb != -1 & eee != -1)
          {
            geomSegmentItem allGoA = new geomSegmentItem(bbb, eee,
                        pnt.Agree, pnt.Status, pnt.Error, pnt.Angle, pnt.HzProlozh, pnt.Descr, pnt.Near, pnt.Note, pnt.IsDel, true);
          }
        }
      }
    }
    /// <summary>
    /// The same as GetGeometryOKS but for a part, with contours of type ctZUPart.
    /// </summary>
    private void GetGeometryOKSPart(XmlNode xnChild, long partID, ALLFileInfoItem curImp)
    {
      bool isKLSADD = true;
      if (curImp.flType == ALLFileType.ftBuilding)
        isKLSADD = false;

      tmpContursObject cont = new tmpContursObject(xnChild, isKLSADD, true);
      geomContourItem allObjectInfoItem = null;
      int i = 0;
      foreach (tmpConturObject t in cont.Conturs)
      {
        if (t.ParentId == -2147483648L)
        {
          geomContourType tipCon = geomContourType.ctUp;
          geomContourVid vidCon = geomContourVid.ctClose;
          if (t.CConturType == tmpAConturType.ftPolygon)
            vidCon = geomContourVid.ctClose;
          if (t.CConturType == tmpAConturType.ctLine)
            vidCon = geomContourVid.ctNoClose;
          if (t.CConturType == tmpAConturType.ctCircle)
            vidCon = geomContourVid.ctCircle;
          if (t.typenamecountur != null)
            if (t.typenamecountur.Contains("Подземный"))
              tipCon = geomContourType.ctDown;
          i++;
          string z = "-";
          if (cont.CountContur > 1)
            z = i.ToString();
          double sq = t.RealSquare;
          double er = t.Error;
          if (t.CConturType != tmpAConturType.ftPolygon)
            sq = 0;
          if (t.CConturType != tmpAConturType.ftPolygon)
            er = 0;
          allObjectInfoItem = new geomContourItem(false,
                                                    partID,
                                                    z,
                                                    sq,
                                                    er,
                                                    geomContourTypeObject.ctZUPart,
                                                    tipCon,
                                                    vidCon,
                                                    "",
                                                    "",
                                                    ""
                                                    );
        }
        foreach (tmpMarkPoint pnt in t.Point)
        {
          geomPointItem allGoASD = new geomPointItem(allObjectInfoItem.Id, null, null, geomPointStatus.rdNone, geomPointStatus.rdNone,
          pnt.Num, pnt.Order, pnt.X, pnt.Y, pnt.H1, pnt.H2, pnt.Error, pnt.Status, new dictGeopointOpredCode().GetRecByValue(pnt.Method).Code, pnt.Way, pnt.KindCode,
            pnt.IsDel, false, pnt.Formula, System.Convert.ToInt32(GetPointID(pnt.UtPointId)), false, false, false);
          AddPointID(pnt.Id, allGoASD.Id);
        }
        foreach (tmpSegment pnt in t.Segment)
        {
          long bbb = GetPointID(pnt.BeginPointId);
          long eee = GetPointID(pnt.EndPointId);
          if (bbb != -1 & eee != -1)
          {

            geomSegmentItem allGoA = new geomSegmentItem(bbb, eee,
                        pnt.Agree, pnt.Status, pnt.Error, pnt.Angle, pnt.HzProlozh, pnt.Descr, pnt.Near, pnt.Note, pnt.IsDel, true);
          }
        }
      }
    }
    /// <summary>
    /// Old parcel part geometry. Every outer contour is labelled "-", and 3000 is passed to the
    /// parser as given.
    /// </summary>
    private void GetGeometryParcelPart(XmlNode xnChild, long partID, ALLFileInfoItem curImp)
    {
      tmpContursObject cont = new tmpContursObject(xnChild, 3000);
      geomContourItem allObjectInfoItem = null;
      foreach (tmpConturObject t in cont.Conturs)
      {
        if (t.ParentId == -2147483648L)
        {
          allObjectInfoItem =
                        new geomContourItem(false,
                                              partID,
                                              "-",
                                              t.RealSquare,
                                              t.Error,
                                              geomContourTypeObject.ctZUPart,
                                              geomContourType.ctUp,
                                              geomContourVid.ctClose,
                                              "",
                                              "",
                                              ""
                                              );
        }
        foreach (tmpMarkPoint pnt in t.Point)
        {
          geomPointItem allGoASD = new geomPointItem(allObjectInfoItem.Id, null, null, geomPointStatus.rdNone, geomPointStatus.rdNone,
          pnt.Num, pnt.Order, pnt.X, pnt.Y, pnt.H1, pnt.H2, pnt.Error, pnt.Status, new dictGeopointOpredCode().GetRecByValue(pnt.Method).Code, pnt.Way, pnt.KindCode,
            pnt.IsDel, false, pnt.Formula, System.Convert.ToInt32(GetPointID(pnt.UtPointId)), false, false, false);
          AddPointID(pnt.Id, allGoASD.Id);
        }
        foreach (tmpSegment pnt in t.Segment)
        {

          geomSegmentItem allGoA = new geomSegmentItem(GetPointID(pnt.BeginPointId), GetPointID(pnt.EndPointId),
                        pnt.Agree, pnt.Status, pnt.Error, pnt.Angle, pnt.HzProlozh, pnt.Descr, pnt.Near, pnt.Note, pnt.IsDel, true);
        }
      }
    }
    private void GetPoints(XmlNode xnChild, geomContourItem cont)
    {
      foreach (XmlNode point in xnChild.ChildNodes)
      {
        // pntH1 is passed before pntH2, the same order as pntHDown before pntHUp on export, and
        // pntUtPointId is mapped at creation, so it resolves only to a point restored earlier.
        geomPointItem allObjectInfoItem =
           new geomPointItem(cont.Id, null, null, geomPointStatus.rdNone, geomPointStatus.rdNone,
                                                    GetValue<string>(point, "pntNum"),
                                                    GetValue<double>(point, "pntOrder"),
                                                    GetValue<double>(point, "pntX"),
                                                    GetValue<double>(point, "pntY"),
                                                    GetValue<double>(point, "pntH1"),
                                                    GetValue<double>(point, "pntH2"),
                                                    GetValue<double>(point, "pntError"),
                                                    (geomPointStatus)GetValue<int>(point, "pntStatus"),
                                                    GetValue<string>(point, "pntMethod"),
                                                    GetValue<string>(point, "pntWay"),
                                                    GetValue<string>(point, "pntKind"),
                                                    GetValue<bool>(point, "pntIsDel"),

                                                    true,
                                                    GetValue<string>(point, "pntFormula"),
                                                    GetPointID(GetValue<long>(point, "pntUtPointId")),
                                                    false,
                                                    false,
                                                    false
                                                    );
        // Maps the old point id to the new one right after creation, so that later points and
        // segments can refer to it.
        AddPointID(GetValue<long>(point, "Id"), allObjectInfoItem.Id);
        // Smegs under a point are restored right after it, with the new point id.
        foreach(XmlNode childNode in point.ChildNodes)
        {
          if (childNode.Name == "Smegs")
            GetSmeg(childNode, allObjectInfoItem);
        }
      }
    }
    /// <summary>
    /// A segment whose end points are not in dictPointId gets the sentinel id for that end.
    /// </summary>
    private void GetSegments(XmlNode xnChild)
    {
      foreach (XmlNode contour in xnChild.ChildNodes)
      {
        geomSegmentItem allObjectInfoItem =
          new geomSegmentItem(
            GetPointID(GetValue<long>(contour, "segBegPointId")),
                       GetPointID(GetValue<long>(contour, "segEndPointId")),
                         (geomSegmentAgreeInfo)GetValue<int>(contour, "segAgree"),
                         (geomSegmentStatus)GetValue<int>(contour, "segStatus"),
                         GetValue<double>(contour, "segError"),
                         GetValue<double>(contour, "segAngle"),
                         GetValue<double>(contour, "segHzProlozh"),
                         GetValue<string>(contour, "segDescr"),
                         GetValue<string>(contour, "segNear"),
                         GetValue<string>(contour, "segNote"),
                         GetValue<bool>(contour, "segIsDel"),
                         true
                         );
        // Segment smegs use the new segment's segId.
        foreach (XmlNode childNode in contour.ChildNodes)
        {
          if (childNode.Name == "Smegs")
            GetSmeg(childNode, allObjectInfoItem);
        }
      }

    }
    /// <summary>
    /// smegRigth is "rightCode|docId;docId". For example "07|12;15" gives the right "07" and the
    /// documents mapped from 12 and 15. Without '|' the document list is empty. The smeg belongs to
    /// the current case.
    /// </summary>
    private void GetSmeg(XmlNode xnChild, geomSegmentItem segment)
    {
      foreach (XmlNode smeg in xnChild.ChildNodes)
      {
        // A missing smegRigth gives "", which splits into one empty item, so the right code is
        // empty and there are no documents.
        string ipd = GetValue<string>(smeg, "smegRigth");
        string[] ipds = ipd.Split(new char[] { '|' });
        List<long> docsList = new List<long>();
        if (ipds.Length > 1)
        {
          string[] np = ipds[1].Split(new char[] {';'});
          foreach (string np1 in np)
          {
            if (!string.IsNullOrEmpty(np1))
            {
              // A non-numeric id throws and ends the restore.
              docsList.Add(GetDocID(Convert.ToInt64(np1)));
            }
          }
        }
        // Owner and agent are mapped through dictSubjectId, and the power-of-attorney and document
        // through dictDocId, so subjects and documents must already be restored.
        ALLSmegZUInfoItem allObjectInfoItem = new ALLSmegZUInfoItem(file,
                        segment.segId, ALLSmegZUParentType.ctSegment,
                        GetValue<string>(smeg, "smegKn"),
                        GetSubjectID(GetValue<long>(smeg, "smegIdOwner")),
                        GetSubjectID(GetValue<long>(smeg, "smegIdAgent")),
                        GetDocID(GetValue<long>(smeg, "smegIdDov")),
                        GetDocID(GetValue<long>(smeg, "smegIdDoc")),
                        ipds[0],
                        GetValue<string>(smeg, "smegIzvType"),
                        GetValue<DateTime>(smeg, "smegIzvDate"),
                        GetValue<string>(smeg, "smegVozrText"),
                        GetValue<string>(smeg, "smegVozrSposob"),
                        GetValue<DateTime>(smeg, "smegVozrDateEnd"),
                        docsList);
        allObjectInfoItem.Save(true);
      }
    }
    private void GetSmeg(XmlNode xnChild, geomPointItem point)
    {
      foreach (XmlNode smeg in xnChild.ChildNodes)
      {
        string ipd = GetValue<string>(smeg, "smegRigth");
        string[] ipds = ipd.Split(new char[] { '|' });
        List<long> docsList = new List<long>();
        if (ipds.Length > 1)
        {
          string[] np = ipds[1].Split(new char[] { ';' });
          foreach (string np1 in np)
          {
            if (!string.IsNullOrEmpty(np1))
            {
              docsList.Add(GetDocID(Convert.ToInt64(np1)));
            }
          }
        }
        ALLSmegZUInfoItem allObjectInfoItem = new ALLSmegZUInfoItem(file,
                                            point.Id, ALLSmegZUParentType.ctPoint,
                                            GetValue<string>(smeg, "smegKn"),
                        GetSubjectID(GetValue<long>(smeg, "smegIdOwner")),
                        GetSubjectID(GetValue<long>(smeg, "smegIdAgent")),
                        GetDocID(GetValue<long>(smeg, "smegIdDov")),
                        GetDocID(GetValue<long>(smeg, "smegIdDoc")),
                        ipds[0],
                        GetValue<string>(smeg, "smegIzvType"),
                        GetValue<DateTime>(smeg, "smegIzvDate"),
                        GetValue<string>(smeg, "smegVozrText"),
                        GetValue<string>(smeg, "smegVozrSposob"),
                        GetValue<DateTime>(smeg, "smegVozrDateEnd"),
                        docsList);
        allObjectInfoItem.Save(true);
      }
    }
    /// <summary>
    /// Measures are tied to the project id passed in and the new object.
    /// </summary>
    private void GetMeasures(XmlNode xnChild, ALLObjectInfoItem obj, long projectId)
    {
      foreach (XmlNode measure in xnChild.ChildNodes)
      {
        // Path, type, point name, coordinates and angles are read under the current attribute
        // names. Two string positions between the point name and the order are passed empty.
        new geomMeasureItem(projectId, obj.Id,
                            GetValue<string>(measure, "measPath"),
                            (geomMeasurePointType)GetValue<int>(measure, "measTypePoint"),
                            GetValue<string>(measure, "measPointName"),
                            "", "",
                            GetValue<double>(measure, "measOrder"),
                            GetValue<double>(measure, "measX"),
                            GetValue<double>(measure, "measY"),
                            GetValue<double>(measure, "measDirAngle"),
                            GetValue<double>(measure, "measHorAngle"),
                            GetValue<double>(measure, "measDistance"),
                            GetValue<int>(measure, "measStatus"), true);
      }
    }
    private void GetMeasuresOld(XmlNode xnChild, ALLObjectInfoItem obj, long projectId)
    {
      foreach (XmlNode measure in xnChild.ChildNodes)
      {
        // The same constructor as GetMeasures, fed from the older attribute names, such as nCorX
        // and nCorY for the coordinates.
        new geomMeasureItem(projectId, obj.Id,
                            GetValue<string>(measure, "cPath"),
                            (geomMeasurePointType)GetValue<int>(measure, "nTypePoint"),
                            GetValue<string>(measure, "cPointName"),
                            "", "",
                            GetValue<double>(measure, "nOrder"),
                            GetValue<double>(measure, "nCorX"),
                            GetValue<double>(measure, "nCorY"),
                            GetValue<double>(measure, "nDirAngle"),
                            GetValue<double>(measure, "nHorAngle"),
                            GetValue<double>(measure, "nDistance"),
                            GetValue<int>(measure, "nStatus"), true);
      }
    }
    /// <summary>
    /// Current-layout parts. partObjectId maps only if that object was restored before this part.
    /// </summary>
    private void GetParts(XmlNode xnChild, ALLObjectInfoItem obj, long projectId)
    {
      foreach (XmlNode part in xnChild.ChildNodes)
      {
        // The constructor takes number, square and encumbrance name, then the mapped object id,
        // inaccuracy and formula, then realty and encumbrance fields and the two flags.
        ALLObjPartInfoItem partItem = new ALLObjPartInfoItem(obj,
                                                      GetValue<string>(part, "partNumberRecord"),
                                                      GetValue<double>(part, "partSquare"),
                                                      GetValue<string>(part, "partEncumbranceName"),
                                                      GetObjectID(GetValue<long>(part, "partObjectId")),
                                                      GetValue<double>(part, "partInaccuracy"),
                                                      GetValue<string>(part, "partFormula"),
                                                      GetValue<string>(part, "partObjectRealtyName"),
                                                      GetValue<string>(part, "partObjectRealtyNumber"),
                                                      GetValue<bool>(part, "partIsObjectRealty"),
                                                      GetDocID(GetValue<long>(part, "partDocumentId")),
                                                      GetValue<string>(part, "partEncumbranceType"),
                                                      GetValue<string>(part, "partEncumbranceAccountNumber"),
                                                      GetValue<string>(part, "partEncumbranceVellenixlNumberRestriction"),
                                                      GetValue<bool>(part, "partIsNew"),
                                                      GetValue<bool>(part, "partIsFull"));
        foreach (XmlNode childNode in part.ChildNodes)
        {
          // Part geometry is created under the new part id.
          if (childNode.Name == "Geometry")
          {
            GetGeometry(childNode, partItem.Id);
          }
          if (childNode.Name == "LevelOKS")
          {
            foreach (XmlNode lvl in childNode.ChildNodes)
            {
              // Storey positions of a part are added with ftPart.
              AllPositionInObject.Add(partItem.Id, ALLTypePositionInObject.ftPart, GetValue<string>(lvl, "NumStorey"),
                                      GetValue<string>(lvl, "TypeStorey"), GetValue<string>(lvl, "NumOnPlan"));
            }
          }
        }
      }
    }
    /// <summary>
    /// Old OKS parts. cSquare "-", "весь" or empty means no area. Otherwise a comma decimal is
    /// accepted. The encumbrance type is fixed to "05".
    /// </summary>
    private void GetOKSParts(XmlNode xnChild, ALLObjectInfoItem obj, long projectId)
    {
      foreach (XmlNode part in xnChild.ChildNodes)
      {
        string st1 = GetValue<string>(part, "cNumCh");
        string st2 = GetValue<string>(part, "cSquare");
        double dd = double.MinValue;
        // For example "12,5" becomes 12.5. Text that still fails to parse after the comma swap
        // throws and ends the restore.
        if (st2 != null & st2 != string.Empty & st2 != "-" & st2 != "весь")
        {
          dd = Convert.ToDouble(st2.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
        }
        string st3 = GetValue<string>(part, "cCharacter");
        string st4 = GetValue<string>(part, "cNameOn");
        // Most fields are fixed: no object link, no document, not a realty part, marked new and
        // not full. cNameOn goes where GetParts passes partEncumbranceAccountNumber.
        ALLObjPartInfoItem partItem = new ALLObjPartInfoItem(obj,
                                                      st1,
                                                      dd,
                                                      st3,
                                                      -2147483648,
                                                      double.MinValue,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      false,
                                                      -2147483648,
                                                      "05",
                                                      st4,
                                                      string.Empty,
                                                      true,
                                                      false);
        // The part node is handed to the geometry parser together with the case, whose type picks
        // the parser option as for objects.
        GetGeometryOKSPart(part, partItem.Id, obj.FileParent);
      }
    }
    /// <summary>
    /// Old parcel parts. A part number of "-" marks a full part, and bON &gt; 0 marks a realty
    /// part. nPlotZuId is mapped to the new object id through GetObjectID.
    /// </summary>
    private void GetParcelParts(XmlNode xnChild, ALLObjectInfoItem obj, long projectId)
    {
      foreach (XmlNode part in xnChild.ChildNodes)
      {
        string st1 = GetValue<string>(part, "cNumCh");
        string st2 = GetValue<string>(part, "cSquare");
        double dd = double.MinValue;
        // As in the OKS variant, "-" and "весь" mean no area.
        if (st2 != string.Empty & st2 != "-" & st2 != "весь")
          dd = Convert.ToDouble(st2.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
        string st3 = GetValue<string>(part, "cCharacter");
        string st4 = GetValue<string>(part, "cFormula");
        string st5 = GetValue<string>(part, "cDoc");
        string st6 = GetValue<string>(part, "cNameOn");
        string st7 = GetValue<string>(part, "cNumOn");
        string st8 = GetValue<string>(part, "nDelta");
        double dd4 = double.MinValue;
        // nDelta goes where GetParts passes partInaccuracy. An empty value keeps double.MinValue,
        // and a comma decimal is accepted.
        if (st8 != string.Empty)
          dd4 = Convert.ToDouble(st8.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
        int st9 = GetValue<int>(part, "bON");
        long id = GetObjectID(GetValue<long>(part, "nPlotZuId"));
        ALLObjPartInfoItem partItem = new ALLObjPartInfoItem(obj,
                                                      st1,
                                                      dd,
                                                      st3,
                                                      id,
                                                      dd4,
                                                      st4,
                                                      st6,
                                                      st7,
                                                      (st9 > 0),
                                                      -2147483648,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      false,
                                                      st1 == "-");
        GetGeometryParcelPart(part, partItem.Id, obj.FileParent);
      }
    }
    private void AddAttribute(XmlNode xn, string name, string value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      // Strings have no sentinel check, so an empty string is written as is and GetValue<string>
      // reads it back as "".
      xav.Value = value;
    }
    private void AddAttribute(XmlNode xn, string name, bool value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = value.ToString();
    }
    /// <summary>
    /// int.MinValue means "no value" and is written as an empty attribute, which
    /// GetValue&lt;int&gt; reads back as int.MinValue.
    /// </summary>
    private void AddAttribute(XmlNode xn, string name, int value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = string.Empty;
      if (value != int.MinValue)
        xav.Value = value.ToString();
    }
    /// <summary>
    /// -2147483648L is the long "no value" sentinel, which equals int.MinValue, so it round-trips
    /// with GetValue&lt;long&gt;. Only a set id is added to ListSubject.
    /// </summary>
    private void AddAttribute(XmlNode xn, string name, long value, bool subject)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = string.Empty;
      if (value != -2147483648L)
      {
        xav.Value = value.ToString();
        if (subject)
          AddListSubject(value);
      }
    }
    /// <summary>
    /// The long overload for ids that are not subjects. It never adds to ListSubject.
    /// </summary>
    private void AddAttribute(XmlNode xn, string name, long value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = string.Empty;
      if (value != -2147483648L)
      {
        xav.Value = value.ToString();
      }
    }
    private void AddAttribute(XmlNode xn, string name, double value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = string.Empty;
      // double.MinValue is written as empty. Other values use the current culture's decimal
      // separator.
      if (value != double.MinValue)
        xav.Value = value.ToString();
    }
    private void AddAttribute(XmlNode xn, string name, DateTime value)
    {
      XmlAttribute xav = xn.Attributes.Append(xmlFile.CreateAttribute(name));
      xav.Value = string.Empty;
      // Dates are stored as day.month.year without time. For example 5 March 2020 becomes
      // "05.03.2020", and the time of day is lost.
      if (value != DateTime.MinValue)
        xav.Value = value.ToString("dd.MM.yyyy");
    }
    /// <summary>
    /// Reads an attribute as T. A missing or empty attribute gives the sentinels: int.MinValue for
    /// int and long, double.MinValue, DateTime.MinValue and false, and "" for string. A malformed
    /// value throws, which fails the whole restore.
    /// </summary>
    public static T GetValue<T>(XmlNode xn, string name)
    {
      // xav stays null when the attribute is missing, and each type branch below checks this
      // before it parses.
      XmlAttribute xav = null;
      object cv = null;
      if (xn.Attributes[name] != null)
      {
        xav = xn.Attributes[name];
        cv = xav.Value;
      }
      else
        cv = "";

      // Types are matched by their CLR name. A T that no branch matches is returned as the
      // attribute text, or "" when missing, so in that case T must be string or the final cast
      // throws.
      if (typeof(T).Name == "DateTime")
        if (xav != null)
        {
          // Convert.ToDateTime parses with the current culture, so the "dd.MM.yyyy" text written
          // by AddAttribute must be accepted by that culture.
          if (xav.Value != string.Empty)
            cv = Convert.ToDateTime(xav.Value);
          else
            cv = Convert.ToDateTime(DateTime.MinValue);
        }
        else
        {
          cv = Convert.ToDateTime(DateTime.MinValue);
        }
      if (typeof(T).Name == "Int32")
        if (xav != null)
        {
          // A non-numeric value throws FormatException out of this method, which fails the whole
          // restore.
          if (xav.Value != string.Empty)
            cv = Convert.ToInt32(xav.Value);
          else
            cv = Convert.ToInt32(int.MinValue);
        }
        else
        {
          cv = Convert.ToInt32(int.MinValue);
        }
      // For long the sentinel is int.MinValue widened, that is -2147483648, the same value
      // AddAttribute(long) treats as empty.
      if (typeof(T).Name == "Int64")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
            cv = Convert.ToInt64(xav.Value);
          else
            cv = Convert.ToInt64(int.MinValue);
        }
        else
        {
          cv = Convert.ToInt64(int.MinValue);
        }
      if (typeof(T).Name == "Double")
        if (xav != null)
        {
          // A comma is turned into a dot before parsing. The value is then parsed with the
          // invariant culture.
          if (xav.Value != string.Empty)
            cv = Convert.ToDouble(xav.Value.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
          else
            cv = Convert.ToDouble(double.MinValue);
        }
        else
        {
          cv = Convert.ToDouble(double.MinValue);
        }
      if (typeof(T).Name == "bool")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
          {
            if (xav.Value == "0")
              cv = false;
            else if (xav.Value == "1")
              cv = true;
            else if (xav.Value == "2")
              cv = true;
            else if (xav.Value == "3")
              cv = true;
            else if (xav.Value == "4")
              cv = true;
            else if (xav.Value == "5")
              cv = true;
            else
              cv = Convert.ToBoolean(xav.Value);
          }
          else
            cv = Convert.ToBoolean(false);
        }
        else
        {
          cv = Convert.ToBoolean(false);
        }
      // Old files store flags as digits. "0" is false, "1" to "5" are true, and anything else,
      // such as "True" from the current layout, goes through Convert.ToBoolean.
      if (typeof(T).Name == "Boolean")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
          {
            if (xav.Value == "0")
              cv = false;
            else if (xav.Value == "1")
              cv = true;
            else if (xav.Value == "2")
              cv = true;
            else if (xav.Value == "3")
              cv = true;
            else if (xav.Value == "4")
              cv = true;
            else if (xav.Value == "5")
              cv = true;
            else
              cv = Convert.ToBoolean(xav.Value);
          }
          else
            cv = Convert.ToBoolean(false);
        }
        else
        {
          cv = Convert.ToBoolean(false);
        }
      // cv is unboxed to T. Each branch above stores a value of exactly the matched type, so the
      // cast holds for the supported types.
      return (T)cv;
    }
    /// <summary>
    /// The same conversion as GetValue&lt;T&gt;(xn, name), with a default placed first for a
    /// missing Int64 attribute.
    /// </summary>
    public static T GetValue<T>(XmlNode xn, string name, long _default)
    {
      XmlAttribute xav = null;
      object cv = null;
      if (xn.Attributes[name] != null)
      {
        xav = xn.Attributes[name];
        cv = xav.Value;
      }
      else
      {
        cv = "";
        if (typeof(T).Name == "Int64")
        {
          cv = _default;
        }
      }

      // The type branches from here on are the same as in the two-argument overload.
      if (typeof(T).Name == "DateTime")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
            cv = Convert.ToDateTime(xav.Value);
          else
            cv = Convert.ToDateTime(DateTime.MinValue);
        }
        else
        {
          cv = Convert.ToDateTime(DateTime.MinValue);
        }
      if (typeof(T).Name == "Int32")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
            cv = Convert.ToInt32(xav.Value);
          else
            cv = Convert.ToInt32(int.MinValue);
        }
        else
        {
          cv = Convert.ToInt32(int.MinValue);
        }
      if (typeof(T).Name == "Int64")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
            cv = Convert.ToInt64(xav.Value);
          else
            cv = Convert.ToInt64(int.MinValue);
        }
        else
        {
          cv = Convert.ToInt64(int.MinValue);
        }
      if (typeof(T).Name == "Double")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
            cv = Convert.ToDouble(xav.Value.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
          else
            cv = Convert.ToDouble(double.MinValue);
        }
        else
        {
          cv = Convert.ToDouble(double.MinValue);
        }
      if (typeof(T).Name == "bool")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
          {
            if (xav.Value == "0")
              cv = false;
            else if (xav.Value == "1")
              cv = true;
            else if (xav.Value == "2")
              cv = true;
            else if (xav.Value == "3")
              cv = true;
            else if (xav.Value == "4")
              cv = true;
            else if (xav.Value == "5")
              cv = true;
            else
              cv = Convert.ToBoolean(xav.Value);
          }
          else
            cv = Convert.ToBoolean(false);
        }
        else
        {
          cv = Convert.ToBoolean(false);
        }
      if (typeof(T).Name == "Boolean")
        if (xav != null)
        {
          if (xav.Value != string.Empty)
          {
            if (xav.Value == "0")
              cv = false;
            else if (xav.Value == "1")
              cv = true;
            else if (xav.Value == "2")
              cv = true;
            else if (xav.Value == "3")
              cv = true;
            else if (xav.Value == "4")
              cv = true;
            else if (xav.Value == "5")
              cv = true;
            else
              cv = Convert.ToBoolean(xav.Value);
          }
          else
            cv = Convert.ToBoolean(false);
        }
        else
        {
          cv = Convert.ToBoolean(false);
        }
      return (T)cv;
    }
    /// <summary>
    /// Keeps ListSubject free of repeats, so each subject is written once.
    /// </summary>
    private void AddListSubject(long id)
    {
      // For example ids 5, 7, 5 leave the list as 5, 7.
      if (ListSubject.Contains(id))
        return;
      ListSubject.Add(id);
    }
    private void AddSubjectID(long oldId, long newId)
    {
      dictSubjectId.Add(oldId, newId);
    }
    private void AddDocID(long oldId, long newId)
    {
      dictDocId.Add(oldId, newId);
    }
    private void AddObjectID(long oldId, long newId)
    {
      dictObjectId.Add(oldId, newId);
    }
    private void AddPointID(long oldId, long newId)
    {
      // Points from every contour share this map for the whole restore, so a repeated old point id
      // throws here.
      dictPointId.Add(oldId, newId);
    }
    /// <summary>
    /// On a miss TryGetValue sets res to 0, so 0 is turned into the sentinel. For example an
    /// unknown old id 77 gives -2147483648, as does an old id that maps to a real 0.
    /// </summary>
    private long GetSubjectID(long oldId)
    {
      long res = -2147483648L;
      dictSubjectId.TryGetValue(oldId, out res);
      if (res == 0)
        res = -2147483648L;
      return res;
    }
    private long GetDocID(long oldId)
    {
      long res = -2147483648L;
      dictDocId.TryGetValue(oldId, out res);
      if (res == 0)
        res = -2147483648L;
      return res;
    }
    private long GetObjectID(long oldId)
    {
      long res = -2147483648L;
      dictObjectId.TryGetValue(oldId, out res);
      if (res == 0)
        res = -2147483648L;
      return res;
    }
    private long GetPointID(long oldId)
    {
      long res = -2147483648L;
      dictPointId.TryGetValue(oldId, out res);
      if (res == 0)
        res = -2147483648L;
      return res;
    }
  }
}
