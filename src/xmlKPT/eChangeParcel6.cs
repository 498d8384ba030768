/*
 * Builds one ChangeParcel element in the given XmlDocument from a single object record and keeps
 * it in the inherited Node field. The number attribute and the block element are always written.
 * The other groups are added only when they have content: earlier numbers and documents, inner and
 * old numbers, sub-parcels, deleted and transformed entries, and a note. Each group is built
 * detached, a boolean flag records whether anything went into it, and it is appended to Node only
 * if that flag is set. Documents come from the object's parent file and are written only when they
 * are ticked in the rubric form's selection list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using xmlType;
using System.Windows.Forms;

namespace xmlKPT
{
    public class eChangeParcel6 : BaseXML6
    {     
        /// <summary>
        /// CoordSys_GUID and changeXY are only passed on to eSubParcels6, while frmRub and dest are
        /// also used for the document entries. The constructor produces no return value, and the
        /// finished element is left in Node.
        /// </summary>
        public eChangeParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc has to be set before any CreateElement call, because every node below is created
            // from it so that they all belong to one document and can be appended to each other.
            Doc = doc;
            
            Node = Doc.CreateElement("ChangeParcel");

            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);//кадастровый номер
            
            // The block element is appended unconditionally, even when the object's block value is
            // empty.
            XmlNode ncBlock = Doc.CreateElement("VellenixlBlock");
            ncBlock.InnerText = obj.zuVellenixlBlock; //кадастровый квартал земельного участка
            Node.AppendChild(ncBlock);

            XmlNode ProvCadNum = Doc.CreateElement("ProvidingPassVellenixlNumbers");//предыдущий кадастровый номер    
            // Set by any of the four lookups below; for the Documents lookup it is set as soon as
            // a document record resolves, even if none is ticked.
            bool notEmptyProvidingPassVellenixlNumbers = false;
            // Each kind of earlier number is fetched separately, so in the output all
            // VellenixlNumber children come first, then Definition, then Other, then Documents.
            AllProvidingPassVellenixlNumber[] numcad = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ProvidingPassVellenixlNumber);//предыдущий кадастровый    
            if (numcad.Length > 0) //предыдущий кадастровый    

            {
                notEmptyProvidingPassVellenixlNumbers = true;
                foreach (AllProvidingPassVellenixlNumber it in numcad)
                {
                    AddNode(Doc, ProvCadNum, "VellenixlNumber", it.Number, true);
                }
            }

            numcad = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.DefinitionVellenixlNumber);//Определение кадастрового номера
            if (numcad.Length > 0)
            {
                notEmptyProvidingPassVellenixlNumbers = true;
                foreach (AllProvidingPassVellenixlNumber it in numcad)
                {
                    AddNode(Doc, ProvCadNum, "Definition", it.Number, true);
                }
            }

            numcad = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.OtherVellenixlNumber);
            if (numcad.Length > 0)
            {
                notEmptyProvidingPassVellenixlNumbers = true;
                foreach (AllProvidingPassVellenixlNumber it in numcad)
                {
                    AddNode(Doc, ProvCadNum, "Other", it.Number, true);
                }
            }
           
            // Entries of this kind carry no number of interest; each one points to a document
            // through Id_Doc, which is resolved in the object's parent file, and entries whose
            // document is not found are skipped silently.
            numcad = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Documents);
            if (numcad.Length > 0)
            {
                XmlNode Docs = Doc.CreateElement("Documents");
                // Tracks whether at least one Document child was actually written, separately from
                // the outer flag.
                bool notDocS = false;
                foreach (AllProvidingPassVellenixlNumber it in numcad)
                {
                    ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, it.Id_Doc);
                   
                    if (doc1 != null)
                    {
                        notEmptyProvidingPassVellenixlNumbers = true;
                        string s = doc1.doDocName;
                        // Empty or null name, series and number are replaced by the same
                        // placeholder text, and an empty issuer by a different one, so these
                        // fields are never blank.
                        if (s == string.Empty || s == null) s = "б/н";
                        string s1 = doc1.doDocSeries;
                        if (s1 == string.Empty || s1 == null) s1 = "б/н";
                        string s2 = doc1.doDocNum; // Номер документа
                        if (s2 == string.Empty || s2 == null) s2 = "б/н";
                        string s4 = doc1.doIssueOrgName;
                        if (s4 == string.Empty || s4 == null) s4 = "н/н";
                        string s5 = string.Empty;

                        // A date equal to DateTime.MinValue is treated as unset and stays an empty
                        // string; any other value is written in yyyy-MM-dd form, and the same rule
                        // is applied to the start, create and update dates below.
                        if (doc1.doDocDate != DateTime.MinValue) s5 = doc1.doDocDate.ToString("yyyy-MM-dd");

                        string s6 = string.Empty;

                        if (doc1.GetStartDate()!=DateTime.MinValue)   s6 = doc1.GetStartDate().ToString("yyyy-MM-dd");
                        string s7 = string.Empty;
                        if (doc1.doDateCreate != DateTime.MinValue) s7 = doc1.doDateCreate.ToString("yyyy-MM-dd");
                        string s8 = string.Empty;
                        if (doc1.doDateUpdate != DateTime.MinValue) s8 = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                        string s9 = doc1.doScaleDoc;

                        // The scale value only needs a null check here, since an empty string
                        // stays empty and a null one becomes empty.
                        if (s9 == string.Empty || s9 == null) s9 = string.Empty;
                        // The loaded document is matched against the form's list by Id, and only
                        // items with SelectUse set count; if the same document is ticked in two
                        // items, it is written twice.
                        foreach (usListDocMulti d in frmRub.SelectListDoc)
                        {
                            
                            if (d.Doc != null)
                            {
                                if (d.SelectUse && d.Doc.Id == doc1.Id)
                                {
                                    notDocS = true;
                                    // Type code, page count and link come from the list item,
                                    // while the text fields and dates come from the stored record;
                                    // note that the document date (s5) is passed before the start
                                    // date (s6) and the issuer (s4) after them.
                                    AddDocument(doc, Docs, "Document", d.SelectItem.Code, s, s1, s2, s5, s6, s4, "558403170000", d.SelectCountPages.ToString(), d.SelectLink, dest, s9, s7, s8, d.Doc.Id,d.Doc);    
                                }
                            }
                        }
           
                    }

            

                }

                // The parent flag is kept on finding the document record; Documents only on
                // writing one, so no empty Documents element appears when none is ticked.
                if (notDocS) ProvCadNum.AppendChild(Docs);
            }

            // The whole ProvidingPassVellenixlNumbers block is attached only when at least one
            // previous number, definition, other number or found document exists.
            if (notEmptyProvidingPassVellenixlNumbers) Node.AppendChild(ProvCadNum); 

            

            // The two flags let the inner-number and old-number lists be attached independently,
            // and ObjectRealty itself is added only if at least one of them is non-empty.
            XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
            bool notListObject=false;
            bool notOldList = false;
            AllInnerVellenixlNumber[] inccad = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ALLObjectInfoItem); //Внутреннй кадастровй номер
            XmlNode InnerCadNumer = Doc.CreateElement("InnerVellenixlNumbers");
            if (inccad.Length > 0)
            {
                foreach (AllInnerVellenixlNumber it in inccad)
                {
                    notListObject = true;
                    XmlNode InnerCadNumer1= Doc.CreateElement("VellenixlNumber");
                    InnerCadNumer1.InnerText = it.VellenixlNumber;
                    InnerCadNumer.AppendChild(InnerCadNumer1);
                }
            }


            // Old numbers are looked up with a different file type argument than the inner numbers
            // above, though both use obj.Id.
            AllOldNumber[] Oldnum = AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.ALLOKSInfoItem);//Старые номера ОКС
            XmlNode OldNumber = Doc.CreateElement("OldNumbers");
            if (Oldnum.Length > 0)
            {
                foreach (AllOldNumber it in Oldnum)
                {
                    notOldList = true;
                    XmlNode OldNumber1 = Doc.CreateElement("OldNumber");
                    // Each old number becomes an empty OldNumber element that carries its type and
                    // value as attributes.
                    AddAttribute(Doc, OldNumber1, "Type", it.Type_Number, true);
                    AddAttribute(Doc, OldNumber1, "Number", it.Number, true);
                    OldNumber.AppendChild(OldNumber1);
                }
            }

            if (notListObject) ObjectRealty.AppendChild(InnerCadNumer);

            if (notOldList) ObjectRealty.AppendChild(OldNumber);


            // With boolean operands the single bar gives the same result as ||; it evaluates both
            // sides, which here are plain variables.
            if (notOldList | notListObject) Node.AppendChild(ObjectRealty);

            
            // The sub-parcel builder is given Node, so whatever it adds sits after ObjectRealty
            // and before the entry lists below; the instance itself is not used again.
            eSubParcels6 esubparcels = new eSubParcels6(Doc, Node, obj,CoordSys_GUID,changeXY,frmRub,dest);
            // Only parcels formed on a base compare their entries; the base is found by the same
            // vellenixl number, and with no base nothing is written for either list.
            if (obj.zuName == ALLZUName.zuNewOnBase)
            {
                
                ALLObjectInfoItem[] objs1 = obj.GetChildList(true);
                // The base is looked up in the same parent file by the new parcel's own number, so
                // both objects share one number.
                ALLObjectInfoItem objBase = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber,true);
                
                if (objBase != null)
                {
                    ALLObjectInfoItem[] objs2 = objBase.GetChildList(true);
                    
                    List<ALLObjectInfoItem> deletelist = new List<ALLObjectInfoItem>();
                    // An entry of the base parcel counts as deleted when no child of the new
                    // parcel has the same vellenixl number; area is not compared here. With base
                    // children A, B, C and new children A, C, only B is listed.
                    foreach (ALLObjectInfoItem it in objs2)
                    {
                        
                        bool notDel = false;
                        foreach (ALLObjectInfoItem it1 in objs1)
                        {
                            // The inner loop keeps running after a match; a single match is enough
                            // to keep the entry.
                            if (it.zuVellenixlNumber == it1.zuVellenixlNumber) notDel = true;
                        }
                        if (!notDel) deletelist.Add(it);
                        
                    }

                    if (deletelist.Count > 0)
                    {
                        XmlNode SubParcels = Doc.CreateElement("DeleteEntryParcels");
                        foreach (ALLObjectInfoItem it in deletelist)
                        {
                            XmlNode SubParcel = Doc.CreateElement("DeleteEntryParcel");
                            AddAttribute(Doc, SubParcel, "VellenixlNumber", it.zuVellenixlNumber, false);
                            SubParcels.AppendChild(SubParcel);
                        }
                        Node.AppendChild(SubParcels);
                    }
                }
                

            }
            // This second pass runs in the opposite direction and lists the new parcel's own
            // entries; the base and the child lists are fetched again rather than reused from the
            // block above.
            if (obj.zuName == ALLZUName.zuNewOnBase)
            {

                ALLObjectInfoItem[] objs1 = obj.GetChildList(true);
                ALLObjectInfoItem objBase = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                if (objBase != null)
                {
                    ALLObjectInfoItem[] objs2 = objBase.GetChildList(true);

                    List<ALLObjectInfoItem> deletelist = new List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem it in objs1)
                    {

                        bool notDel = false;
                        foreach (ALLObjectInfoItem it1 in objs2)
                        {
                            // A new entry is kept out of the list only if some base entry has both
                            // the same number and the same area. With base A(100), C(50) and new
                            // A(100), C(60), D(20), A matches on both, while C differs in area and
                            // D has no counterpart, so C and D are listed.
                            if ((it.zuVellenixlNumber == it1.zuVellenixlNumber)&&(it.zuSquare == it1.zuSquare)) notDel = true;
                        }
                        if (!notDel) deletelist.Add(it);

                    }

                    if (deletelist.Count > 0)
                    {
                        XmlNode SubParcels = Doc.CreateElement("TransformationEntryParcels");
                        foreach (ALLObjectInfoItem it in deletelist)
                        {
                            XmlNode SubParcel = Doc.CreateElement("TransformationEntryParcel");
                            AddAttribute(Doc, SubParcel, "VellenixlNumber", it.zuVellenixlNumber, false);
                            SubParcels.AppendChild(SubParcel);
                        }
                        Node.AppendChild(SubParcels);
                    }
                }


            }
            
            XmlNode note = Doc.CreateElement("Note");
            string notetxt = obj.zuNoteTXT;
         

            note.InnerText = notetxt;
            // The Note element is created in every case but appended only when the text is not the
            // empty string.
            if (notetxt != string.Empty) Node.AppendChild(note);


        }

    }

  
}
