/*
 * Builds one "ChangeParcel" XML element for a single object, using the Doc and Node members and
 * the AddAttribute, AddNode and AddDocument helpers of BaseXML6. The constructor does all the work
 * in a fixed order: number and block, then source numbers and documents, then inner and old
 * numbers, then sub-parcels through eSubParcels6, then the delete and transformation entry lists
 * for OKN objects, and last the note. Each optional group is built first and attached only after
 * it gets content, so the order of the Node.AppendChild calls sets the order of the child
 * elements.
 */
using System;
using System.Xml;

namespace xmlKPT2
{
    /// <summary>
    /// After construction Node holds the finished element; the constructor never attaches it to
    /// Doc, so the caller must place it.
    /// </summary>
    public class eChangeParcel6 : BaseXML6
    {
        /// <summary>
        /// CoordSys_GUID and changeXY are only passed on to eSubParcels6, frmRub supplies the
        /// document selections, and dest goes to both AddDocument and eSubParcels6.
        /// </summary>
        public eChangeParcel6( XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest )
        {
            Doc = doc;
            // Node must be assigned before any child is added, because every later step appends to
            // it.
            Node = Doc.CreateElement( "ChangeParcel" );
            AddAttribute( Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false );
            // VellenixlBlock is appended even when zuVellenixlBlock is empty, unlike the Note
            // element at the end.
            XmlNode no_VellenixlBlock = Doc.CreateElement( "VellenixlBlock" );
            no_VellenixlBlock.InnerText = obj.zuVellenixlBlock;
            Node.AppendChild( no_VellenixlBlock );
            // This container collects children from four queries and is attached only further
            // down, after isExist is known.
            XmlNode no_ProvidingPassVellenixlNumbers = Doc.CreateElement( "ProvidingPassVellenixlNumbers" );
            // isExist decides whether ProvidingPassVellenixlNumbers is appended; it is set by any
            // source number or found document, even one that no selection ticks.
            bool isExist = false;
            // GetAllProvidingPassVellenixlNumber   кадастровый номер ЗУ, по которому создавалась, объединялась или разделялась, 
            //                                      или перераспределялась, или был образован контур
            //Все исходные ас. включаемые в карточку ПП
            var pppKN = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber( obj.Id, int.MinValue, kiCommonType.ALLICNumberType.KN );
            // The three number queries differ only in the number type, so their children appear in
            // query order: all VellenixlNumber entries, then all Definition entries, then all
            // Other entries.
            if ( pppKN.Length > 0 )
            {
                isExist = true;
                foreach ( var ppp in pppKN )
                {
                    AddNode( Doc, no_ProvidingPassVellenixlNumbers, "VellenixlNumber", ppp.Number, true );
                }
            }
            // GetAllProvidingPassVellenixlNumber   кадастровый номер ЗУ, по которому создавалась, объединялась или разделялась, 
            //                                      или перераспределялась, или был образован контур
            //Все исходные ас. включаемые в пункт "сведения об образовании"
            var pppD = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber( obj.Id, int.MinValue, kiCommonType.ALLICNumberType.KN_DEF);
            if ( pppD.Length > 0 )
            {
                isExist = true;
                foreach ( var ppp in pppD )
                {
                    AddNode( Doc, no_ProvidingPassVellenixlNumbers, "Definition", ppp.Number, true );
                }
            }
            // GetAllProvidingPassVellenixlNumber   кадастровый номер ЗУ, по которому создавалась, объединялась или разделялась, 
            //                                      или перераспределялась, или был образован контур
            //Все исходные ас. включаемые в карточку ПП только по порядку
            var pppOth = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber( obj.Id, int.MinValue, kiCommonType.ALLICNumberType.KN_Other );
            if ( pppOth.Length > 0 )
            {
                isExist = true;
                foreach ( var ppp in pppOth )
                {
                    AddNode( Doc, no_ProvidingPassVellenixlNumbers, "Other", ppp.Number, true );
                }
            }
            // GetAllProvidingPassVellenixlNumber   кадастровый номер ЗУ, по которому создавалась, объединялась или разделялась, 
            //                                      или перераспределялась, или был образован контур
            //Все исходные документы ис. включаемые в карточку ПП  
            var pppDoc = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(
                obj.Id, int.MinValue, kiCommonType.ALLICNumberType.DOC );
            // Documents are handled apart from the numbers because each one must be looked up and
            // matched against the selections before it is written.
            if( pppDoc.Length > 0 )
            {
                XmlNode no_Documents = Doc.CreateElement( "Documents" );
                bool isNoDoc_id = false;
                foreach( var ppp in pppDoc )
                {
                    // The document is looked up in the object's parent file by Id_Doc, and a null
                    // result skips that entry silently.
                    kiCommonType.ALLDocInfoItem d = kiCommonType.ALLDocInfoItem.GetDoc( obj.FileParent, ppp.Id_Doc );
                    if( d != null )
                    {
                        // Documents is attached only when a selection below matched, so it never
                        // stays empty.
                        isExist = true;
                        string doDocName = d.doDocName;
                        // A null or empty name, series or number becomes the placeholder "б/н",
                        // and a missing issuing organisation becomes "н/н", so AddDocument never
                        // receives an empty value for these four.
                        if( doDocName == string.Empty || doDocName == null )
                            doDocName = "б/н";
                        string doDocSeries = d.doDocSeries;
                        if( doDocSeries == string.Empty || doDocSeries == null )
                            doDocSeries = "б/н";
                        string doDocNum = d.doDocNum;
                        if( doDocNum == string.Empty || doDocNum == null )
                            doDocNum = "б/н";
                        string doIssueOrgName = d.doIssueOrgName;
                        if( doIssueOrgName == string.Empty || doIssueOrgName == null )
                            doIssueOrgName = "н/н";
                        // DateTime.MinValue marks an unset date and yields an empty string; any
                        // other date is written as year-month-day with four, two and two digits.
                        string doDocDate = string.Empty;
                        if( d.doDocDate != DateTime.MinValue )
                            doDocDate = d.doDocDate.ToString( "yyyy-MM-dd" );
                        string doValidityOfScience = string.Empty;
                        // GetStartDate is called twice, once for the test and once for the value.
                        if( d.GetStartDate() != DateTime.MinValue )
                            doValidityOfScience = d.GetStartDate().ToString( "yyyy-MM-dd" );
                        string doDateCreate = string.Empty;
                        if( d.doDateCreate != DateTime.MinValue )
                            doDateCreate = d.doDateCreate.ToString( "yyyy-MM-dd" );
                        string doDateUpdate = string.Empty;
                        if( d.doDateUpdate != DateTime.MinValue )
                            doDateUpdate = d.doDateUpdate.ToString( "yyyy-MM-dd" );
                        // A null scale becomes an empty string, so AddDocument gets a non-null
                        // value here.
                        string doScaleDoc = d.doScaleDoc;
                        if( doScaleDoc == string.Empty || doScaleDoc == null )
                            doScaleDoc = string.Empty;
                        // Every selection is scanned, so two ticked selections that point to the
                        // same document produce two Document elements, and a document that no
                        // selection ticks produces none.
                        foreach( var o in frmRub.SelectListDoc )
                        {
                            if( o.Doc != null )
                            {
                                // The & operator evaluates both sides, so o.Doc.Id is read even
                                // when SelectUse is false; the null check above is what keeps that
                                // read from failing.
                                if( o.SelectUse & o.Doc.Id == d.Id )
                                {
                                    isNoDoc_id = true;
                                    // doc is the same object as Doc here, and the code, page count
                                    // and link come from the selection, while the text fields and
                                    // dates come from the looked-up document.
                                    AddDocument(
                                        doc, 
                                        no_Documents,
                                        "Document",
                                        o.SelectItem.Code, 
                                        doDocName,
                                        doDocSeries, 
                                        doDocNum, 
                                        doDocDate, 
                                        doValidityOfScience,
                                        doIssueOrgName, 
                                        "558403170000", 
                                        o.SelectCountPages.ToString(), 
                                        o.SelectLink,
                                        dest,
                                        doScaleDoc,
                                        doDateCreate,
                                        doDateUpdate,
                                        d.Id,
                                        o.Doc );
                                }
                            }
                        }
                    }
                }
                // isNoDoc_id turns true only after AddDocument runs at least once.
                if( isNoDoc_id )
                    no_ProvidingPassVellenixlNumbers.AppendChild( no_Documents );
            }

            // When none of the four queries found anything, ProvidingPassVellenixlNumbers is left
            // out entirely.
            if( isExist )
                Node.AppendChild( no_ProvidingPassVellenixlNumbers );

            // objectRealty 
            XmlNode no_objectRealty = Doc.CreateElement( "ObjectRealty" );
            // The two flags track the two groups separately, so ObjectRealty can hold either group
            // alone or both.
            bool flag_Realty = false;
            bool flag_OldNumber = false;
            // Известные внутренние номера объекта недвижимости
            var icNum = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber( obj.Id, kiCommonType.ALLICFileType.zu );
            // The InnerVellenixlNumbers and OldNumbers elements are always created but appended
            // only when they got at least one child.
            XmlNode no_InnerVellenixlNumbersNode = Doc.CreateElement( "InnerVellenixlNumbers" );
            if ( icNum.Length > 0 )
            {
                foreach ( var i in icNum )
                {
                    flag_Realty = true;
                    XmlNode no_VellenixlNumber = Doc.CreateElement( "VellenixlNumber" );
                    no_VellenixlNumber.InnerText = i.VellenixlNumber;
                    no_InnerVellenixlNumbersNode.AppendChild( no_VellenixlNumber );
                }
            }
            // Old numbers are fetched with the sys file type, while inner numbers above use zu.
            kiCommonType.AllOldNumber[ ] oNum = kiCommonType.AllOldNumber.GetOldNumber( obj.Id, kiCommonType.ALLICFileType.sys );
            XmlNode no_OldNumbers = Doc.CreateElement( "OldNumbers" );
            if ( oNum.Length > 0 )
            {
                foreach ( var o in oNum )
                {
                    flag_OldNumber = true;
                    XmlNode no_OldNumber = Doc.CreateElement( "OldNumber" );
                    // Each old number is written as a Type attribute and a Number attribute on its
                    // own OldNumber element.
                    AddAttribute( Doc, no_OldNumber, "Type", o.Type_Number, true );
                    AddAttribute( Doc, no_OldNumber, "Number", o.Number, true );
                    no_OldNumbers.AppendChild( no_OldNumber );
                }
            }
            if( flag_Realty ) 
                no_objectRealty.AppendChild( no_InnerVellenixlNumbersNode );
            if( flag_OldNumber )
                no_objectRealty.AppendChild( no_OldNumbers );
            // InnerVellenixlNumbers is attached before OldNumbers, and ObjectRealty is attached
            // only when at least one of them was filled.
            if ( flag_Realty | flag_OldNumber )
                Node.AppendChild( no_objectRealty );

            // includeSubParcels  
            eSubParcels6 sParcls = new eSubParcels6( Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest );

            // Удаляемые записи ЕГРН
            if( obj.zuName == kiCommonType.ALLZUName.OKN )
            {
                // The children of obj are compared with the children of the object found in its
                // parent file under the same vellenixl number; both lists are fetched with the
                // same flag.
                var origChild = obj.GetChildList( true );
                // The object is looked up in its parent file by its own number; if nothing is
                // found, no DeleteEntryParcels element is written.
                var fileChild = obj.FileParent.GetObjectByCadNum( obj.zuVellenixlNumber, true );
                if( fileChild != null )
                {
                    var newChild = fileChild.GetChildList( true );
                    System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> list = new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();
                    // Worked case: original children numbered A and B, file children numbered B
                    // and C; only C has no match, so DeleteEntryParcels holds one entry, C.
                    foreach(var o in newChild )
                    {
                        // A new child is listed for deletion only when no original child shares
                        // its vellenixl number; area plays no part here, unlike the transformed
                        // entries below.
                        bool exits = false;
                        foreach( var oo in origChild ) 
                        {
                            if( o.zuVellenixlNumber == oo.zuVellenixlNumber )
                                exits = true;
                        }
                        if( !exits )
                            list.Add( o );
                    }
                    // An empty list writes nothing, so DeleteEntryParcels never appears without
                    // children.
                    if( list.Count > 0 )
                    {
                        XmlNode no_DeleteEntryParcels = Doc.CreateElement( "DeleteEntryParcels" );
                        foreach( var o in list )
                        {
                            XmlNode no_DeleteEntryParcel = Doc.CreateElement( "DeleteEntryParcel" );
                            AddAttribute( Doc, no_DeleteEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false );
                            no_DeleteEntryParcels.AppendChild( no_DeleteEntryParcel );
                        }
                        Node.AppendChild( no_DeleteEntryParcels );
                    }
                }
            }

            // Передаваемые записи ЕГРН
            if( obj.zuName == kiCommonType.ALLZUName.OKN )
            {
                // Both lists are fetched again rather than taken from the block above, so the two
                // sections are built independently.
                var origChild = obj.GetChildList( true );
                var fileChild = obj.FileParent.GetObjectByCadNum( obj.zuVellenixlNumber, true );
                if( fileChild != null )
                {
                    var newChild = fileChild.GetChildList( true );
                    System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> list = new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();
                    // Worked case: original A with area 100 and B with area 200, file children B
                    // with area 250 and C; A has no match and B's area differs, so both A and B
                    // are listed while C is not.
                    foreach( var o in origChild )
                    {
                        bool exits = false;
                        foreach( var oo in newChild )
                        {
                            // An original child counts as kept only when a new child has the same
                            // vellenixl number and the same area; a matching number with a
                            // different area still lists it here.
                            if( oo.zuVellenixlNumber == o.zuVellenixlNumber & oo.zuSquare == o.zuSquare )
                                exits = true;
                        }
                        if( !exits )
                            list.Add( o );
                    }
                    if( list.Count > 0 )
                    {
                        // TransformationEntryParcels is attached after DeleteEntryParcels, and
                        // only when its list is not empty.
                        XmlNode no_TransformationEntryParcels = Doc.CreateElement( "TransformationEntryParcels" );
                        foreach( var o in list )
                        {
                            XmlNode no_TransformationEntryParcel = Doc.CreateElement( "TransformationEntryParcel" );
                            AddAttribute( Doc, no_TransformationEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false );
                            no_TransformationEntryParcels.AppendChild( no_TransformationEntryParcel );
                        }
                        Node.AppendChild( no_TransformationEntryParcels );
                    }
                }
            }

            // The Note element is always created, but only a note that differs from string.Empty
            // is attached; a null note also differs from string.Empty, so it is attached too.
            XmlNode no_Note = Doc.CreateElement( "Note" );
            string note = obj.zuNoteTXT;
            no_Note.InnerText = note;
            if ( note != string.Empty )
                Node.AppendChild( no_Note );
        } // конструктор
    }
}
