/*
 * Builds one ExplanatoryNote element under Node for a group of objects. It reads the end date,
 * documents, customer, project points, instruments and explanation sections through arrObj[0],
 * while block numbers come from every object and project points are requested for the whole array.
 * Sections are appended in a fixed order: date attribute, blocks, client, approval document,
 * contractor, underlying document, attached documents, geodesic bases, survey instruments and
 * explanations. VellenixlBlocks and Contractors are always appended; the other sections are
 * appended only when they have content. Node is filled here but not attached to Doc, so the caller
 * takes it from Node.
 */
using kiCommonType;
using System;
using System.Collections.Generic;

namespace xmlKPT
{
    /// <summary>
    /// Набор информации с объекта XML
    /// </summary>
    public class eExplanatoryNote : BaseXML6
    {
        public string usecode = "";

        /// <summary>
        /// Expects a non-empty arrObj: file, project and documents are taken from arrObj[0] and an
        /// empty array throws.
        /// </summary>
        public eExplanatoryNote(System.Xml.XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID
            , bool changeXY, int xml3, bool EZPChild, xmlMP.frmRubric frmRub, string dest, itUserItem ki)
        {
            // Doc must be set before any CreateElement call. Node becomes the root that every
            // section below is appended to.
            Doc = doc;
            Node = Doc.CreateElement("ExplanatoryNote");
            // The custom format fixes a year-month-day order with dashes, whatever the current
            // culture is.
            AddAttribute(Doc, Node, "DateVellenixl", arrObj[0].FileParent.flDateEnd.ToString("yyyy-MM-dd"), false);
            // The document list is fetched once and scanned three times below: for the approval
            // document, the underlying document and the attached documents.
            ALLDocInfoItem[] fdocs = arrObj[0].FileParent.GetDocList();
            List<string> cadBlocks = new List<string>();
            // For example, with blocks "A" and "A" on two objects and previous numbers "A" and
            // "B", the list ends as A, B.
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Collects distinct blocks in first-seen order; previous vellenixl numbers share
                // the same list, so a number equal to a block is listed once.
                if (!string.IsNullOrEmpty(o.zuVellenixlBlock))
                    if (cadBlocks.IndexOf(o.zuVellenixlBlock)<0) cadBlocks.Add(o.zuVellenixlBlock);
                // The lookup always passes ALLICFileType.Parcels with the object's Id, whatever
                // the object's own type is.
                AllPrevVellenixlNumber[] prevs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(o.Id, ALLICFileType.Parcels);
                if (prevs.Length!=0)
                {
                    foreach (AllPrevVellenixlNumber p in prevs)
                    {
                        if (!string.IsNullOrEmpty(p.VellenixlNumber))
                            if (cadBlocks.IndexOf(p.VellenixlNumber)<0) cadBlocks.Add(p.VellenixlNumber);
                    }
                }
            }
            // Each entry becomes one VellenixlBlock in the order it was collected.
            System.Xml.XmlNode tVellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
            foreach (string p in cadBlocks)
            {
                System.Xml.XmlNode tVellenixlBlock = Doc.CreateElement("VellenixlBlock");
                tVellenixlBlock.InnerText = p;
                tVellenixlBlocks.AppendChild(tVellenixlBlock);
            }
            // VellenixlBlocks is always appended, even with no entries.
            Node.AppendChild(tVellenixlBlocks);
            // The customer is looked up by the file's customer id, so all objects are reported
            // under the first object's file.
            itSubjectItem client = itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId);
            // Client is left out when no customer record is found.
            if (client!=null)
            {
                // Name, INN and OGRN sit under Governance in that order and are copied from the
                // record unchanged.
                System.Xml.XmlNode tClient = Doc.CreateElement("Client");
                System.Xml.XmlNode tGovernance = Doc.CreateElement("Governance");
                System.Xml.XmlNode tGovernanceName = Doc.CreateElement("Name");
                tGovernanceName.InnerText = client.urFullName;
                tGovernance.AppendChild(tGovernanceName);
                System.Xml.XmlNode tGovernanceINN = Doc.CreateElement("INN");
                tGovernanceINN.InnerText = client.urINN;
                tGovernance.AppendChild(tGovernanceINN);
                System.Xml.XmlNode tGovernanceOGRN = Doc.CreateElement("OGRN");
                tGovernanceOGRN.InnerText = client.urOGRN;
                tGovernance.AppendChild(tGovernanceOGRN);
                tClient.AppendChild(tGovernance);
                Node.AppendChild(tClient);
            }
            //<ApprovalDocument> Подтверждающий документ = True
            foreach (ALLDocInfoItem d in fdocs)
            {
                // Only the first document with this flag is written, because the break ends the
                // scan. Later flagged documents are ignored.
                if (d.doKrApprovalDocument)
                {
                    // This overload passes dest and false. The attached-documents call below
                    // passes true, and the underlying-document call uses a shorter overload
                    // without dest.
                    AddDocument(Doc, null, "ApprovalDocument", dest, d, frmRub.SelectListDoc, false);
                    break;
                }
            }
            // реквизиты инженера
            System.Xml.XmlNode tContractors = Doc.CreateElement("Contractors");
            // ki, ki.SNILS and ki.ParentSubject are dereferenced without checks, so the
            // constructor throws if any of them is null.
            System.Xml.XmlNode tContractor = Doc.CreateElement("Contractor");
            // Dashes and spaces are removed from SNILS, so "123-456-789 01" becomes "12345678901".
            new eVellenixl_Engineer(Doc, tContractor, ki.LastName, ki.Name, ki.PatName, ki.SNILS.Replace(" ","").Replace("-",""), ki.Ros_Num,  ki.Telefon,  ki.Email,  ki.Adres,  ki.ParentSubject.urShortName,
                  ki.ParentSubject.GetAdressView(), ki.Sro_Name);
            // Exactly one Contractor is written, taken from the current user ki.
            tContractors.AppendChild(tContractor);
            Node.AppendChild(tContractors);
            // <UnderlyingDocument> Исходный документ ПК
            foreach (ALLDocInfoItem d in fdocs)
            {
                // The same first-match rule as for the approval document applies: one underlying
                // document at most.
                if (d.doKrUnderlyingDocument)
                {
                    AddDocument(Doc, null, "UnderlyingDocument", d, frmRub.SelectListDoc);
                    break;
                }
            }
            //<Document> Перечень прилагаемых к КПТ документов
            System.Xml.XmlNode tDocuments = Doc.CreateElement("Documents");
            // The flag keeps an empty Documents element out of the output. Every document with
            // doInclude is added, in list order.
            bool havedocs = false;
            foreach (ALLDocInfoItem d in fdocs)
            {
                if (d.doInclude)
                {
                    havedocs = true;
                    AddDocument(Doc, tDocuments, "Document", dest, d, frmRub.SelectListDoc, true);
                }
            }
            if (havedocs) Node.AppendChild(tDocuments);

