/*
 * Collects identifier strings from an XML document already loaded into the class's xmlFile field,
 * for use by the import. _GetXMLListOKS fills object, block and OMS lists and uses the requested
 * file type to choose which object kinds to keep. _GetXMLListKPT fills six lists for a
 * territory-plan file and keeps every object kind. Both methods find each format by probing for a
 * marker tag anywhere in the document, then read the elements of that format. They report progress
 * through the passed allWaitImport once per element read. Neither method removes duplicates, and
 * values are appended in the order the sections run, not in document order.
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace velriTo
{
    public partial class XMLImport
    {

        /// <summary>
        /// Builds three new lists: object numbers filtered by ftype, block numbers, and OMS point
        /// names. Each format section sits in its own if, not an else-if. A document that contains
        /// more than one marker tag therefore runs through several sections, and their results pile
        /// up in the same lists. A section adds only what its element and record names match.
        /// </summary>
        private void _GetXMLListOKS(kiCommonType.allWaitImport fw,out List<string> OKSs, out List<string> Kvartals, out List<string> OMSs, kiCommonType.ALLFileType ftype)
        {
            // Each list is created anew on every call, so results from an earlier call never leak
            // into this one. If no marker tag is found, all three lists come back empty, not null.
            OKSs = new List<string>();
            Kvartals = new List<string>();
            OMSs = new List<string>();

            XmlNodeList Tags1, Tags2;
            XmlNodeList Tags;

            // GetElementsByTagName searches the whole document at any depth and matches the
            // qualified name exactly, case included. KPT can sit anywhere, not only at the root,
            // and a prefixed name such as x:KPT would not match.
            Tags = xmlFile.GetElementsByTagName("KPT");
            if (Tags.Count > 0)
            {
                // These object containers are found anywhere in the document, not only under the
                // KPT element.
                Tags1 = xmlFile.GetElementsByTagName("ObjectRealty");
                int kolvo_ObjectRealty = Tags1.Count;
                if (Tags1.Count > 0)
                {
                    int jj = Tags1.Count;
                    int nnn = 0;
                    string XXX = "";

                    foreach (XmlNode TT in Tags1)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        // ChildNodes also holds text, whitespace and comment nodes. Those have
                        // names such as #text, so the Name checks below skip them.
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            // The object kind comes from the child's element name, and ftype
                            // decides whether that kind is kept. With ftype BUILD_CONSTR, an
                            // ObjectRealty holding a Building A and an Uncompleted B adds both A
                            // and B. With ftype CONSTRUCTION, it adds neither.
                            if (ZZ.Name == "Building")
                            {
                                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    // The indexer returns null when the attribute is absent, so an
                                    // object element without VellenixlNumber throws
                                    // NullReferenceException and stops the whole scan.
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }
                            // Construction children pass for CONSTRUCTION, BUILD_CONSTR or ALL. A
                            // BUILDING request skips them.
                            if (ZZ.Name == "Construction")
                            {
                                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }
                            // BUILD_CONSTR also lets unfinished objects through, so it covers all
                            // three object kinds in this format.
                            if (ZZ.Name == "Uncompleted")
                            {
                                if (kiCommonType.ALLFileType.UNCOMPLETED == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }

                        }
                    }
                }


                // Block numbers are gathered no matter what ftype is, from every VellenixlBlock
                // element in the document.
                Tags1 = xmlFile.GetElementsByTagName("VellenixlBlock");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        // A VellenixlBlock element without the VellenixlNumber attribute throws
                        // here, the same way as for objects.
                        string nm = TT.Attributes["VellenixlNumber"].Value;                        
                        Kvartals.Add(nm);
                    }
                }

                // One entry is added per PName child. A point with two PName children adds two
                // names, and a point with none adds nothing. OMS names are filled only in this KPT
                // section.
                Tags1 = xmlFile.GetElementsByTagName("OMSPoint");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        
                        fw.ShowText("Идет анализ XML");
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "PName")
                            {
                                string XXX = ZZ.InnerText;
                                OMSs.Add(XXX);
                            }

                        }
                    }
                }

            }


            // This check runs even after the KPT section has run, because it is a separate if.
            Tags = xmlFile.GetElementsByTagName("KVOKS");            
            if (Tags.Count > 0)
            {
                                              

                // Realty is looked up across the whole document, not only under the KVOKS element.
                // The same lookup is repeated in the KPOKS section below.
                Tags1 = xmlFile.GetElementsByTagName("Realty");
                int kolvo_Realty = Tags1.Count;
                if (Tags1.Count > 0)
                {
                    
                    int jj = Tags1.Count;
                    int nnn = 0;
                    string XXX = "";

                    foreach (XmlNode TT in Tags1)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            // The kind filter is the same as in the KPT section: element name
                            // first, then ftype.
                            if (ZZ.Name == "Building")
                            {
                                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }
                            if (ZZ.Name == "Construction")
                            {
                                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }
                            if (ZZ.Name == "Uncompleted")
                            {
                                if (kiCommonType.ALLFileType.UNCOMPLETED == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }

                            }

                        }
                    }
                }

            }       


            // This format is read the same way as KVOKS, except that it also accepts Flat
            // children.
            Tags = xmlFile.GetElementsByTagName("KPOKS");            
            if (Tags.Count > 0)
            {
                                              

                Tags1 = xmlFile.GetElementsByTagName("Realty");
                int kolvo_Realty = Tags1.Count;
                if (Tags1.Count > 0)
                {
                    int jj = Tags1.Count;
                    int nnn = 0;
                    string XXX = "";

                    foreach (XmlNode TT in Tags1)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "Building")
                            {
                                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }
                            }
                            if (ZZ.Name == "Construction")
                            {
                                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }
                            }
                            if (ZZ.Name == "Uncompleted")
                            {
                                if (kiCommonType.ALLFileType.UNCOMPLETED == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }
                            }
                            // Flat children pass for FLAT, BUILD_CONSTR or ALL. This is the only
                            // place in this method where BUILD_CONSTR takes in flats.
                            if (ZZ.Name == "Flat")
                            {
                                if (kiCommonType.ALLFileType.FLAT == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                                {
                                    XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                    OKSs.Add(XXX);
                                }
                            }

                        }
                    }
                }

            }

            // In the newer extract formats each object is a record element, and its number is read
            // from a nested path rather than from an attribute. Records are first gathered into Zn
            // by kind, then read in one loop.
            Tags1 = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                // For file types that match none of the three groups, such as FLAT, Zn stays empty
                // and no objects are added from this extract.
                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    // Every build_record in the document is taken, wherever it sits.
                    qq = xmlFile.GetElementsByTagName("build_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                // Construction records are appended after the building records, so they land after
                // them in OKSs.
                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                // Unfinished-object records go last in Zn.
                if (kiCommonType.ALLFileType.UNCOMPLETED == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("object_under_construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }


                // The loop follows Zn's order, grouped by kind: building, then construction, then
                // unfinished. It does not follow the order of the records in the file.
                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        // The path is taken relative to the record element, so each record must
                        // have object/common_data/cad_number under it. Whatever GetTextNode
                        // returns for that record is added as it is.
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                // In the newer formats a block's number is the text of its vellenixl_number child,
                // not an attribute.
                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }

            }
            

            // This extract gathers both building and construction records, each gated by its own
            // ftype group. So a CONSTRUCTION request still reads construction_record elements
            // here.
            Tags1 = xmlFile.GetElementsByTagName("extract_base_params_build");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("build_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                // Zn is read only if at least one of the two groups above matched ftype and found
                // records.
                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                // Block numbers are read for every ftype, the same way as in the plan-territory
                // extract.
                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }
            }


            // The record handling matches the base-parameters building extract, including building
            // records, so the two formats give the same lists.
            Tags1 = xmlFile.GetElementsByTagName("extract_base_params_construction");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("build_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }
            }


            // Building and construction records are both gathered, and blocks are read as in the
            // other extracts.
            Tags1 = xmlFile.GetElementsByTagName("extract_about_property_build");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("build_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }

            }            


            // The room extract is found through Tags2, and its rooms are kept for FLAT, ROOM or
            // ALL. BUILD_CONSTR does not include room records, even though it includes flats in
            // the KPOKS section.
            Tags2 = xmlFile.GetElementsByTagName("extract_about_property_room");
            if (Tags2.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.FLAT == ftype
                                    || kiCommonType.ALLFileType.ROOM == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("room_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }                

                // A BUILDING request leaves Zn empty here. Block numbers below are still read.
                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }

            }

            // This extract uses the same room filter and cad_number path as the room property
            // extract.
            Tags1 = xmlFile.GetElementsByTagName("extract_base_params_room");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.FLAT == ftype
                                    || kiCommonType.ALLFileType.ROOM == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("room_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }                

                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }
            }


            // This extract reads only object records and no vellenixl blocks, so Kvartals gets
            // nothing from it.
            Tags1 = xmlFile.GetElementsByTagName("extract_about_property_under_construction");
            // Only unfinished-object records are read here, under the same ftype group that keeps
            // Uncompleted elements in the older formats.
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.UNCOMPLETED == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("object_under_construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }
            }            

            // Only construction records are read. As with the under-construction extract, no block
            // numbers are collected from this format.
            Tags1 = xmlFile.GetElementsByTagName("extract_about_property_construction");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }
                               

                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);
                        

                    }
                }
                
            }

            // This extract can hold complex records as well as building and construction records.
            // All three are read with the same cad_number path.
            Tags1 = xmlFile.GetElementsByTagName("extract_about_property_unified_real_estate_complex");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                // Complex records are kept only when every kind is requested. BUILD_CONSTR does
                // not include them.
                if (kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("unified_real_estate_complex_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }
                
                // Building records inside the complex extract follow the usual building filter and
                // are added to Zn after any complex records.
                if (kiCommonType.ALLFileType.BUILDING == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("build_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                if (kiCommonType.ALLFileType.CONSTRUCTION == ftype
                                    || kiCommonType.ALLFileType.BUILD_CONSTR == ftype
                                    || kiCommonType.ALLFileType.ALL == ftype)
                {
                    qq = xmlFile.GetElementsByTagName("construction_record");
                    if (qq.Count > 0)
                    {
                        foreach (XmlNode pp in qq)
                        {
                            Zn.Add(pp);
                        }
                    }
                }

                // With ftype ALL, OKSs gets the complex numbers first, then the building numbers,
                // then the construction numbers.
                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                // Block numbers are collected here for every ftype.
                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");                        
                        Kvartals.Add(nm);
                    }
                }
            }            
        }




        /// <summary>
        /// Fills six fresh lists for a territory-plan file. The object lists are not filtered by
        /// kind. Parcels and zones are read only from KPT or extract_vellenixl_plan_territory
        /// files, and the older root tags are tried in order so that the first match wins.
        /// </summary>
        private void _GetXMLListKPT(kiCommonType.allWaitImport fw,out List<string> Parcels, out List<string> OKSs, out List<string> Kvartals, out List<string> Zones, out List<string> Bounds, out List<string> OMSs)
        {
            // Every call starts from empty lists. If no handled marker is found, the caller gets
            // six empty lists.
            Parcels = new List<string>();
            OKSs = new List<string>();
            Kvartals = new List<string>();
            Zones = new List<string>();
            Bounds = new List<string>();
            OMSs = new List<string>();

            XmlNodeList Tags;

            XmlNodeList Tags1;
      
            // All three marker lookups run before the chain below, and each searches the whole
            // document.
            Tags = xmlFile.GetElementsByTagName("KPZU");
            XmlNodeList Tags2 = xmlFile.GetElementsByTagName("KVZU");
            XmlNodeList Tags3 = xmlFile.GetElementsByTagName("KPT");

            if (Tags.Count > 0)
            {

            } 
            else if (Tags2.Count > 0)
            {

            }
            else if (Tags3.Count > 0)
            {
                // Parcel numbers come only from the attribute of each Parcel element found
                // anywhere in the document.
                Tags1 = xmlFile.GetElementsByTagName("Parcel");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        // A Parcel without the VellenixlNumber attribute throws
                        // NullReferenceException here.
                        string nm = TT.Attributes["VellenixlNumber"].Value;
                        Parcels.Add(nm);
                    }
                }

                // Unlike _GetXMLListOKS, this method takes no file type, so all three object kinds
                // are added. Flats are not read in this format.
                Tags1 = xmlFile.GetElementsByTagName("ObjectRealty");
                if (Tags1.Count > 0)
                {
                    string XXX = "";
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        // Non-element children have names such as #text, so they fail every check
                        // below.
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "Building")
                            {

                                XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                OKSs.Add(XXX);
                            }
                            if (ZZ.Name == "Construction")
                            {
                                XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                OKSs.Add(XXX);
                            }
                            if (ZZ.Name == "Uncompleted")
                            {
                                XXX = ZZ.Attributes["VellenixlNumber"].Value;
                                OKSs.Add(XXX);
                            }
                            
                        }
                    }
                }

                
                // Each Description child of a Bound adds one entry. A Bound with no Description
                // adds nothing.
                Tags1 = xmlFile.GetElementsByTagName("Bound");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "Description") 
                             { string XXX = ZZ.InnerText;
                                Bounds.Add(XXX);
                             }
                        }
                    }
                }

                
                // This is the same attribute read as in _GetXMLListOKS. A block without the
                // attribute stops the scan.
                Tags1 = xmlFile.GetElementsByTagName("VellenixlBlock");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = TT.Attributes["VellenixlNumber"].Value;
                        Kvartals.Add(nm);
                    }
                }

                // Each Zone adds exactly one entry, even if it has neither child.
                Tags1 = xmlFile.GetElementsByTagName("Zone");
                if (Tags1.Count > 0)
                {
                    foreach (XmlNode TT in Tags1)
                    {
                        fw.ShowText("Идет анализ XML");
                        // Both parts are reset for each zone, so a missing child gives an empty
                        // part and not the previous zone's value. If a child appears twice, the
                        // later one wins.
                        string kodZone = "";
                        string oboz = "";
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "Description")
                            {
                                kodZone = ZZ.InnerText;
                            }
                            if ( ZZ.Name=="AccountNumber")
                            {
                                oboz = ZZ.InnerText;
                            }
                        }
                        // AccountNumber 12 and Description residential give "12 residential". A
                        // zone with no AccountNumber gives " residential", with a leading space.
                        Zones.Add(oboz + " " + kodZone);
                    }
                }
                // OMS names are filled only in this KPT branch. They are never read from the newer
                // extract.
                Tags1 = xmlFile.GetElementsByTagName("OMSPoint");
                if (Tags1.Count > 0)
                {                    
                    foreach (XmlNode TT in Tags1)
                    {                        
                        fw.ShowText("Идет анализ XML");
                        foreach (XmlNode ZZ in TT.ChildNodes)
                        {
                            if (ZZ.Name == "PName")
                            {
                                string XXX = ZZ.InnerText;
                                OMSs.Add(XXX);
                            }

                        }
                    }
                }
                
            }


            Tags = xmlFile.GetElementsByTagName("KVOKS");
            if (Tags.Count > 0)
            {
               
            } 
            

            Tags = xmlFile.GetElementsByTagName("KPOKS");
            if (Tags.Count > 0)
            {

            }



            // This is checked separately from the chain above, so a document with both KPT and
            // this extract adds both sets of values to the same lists.
            Tags1 = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            if (Tags1.Count > 0)
            {
                XmlNodeList qq = null;
                List<XmlNode> Zn = new List<XmlNode>();

                // In this format, parcels come from land_record elements. No progress text is
                // shown for them.
                qq = xmlFile.GetElementsByTagName("land_record");
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        // Parcel numbers are read with GetTextChildNode and a bare cad_number, not
                        // with the object/common_data path used for buildings.
                        string kadastrNomer = GetTextChildNode(TT, @"cad_number");
                        Parcels.Add(kadastrNomer);                        
                    }
                }

                // All three object record kinds are gathered without a type filter, in the order
                // building, construction, unfinished.
                qq = xmlFile.GetElementsByTagName("build_record");
                if (qq.Count > 0)
                {
                    foreach (XmlNode pp in qq)
                    {
                        Zn.Add(pp);
                    }
                }
                
                qq = xmlFile.GetElementsByTagName("construction_record");
                if (qq.Count > 0)
                {
                    foreach (XmlNode pp in qq)
                    {
                        Zn.Add(pp);
                    }
                }

                qq = xmlFile.GetElementsByTagName("object_under_construction_record");
                if (qq.Count > 0)
                {
                    foreach (XmlNode pp in qq)
                    {
                        Zn.Add(pp);
                    }
                }
               
                // Zn may mix the three kinds, and each gives one OKSs entry from the same relative
                // path.
                if (Zn.Count > 0)
                {
                    int kolvo_Realty = qq.Count;
                    int nnn = 0;
                    string XXX = "";
                    foreach (XmlNode ZZ in Zn)
                    {
                        nnn++;
                        fw.ShowText("Идет анализ XML");
                        XXX = GetTextNode(ZZ, @"object/common_data/cad_number");                        
                        OKSs.Add(XXX);

                    }
                }

                // Block numbers are read from the text of the vellenixl_number child, as in
                // _GetXMLListOKS. They are appended after any blocks found in the KPT branch.
                qq = xmlFile.GetElementsByTagName("vellenixl_block");                
                if (qq.Count > 0)
                {
                    foreach (XmlNode TT in qq)
                    {
                        fw.ShowText("Идет анализ XML");
                        string nm = GetTextNode(TT, @"vellenixl_number");
                        Kvartals.Add(nm);
                    }
                }
                
            }

        }




    }
}
