/*
 * Assembles one submission package on disk: a folder named after a random package GUID that holds
 * either a MapPlan or a TerritoryToGKN XML, a ZoneToGKN application XML, and a Requests_GZK_Zone
 * subfolder with copies of the attached document files. SavePackage drives the flow. It creates
 * the folders and shows the frmRubric dialog for the user's document choices. It then picks the
 * main file type from the first object's zone code, writes the main file and the application,
 * validates each against an XSD in a check dialog, and hands the files to a signer. Every writer
 * uses the instance's package GUID and coordinate-system GUID, which are fixed in the constructor,
 * so the folder and the files share one GUID. Every document writer also goes through the shared
 * copiedFiles map, which renames a copy when its file name is already taken by a different source.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using kiCommonType;

namespace xmlKP_v5
{
	/// <summary>
	/// One instance stands for one package. The GUIDs are set once in the constructor and
	/// copiedFiles is never cleared, so a second package should be built with a new instance rather
	/// than a second call to SavePackage.
	/// </summary>
	public class XMLOut : BaseXML
	{
  	  /// <summary>
  	  /// Random package identifier. Its string form names the package folder, the three XML files
  	  /// and the GUID attribute on each root element.
  	  /// </summary>
  	  private Guid packageGUIDu;
	  /// <summary>
	  /// Cached text form of packageGUIDu in the default hyphenated format, so every use writes
	  /// exactly the same characters.
	  /// </summary>
	  private string packageGUIDString;
	  /// <summary>
	  /// Shared by the zone or territory objects and the coordinate-system block of the main file,
	  /// so the objects can refer to the system written beside them.
	  /// </summary>
	  private Guid coordSysGUID;
	  /// <summary>
	  /// Only element 0 is read directly here (its FileParent, kpZoneCode and kpSystemCoord); the
	  /// whole array goes to the zone and territory builders. An empty array makes every writer
	  /// fail with an index error.
	  /// </summary>
	  private ALLObjectInfoItem[] arrObj;
	  /// <summary>
	  /// Maps each destination path already used in the package folder to the source path copied
	  /// there. The comparer ignores case to match Windows paths. For example, if "C:\x\act.pdf"
	  /// was copied first, a later "D:\y\act.pdf" sees the key taken by another source and gets a
	  /// prefixed name instead.
	  /// </summary>
	  private Dictionary<string, string> copiedFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
  	  
  	  /// <summary>
  	  /// Keeps the caller's array itself and creates both GUIDs, so the identifiers are known
  	  /// before any file is written.
  	  /// </summary>
  	  public XMLOut(ALLObjectInfoItem[] arrObj)
	  {
	  	packageGUIDu = System.Guid.NewGuid();
	  	coordSysGUID = System.Guid.NewGuid();
	  	packageGUIDString = packageGUIDu.ToString();
	  	this.arrObj = arrObj;
	  }
  	  
  	  /// <summary>
  	  /// SavePackage passes the negated result to frmRubric.InitChange, so the dialog opens in
  	  /// change mode exactly for the four existing-object codes.
  	  /// </summary>
  	  public static bool NewOrExist(ALLFileInfoItem _file)
  	  {
  	  	// Target codes 202, 204, 302 and 304 mean the object already exists; every other code,
  	  	// including an empty one, counts as new.
  	  	if ((_file.flTargetCode=="202")||(_file.flTargetCode=="204") || (_file.flTargetCode=="302")|| (_file.flTargetCode=="304")) return false; else return true;
  	  }
	  
	  /// <summary>
	  /// Used by SaveMapPlan for each chosen dialog row. It copies the row's file into dest and
	  /// writes a Document element whose AppliedFile refers to the copy by a path relative to the
	  /// package folder. The entry is always appended to parent.
	  /// </summary>
	  public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code,
                                string Name, string Series, string Number,
                                string Date, string IssueOrgan, string Kind,
                                string Original_Sheet, bool bAppliedFile,
                                string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, long docid,
                                ALLDocInfoItem docum)
	  {
        // Builds one Document entry for the map plan's Documents list. Children are added in a
        // fixed order, which the schema relies on.
        XmlNode spat1Document = doc.CreateElement("Document");
        XmlNode spat1CodeDocument = doc.CreateElement("CodeDocument");
        spat1CodeDocument.InnerText = Code;
        XmlNode spat1Name = doc.CreateElement("Name");
        spat1Name.InnerText = Name;
        XmlNode spat1Series = doc.CreateElement("Series");
        spat1Series.InnerText = Series;
        XmlNode spat1Number = doc.CreateElement("Number");
        spat1Number.InnerText = Number;
        XmlNode spat1Date = doc.CreateElement("Date");
        // An empty date is replaced by today's date in yyyy-MM-dd form, so Date is never left
        // empty.
        spat1Date.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
        XmlNode spat1IssueOrgan = doc.CreateElement("IssueOrgan");
        spat1IssueOrgan.InnerText = IssueOrgan;
        XmlNode spat1AppliedFile = doc.CreateElement("AppliedFile");
        
        // An empty link means the row has no attached file, so no copy is made and no AppliedFile
        // is written.
        if (link!=string.Empty) {
            // A path that does not point to an existing file gives an AppliedFile with no
            // attributes, yet it is still appended below because only link being non-empty is
            // checked.
            if (File.Exists(link))
            {
			   // The file name is the text after the last backslash, and the extension is the text
			   // after the last dot of that name. With doECP set, only the extension survives into
			   // the new name.
			   string[] arrs = link.Split('\\');
			   string[] arrsext = arrs[arrs.Length-1].Split('.');
			   // With doECP set, the copy is renamed from the record id, so "C:\a\scan.pdf" with
			   // docid 17 becomes "pfile17.pdf". Without it the original file name is kept (prefixed
			   // with the record id when another source file already took that name) and an
			   // existing .sig file is copied along.
			   string filenm = "pfile"+docid.ToString()+"."+arrsext[arrsext.Length-1];
			   if (!docum.doECP) {
			   filenm = arrs[arrs.Length-1];
			   string prevLink;
			   // The lookup key is the planned destination path. When it belongs to a different
			   // source, the document id is put in front, so a second "act.pdf" from another
			   // folder with docid 5 becomes "pfile5_act.pdf". The same source added twice keeps
			   // its name and simply overwrites its earlier copy.
			   if (copiedFiles.TryGetValue(dest + "\\" + filenm, out prevLink) && !string.Equals(prevLink, link, StringComparison.OrdinalIgnoreCase)) filenm = "pfile"+docid.ToString()+"_"+filenm;
			   // The final name is recorded under the final destination path, so later calls in
			   // this package and in the other writers see it as taken.
			   copiedFiles[dest + "\\" + filenm] = link;
			   if (File.Exists(link + ".sig")) { 
			   // An existing .sig in the package folder is not overwritten.
			   if (!File.Exists(dest + "\\" + filenm + ".sig")) File.Copy(link + ".sig", dest + "\\" + filenm + ".sig", true);
			   }
			   }
               // Overwrite is on, so a repeated source replaces its copy. The dest folder must
               // already exist; SavePackage creates it before any writer runs.
               File.Copy(link, dest + "\\" + filenm, true); 
               // Every copied file is given Kind "01" here.
               AddAttribute(doc, spat1AppliedFile, "Kind", "01", false);
               // The Name attribute joins the fixed subfolder name with the file name only and
               // ignores dest. It is only correct when dest is that Requests_GZK_Zone subfolder.
               AddAttribute(doc, spat1AppliedFile, "Name", 
                 @"Requests_GZK_Zone\"+filenm, false);
            }
        }
        
        // Children are appended only now, after the file handling, so CodeDocument, Name, Series,
        // Number, Date, IssueOrgan and AppliedFile keep this order whatever branch ran above.
        spat1Document.AppendChild(spat1CodeDocument);
        spat1Document.AppendChild(spat1Name);
        // Series is optional: it is left out when empty or null.
        if ((Series != string.Empty) && (Series != null)) spat1Document.AppendChild(spat1Series);
        spat1Document.AppendChild(spat1Number);
        spat1Document.AppendChild(spat1Date);
        spat1Document.AppendChild(spat1IssueOrgan);
        if (link!=string.Empty) spat1Document.AppendChild(spat1AppliedFile);
        
        // The block is built in every case but appended further down only under its condition.
        // Scale comes from the stored document's doScaleDoc, and the dates come from the dialog
        // row.
        XmlNode spat1AdditionalMap = doc.CreateElement("AdditionalMap");
        XmlNode spat1Scale = doc.CreateElement("Scale");
        spat1Scale.InnerText = scale;
        XmlNode spat1DateCreate = doc.CreateElement("DateCreate");
        spat1DateCreate.InnerText = datecreate;
        XmlNode spat1DateUpdate = doc.CreateElement("DateUpdate");
        spat1DateUpdate.InnerText = dateupdate;
        spat1AdditionalMap.AppendChild(spat1Scale);
        spat1AdditionalMap.AppendChild(spat1DateCreate);
        spat1AdditionalMap.AppendChild(spat1DateUpdate);

        // AdditionalMap is only written when the scale and both dates are all filled in.
        if ((scale!=string.Empty) && (datecreate!=string.Empty) && (dateupdate!=string.Empty)) spat1Document.AppendChild(spat1AdditionalMap);
        
        // parent is the Documents element of the map plan, so entries appear in the order of the
        // dialog's rows.
        parent.AppendChild(spat1Document);
	  }  	  
	  
	  /// <summary>
	  /// Same as AddAppliedDoc, but using the Docl5 namespace of the zone application.
	  /// SourcePublication replaces AdditionalMap, and the entry is only appended when inReq is
	  /// true.
	  /// </summary>
	  public void AddAppliedDocReq(XmlDocument doc, XmlNode parent, string Code,
                                string Name, string Series, string Number,
                                string Date, string IssueOrgan, string Kind,
                                string Original_Sheet, bool bAppliedFile,
                                string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, bool inReq,
                                long docid, ALLDocInfoItem docum)
	  {
        XmlNode spat1Document = doc.CreateElement("Document");
        // Unlike AddAppliedDoc, the children carry the Docl5 prefix with its namespace URI, which
        // matches the xmlns:Docl5 declaration on the ZoneToGKN root. The Document element itself
        // stays unprefixed.
        XmlNode spat1CodeDocument = doc.CreateElement("Docl5", "CodeDocument","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        spat1CodeDocument.InnerText = Code;
        XmlNode spat1Name = doc.CreateElement("Docl5", "Name","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        spat1Name.InnerText = Name;
        XmlNode spat1Series = doc.CreateElement("Docl5", "Series","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        spat1Series.InnerText = Series;
        XmlNode spat1Number = doc.CreateElement("Docl5", "Number","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        spat1Number.InnerText = Number;
        XmlNode spat1Date = doc.CreateElement("Docl5", "Date","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        // The same fallback as in AddAppliedDoc: an empty date becomes today's date as yyyy-MM-dd.
        spat1Date.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
        XmlNode spat1IssueOrgan = doc.CreateElement("Docl5", "IssueOrgan","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        spat1IssueOrgan.InnerText = IssueOrgan;
        XmlNode spat1AppliedFile = doc.CreateElement("Docl5", "AppliedFile","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        
        if (link!=string.Empty) {
            if (File.Exists(link))
            {
			   string[] arrs = link.Split('\\');
			   string[] arrsext = arrs[arrs.Length-1].Split('.');
			   // The naming rule matches AddAppliedDoc and uses the same copiedFiles map. When a
			   // file already went into the map plan, the same source path here finds its own
			   // entry and keeps the same name, so both XML files point at one copy.
			   string filenm = "pfile"+docid.ToString()+"."+arrsext[arrsext.Length-1];
			   if (!docum.doECP) {
			   filenm = arrs[arrs.Length-1];
			   string prevLink;
			   if (copiedFiles.TryGetValue(dest + "\\" + filenm, out prevLink) && !string.Equals(prevLink, link, StringComparison.OrdinalIgnoreCase)) filenm = "pfile"+docid.ToString()+"_"+filenm;
			   copiedFiles[dest + "\\" + filenm] = link;
			   if (File.Exists(link + ".sig")) { 
			   if (!File.Exists(dest + "\\" + filenm + ".sig")) File.Copy(link + ".sig", dest + "\\" + filenm + ".sig", true);
			   }
			   }
               // A copy already written by the map-plan pass is simply overwritten with the same
               // source.
               File.Copy(link, dest + "\\" + filenm, true); 
               AddAttribute(doc, spat1AppliedFile, "Kind", "01", false);
               AddAttribute(doc, spat1AppliedFile, "Name", 
                 @"Requests_GZK_Zone\"+filenm, false);
            }
        }
        
        // Append order follows AddAppliedDoc: Series is optional and AppliedFile depends only on
        // link being non-empty.
        spat1Document.AppendChild(spat1CodeDocument);
        spat1Document.AppendChild(spat1Name);
        if ((Series != string.Empty) && (Series != null)) spat1Document.AppendChild(spat1Series);
        spat1Document.AppendChild(spat1Number);
        spat1Document.AppendChild(spat1Date);
        spat1Document.AppendChild(spat1IssueOrgan);
        if (link!=string.Empty) spat1Document.AppendChild(spat1AppliedFile);
        
        // SourcePublication is created without a prefix. Its text is the stored document's
        // doSourceDoc rather than a value from the dialog row.
        XmlNode spat1SourcePublication = doc.CreateElement("SourcePublication");
        spat1SourcePublication.InnerText = docum.doSourceDoc;
        // This fails when doSourceDoc is null, not just skipped.
        if (docum.doSourceDoc!=string.Empty) spat1Document.AppendChild(spat1SourcePublication);
        
        // When inReq is false the built element is not attached to anything.
        if (inReq) parent.AppendChild(spat1Document);
	  }  	  
	  
	  /// <summary>
	  /// Writes MapPlan_&lt;GUID&gt;.xml into filename. Client, contractor and registration data
	  /// come from arrObj[0].FileParent, so arrObj must not be empty.
	  /// </summary>
	  public void SaveMapPlan(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd)
	  {
	  	Dictionary<string, string> dictParams = SetupParams.GetParamsDict();
        // The declaration says UTF-8, and XmlDocument.Save to a path uses the declaration's
        // encoding, so the file is written in UTF-8.
        XmlDocument doc = new XmlDocument();
        XmlNode node = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
        doc.AppendChild(node);
        // The root is filled first and attached to the document only at the end, just before
        // saving, so the declaration stays the first node.
        XmlNode nodeMPSRoot = doc.CreateElement("MapPlan");
                // The namespace declarations are written as plain attributes, while element names
                // are created with the matching prefixes; the URIs must be identical in both
                // places.
                AddAttribute(doc, nodeMPSRoot, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/map-plan/1.0.7", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:gBound2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:Spa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:Docl3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:CadEng2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:adrInp2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:Zon2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
                // The same GUID string is used for the folder name and the file name, which ties
                // the three files of a package together.
                AddAttribute(doc, nodeMPSRoot, "GUID", PackageGUIDString, false);
                AddAttribute(doc, nodeMPSRoot, "NameSoftware", "Личный кабинет КИЮ", false);
                AddAttribute(doc, nodeMPSRoot, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
        XmlNode nodeTitle = doc.CreateElement("Title");
                XmlNode nodeClients = doc.CreateElement("Clients");
                
                XmlNode nodeClient = null;
                // Client data always come from the first object's parent record. Objects further
                // on in arrObj are not consulted here.
                long idpr = arrObj[0].FileParent.flCustomerId;
                itSubjectItem entsubject = itSubjectItem.GetSubject(idpr);
                int idcust = entsubject.nTypeSubject;
                
                // Subject type 1 is written as a private person. Any other type requires a
                // customer's agent, and type 4 is marked as an organisation.
                if (idcust == 1)
                {
   			      // A private person is written with the subject's own name parts and the end
   			      // date.
   			      nodeClient = new eClient5(doc,entsubject.fizLastName,entsubject.fizFirstName,entsubject.fizPatronymic,enddate).Node;
   			    } else {
   			      // An organisation flag is passed to eClient5 only for subject type 4; every
   			      // other non-person type is written with the flag off.
   			      bool org = (idcust==4);
   			      // The agent is a separate subject record referenced by flAgentCustomerId, and
   			      // its name, position and power of attorney go into the client node.
   			      long idad = arrObj[0].FileParent.flAgentCustomerId;
   			      itSubjectItem agent = itSubjectItem.GetSubject(idad);
   			      // The exception is not caught in SavePackage, so a missing agent stops the whole
   			      // package after the dialog has closed.
   			      if (agent==null) throw new Exception("Отсутствует представитель заказчика");
   			      string dolg = agent.fizDolgnost;
   			      long iddov = arrObj[0].FileParent.flDovId;
   			      string novdoc = "";
   			      // The power of attorney file is taken from the dialog row whose document id
   			      // matches flDovId; if several match, the last one wins.
   			      foreach (usListDocMulti elem in frm.SelectListDoc)
             		{
             			if (elem.Doc.Id==iddov)
                 		{
                     		novdoc = elem.SelectLink;
                 		}
             		}
   			      // For a legal subject the client is named by the organisation's full name while
   			      // the person fields come from the agent. The attorney file path and dest are
   			      // handed over as well.
   			      nodeClient = new eClient5(doc,entsubject.urFullName,agent.fizLastName,agent.fizFirstName,agent.fizPatronymic,
                                          enddate,org,dolg,iddov,arrObj[0].FileParent,novdoc,dest).Node;
   			    }
                nodeClients.AppendChild(nodeClient);
        nodeTitle.AppendChild(nodeClients);
        // The contractor is always the logged-in engineer ki here, unlike SaveTerritory, which can
        // take it from a performer link.
        XmlNode nodeContractor = new eContractorACT(doc,false, ki.LastName,ki.Name,
                                                 ki.PatName, enddate, ki, dest).Node;
        nodeTitle.AppendChild(nodeContractor);
        XmlNode nodeCoordinations = doc.CreateElement("Coordinations");
        // Coordinations is only added when there is at least one approving subject or one approval
        // document.
        Boolean added = false;
        
        // Every subject linked to the parent record as approving gives one Coordination with a
        // name and an official.
        ALLLinkKartaSubject[] ff = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
        foreach (ALLLinkKartaSubject elemf in ff)
        {
        	added = true;
        	XmlNode nodeCoordination = doc.CreateElement("Coordination");
        	XmlNode nodecName = doc.CreateElement("Name");
        	// The subject's full name, position and personal name all come from its ur fields.
        	nodecName.InnerText = elemf.Subject.urFullName;
        	nodeCoordination.AppendChild(nodecName);
        	XmlNode nodecOff = doc.CreateElement("Official");
        	XmlNode nodeAoff = doc.CreateElement("Appointment");
        	nodeAoff.InnerText = elemf.Subject.urDolgnost;
        	nodecOff.AppendChild(nodeAoff);
        	string[] fios = elemf.Subject.urFIO.Split(' ');
            string famn = "";
            string namn = "";
            string ponn = "";
            // The full name is split on single spaces: the first word is the family name, the
            // second the first name, and the third and fourth together the patronymic. For example
            // "A B C D" gives family name A, first name B, patronymic "C D"; any further words are
            // dropped.
            if (fios.Length>3) ponn = fios[2]+" "+fios[3]; else
            if (fios.Length>2) ponn = fios[2];
            if (fios.Length>1) namn = fios[1];
            famn = fios[0];
        	// The name parts use the tns prefix, which is declared on the root with the same URI.
        	XmlNode nodecOfFa = doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfFa.InnerText = famn;
        	XmlNode nodecOfNa = doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfNa.InnerText = namn;
        	XmlNode nodecOfPa = doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfPa.InnerText = ponn;
        	nodecOff.AppendChild(nodecOfFa);
        	nodecOff.AppendChild(nodecOfNa);
        	// An empty patronymic is left out rather than written as an empty element.
        	if (ponn != string.Empty) nodecOff.AppendChild(nodecOfPa);
        	nodeCoordination.AppendChild(nodecOff);
        	nodeCoordinations.AppendChild(nodeCoordination);
        }
        
            // The same record's documents that carry doInSoglasovanie add Coordination entries
            // after the subject ones.
            ALLDocInfoItem[] lstr = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem elemf in lstr)
            {
              if (elemf.doInSoglasovanie) {
            	added = true;
                XmlNode nodeCoordination = doc.CreateElement("Coordination");
                XmlNode nodedDocument = doc.CreateElement("Document");
                XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
                nodeCodeDocument.InnerText = elemf.dpDocTypeCODE;
                nodedDocument.AppendChild(nodeCodeDocument);
                XmlNode nodeName = doc.CreateElement("Name");
                nodeName.InnerText = elemf.doDocName;
                nodedDocument.AppendChild(nodeName);
                XmlNode nodeSeries = doc.CreateElement("Series");
                nodeSeries.InnerText = elemf.doDocSeries;
                // Series follows the same rule as in AddAppliedDoc and is omitted when empty or
                // null.
                if ((elemf.doDocSeries != string.Empty) && (elemf.doDocSeries != null)) nodedDocument.AppendChild(nodeSeries);
                XmlNode nodeNumber = doc.CreateElement("Number");
                nodeNumber.InnerText = elemf.doDocNum;
                nodedDocument.AppendChild(nodeNumber);
                XmlNode nodeDate = doc.CreateElement("Date");
                // The date is the stored document's own date, not the dialog value, and always has
                // the yyyy-MM-dd form.
                nodeDate.InnerText = elemf.doDocDate.ToString("yyyy-MM-dd");
                nodedDocument.AppendChild(nodeDate);
                XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
                nodeIssueOrgan.InnerText = elemf.doIssueOrgName;
                nodedDocument.AppendChild(nodeIssueOrgan);
                // The file path comes from the dialog row with the same document id; without such
                // a row novdoc stays empty.
                string novdoc = "";
                foreach (usListDocMulti elem in frm.SelectListDoc)
             		{
             			if (elem.Doc.Id==elemf.Id)
                 		{
                     		novdoc = elem.SelectLink;
                 		}
             		}
                XmlNode nodeAppliedFile = doc.CreateElement("AppliedFile");
 			  // File.Exists returns false for an empty string, so a document with no dialog row or
 			  // a missing file gets no AppliedFile at all.
 			  if (File.Exists(novdoc))
            	{
			       string[] arrs = novdoc.Split('\\');
			       string[] arrsext = arrs[arrs.Length-1].Split('.');
			       // Naming follows AddAppliedDoc, with the stored document's Id in place of
			       // docid.
			       string filenm = "pfile"+elemf.Id.ToString()+"."+arrsext[arrsext.Length-1];
			       if (!elemf.doECP) {
			       filenm = arrs[arrs.Length-1];
			       string prevLink;
			       if (copiedFiles.TryGetValue(dest + "\\" + filenm, out prevLink) && !string.Equals(prevLink, novdoc, StringComparison.OrdinalIgnoreCase)) filenm = "pfile"+elemf.Id.ToString()+"_"+filenm;
			       copiedFiles[dest + "\\" + filenm] = novdoc;
			       if (File.Exists(novdoc + ".sig")) { 
			       if (!File.Exists(dest + "\\" + filenm + ".sig")) File.Copy(novdoc + ".sig", dest + "\\" + filenm + ".sig", true);
			       }
			       }
                   // Unlike AddAppliedDoc, a file that is already in the package folder is not
                   // copied again.
                   if (!File.Exists(dest + "\\" + filenm)) File.Copy(novdoc, dest + "\\" + filenm, true); 
                   AddAttribute(doc, nodeAppliedFile, "Kind", "01", false);
                   AddAttribute(doc, nodeAppliedFile, "Name",
                                    @"Requests_GZK_Zone\"+filenm, false);
                   if (novdoc!=string.Empty) nodedDocument.AppendChild(nodeAppliedFile);
				}
                // Each approval document is wrapped in its own Coordination element.
                nodeCoordination.AppendChild(nodedDocument);
                nodeCoordinations.AppendChild(nodeCoordination);
              }
            }
        if (added) nodeTitle.AppendChild(nodeCoordinations);
        // Information is always written, even when no registration record exists, which is why the
        // fallback values below exist.
        XmlNode nodeInformation = doc.CreateElement("Information");
            					string numb = "";
            					DateTime dat = DateTime.Now;
            					string archive = "";
            					ALLLinkInformationKarta[] arrst = ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            					// If there are several registration records, the last one is used.
            					// With none, NumberReg and NameArchive are empty and DateReg is
            					// today.
            					foreach (ALLLinkInformationKarta elemf in arrst)
        						{
                                	numb = elemf.NumberReg;
                                	dat = elemf.DateReg;
                                	archive = elemf.NameArchive;
        						}
                                XmlNode nodeNumberReg = doc.CreateElement("NumberReg");
                                nodeNumberReg.InnerText = numb;
                                nodeInformation.AppendChild(nodeNumberReg);
                                XmlNode nodeDateReg = doc.CreateElement("DateReg");
                                // DateReg keeps today's date when the loop found no record.
                                nodeDateReg.InnerText = dat.ToString("yyyy-MM-dd");
                                nodeInformation.AppendChild(nodeDateReg);
                                XmlNode nodeNameArchive = doc.CreateElement("NameArchive");
                                nodeNameArchive.InnerText = archive;
                                nodeInformation.AppendChild(nodeNameArchive);
        nodeTitle.AppendChild(nodeInformation);
        nodeMPSRoot.AppendChild(nodeTitle);
        // Only rows ticked in the dialog (SelectUse) whose stored document is marked doInclude go
        // into the map plan. The texts come from the dialog row, while the scale and the document
        // id come from the stored document.
        XmlNode nodeDocs = doc.CreateElement("Documents");
            foreach (usListDocMulti elem in frm.SelectListDoc)
            {
              if (elem.SelectUse)
              {
                if (elem.Doc.doInclude) AddAppliedDoc(doc, nodeDocs, elem.SelectItem.Code, elem.SelectDocName, elem.SelectDocSeries, elem.SelectDocNum, elem.SelectDocDate, elem.SelectDocIssueOrgan, elem.SelectItem.Code, elem.SelectCountPages.ToString(), false, "", elem.SelectLink, dest, elem.Doc.doScaleDoc, elem.SelectCreateDate, elem.SelectUpdateDate, elem.Doc.Id, elem.Doc);
              }
            }
        nodeMPSRoot.AppendChild(nodeDocs);
        // The zone and the coordinate system share coordSysGUID, so each zone refers to the system
        // written next.
        XmlNode nodeObjZone = new eObjectZONE(doc, coordSysGUID.ToString(), arrObj, dest, changeXY).Node;
        nodeMPSRoot.AppendChild(nodeObjZone);
        // The coordinate system is taken from the first object only, so all objects are assumed to
        // share it.
        XmlNode nodeCoordSystems =
        new eCoord_Systems(doc, coordSysGUID.ToString(), arrObj[0].kpSystemCoord).Node;
        nodeMPSRoot.AppendChild(nodeCoordSystems);
        // The diagram is built from the picture chosen in the dialog's usListGraf1 list and
        // receives dest as well.
        XmlNode nodeDiag = new eDiagram(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;
        nodeMPSRoot.AppendChild(nodeDiag);
        string namev = "MapPlan_";
        doc.AppendChild(nodeMPSRoot);
        // filename is the package folder, so the file lands beside the Requests_GZK_Zone subfolder
        // as MapPlan_ plus the GUID.
        doc.Save(filename + "\\"+namev+PackageGUIDString+".xml");
        // The out value is always true here; SavePackage overrides it from the dialog's checkbox.
        signed = true;
	  }
	  
	  
	  /// <summary>
	  /// Writes TerritoryToGKN_&lt;GUID&gt;.xml, which has the same structure as SaveMapPlan but
	  /// uses the version-6 client and contractor types and has no Information or Documents block.
	  /// </summary>
	  public void SaveTerritory(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd)
	  {
	  	Dictionary<string, string> dictParams = SetupParams.GetParamsDict();
        XmlDocument doc = new XmlDocument();
        XmlNode node = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
        doc.AppendChild(node);
        // The root's namespace set differs from the map plan's: document-info and engineer types
        // are taken in newer versions, matching the eClient6 and eContractorACT6 builders used
        // below.
        XmlNode nodeMPSRoot = doc.CreateElement("TerritoryToGKN");
                AddAttribute(doc, nodeMPSRoot, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/territory-to-gkn/1.0.4", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:Docl5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:CadEng4", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:Spa2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
                AddAttribute(doc, nodeMPSRoot, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
                AddAttribute(doc, nodeMPSRoot, "GUID", PackageGUIDString, false);
                AddAttribute(doc, nodeMPSRoot, "NameSoftware", "Личный кабинет КИЮ", false);
                AddAttribute(doc, nodeMPSRoot, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
        XmlNode nodeTitle = doc.CreateElement("Title");
                XmlNode nodeClients = doc.CreateElement("Clients");
                
                XmlNode nodeClient = null;
                long idpr = arrObj[0].FileParent.flCustomerId;
                // The client block repeats SaveMapPlan's logic with eClient6, including the
                // exception when the agent record is missing.
                itSubjectItem entsubject = itSubjectItem.GetSubject(idpr);
                int idcust = entsubject.nTypeSubject;
                
                if (idcust == 1)
                {
   			      nodeClient = new eClient6(doc,entsubject.fizLastName,entsubject.fizFirstName,entsubject.fizPatronymic,enddate).Node;
   			    } else {
   			      bool org = (idcust==4);
   			      long idad = arrObj[0].FileParent.flAgentCustomerId;
   			      itSubjectItem agent = itSubjectItem.GetSubject(idad);
   			      if (agent==null) throw new Exception("Отсутствует представитель заказчика");
   			      string dolg = agent.fizDolgnost;
   			      long iddov = arrObj[0].FileParent.flDovId;
   			      string novdoc = "";
   			      foreach (usListDocMulti elem in frm.SelectListDoc)
             		{
             			if (elem.Doc.Id==iddov)
                 		{
                     		novdoc = elem.SelectLink;
                 		}
             		}
   			      nodeClient = new eClient6(doc,entsubject.urFullName,agent.fizLastName,agent.fizFirstName,agent.fizPatronymic,
                                          enddate,org,dolg,iddov,arrObj[0].FileParent,novdoc,dest).Node;
   			    }
                nodeClients.AppendChild(nodeClient);
        nodeTitle.AppendChild(nodeClients);
        // The -1 values never reach eContractorACT6, because the branch that uses them runs only
        // when the loop below has overwritten them from at least one link.
        long idc = -1;
        long ida = -1;
        long idd = -1;
        ALLLinkKartaIsp[] listf = ALLLinkKartaIsp.GetList(arrObj[0].FileParent);
        // With no linked performer, the contractor is built from the logged-in engineer ki;
        // otherwise the last performer link supplies the subject, agent and power of attorney ids.
        bool add_isp = (listf.Length==0);
        
        foreach (ALLLinkKartaIsp elemf in listf)
        {
        	idc = elemf.SubjectId;
        	ida = elemf.AgentId;
        	idd = elemf.DovId;
        }
        
        if (add_isp) {
        XmlNode nodeContractor = new eContractorACT6(doc,ki.LastName,ki.Name,
                                                 ki.PatName, enddate, ki, dest).Node;
        nodeTitle.AppendChild(nodeContractor);
        } else {
        // With a performer link the contractor is built from the linked subject, agent and
        // power-of-attorney ids, and the parent record is passed as well.
        XmlNode nodeContractor = new eContractorACT6(doc,idc,ida,idd,enddate, ki, dest, arrObj[0].FileParent).Node;
        nodeTitle.AppendChild(nodeContractor);
        }
        
        
        // The Coordinations block is the same code as in SaveMapPlan, so both copies must be
        // changed together to keep the two file types consistent.
        XmlNode nodeCoordinations = doc.CreateElement("Coordinations");
        Boolean added = false;
        
        ALLLinkKartaSubject[] ff = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
        foreach (ALLLinkKartaSubject elemf in ff)
        {
        	added = true;
        	XmlNode nodeCoordination = doc.CreateElement("Coordination");
        	XmlNode nodecName = doc.CreateElement("Name");
        	nodecName.InnerText = elemf.Subject.urFullName;
        	nodeCoordination.AppendChild(nodecName);
        	XmlNode nodecOff = doc.CreateElement("Official");
        	XmlNode nodeAoff = doc.CreateElement("Appointment");
        	nodeAoff.InnerText = elemf.Subject.urDolgnost;
        	nodecOff.AppendChild(nodeAoff);
        	string[] fios = elemf.Subject.urFIO.Split(' ');
            string famn = "";
            string namn = "";
            string ponn = "";
            if (fios.Length>3) ponn = fios[2]+" "+fios[3]; else
            if (fios.Length>2) ponn = fios[2];
            if (fios.Length>1) namn = fios[1];
            famn = fios[0];
        	XmlNode nodecOfFa = doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfFa.InnerText = famn;
        	XmlNode nodecOfNa = doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfNa.InnerText = namn;
        	XmlNode nodecOfPa = doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
        	nodecOfPa.InnerText = ponn;
        	nodecOff.AppendChild(nodecOfFa);
        	nodecOff.AppendChild(nodecOfNa);
        	if (ponn != string.Empty) nodecOff.AppendChild(nodecOfPa);
        	nodeCoordination.AppendChild(nodecOff);
        	nodeCoordinations.AppendChild(nodeCoordination);
        }
        
            ALLDocInfoItem[] lstr = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem elemf in lstr)
            {
              if (elemf.doInSoglasovanie) {
            	added = true;
                XmlNode nodeCoordination = doc.CreateElement("Coordination");
                XmlNode nodedDocument = doc.CreateElement("Document");
                XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
                nodeCodeDocument.InnerText = elemf.dpDocTypeCODE;
                nodedDocument.AppendChild(nodeCodeDocument);
                XmlNode nodeName = doc.CreateElement("Name");
                nodeName.InnerText = elemf.doDocName;
                nodedDocument.AppendChild(nodeName);
                XmlNode nodeSeries = doc.CreateElement("Series");
                nodeSeries.InnerText = elemf.doDocSeries;
                if ((elemf.doDocSeries != string.Empty) && (elemf.doDocSeries != null)) nodedDocument.AppendChild(nodeSeries);
                XmlNode nodeNumber = doc.CreateElement("Number");
                nodeNumber.InnerText = elemf.doDocNum;
                nodedDocument.AppendChild(nodeNumber);
                XmlNode nodeDate = doc.CreateElement("Date");
                nodeDate.InnerText = elemf.doDocDate.ToString("yyyy-MM-dd");
                nodedDocument.AppendChild(nodeDate);
                XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
                nodeIssueOrgan.InnerText = elemf.doIssueOrgName;
                nodedDocument.AppendChild(nodeIssueOrgan);
                string novdoc = "";
                foreach (usListDocMulti elem in frm.SelectListDoc)
             		{
             			if (elem.Doc.Id==elemf.Id)
                 		{
                     		novdoc = elem.SelectLink;
                 		}
             		}
                XmlNode nodeAppliedFile = doc.CreateElement("AppliedFile");
 			  if (File.Exists(novdoc))
            	{
			       string[] arrs = novdoc.Split('\\');
			       string[] arrsext = arrs[arrs.Length-1].Split('.');
			       string filenm = "pfile"+elemf.Id.ToString()+"."+arrsext[arrsext.Length-1];
			       if (!elemf.doECP) {
			       filenm = arrs[arrs.Length-1];
			       string prevLink;
			       if (copiedFiles.TryGetValue(dest + "\\" + filenm, out prevLink) && !string.Equals(prevLink, novdoc, StringComparison.OrdinalIgnoreCase)) filenm = "pfile"+elemf.Id.ToString()+"_"+filenm;
			       copiedFiles[dest + "\\" + filenm] = novdoc;
			       if (File.Exists(novdoc + ".sig")) { 
			       if (!File.Exists(dest + "\\" + filenm + ".sig")) File.Copy(novdoc + ".sig", dest + "\\" + filenm + ".sig", true);
			       }
			       }
                   if (!File.Exists(dest + "\\" + filenm)) File.Copy(novdoc, dest + "\\" + filenm, true); 
                   AddAttribute(doc, nodeAppliedFile, "Kind", "01", false);
                   AddAttribute(doc, nodeAppliedFile, "Name",
                                    @"Requests_GZK_Zone\"+filenm, false);
                   if (novdoc!=string.Empty) nodedDocument.AppendChild(nodeAppliedFile);
				}
                nodeCoordination.AppendChild(nodedDocument);
                nodeCoordinations.AppendChild(nodeCoordination);
              }
            }
        if (added) nodeTitle.AppendChild(nodeCoordinations);
        nodeMPSRoot.AppendChild(nodeTitle);
        
        // Unlike the map plan, this node is not appended here; the constructor is handed the root
        // node instead.
        XmlNode nodeObjTer = new eObjectTerritory(doc, nodeMPSRoot, coordSysGUID.ToString(), arrObj, dest, changeXY).Node;
        // The version-6 coordinate-system builder matches the newer spatial namespace declared on
        // this root.
        XmlNode nodeCoordSystems =
        new eCoord_Systems6(doc, coordSysGUID.ToString(), arrObj[0].kpSystemCoord).Node;
        nodeMPSRoot.AppendChild(nodeCoordSystems);
        // The diagram uses the same builder and dialog picture as the map plan.
        XmlNode nodeDiag = new eDiagram(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;
        nodeMPSRoot.AppendChild(nodeDiag);
        string namev = "TerritoryToGKN_";
        doc.AppendChild(nodeMPSRoot);
        // The output name is TerritoryToGKN_ plus the package GUID in the package folder, which is
        // the name SavePackage later checks and signs.
        doc.Save(filename + "\\"+namev+PackageGUIDString+".xml");
        signed = true;
	  }
	  
	  /// <summary>
	  /// Used by the agent block of the zone application. The child's text is set even when the
	  /// child is not appended.
	  /// </summary>
	  public void AddInnerText(XmlNode parent, XmlNode child, string text, bool empty)
	  {
	  	  child.InnerText = text;
          // With empty set, an empty text leaves the child out; without it, the child is always
          // appended, even when empty.
          if (((empty) && (text != string.Empty)) || (!empty)) parent.AppendChild(child);
	  }
	  
	  /// <summary>
	  /// Writes ZoneToGKN_&lt;GUID&gt;.xml, the application that goes with the map plan or
	  /// territory file and shares the same package GUID.
	  /// </summary>
	  public void SaveREQMapPlanZONE(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd, bool prterritory)
	  {
	  	Dictionary<string, string> dictParams = SetupParams.GetParamsDict();
        XmlDocument doc = new XmlDocument();
        XmlNode node = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
        doc.AppendChild(node);
        // This root has its own namespace set, among them Docl5, Sen5, Gov5, Org4 and Person5,
        // which are the prefixes used for the elements created below.
        XmlNode nodeZONERoot = doc.CreateElement("ZoneToGKN");
                AddAttribute(doc, nodeZONERoot, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/zone-to-gkn/5.0.8", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:Docl5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:adrInp6", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:zone4", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:Person5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/5.0.2", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:Sen5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:Gov5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:Org4", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1", false);
                AddAttribute(doc, nodeZONERoot, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
                AddAttribute(doc, nodeZONERoot, "GUID", PackageGUIDString, false);
                AddAttribute(doc, nodeZONERoot, "NameSoftware", "Личный кабинет КИЮ", false);
                AddAttribute(doc, nodeZONERoot, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
        XmlNode nodeTitle = doc.CreateElement("Title");
                XmlNode nodeCodeDocument = doc.CreateElement("Docl5", "CodeDocument","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // The title's code is a fixed value written unchanged.
                nodeCodeDocument.InnerText = @"558221040000";
                XmlNode nodeName = doc.CreateElement("Docl5", "Name","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // The title's document name has the form "ZoneToGKN_" followed by the package
                // GUID.
                nodeName.InnerText = "ZoneToGKN_" + PackageGUIDString;
                XmlNode nodeNumber = doc.CreateElement("Docl5", "Number","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeNumber.InnerText = "б/н";
                XmlNode nodeDate = doc.CreateElement("Docl5", "Date","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // The title date is always the day the package is built.
                nodeDate.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                long idpr = arrObj[0].FileParent.flCustomerId;
                long ida = arrObj[0].FileParent.flAgentCustomerId;
                itSubjectItem entsubject = itSubjectItem.GetSubject(idpr);
                // The customer's ToString() result is used both as the title's IssueOrgan and as
                // the sender's name below.
                string issueorgan = entsubject.ToString(); 
                XmlNode nodeIssueOrgan = doc.CreateElement("Docl5", "IssueOrgan","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeIssueOrgan.InnerText = issueorgan;
                nodeTitle.AppendChild(nodeCodeDocument);
                nodeTitle.AppendChild(nodeName);
                nodeTitle.AppendChild(nodeNumber);
                nodeTitle.AppendChild(nodeDate);
                nodeTitle.AppendChild(nodeIssueOrgan);
        nodeZONERoot.AppendChild(nodeTitle);
        XmlNode nodeDeclarant = doc.CreateElement("Declarant");
           string strSender = "";
           // This fetches the same customer as entsubject, by the same id.
           itSubjectItem entsubname = itSubjectItem.GetSubject(idpr);
		   // Subject type 4 is sent as a governance body, any other type as an organisation. Both
		   // use the customer's ToString() as the name.
		   Boolean isGov = entsubname.nTypeSubject == 4;
           XmlNode nodeSender = null;
           if (isGov) {
           	strSender = "Governance";
           	nodeSender = doc.CreateElement("Sen5", strSender,"urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1");
            XmlNode nodeSendGovName = doc.CreateElement("Gov5", "Name","urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1");
            nodeSendGovName.InnerText = issueorgan;
            nodeSender.AppendChild(nodeSendGovName); 
            XmlNode nodeSendCode = doc.CreateElement("Gov5", "GovernanceCode","urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1");
            nodeSendCode.InnerText = entsubname.urTypeOrg; 
            nodeSender.AppendChild(nodeSendCode); 
            XmlNode nodeSend = doc.CreateElement("Gov5", "Location","urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1");
            // The address helper fills the Location node in place and gets it by ref.
            refKLADR.XMLAdress_vKP5(entsubname.Adres, ref nodeSend, doc);
            nodeSender.AppendChild(nodeSend);  
            XmlNode nodeSendEmail = doc.CreateElement("Gov5", "Email","urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1");
            nodeSendEmail.InnerText = entsubname.urEmail;
            // Email and telephone are optional and left out when empty; the governance name, code
            // and location are always written.
            if (entsubname.urEmail != string.Empty) nodeSender.AppendChild(nodeSendEmail); 
            XmlNode nodeSendPhone = doc.CreateElement("Gov5", "Telephone","urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1");
            nodeSendPhone.InnerText = entsubname.urTelefon;
            if (entsubname.urTelefon != string.Empty) nodeSender.AppendChild(nodeSendPhone); 
           } else {
           	strSender = "Organization";
           	nodeSender = doc.CreateElement("Sen5", strSender,"urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1");
            XmlNode nodeSendOrgName = doc.CreateElement("Org4", "Name","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            nodeSendOrgName.InnerText = issueorgan;
            nodeSender.AppendChild(nodeSendOrgName);
            XmlNode nodeSendRegDate = doc.CreateElement("Org4", "RegDate","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            // An organisation sender always carries RegDate, INN and OGRN, taken from the
            // customer's ur fields.
            nodeSendRegDate.InnerText = entsubname.urOGRNDate.ToString("yyyy-MM-dd");
            nodeSender.AppendChild(nodeSendRegDate);
            XmlNode nodeSendInn = doc.CreateElement("Org4", "INN","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            nodeSendInn.InnerText = entsubname.urINN;
            nodeSender.AppendChild(nodeSendInn);
            XmlNode nodeSendOgrn = doc.CreateElement("Org4", "CodeOGRN","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            nodeSendOgrn.InnerText = entsubname.urOGRN;
            nodeSender.AppendChild(nodeSendOgrn); 
            XmlNode nodeSend = doc.CreateElement("Org4", "Location","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            refKLADR.XMLAdress_vKP5(entsubname.Adres, ref nodeSend, doc);
            nodeSender.AppendChild(nodeSend);  
            XmlNode nodeSendEmail = doc.CreateElement("Org4", "Email","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            nodeSendEmail.InnerText = entsubname.urEmail;
            if (entsubname.urEmail != string.Empty) nodeSender.AppendChild(nodeSendEmail); 
            XmlNode nodeSendPhone = doc.CreateElement("Org4", "Telephone","urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1");
            nodeSendPhone.InnerText = entsubname.urTelefon;
            if (entsubname.urTelefon != string.Empty) nodeSender.AppendChild(nodeSendPhone); 
           }
           nodeDeclarant.AppendChild(nodeSender);
           // The same node is appended twice, but a second AppendChild only moves it, so Declarant
           // ends up with a single sender.
           nodeDeclarant.AppendChild(nodeSender);
           // The agent comes from flAgentCustomerId, the same field the main files use for the
           // customer's agent.
           itSubjectItem ntsb = itSubjectItem.GetSubject(ida);
           // The agent block is only written when the agent exists and the setting
           // dbUseAgentKartaPlan is on.
           if ((ntsb!=null) && (xmlType.AllParamItem.dbUseAgentKartaPlan)) {
           XmlNode nodeAgent = doc.CreateElement("Sen5", "Agent", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1");
           
           			// The agent's name is built by tFIOACT, which is given nodeAgent as its
           			// parent.
           			tFIOACT nodeOtch = new tFIOACT(doc,nodeAgent,ntsb.fizLastName,ntsb.fizFirstName,ntsb.fizPatronymic);
           
                // The agent's document and contact fields use the person namespace, which is
                // declared on the root under the same prefix.
                string NameDocPer = "Person5";
                string NameDocUri = "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/5.0.2";
                  XmlNode spat1Document = doc.CreateElement(NameDocPer, "Document", NameDocUri);
                  XmlNode spat1CodeDocument = doc.CreateElement(NameDocPer, "CodeDocument", NameDocUri);
                  spat1CodeDocument.InnerText = ntsb.fizDocType;
                  spat1Document.AppendChild(spat1CodeDocument);
                  XmlNode spat1Name = doc.CreateElement(NameDocPer, "Name", NameDocUri);
                  // Name and Series are dropped when empty, while Number, Date and IssueOrgan are
                  // always written. The date is formatted and so is never empty.
                  AddInnerText(spat1Document, spat1Name, ntsb.fizDocName, true);
                  XmlNode spat1Series = doc.CreateElement(NameDocPer, "Series", NameDocUri);
                  AddInnerText(spat1Document, spat1Series, ntsb.fizDocSeries, true);
                  XmlNode spat1Number = doc.CreateElement(NameDocPer, "Number", NameDocUri);
                  AddInnerText(spat1Document, spat1Number, ntsb.fizDocNum, false);
                  XmlNode spat1Date = doc.CreateElement(NameDocPer, "Date", NameDocUri);
                  AddInnerText(spat1Document, spat1Date, ntsb.fizDocDate.ToString("yyyy-MM-dd"), false);
                  XmlNode spat1IssueOrgan = doc.CreateElement(NameDocPer, "IssueOrgan", NameDocUri);
                  AddInnerText(spat1Document, spat1IssueOrgan, ntsb.fizDocIssueName, false);
                  nodeAgent.AppendChild(spat1Document);
                
              // Location is always appended, whatever the address helper wrote into it.
              XmlNode spat1Address = doc.CreateElement(NameDocPer, "Location", NameDocUri);
                refKLADR.XMLAdress_vKP5(ntsb.Adres, ref spat1Address, doc);
                nodeAgent.AppendChild(spat1Address);
                
                XmlNode spat1Email = doc.CreateElement(NameDocPer, "Email", NameDocUri);
                // Email, telephone and SNILS are optional, while Appointment is always written,
                // even when the agent has no position.
                AddInnerText(nodeAgent, spat1Email, ntsb.fizEmail, true);
                XmlNode spat1Telephone = doc.CreateElement(NameDocPer, "Telephone", NameDocUri);
                AddInnerText(nodeAgent, spat1Telephone, ntsb.fizTelefon, true);
                XmlNode spat1SNILS = doc.CreateElement(NameDocPer, "SNILS", NameDocUri);
                AddInnerText(nodeAgent, spat1SNILS, ntsb.fizSNILSeX, true);
                XmlNode nodeSendApp = doc.CreateElement("Sen5", "Appointment","urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1");
                AddInnerText(nodeAgent, nodeSendApp, ntsb.fizDolgnost, false);
                nodeDeclarant.AppendChild(nodeAgent);
           }
        nodeZONERoot.AppendChild(nodeDeclarant);
        XmlNode nodeDocs = doc.CreateElement("Documents");
            foreach (usListDocMulti elem in frm.SelectListDoc)
            {
              if (elem.SelectUse)
              {
                // Rows are filtered on doInMPlan, and the same flag is passed as inReq, so every
                // entry that reaches AddAppliedDocReq is appended.
                if (elem.Doc.doInMPlan) AddAppliedDocReq(doc, nodeDocs, elem.SelectItem.Code, elem.SelectDocName, elem.SelectDocSeries, elem.SelectDocNum, elem.SelectDocDate, elem.SelectDocIssueOrgan, elem.SelectItem.Code, elem.SelectCountPages.ToString(), false, "", elem.SelectLink, dest, elem.Doc.doScaleDoc, elem.SelectCreateDate, elem.SelectUpdateDate, elem.Doc.doInMPlan, elem.Doc.Id, elem.Doc);
              }
            }
        nodeZONERoot.AppendChild(nodeDocs);
        
        // The zone code is read from the first object only, like the territory choice in
        // SavePackage.
        string codez = arrObj[0].kpZoneCode;
        // Zones whose code contains 21804 use the fixed flags false and true instead of
        // prterritory.
        if (codez.Contains("21804")) { 
        // These zone objects receive the package GUID, not coordSysGUID, together with the end
        // date and the engineer.
        XmlNode nodeObjZone = new eObjectZONEREQ(doc, PackageGUIDString, arrObj,
                                                      dest, changeXY, enddate, ki, false, true).Node;
        nodeZONERoot.AppendChild(nodeObjZone);                                              
        } else {
        XmlNode nodeObjZone = new eObjectZONEREQ(doc, PackageGUIDString, arrObj,
                                                      dest, changeXY, enddate, ki, prterritory).Node;
        nodeZONERoot.AppendChild(nodeObjZone);                                              
        }
        string namev = "ZoneToGKN_";
        doc.AppendChild(nodeZONERoot);
        // Saved as ZoneToGKN_ plus the package GUID in the same folder as the main file.
        doc.Save(filename + "\\"+namev+PackageGUIDString+".xml");
        signed = true;
	  }
	  
	  /// <summary>
	  /// Entry point for building a package. It throws when the dialog is cancelled or a writer
	  /// fails, and it signs only when both checks pass, the checkbox is set and checkonly is
	  /// false.
	  /// </summary>
	  public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
	  {
      	string newpath = aPath;
      	if (checkonly) {
      		
      		// In check-only mode the package is built in a fresh temporary folder under a new
      		// GUID, so nothing is written into aPath; the whole folder is deleted again at the
      		// end.
      		newpath = System.IO.Path.GetTempPath()+Guid.NewGuid().ToString()+"\\";
      	}
	  	  // The target code of the first object's parent record decides the folder prefix.
	  	  string fltc = arrObj[0].FileParent.flTargetCode;
		  // Target codes 203, 204, 303 and 304 name the folder BoundToGKN_, every other code
		  // ZoneToGKN_; the result is also passed on as the bnd flag.
		  bool isbound = (fltc=="203")||(fltc=="204")||(fltc=="303")||(fltc=="304");
      	  string pff = isbound ? "BoundToGKN_" : "ZoneToGKN_";
      	  string path = newpath+pff+packageGUIDString;
      	  // Directory.CreateDirectory also makes missing parent folders and does nothing when the
      	  // folder exists.
      	  Directory.CreateDirectory(newpath+pff+packageGUIDString);
          // Attached documents are copied into this subfolder, and every AppliedFile Name
          // attribute points into it by the same relative name, so the two must stay in step.
          Directory.CreateDirectory(newpath+pff+packageGUIDString+@"\Requests_GZK_Zone");
          bool signed = false;
          // The dialog is built for the first object's parent record. It supplies every document
          // choice, the diagram picture and the signing checkbox, so it must stay alive until both
          // writers have run.
          xmlKP.frmRubric frmR = new xmlKP.frmRubric(arrObj[0].FileParent);
          
          // The dialog's last size is restored from the config, and a stored value that is not a
          // number makes Convert.ToInt32 throw.
          string allr = AllParamXML.GetConfigParam("frmRubricKPW"); 
          if (allr!=string.Empty) frmR.Width = Convert.ToInt32(allr);
          string allr1 = AllParamXML.GetConfigParam("frmRubricKPH"); 
          if (allr1!=string.Empty) frmR.Height  = Convert.ToInt32(allr1);
          frmR.InitTarget(
            "Цель обращения",    //название справочника
            new dictVisit_Purpose(),     //справочник
            NewOrExist(arrObj[0].FileParent) ? "659010007000" : "659010007000");        //код записи
          // The dialog is filled with the parent record's documents and its change mode before
          // LoadXML loads the record's saved data.
          frmR.InitDocList(arrObj[0].FileParent.GetDocList());
          frmR.InitChange(!NewOrExist(arrObj[0].FileParent));
          frmR.LoadXML(arrObj[0].FileParent); 
          // Cancelling the dialog throws, so the folders made above are left behind, including the
          // temporary ones in check-only mode.
          if (frmR.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");
          
            // The size is saved only after the dialog was confirmed with OK.
            AllParamXML.SetConfigParam("frmRubricKPW",frmR.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricKPH",frmR.Height.ToString());
          
          string codez = arrObj[0].kpZoneCode;
          bool territory = false;
          // The checks run in order and the last code that matches wins; a code that contains none
          // of these numbers leaves territory false and gets a map plan.
          if (codez.Contains("21801")) {
          	territory = false;
          }
          // For example, a code containing 21802 makes territory true and the package gets a
          // TerritoryToGKN file.
          if (codez.Contains("21802")) {
          	territory = true;
          }
          if (codez.Contains("21803")) {
          	territory = true;
          }
          if (codez.Contains("21804")) {
          	territory = true;
          } 
          
          // The statistics call runs before any XML is written, so it is recorded even when a
          // later step fails.
          soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 0, 0, 1, 0, 0, 0);
          
          if (!territory) { 
          // path is the package folder for the XML file, while dest is its Requests_GZK_Zone
          // subfolder for the copied attachments.
          SaveMapPlan(path, ki, changeXY, true, false, enddate, newpath+pff+packageGUIDString + @"\Requests_GZK_Zone", out signed, frmR, isbound);
          } else {
          SaveTerritory(path, ki, changeXY, true, false, enddate, newpath+pff+packageGUIDString + @"\Requests_GZK_Zone", out signed, frmR, isbound);
          }
          // The zone application is always written after the map plan or territory file, into the
          // same folder and with the same package GUID.
          SaveREQMapPlanZONE(path, ki, changeXY, true, false, enddate, newpath+pff+packageGUIDString + @"\Requests_GZK_Zone", out signed, frmR, isbound, territory);
          // Both Save methods set signed to true, so this line is what makes signing depend on the
          // checkbox in the dialog.
          signed = frmR.cbSigned.Checked;
          // The dialog is disposed only after both writers have read its lists.
          frmR.Dispose();
          
          kiCommonType.frmCheckXML cxml;
          cxml = new kiCommonType.frmCheckXML();
          cxml.Text = "Проверка карта-плана";
          if (!territory) {
          // The schema is looked up under the program's start-up folder and picked to match the
          // main file type.
          cxml.Init(path, @"", path + @"\MapPlan_" + packageGUIDString + ".xml",
                    Application.StartupPath + @"\XMLShemas\MapPlan_v01\MapPlan\MapPlan_v01.xsd"
                    , checkonly);
          } else {
          cxml.Init(path, @"", path + @"\TerritoryToGKN_" + packageGUIDString + ".xml",
                    Application.StartupPath + @"\XMLShemas\TerritoryToGKN_v01\TerritoryToGKN\TerritoryToGKN_v01.xsd"
                    , checkonly);
          }
          // The check starts before the dialog opens, so the dialog already shows the result of
          // validating against the schema.
          cxml.button1_Click(null, null);
          cxml.ShowDialog();
          
          // The application is only checked, and the package only signed, if the map plan or
          // territory file passed its own check first.
          if (cxml.prCheckOK)
          {
              kiCommonType.frmCheckXML czone;
              czone = new kiCommonType.frmCheckXML();
              czone.Text = "Проверка заявления";
              // The application is always checked against the ZoneToGKN schema, whichever main
              // file was written.
              czone.Init(path, "", path + @"\ZoneToGKN_"+ packageGUIDString + ".xml",
                    Application.StartupPath + @"\XMLShemas\ZoneToGKN_v05\ZoneToGKN\ZoneToGKN_v05.xsd"
                    , checkonly);
              czone.button1_Click(null, null);
              czone.ShowDialog();
              // Signing needs a valid application as well as the checkbox state taken over from
              // the dialog.
              if (czone.prCheckOK & signed)
              {
                string[] files; 
                // Directory.GetFiles is not recursive, so only files directly in the attachment
                // subfolder are picked up.
                files = Directory.GetFiles(path + @"\Requests_GZK_Zone\");
                
                List<string> filenames = new List<string>();
                filenames.Clear();
                if (!territory) { 
                // The main XML goes first into the list passed to the signer.
                filenames.Add(path + "\\" + "MapPlan_" +
                                packageGUIDString + ".xml"); } else {
                filenames.Add(path + "\\" + "TerritoryToGKN_" +
                                packageGUIDString + ".xml");                  	
                                }
                // A file that already has a matching .sig beside it is not signed again, and .sig
                // files themselves are never signed; the main XML is always on the list.
                foreach (string file in files)
                {
                    if (!File.Exists(file + ".sig"))
                        {
                            FileInfo finfo = new FileInfo(file);
                            // The extension is compared in upper case, so .sig, .SIG and .Sig are
                            // all skipped.
                            if (finfo.Extension.ToUpper()!=".SIG") filenames.Add(file);
                        }
                }
                // In check-only mode the files are validated but never signed.
                if (!checkonly) { 
                // The signer is created for the engineer ki and receives the whole list in a
                // single call.
                ellaLix.clsSigner cs = new ellaLix.clsSigner(ki);
                cs.SetSign(filenames.ToArray());
                }
              }
          }
          
            if (checkonly) {
            	// Only the temporary folder from check-only mode is deleted; in normal mode the
            	// package stays in aPath.
            	if (Directory.Exists(newpath)) Directory.Delete(newpath,true);
            }
	  }
	    
		/// <summary>
		/// Read-only access to the package GUID that the constructor created.
		/// </summary>
		public Guid PackageGUIDu {
			get { return packageGUIDu; }
		}
	
		/// <summary>
		/// The string form used in every folder and file name of the package.
		/// </summary>
		public string PackageGUIDString {
			get { return packageGUIDString; }
		}
	
		/// <summary>
		/// The shared coordinate-system identifier, fixed for the life of the instance.
		/// </summary>
		public Guid CoordSysGUID {
			get { return coordSysGUID; }
		}
	}
}