            // Catalogue entries supply number, type, class and description for project points that
            // match them.
            itOMSItem[] omslist = itOMSItem.GetList(false);
            // Points are requested from the first object's project but for the whole arrObj array.
            geomOMSSimple[] omsprj = arrObj[0].Project.GetOMSSimple(arrObj);
            List<kiCommonType.geomOMSSimpleXML> omssimple = new List<geomOMSSimpleXML>();
            // Each project point goes through three steps: a search of the catalogue, a duplicate
            // test against the points already kept, and then an add with X and Y swapped or not.
            foreach (var p in omsprj)
            {
                string Num = string.Empty;
                string Type = string.Empty;
                string Class = string.Empty;
                string Desc = string.Empty;
                // IsFind decides the branch. A matched point is stored under the catalogue Num,
                // and an unmatched point is stored under its own name.
                bool IsFind = false;
                if (omslist != null)
                {
                    foreach (var o in omslist)
                    {
                        // Matches need the same name and coordinates equal after rounding to two
                        // places, so 100.004 and 100.001 both give "100" and match. With several
                        // matches the last one wins.
                        if (o.Num == p.Name & o.X.ToString("0.##") == p.X.ToString("0.##")
                            & o.Y.ToString("0.##") == p.Y.ToString("0.##"))
                        // если оригинал
                        {
                            Num = o.Num;
                            Type = o.Type;
                            Class = o.Class;
                            Desc = o.Descr;
                            IsFind = true;
                        }
                    }
                }
                if (IsFind)
                {
                    // The duplicate test is a linear scan of every point kept so far, so the total
                    // work grows with the square of the point count.
                    bool isdoublepoint = false;
                    foreach (var q in omssimple)
                    {
                        // With changeXY set, X and Y were swapped on storage, so the duplicate
                        // test compares the swapped pair.
                        if (!changeXY) 
                        {
                            // Comparison uses the same rounded, point-separated strings that are
                            // stored, so formatting must match the Add call below.
                            if (q.Name == RT(Num) & q.X == DT(p.X.ToString("0.##")).Replace(",", ".")
                                & q.Y == DT(p.Y.ToString("0.##")).Replace(",", ".")) isdoublepoint = true;
                        }
                            else
                                {
                                    if (q.Name == RT(Num) & q.Y == DT(p.X.ToString("0.##")).Replace(",", ".")
                                       & q.X == DT(p.Y.ToString("0.##")).Replace(",", ".")) isdoublepoint = true;
                                }
                        
                    }
                    if (!isdoublepoint)
                    {
                        if (!changeXY)
                        {
                            // Coordinates are rounded with "0.##", passed through DT, and then
                            // have commas replaced by points. For example, 1234.567 gives
                            // "1234.57", and a comma culture's "1234,57" also ends as "1234.57".
                            // The first argument is always an empty string.
                            omssimple.Add(new kiCommonType.geomOMSSimpleXML("", RT(Type), RT(Num),
                                RT(Class), DT(p.X.ToString("0.##")).Replace(",", "."), DT(p.Y.ToString("0.##")).Replace(",", "."), p.StatusOuterCode,
                                  p.StatusInnerCode, p.StatusMarkerCode, p.StatusDate, RT(Desc)));
                        }
                        else
                        {
                            // The Y value goes into the X slot and X into the Y slot, matching the
                            // swapped duplicate test above.
                            omssimple.Add(new kiCommonType.geomOMSSimpleXML("", RT(Type), RT(Num),
                                RT(Class), DT(p.Y.ToString("0.##")).Replace(",", "."), DT(p.X.ToString("0.##")).Replace(",", "."), p.StatusOuterCode,
                                  p.StatusInnerCode, p.StatusMarkerCode, p.StatusDate, RT(Desc)));
                        }
                    }
                }
                else
                {
                    // This is the same duplicate test as in the matched branch, but keyed on the
                    // point's own name because there is no catalogue Num.
                    bool isdoublepoint = false;
                    foreach (var q in omssimple)
                    {
                        if (!changeXY) 
                        {
                            // This string must be built exactly as in the Add call below, or
                            // identical points would not be recognised as duplicates.
                            if (q.Name == RT(p.Name) & q.X == DT(p.X.ToString("0.##")).Replace(",", "." )
                                 & q.Y == DT(p.Y.ToString("0.##")).Replace(",", ".")) isdoublepoint = true;
                        }
                            else
                                {
                                    if (q.Name == RT(p.Name) & q.Y == DT(p.X.ToString("0.##")).Replace(",", "." )
                                        & q.X == DT(p.Y.ToString("0.##")).Replace(",", ".")) isdoublepoint = true;
                                }
                    }
                    if (!isdoublepoint)
                    {
                        if (!changeXY)
                        {
                            // Points not in the catalogue keep their own name as description, with
                            // class "-" and an empty Type.
                            omssimple.Add(new kiCommonType.geomOMSSimpleXML("", RT(Type), RT(p.Name),
                                RT("-"), DT(p.X.ToString("0.##")).Replace(",", "."), DT(p.Y.ToString("0.##")).Replace(",", "."), p.StatusOuterCode,
                                  p.StatusInnerCode, p.StatusMarkerCode, p.StatusDate, RT(p.Name)));
                        }
                        else
                        {
                            // Type is still empty here, since only a catalogue match sets it. Only
                            // the coordinate order differs from the branch above.
                            omssimple.Add(new kiCommonType.geomOMSSimpleXML("", RT(Type), RT(p.Name),
                                RT("-"), DT(p.Y.ToString("0.##")).Replace(",", "."), DT(p.X.ToString("0.##")).Replace(",", "."), p.StatusOuterCode,
                                  p.StatusInnerCode, p.StatusMarkerCode, p.StatusDate, RT(p.Name)));
                        }
                    }
                }


            }
            // The element is created whatever the count, but it is appended to Node only inside
            // the check below.
            System.Xml.XmlNode tGeodesicBases = Doc.CreateElement("GeodesicBases");

