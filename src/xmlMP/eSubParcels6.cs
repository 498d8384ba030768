/*
 * Builds the SubParcels element for a parcel's parts by comparing each part with the archived
 * object that has the same vellenixl number. A part with no archived record number becomes
 * NewSubParcel. A matched part becomes InvariableSubParcel when every current point has Bound
 * status and its point count equals the archived part's; otherwise it becomes ExistSubParcel.
 * Three separate passes write the kinds in that grouped order, each filling Area, Encumbrance and
 * user-selected documents through AddInputData. AddInputData copies attached files into dest and
 * uses SameContent to decide whether a file already there can be reused. The node is attached to
 * Parent only if some part was written.
 */
using System;
using System.IO;
using System.Xml;

using System.Windows.Forms;

using kiCommonType;
using aldeLia;

namespace xmlMP
{
	/// <summary>
	/// Элемент ЧастиЗемельного участка.
	/// </summary>
	public class eSubParcels6 : BaseXML6
	{
		/// <summary>
		/// Compares two files byte by byte after reading both fully into memory. Unequal lengths
		/// return false before any byte is checked. A missing or unreadable file surfaces as the
		/// exception File.ReadAllBytes throws.
		/// </summary>
		internal static bool SameContent(string a, string b)
		{
			byte[] x = File.ReadAllBytes(a);
			byte[] y = File.ReadAllBytes(b);
			if (x.Length != y.Length)
				return false;
			for (int i = 0; i < x.Length; i++)
				if (x[i] != y[i])
					return false;
			return true;
		}
		/// <summary>
		/// Добавить информацию о входном документе.
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="parent"></param>
		/// <param name="Code"></param>
		/// <param name="Name"></param>
		/// <param name="Series"></param>
		/// <param name="Number"></param>
		/// <param name="Date"></param>
		/// <param name="IssueOrgan"></param>
		/// <param name="Kind"></param>
		/// <param name="Original_sheet"></param>
        /// <param name="docid"></param>
        /// <param name="docum"></param>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, kiCommonType.ALLDocInfoItem docum)
		{
			// Builds one Document element under parent holding code, name, series, number, an
			// optional date and the issuing organ. A non-empty link also adds an AppliedFilePDF
			// reference to a file copied into dest.
			XmlNode xeDocument = doc.CreateElement("Document");
			
			XmlNode xeCode = doc.CreateElement("CodeDocument");
			xeCode.InnerText = Code;
			XmlNode xeName = doc.CreateElement("Name");
			xeName.InnerText = Name;
			XmlNode xeSeries = doc.CreateElement("Series");
			xeSeries.InnerText = Series;
			XmlNode xeNumber = doc.CreateElement("Number");
			xeNumber.InnerText = Number;
			XmlNode xeDate = doc.CreateElement("Date");
			xeDate.InnerText = Date;
			XmlNode xeIssueOrgan = doc.CreateElement("IssueOrgan");
			xeIssueOrgan.InnerText = IssueOrgan;
            XmlNode xePDF = doc.CreateElement("AppliedFilePDF");
            if (link != String.Empty)
            {
                if(File.Exists(link))
                {
                    // The name is split on backslashes and dots. For example, link "C:\a\scan.pdf"
                    // with docid 42 gives "pfile42.pdf" when doECP is set. Without doECP it gives
                    // "scan.pdf", or "42_scan.pdf" when dest already holds a scan.pdf with
                    // different bytes.
                    string[] filename = link.Split('\\');
                    string[] filedot = filename[filename.Length-1].Split('.');
                    string new_file = "pfile" + docid.ToString()+"."+filedot[filedot.Length-1];
                    if (!docum.doECP)
                    {
                        new_file = filename[filename.Length - 1];
                        if (File.Exists(dest + "\\" + new_file) && !SameContent(link, dest + "\\" + new_file))
                            new_file = docid.ToString() + "_" + new_file;
                        // A .sig file next to the source is copied under the new name only in the
                        // doECP-false branch, and only when dest lacks it.
                        if (File.Exists(link+".sig"))
                        {
                            if (!File.Exists(dest + "\\" + new_file + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + new_file + ".sig", true);
                        }
                    }        
                    // The copy is skipped when the target exists. An identical earlier copy is
                    // therefore reused, and an existing pfile name is kept without comparing
                    // content.
                    if(!File.Exists(dest+"\\"+new_file))
                        File.Copy(link, dest + "\\" +new_file, true);
                    AddAttribute(doc, xePDF, "Kind", "01", false);
                    // The Name attribute points into the fixed Requests_GZK_Realty folder prefix,
                    // not into dest itself.
                    AddAttribute(doc, xePDF, "Name", @"Requests_GZK_Realty\"+new_file, false);
                }
                else
                {
                    // A missing source only shows a message and builds no file. The AppliedFilePDF
                    // element is still appended below, because that check tests only that link is
                    // non-empty.
                    MessageBox.Show("Файл "+link+"не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                
            }

			xeDocument.AppendChild(xeCode);
			xeDocument.AppendChild(xeName);
			xeDocument.AppendChild(xeSeries);
			xeDocument.AppendChild(xeNumber);
			// Only Date is dropped when empty. Code, name, series, number and issuing organ are
			// always written, even as empty text.
			if (Date != String.Empty)
				xeDocument.AppendChild(xeDate);
			xeDocument.AppendChild(xeIssueOrgan);

            if (link != String.Empty)
                xeDocument.AppendChild(xePDF);

			parent.AppendChild(xeDocument);
		}
		/// <summary>
		/// ЧастиЗемельного участка.
		/// </summary>
		public eSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
		{
			// The constructor fills Node, and through it Parent, as its only output. A part with a
			// null dopSquareStr aborts the whole package with an ArgumentException after a message
			// box.
			Doc = doc;
			Node = Doc.CreateElement("SubParcels");

			ALLObjPartInfoItem[] objparts = obj.GetPartList();

            // Keeps only the last block of the vellenixl number, e.g. "50:21:0100:15" gives ":15",
            // used as the prefix of a new part's Definition.
            string[] zulist = obj.zuVellenixlNumber.Split(':');
			string zuNum = ":"+zulist[zulist.Length-1];
			
			// The archived state of the same vellenixl number; with none, every part is treated as
			// new.
			ALLObjectInfoItem oldobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
			ALLObjPartInfoItem[] oldobjparts = new ALLObjPartInfoItem[0];
            if (oldobj != null)
                oldobjparts = oldobj.GetPartList();
			
			// flAdd is shared by all three passes and decides whether Node is attached to Parent
			// at the end.
			bool flAdd = false;
			foreach (ALLObjPartInfoItem part in objparts)
			{
				// An element is created for every part, but it is appended only when the part has
				// no archived counterpart.
				XmlNode xeNew = Doc.CreateElement("NewSubParcel");

				// FlagNewPar becomes true when some archived part has the same partNumberRecord.
				// Only parts that stay false are written in this pass.
				bool FlagNewPar = false;
				foreach (ALLObjPartInfoItem oldpart in oldobjparts)
				{
					if (oldpart.partNumberRecord == part.partNumberRecord)
						FlagNewPar = true;
				}
				
				if (!FlagNewPar)
				{
					flAdd = true;
					
					// For example, zuNum ":15" and record "2" give the Definition ":15/2".
					AddAttribute(Doc, xeNew, "Definition", zuNum+"/"+part.partNumberRecord, false);

					XmlNode xeArea = Doc.CreateElement("Area");
					XmlNode xeNewArea = Doc.CreateElement("Area");
                    // A null area aborts generation, while an empty string is allowed and later
                    // leaves out the Area value.
                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }


                    // Whole-parcel parts take area and inaccuracy from the parcel; other parts use
                    // their own dop fields. Commas become dots, so "1234,5" is written as
                    // "1234.5".
                    if (part.partIsFull)
                    {
                        xeNewArea.InnerText = part.Object.zuSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        xeNewArea.InnerText = part.dopSquareStr.Replace(',', '.');
                    }
                    
					XmlNode xeNewUnit = Doc.CreateElement("Unit");
					// Unit is always written as "055". The area value and Inaccuracy are appended
					// only when their text is non-empty.
					xeNewUnit.InnerText ="055";
					XmlNode xeNewInaccuracy = Doc.CreateElement("Inaccuracy");
                    if (part.partIsFull)
                    {
                        xeNewInaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
                    }
                    else
                    {
                        xeNewInaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');
                    }
                    if (xeNewArea.InnerText != String.Empty)
                        xeArea.AppendChild(xeNewArea);
					xeArea.AppendChild(xeNewUnit);
					if (xeNewInaccuracy.InnerText != String.Empty)
                        xeArea.AppendChild(xeNewInaccuracy);

					xeNew.AppendChild(xeArea);

					XmlNode xeEncumbranceNew = Doc.CreateElement("Encumbrance");

					XmlNode xeNameNew = Doc.CreateElement("Name");
					xeNameNew.InnerText = part.partEncumbranceName+("" != String.Empty ? ", в пользу ": String.Empty);
					XmlNode xeTypeNew = Doc.CreateElement("Type");
					xeTypeNew.InnerText = part.partEncumbranceType;

					xeEncumbranceNew.AppendChild(xeNameNew);
					xeEncumbranceNew.AppendChild(xeTypeNew);

					xeNew.AppendChild(xeEncumbranceNew);

					XmlNode xeDocumentsNew = Doc.CreateElement("Documents");
					bool AddDocFl = false;

					// A document is linked by rebuilding its display text and comparing it with
					// part.dopDocument. The text is the name, then ", № " and the number when the
					// number is non-null, then " от " and the date text when the date is set. For
					// example, name "Act" with number "7" and no date gives "Act, № 7".
					ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
					foreach (ALLDocInfoItem doc3 in docs)
					{
						string newDocName = doc3.doDocName+
							(doc3.doDocNum != null?", № "+doc3.doDocNum:string.Empty)+
							(doc3.doDocDate != DateTime.MinValue?" от "+doc3.dpDocDateStr:string.Empty);
						
						if (newDocName == part.dopDocument)
						{
							// Missing name, series and number become "б/н", and a missing issuing
							// organ becomes "н/н". Dates equal to DateTime.MinValue stay empty;
							// the others are written as yyyy-MM-dd.
							string docname = doc3.doDocName;
							if (docname == string.Empty || docname == null)
								docname = "б/н";

							string docseries = doc3.doDocSeries;
							if (docseries == string.Empty || docseries == null)
								docseries = "б/н";

							string docnum = doc3.doDocNum;
							if (docnum == string.Empty || docnum == null)
								docnum = "б/н";

                            string docIssueOrgName = doc3.doIssueOrgName;
                            if (docIssueOrgName == string.Empty || docIssueOrgName == null)
                                docIssueOrgName = "н/н";

							string docDocDate = string.Empty;
							if (doc3.doDocDate != DateTime.MinValue)
								docDocDate = doc3.doDocDate.ToString("yyyy-MM-dd");

							string docStatedDate = string.Empty;
							if (doc3.GetStartDate() != DateTime.MinValue)
								docStatedDate = doc3.GetStartDate().ToString("yyyy-MM-dd");

							string  docUpdateDate=string.Empty;
							if(doc3.doDateCreate!=DateTime.MinValue)
								docUpdateDate=doc3.doDateCreate.ToString("yyyy-MM-dd");

							string docDateUpdate=string.Empty;
							if(doc3.doDateUpdate!=DateTime.MinValue)
							    docDateUpdate=doc3.doDateUpdate.ToString("yyyy-MM-dd");

							string docSacale=doc3.doScaleDoc;
							if(docSacale==string.Empty||docSacale==null)
								docSacale=string.Empty;

							// Only entries the user marked SelectUse in frmRub, whose Doc has the
							// matched document's Id, are written. Each such entry adds one
							// Document element, with its selected code and link.
							foreach(usListDocMulti docMult in frmRub.SelectListDoc)
							{
								if(docMult.Doc!=null)
								{
									if(docMult.SelectUse&docMult.Doc.Id==doc3.Id)
									{
										AddDocFl = true;									
										AddInputData(Doc, xeDocumentsNew, docMult.SelectItem.Code, docname, docseries, 
											docnum, docDocDate, docStatedDate, docIssueOrgName, "558403170000", docMult.SelectCountPages.ToString(), docMult.SelectLink,dest,docSacale,docUpdateDate,docDateUpdate,docMult.Doc.Id, docMult.Doc);
									}
								}
								
							}
						}
					}

					// Documents is attached to Encumbrance only when at least one Document was
					// written, so no empty Documents element appears.
					if (AddDocFl)
						xeEncumbranceNew.AppendChild(xeDocumentsNew);

					if (part.partIsFull)
					{
						// Whole-parcel parts take their geometry from the parcel itself, keyed by
						// the parcel's vellenixl number.
						geomContourItem[] contourList = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.ZemUchastok, part.Object.zuVellenixlNumber);
						if (contourList.Length > 1)
							new eContours6(Doc, xeNew, contourList, GUID, changeXY,  false, true, "Contour", "Number", false, true, null, part.Object, null, "", true);
						else
							new eEntity_Spatial6(Doc, xeNew, part.Object, null, GUID, changeXY, false, true, true);

					}						
					else
					{
						// Ordinary parts take contours keyed by the part Id and record number.
						// More than one contour gives an eContours6 element; otherwise a single
						// eEntity_Spatial6 is built from the part.
						geomContourItem[] contourList = geomContourItem.GetContourList(part.Id, geomContourTypeObject.ChZemUchastok, part.partNumberRecord);
						if (contourList.Length > 1)
                            new eContours6(Doc, xeNew, contourList, GUID, changeXY, false, true, "Contour", "Number", false, true, null, part.Object,  null ,  "", true);
						else
                            new eEntity_Spatial6(Doc, xeNew, null, part, GUID, changeXY, false, true, true);
					}

					
					Node.AppendChild(xeNew);
				}
			}
			
			// The second pass handles matched parts. parcount takes the point count of the
			// matching archived part, the last one if several match.
			foreach (ALLObjPartInfoItem part in objparts)
			{
				bool FlagNewPar = false;
				int parcount=0;
				foreach (ALLObjPartInfoItem oldpart in oldobjparts)
				{
					if(oldpart.partNumberRecord == part.partNumberRecord)
					{
						FlagNewPar = true;
						parcount=geomPointItem.GetObjectPartPoints(oldpart.Id, true).Length;	
					}
				}

				// FlagBound stays true only if every current point carries the Bound bit and the
				// current and archived point counts are equal. For example, 4 Bound points against
				// 5 archived points gives false, and the part becomes ExistSubParcel. A part with
				// no points and zero archived points stays true.
				bool FlagBound=true;
				geomPointItem[] pnts=geomPointItem.GetObjectPartPoints(part.Id, true);
				int countPoints=geomPointItem.GetObjectPartPoints(part.Id,true).Length;
				foreach(geomPointItem ipoint in pnts)
				{
					if((ipoint.pntStatus&geomPointStatus.Bound)!=geomPointStatus.Bound)
						FlagBound=false;
				}

				if(FlagBound)
				{
					if(parcount!=countPoints)FlagBound=false;
				}


				// Matched parts that fail the bound test become ExistSubParcel. Parts that pass it
				// are left for the third pass.
				if (FlagNewPar&!FlagBound)
				{	
					XmlNode xeExist = Doc.CreateElement("ExistSubParcel");
					flAdd = true;

					string isxRec = part.partNumberRecord;

					// A record of "-" is replaced by partObjectId when that is set, and otherwise
					// by "1".
					if(part.partNumberRecord == "-")
					{
						if(part.partObjectId!=Int32.MinValue)
							isxRec = part.partObjectId.ToString();
						else
							isxRec="1";
					}
					
				
					AddAttribute(Doc, xeExist, "NumberRecord", isxRec, false);

					XmlNode xeArea = Doc.CreateElement("Area");
					XmlNode xeIsxArea = Doc.CreateElement("Area");

                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
					// Here an empty dopSquareStr, not partIsFull, selects the parcel's own area
					// and inaccuracy.
					if (part.dopSquareStr == "")
						xeIsxArea.InnerText = part.Object.zuSquareStr.Replace(',', '.');
					else
						xeIsxArea.InnerText = part.dopSquareStr.Replace(',', '.');
					XmlNode xeIsxUnit = Doc.CreateElement("Unit");
					xeIsxUnit.InnerText ="055";
					XmlNode xeIsxInaccuracy = Doc.CreateElement("Inaccuracy");
					if (part.dopSquareStr == "")
						xeIsxInaccuracy.InnerText = part.Object.zuErrorSquareStr.Replace(',', '.');
					else
						xeIsxInaccuracy.InnerText = part.dopInaccuracyStr.Replace(',', '.');

					if (xeIsxArea.InnerText != String.Empty)
                        xeArea.AppendChild(xeIsxArea);
					xeArea.AppendChild(xeIsxUnit);
					if (xeIsxInaccuracy.InnerText != String.Empty) 
                        xeArea.AppendChild(xeIsxInaccuracy);

					xeExist.AppendChild(xeArea);

					XmlNode xeEncumbranceIsx = Doc.CreateElement("Encumbrance");

					XmlNode xeNameIsx = Doc.CreateElement("Name");
					xeNameIsx.InnerText = part.partEncumbranceName+("" != String.Empty ? ", в пользу ": String.Empty);
					XmlNode xeTypeIsx = Doc.CreateElement("Type");
					xeTypeIsx.InnerText = part.partEncumbranceType;

					xeEncumbranceIsx.AppendChild(xeNameIsx);
					xeEncumbranceIsx.AppendChild(xeTypeIsx);

					xeExist.AppendChild(xeEncumbranceIsx);

					XmlNode xeDocumentsIsx = Doc.CreateElement("Documents");
					bool AddDocFl = false;

					ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
					foreach (ALLDocInfoItem doc2 in docs)
					{
						string newDocName = doc2.doDocName+
							(doc2.doDocNum != null?", № "+doc2.doDocNum:string.Empty)+
							(doc2.doDocDate != DateTime.MinValue?" от "+doc2.dpDocDateStr:string.Empty);
						
						if (newDocName == part.dopDocument)
						{
							string docname = doc2.doDocName;
							if (docname == string.Empty || docname == null)
								docname = "б/н";

							string docseries = doc2.doDocSeries;
							if (docseries == string.Empty || docseries == null)
								docseries = "б/н";

							string docnum = doc2.doDocNum;
							if (docnum == string.Empty || docnum == null)
								docnum = "б/н";

                            string docIssueOrgName = doc2.doIssueOrgName;
                            if (docIssueOrgName == string.Empty || docIssueOrgName == null)
                                docIssueOrgName = "н/н";

							string docDocDate = string.Empty;
							if (doc2.doDocDate != DateTime.MinValue)
								docDocDate = doc2.doDocDate.ToString("yyyy-MM-dd");

							string docStatedDate = string.Empty;
							if (doc2.GetStartDate() != DateTime.MinValue)
								docStatedDate = doc2.GetStartDate().ToString("yyyy-MM-dd");

							string  docUpdateDate=string.Empty;
							if(doc2.doDateCreate!=DateTime.MinValue)
								docUpdateDate=doc2.doDateCreate.ToString("yyyy-MM-dd");

							string docDateUpdate=string.Empty;
							if(doc2.doDateUpdate!=DateTime.MinValue)
								docDateUpdate=doc2.doDateUpdate.ToString("yyyy-MM-dd");

							string docSacale=doc2.doScaleDoc;
							if(docSacale==string.Empty||docSacale==null)
								docSacale=string.Empty;

							foreach(usListDocMulti docMult in frmRub.SelectListDoc)
							{
								if(docMult.Doc!=null)
								{
									if(docMult.SelectUse&docMult.Doc.Id==doc2.Id)
									{
										AddDocFl = true;
										AddInputData(Doc, xeDocumentsIsx, docMult.SelectItem.Code, docname, docseries, 
											docnum, docDocDate, docStatedDate, docIssueOrgName, "558403170000", docMult.SelectCountPages.ToString(), docMult.SelectLink,dest,docSacale,docUpdateDate,docDateUpdate,docMult.Doc.Id, docMult.Doc);
									}
								}
								
							}
						}
					}

					if (AddDocFl)
						xeEncumbranceIsx.AppendChild(xeDocumentsIsx);

					// The archived part with the same record number supplies contourListOld, which
					// stays null when there is none. It is passed to eContours6 together with the
					// current contours.
					geomContourItem[] contourList = geomContourItem.GetContourList(part.Id, geomContourTypeObject.ChZemUchastok, part.partNumberRecord);
					ALLObjectInfoItem objOld = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
					geomContourItem[] contourListOld = null;
					if (objOld != null)
					{
						ALLObjPartInfoItem[] objOldParts = objOld.GetPartList();
						foreach (ALLObjPartInfoItem partOld in objOldParts)
						{
							if (partOld.partNumberRecord == part.partNumberRecord)
							{
								contourListOld = geomContourItem.GetContourList(partOld.Id, geomContourTypeObject.ChZemUchastok, partOld.partNumberRecord);
							}	
						}
					}

					// An empty dopSquareStr takes the geometry from the whole parcel. Otherwise
					// the part's geometry is written as contours when there is more than one, or
					// else as a single spatial entity.
					if (part.dopSquareStr == "")
						new eEntity_Spatial6(Doc, xeExist, part.Object, null, GUID, changeXY, false, false, false);
					else
                        if (contourList.Length > 1)
                            new eContours6(Doc, xeExist, contourList, contourListOld, GUID, changeXY, true, part.Object, true);
                        else
                            new eEntity_Spatial6(Doc, xeExist, null, part, GUID, changeXY, false, false, false);


					Node.AppendChild(xeExist);
				}
			}

			// The third pass repeats the same match and bound test, and writes InvariableSubParcel
			// only for parts that pass it. Its Area carries no Inaccuracy.
			foreach (ALLObjPartInfoItem part in objparts)
			{
				bool FlagNewPar = false;
				int parcount = 0;
				foreach (ALLObjPartInfoItem oldpart in oldobjparts)
				{
					if (oldpart.partNumberRecord == part.partNumberRecord)
					{
						FlagNewPar = true;
						parcount = geomPointItem.GetObjectPartPoints(oldpart.Id, true).Length;
					}
				}
				bool FlagBound = true;

				geomPointItem[] pnts = geomPointItem.GetObjectPartPoints(part.Id, true);
				int countPoints = geomPointItem.GetObjectPartPoints(part.Id, true).Length;

				foreach (geomPointItem ipoint in pnts)
				{
					if ((ipoint.pntStatus & geomPointStatus.Bound) != geomPointStatus.Bound)
						FlagBound = false;
				}

				if (FlagBound)
				{
					if (parcount != countPoints)FlagBound = false;
				}

				if (FlagNewPar & FlagBound)
				{
					flAdd = true;
					XmlNode xeInvar = Doc.CreateElement("InvariableSubParcel");

					string isxRec = part.partNumberRecord;

					if (part.partNumberRecord == "-")
					{
						if (part.partObjectId != Int32.MinValue)
							isxRec = part.partObjectId.ToString();
						else
							isxRec = "1";
					}

				
					AddAttribute(Doc, xeInvar, "NumberRecord", isxRec, false);

					XmlNode xeArea = Doc.CreateElement("Area");
					XmlNode xeIsxArea = Doc.CreateElement("Area");

                    if (part.dopSquareStr == null)
                    {
                        MessageBox.Show("Отсутствует площадь ЧЗУ - " + part.partNumberRecord);
                        throw new ArgumentException("Формирование пакета прервано.");
                    }
					if (part.dopSquareStr == "")
						xeIsxArea.InnerText = part.Object.zuSquareStr.Replace(',', '.');
					else
						xeIsxArea.InnerText = part.dopSquareStr.Replace(',', '.');
					XmlNode xeIsxUnit = Doc.CreateElement("Unit");
					xeIsxUnit.InnerText ="055";

					if (xeIsxArea.InnerText != String.Empty)
                        xeArea.AppendChild(xeIsxArea);
					xeArea.AppendChild(xeIsxUnit);

					xeInvar.AppendChild(xeArea);

					XmlNode xeEncumbranceIsx = Doc.CreateElement("Encumbrance");

					XmlNode xeNameIsx = Doc.CreateElement("Name");
					xeNameIsx.InnerText = part.partEncumbranceName + ("" != String.Empty ? ", в пользу " : String.Empty);
					XmlNode xeTypeIsx = Doc.CreateElement("Type");
					xeTypeIsx.InnerText = part.partEncumbranceType;

					xeEncumbranceIsx.AppendChild(xeNameIsx);
					xeEncumbranceIsx.AppendChild(xeTypeIsx);

					XmlNode xeDocumentsIsx = Doc.CreateElement("Documents");
					bool AddDocFl = false;

					ALLDocInfoItem[] docs = obj.FileParent.GetDocList();
					foreach (ALLDocInfoItem doc1 in docs)
					{
						string newDocName = doc1.doDocName +
							(doc1.doDocNum != null ? ", № " + doc1.doDocNum : string.Empty) +
							(doc1.doDocDate != DateTime.MinValue ? " от " + doc1.dpDocDateStr : string.Empty);

						if (newDocName == part.dopDocument)
						{
							string docname = doc1.doDocName;
							if (docname == string.Empty || docname == null)
								docname = "б/н";

							string docseries = doc1.doDocSeries;
							if (docseries == string.Empty || docseries == null)
								docseries = "б/н";

							string docnum = doc1.doDocNum;
							if (docnum == string.Empty || docnum == null)
								docnum = "б/н";

                            string docIssueOrgName = doc1.doIssueOrgName;
                            if (docIssueOrgName == string.Empty || docIssueOrgName == null)
                                docIssueOrgName = "н/н";

							string docDocDate = string.Empty;
							if (doc1.doDocDate != DateTime.MinValue)
								docDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");

							string docStatedDate = string.Empty;
							if (doc1.GetStartDate() != DateTime.MinValue)
								docStatedDate = doc1.GetStartDate().ToString("yyyy-MM-dd");

							string  docUpdateDate=string.Empty;
							if(doc1.doDateCreate!=DateTime.MinValue)
							docUpdateDate=doc1.doDateCreate.ToString("yyyy-MM-dd");

							string docDateUpdate=string.Empty;
							if(doc1.doDateUpdate!=DateTime.MinValue)
								docDateUpdate=doc1.doDateUpdate.ToString("yyyy-MM-dd");

							string docSacale=doc1.doScaleDoc;
							if(docSacale==string.Empty||docSacale==null)
								docSacale=string.Empty;

							foreach(usListDocMulti docMult in frmRub.SelectListDoc)
							{
								if(docMult.Doc!=null)
								{
									if(docMult.SelectUse&docMult.Doc.Id==doc1.Id)
									{
										AddDocFl = true;
										AddInputData(Doc, xeDocumentsIsx, docMult.SelectItem.Code, docname, docseries, docnum,
											docDocDate, docStatedDate, docIssueOrgName, "558403170000", docMult.SelectCountPages.ToString(), docMult.SelectLink, dest, docSacale, docUpdateDate, docDateUpdate, docMult.Doc.Id, docMult.Doc);
									}
								}
							}
						}
					}

					if (AddDocFl)
						xeEncumbranceIsx.AppendChild(xeDocumentsIsx);

					xeInvar.AppendChild(xeEncumbranceIsx);

					// Here geometry is written only when there is more than one contour. A
					// single-contour invariable part gets no geometry element.
					if (part.dopSquareStr == "")
					{
						geomContourItem[] contourList = geomContourItem.GetContourList(part.Object.Id, geomContourTypeObject.ZemUchastok, part.Object.zuVellenixlNumber);
						if (contourList.Length > 1)
							new eContours6(Doc, xeInvar, contourList, GUID, changeXY, false, false, "Contour", "Number", true, false, null, part.Object, null, "");
					}
					else
					{
						geomContourItem[] contourList = geomContourItem.GetContourList(part.Id, geomContourTypeObject.ChZemUchastok, part.partNumberRecord);
						if (contourList.Length > 1)
							new eContours6(Doc, xeInvar, contourList, GUID, changeXY, false, false, "Contour", "Number", true, false, null, part.Object, null, "");
					}


					Node.AppendChild(xeInvar);
				}
			}

			// When none of the three passes wrote a part, SubParcels is left out of Parent
			// entirely.
			if (flAdd)
				Parent.AppendChild(Node);
		}
	}
}