            // GeodesicBases is written only when at least one point survived the duplicate filter.
            if (omssimple.Count > 0)
            {
                // One GeodesicBase is written per kept point, in insertion order.
                foreach (var p in omssimple)
                {
                    System.Xml.XmlNode tGeodesicBase = Doc.CreateElement("GeodesicBase");
                    System.Xml.XmlNode tPName = Doc.CreateElement("PName");
                    // PName comes from Desc, which is the catalogue description for a matched
                    // point or the point name for an unmatched one.
                    tPName.InnerText = p.Desc;
                    System.Xml.XmlNode tPKind = Doc.CreateElement("PKind");
                    tPKind.InnerText = p.Type;
                    System.Xml.XmlNode tPKlass = Doc.CreateElement("PKlass");
                    tPKlass.InnerText = p.Class;
                    System.Xml.XmlNode tOrdX = Doc.CreateElement("OrdX");
                    // When changeXY is set, OrdX holds the source Y value, because the swap was
                    // applied on storage.
                    tOrdX.InnerText = p.X;
                    System.Xml.XmlNode tOrdY = Doc.CreateElement("OrdY");
                    tOrdY.InnerText = p.Y;
                    tGeodesicBase.AppendChild(tPName);
                    tGeodesicBase.AppendChild(tPKind);
                    tGeodesicBase.AppendChild(tPKlass);
                    tGeodesicBase.AppendChild(tOrdX);
                    tGeodesicBase.AppendChild(tOrdY);
                    System.Xml.XmlNode tConditionPoint = Doc.CreateElement("ConditionPoint");
                    // Every point carries its own status date in yyyy-MM-dd form.
                    AddAttribute(Doc, tConditionPoint, "AsOfDate", p.StatusDate.ToString("yyyy-MM-dd"), false);
                    System.Xml.XmlNode tOutdoorPoint = Doc.CreateElement("OutdoorPoint");
                    // Outdoor, center and mark each hold their own status code in a NetworkPoints
                    // element, in this fixed order.
                    System.Xml.XmlNode tOutdoorPoint_NetworkPoints = Doc.CreateElement("NetworkPoints");
                    // The three status codes are written as stored; none of them passes through RT
                    // or DT.
                    tOutdoorPoint_NetworkPoints.InnerText = p.StatusOuterCode;
                    tOutdoorPoint.AppendChild(tOutdoorPoint_NetworkPoints);
                    tConditionPoint.AppendChild(tOutdoorPoint);
                    System.Xml.XmlNode tCenterPoint = Doc.CreateElement("CenterPoint");
                    System.Xml.XmlNode tCenterPoint_NetworkPoints = Doc.CreateElement("NetworkPoints");
                    tCenterPoint_NetworkPoints.InnerText = p.StatusInnerCode;
                    tCenterPoint.AppendChild(tCenterPoint_NetworkPoints);
                    tConditionPoint.AppendChild(tCenterPoint);
                    System.Xml.XmlNode tMark = Doc.CreateElement("Mark");
                    System.Xml.XmlNode tMark_NetworkPoints = Doc.CreateElement("NetworkPoints");
                    tMark_NetworkPoints.InnerText = p.StatusMarkerCode;
                    tMark.AppendChild(tMark_NetworkPoints);
                    tConditionPoint.AppendChild(tMark);
                    // ConditionPoint is the last child, after PName, PKind, PKlass, OrdX and OrdY.
                    tGeodesicBase.AppendChild(tConditionPoint);
                    tGeodesicBases.AppendChild(tGeodesicBase);
                }
                Node.AppendChild(tGeodesicBases);
            }
            System.Xml.XmlNode tMeansSurvey = Doc.CreateElement("MeansSurvey");
            // The flag is set inside the loop, so it is true only if the list has at least one
            // entry.
            bool havemeanssurv = false;
            // Instruments come from the project file; the section is written only when at least
            // one exists.
            itSredIzmItem[] izm = itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
            // The list comes from the first object's project file. It is iterated without a null
            // check.
            foreach (itSredIzmItem s in izm)
            {
                havemeanssurv = true;
                System.Xml.XmlNode tMeanSurvey = Doc.CreateElement("MeanSurvey");
                System.Xml.XmlNode tName = Doc.CreateElement("Name");
                // Name and the verification certificate pass through RT, while Number and Duration
                // are copied unchanged.
                tName.InnerText = RT(s.Name);
                System.Xml.XmlNode tRegistration = Doc.CreateElement("Registration");
                System.Xml.XmlNode tNumber = Doc.CreateElement("Number");
                tNumber.InnerText = s.Number;
                tRegistration.AppendChild(tNumber);
                System.Xml.XmlNode tDuration = Doc.CreateElement("Duration");
                tDuration.InnerText = s.Duration;
                tRegistration.AppendChild(tDuration);
                System.Xml.XmlNode tCertificateVerification = Doc.CreateElement("CertificateVerification");
                tCertificateVerification.InnerText = RT(s.Svidetelstvo);
                tMeanSurvey.AppendChild(tName);
                // The child order is Name, Registration (Number, Duration), then
                // CertificateVerification.
                tMeanSurvey.AppendChild(tRegistration);
                tMeanSurvey.AppendChild(tCertificateVerification);
                tMeansSurvey.AppendChild(tMeanSurvey);
            }
            if (havemeanssurv) Node.AppendChild(tMeansSurvey);
            // The sections are read by the first object's project id, so other objects' projects
            // are not consulted.
            ALLExplanationsSections[] expsect = ALLExplanationsSections.GetList(arrObj[0].Project.Id);
            // ExplanationsSections is written only when the project has entries, one section per
            // record in list order.
            if (expsect.Length!=0)
            {
                System.Xml.XmlNode tExplanationsSections = Doc.CreateElement("ExplanationsSections");
                foreach (ALLExplanationsSections e in expsect)
                {
                    System.Xml.XmlNode tExplanationSection = Doc.CreateElement("ExplanationSection");
                    System.Xml.XmlNode tNameSection = Doc.CreateElement("NameSection");
                    // refParagraph fills NameSection and refText fills Explanation, both copied
                    // without RT.
                    tNameSection.InnerText = e.refParagraph;
                    tExplanationSection.AppendChild(tNameSection);
                    System.Xml.XmlNode tExplanation = Doc.CreateElement("Explanation");
                    tExplanation.InnerText = e.refText;
                    tExplanationSection.AppendChild(tExplanation);
                    tExplanationsSections.AppendChild(tExplanationSection);
                }
                Node.AppendChild(tExplanationsSections);
            }
        }
    }

}
