/*
 * Imports objects from a cadastral XML document already loaded in xmlFile into a fund (curZUDFile)
 * and into a project the user picks in a dialog, then can write the resulting regions into map
 * tables. A branch is chosen by element name: KPT for the older schema and
 * extract_vellenixl_plan_territory for the newer one. Each branch follows the same order: land
 * plots in two passes, then buildings, then bounds, blocks and zones, plus OMS points in the older
 * branch only. Plots and buildings go to a pair of helpers, one given the fund and one given the
 * project, and each helper also gets the matching string array (Parcels, OKSs and so on). A wait
 * window shows progress throughout and is hidden before a summary box is shown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Сохраняет выбранные в тексте KPT2 кадастровые выписки в ZUD
        /// </summary>
        /// <param name="xmlcopy">Сохранять оригинал или упрощать</param>
        /// <param name="maxpoint">Максимальная кол-во точек, для упрощения штриха</param>
        /// <param name="FileId">ID файла выписки</param>
        /// <param name="curZUDFile">Фонд, куда сохраняем</param>
        private void _SaveXMLKPT(bool xmlcopy, int maxpoint, long FileId, ALLFileInfoItem curZUDFile, allWaitImport fw, 
                                string[] Parcels, string[] OKSs, string[] Kvartals, string[] Zones, string[] OMSs, string[] Bounds, clsRegister._frmImportKPT ff)
        {
            // The KVZU list is looked up here but never processed; only the KPT and
            // extract_vellenixl_plan_territory roots choose a branch below. If a file carries both
            // roots, both branches run and the summary box is shown twice.
            XmlNodeList xmlObject = xmlFile.GetElementsByTagName("KVZU");
            // GetElementsByTagName searches the whole document, so a non-zero count means the tag
            // appears anywhere in it, not only as the root. The two counts below are what select
            // the branches.
            XmlNodeList xmlObject1 = xmlFile.GetElementsByTagName("KPT");
            XmlNodeList xmlObjectKPT5 = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            ALLProjectInfoItem[] prjs = curZUDFile.GetProjectList();
            ALLProjectInfoItem curProject = null;
            // The fund is handed to the dialog before it is shown, and the project chosen there
            // becomes curProject. If the dialog closes with anything but OK, nothing is imported
            // and no summary appears.
            _KPTOperationImport frm = new _KPTOperationImport();
            frm.File = curZUDFile;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // In the older branch the fund importers fill isParam and isPPoint by reference.
                // isParam is then passed by value to the matching project importer, so each
                // project call sees the value left by the fund call just before it.
                bool isParam = false;
                bool isPPoint = false;
                curProject = frm.Project;
#region KPT2
                // Older schema branch: Parcel, ObjectRealty, Bound, VellenixlBlock, Zone and
                // OMSPoint elements are read from anywhere in the document, in that order.
                if (xmlObject1.Count > 0)
                {
                    // The variable is reused for each tag list in turn. After this line it no
                    // longer holds the KPT list, which was only needed for the count check above.
                    xmlObject1 = xmlFile.GetElementsByTagName("Parcel");
                    if (xmlObject1.Count > 0)
                    {
                        int Count = xmlObject1.Count;
                        int N = 0;
                        // First pass: every Parcel whose Name child is neither 03 nor 04 goes to
                        // the plain importers. A Parcel with no Name child keeps the default 01
                        // and lands here; if there are several Name children, the last one wins.
                        // Example: Name 05 is imported in this pass, while Name 03 is skipped here
                        // and handled in the second pass.
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            N++;
                            fw.ShowText("Идет импорт XML - " + N + " из " + Count);
                            string xmlName = "01";
                            foreach (XmlNode ch in xmlItem.ChildNodes)
                            {
                                if (ch.Name == "Name")
                                    xmlName = ch.InnerText;
                            }
                            if ((xmlName != "03") & (xmlName != "04"))
                            {
                                string xmlCadNum = xmlItem.Attributes["VellenixlNumber"].Value;
                                _GetObjectKPT2015KPT(xmlItem, FileId, maxpoint, curZUDFile, Parcels, ref isParam, ref isPPoint);
                                _GetObjectKPTProject2015KPT(xmlItem, FileId, maxpoint, curProject, Parcels, isParam);
                            }
                        }
                        // Second pass over the same node list, with N reset so progress restarts
                        // at 1 of Count. Only parcels with Name 03 or 04 are imported, through the
                        // Child importers, so they run after the first pass has processed every
                        // other parcel.
                        N = 0;
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            N++;
                            fw.ShowText("Идет импорт XML - " + N + " из " + Count);
                            string xmlName = "01";
                            foreach (XmlNode ch in xmlItem.ChildNodes)
                            {
                                if (ch.Name == "Name")
                                    xmlName = ch.InnerText;
                            }
                            if ((xmlName == "03") | (xmlName == "04"))
                            {
                                string xmlCadNum = xmlItem.Attributes["VellenixlNumber"].Value;
                                _GetObjectKPTChild2015KPT(xmlItem, FileId, maxpoint, curZUDFile, Parcels, ref isParam, ref isPPoint);
                                _GetObjectKPTChildProject2015KPT(xmlItem, FileId, maxpoint, curProject, Parcels, isParam);
                            }
                        }
                        // When parcel export is switched on in the import form, the numbers from
                        // GetParcels are looked up in the chosen project. Numbers for which the
                        // lookup yields null are skipped.
                        if (((clsRegister._frmImportKPT)ff).ImportParcel)
                        {
                            List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
                            string[] nums = ((clsRegister._frmImportKPT)ff).GetParcels();
                            foreach (string cad in nums)
                            {
                                ALLObjectInfoItem item = curProject.GetObjectByCadNum(cad, true);
                                if (item != null)
                                    obj.Add(item);
                            }
                            actListRegion reg;
                            actListRegion reg1;
                            // GetRegions fills two region lists from the found objects. Both are
                            // made visible, but only the first list's CountRegion decides whether
                            // anything is written.
                            RegCommon.GetRegions(obj.ToArray(), out reg, out reg1, true);
                            reg.Visible = reg1.Visible = true;
                            string MapDir = MI.GetMapDirDefaultLocal();
                            if (reg.CountRegion != 0)
                            {
                                // Regions go through tempMIF.mif in the local map folder, which
                                // every export in this method writes to. The erase call on the
                                // target table runs before the add call, and both use the same
                                // object array and table.
                                RegConvert.ExportToMIF(reg, MapDir + "tempMIF.mif", false);
                                RegConvert.EraseObjectToTab(((clsRegister._frmImportKPT)ff).ImportParcelFile, obj.ToArray(), false);
                                RegConvert.AddObjectToTab(((clsRegister._frmImportKPT)ff).ImportParcelFile, MapDir + "tempMIF.mif", false);
                            }
                        }
                    }
                    #region ОКС
                    // maxPar starts at 0 and is passed by reference to both building importers for
                    // every ObjectRealty. The value each call leaves is what the next call
                    // receives; it is never reset between items.
                    xmlObject1 = xmlFile.GetElementsByTagName("ObjectRealty");
                    int maxPar = 0;
                    if (xmlObject1.Count > 0)
                    {
                        int Count = xmlObject1.Count;
                        int N = 0;
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            N++;
                            fw.ShowText("Идет импорт XML - " + N + " из " + Count);
                            XmlNode xmlItemChild = null;
                            // The last child named Building, Construction or Uncompleted is kept.
                            // An ObjectRealty with none of them leaves xmlItemChild null, and the
                            // attribute read below then throws a NullReferenceException.
                            foreach (XmlNode ch in xmlItem.ChildNodes)
                            {
                                if (ch.Name == "Building")
                                    xmlItemChild = ch;
                                if (ch.Name == "Construction")
                                    xmlItemChild = ch;
                                if (ch.Name == "Uncompleted")
                                    xmlItemChild = ch;
                            }
                            // The vellenixl number read here is not passed on; only xmlItem
                            // reaches the importers.
                            string cc = xmlItemChild.Attributes["VellenixlNumber"].Value;
                            // The whole ObjectRealty node is passed to both importers, not the
                            // child chosen above.
                            GetBuildingKPTKPT(xmlItem, FileId, maxpoint, curZUDFile, OKSs, ref maxPar, ref isParam, ref isPPoint);
                            GetBuildingProjectKPT(xmlItem, FileId, maxpoint, curProject, OKSs, ref maxPar, isParam);
                        }
                        // Same export as for parcels, but using GetOKSs and ImportOKSFile, with
                        // objects again looked up in the project.
                        if (((clsRegister._frmImportKPT)ff).ImportOKS)
                        {
                            List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
                            string[] nums = ((clsRegister._frmImportKPT)ff).GetOKSs();
                            foreach (string cad in nums)
                            {
                                ALLObjectInfoItem item = curProject.GetObjectByCadNum(cad, true);
                                if (item != null)
                                    obj.Add(item);
                            }
                            actListRegion reg;
                            actListRegion reg1;
                            RegCommon.GetRegions(obj.ToArray(), out reg, out reg1, true);
                            reg.Visible = reg1.Visible = true;
                            string MapDir = MI.GetMapDirDefaultLocal();
                            if (reg.CountRegion != 0)
                            {
                                RegConvert.ExportToMIF(reg, MapDir + "tempMIF.mif", false);
                                RegConvert.EraseObjectToTab(((clsRegister._frmImportKPT)ff).ImportOKSFile, obj.ToArray(), false);
                                RegConvert.AddObjectToTab(((clsRegister._frmImportKPT)ff).ImportOKSFile, MapDir + "tempMIF.mif", false);
                            }
                        }
                    }
                    #endregion
#region ОМС и территории
                    // Bound, Zone and OMSPoint nodes each go to a single importer. It receives the
                    // fund, its array and the form's flag and target file, but no project. The
                    // export step for these kinds therefore sits with the helper, unlike the
                    // inline export used for parcels and buildings.
                    xmlObject1 = xmlFile.GetElementsByTagName("Bound");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт границ");
                        foreach (XmlNode xmlItem in xmlObject1)
                            _GetBound2015(xmlItem, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                    }
                    // A VellenixlBlock can have several children, and the importer is called once
                    // per child named SpatialData. A block with two SpatialData children is
                    // therefore imported twice, and one with none is skipped.
                    xmlObject1 = xmlFile.GetElementsByTagName("VellenixlBlock");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт кварталов");
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            foreach (XmlNode node in xmlItem.ChildNodes)
                                if (node.Name == "SpatialData")
                                {
                                    // Only the SpatialData child is passed. The block's vellenixl
                                    // number comes from the parent element's attribute; if that
                                    // attribute is missing, the lookup throws.
                                    _GetKK2015(node, FileId, maxpoint, curZUDFile, xmlItem.Attributes["VellenixlNumber"].Value, Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                                }
                        }
                    }
                    xmlObject1 = xmlFile.GetElementsByTagName("Zone");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт территориальных зон");
                        foreach (XmlNode xmlItem in xmlObject1)
                            _GetZone2015(xmlItem, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                    }
                    // OMS points are imported only in this older branch.
                    xmlObject1 = xmlFile.GetElementsByTagName("OMSPoint");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт ОМС");
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            bool isNew = _GetOMSPoint2015(xmlItem, FileId, maxpoint, curZUDFile, OMSs, ff.ImportOMS, ff.ImportOMSFile);
                        }
                    }                   
#endregion                        
                    // The wait window is hidden before the modal summary. The counts are the
                    // lengths of the arrays passed in, not the number of nodes found or imported.
                    // For example, a Parcels array of length 3 prints 3 even if the file holds 10
                    // Parcel elements.
                    fw.Hide();
                    MessageBox.Show("Импорт завершен:" + Environment.NewLine +
                                    "земельные участки - " + Parcels.Length + Environment.NewLine +
                                    "ОКС - " + OKSs.Length + Environment.NewLine +
                                    "KK - " + Kvartals.Length + Environment.NewLine +
                                    "ОМС - " + OMSs.Length + Environment.NewLine +
                                    "границы MO - " + Bounds.Length + Environment.NewLine +
                                    "границы ТЗ - " + Zones.Length, "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
#endregion
#region KPT5
                // Newer schema branch: land plots are land_record elements, and their kind comes
                // from the object/subtype/code text path instead of a Name child.
                if (xmlObjectKPT5.Count > 0)
                {
                    xmlObject = xmlFile.GetElementsByTagName("land_record");
                    if (xmlObject.Count > 0)
                    {
                        int Count = xmlObject.Count;
                        int N = 0;
                        foreach (XmlNode xmlItem in xmlObject)
                        {
                            N++;
                            fw.ShowText("Идет импорт XML - " + N + " из " + Count);
                            // A record whose code comes back empty from GetTextNode is excluded
                            // here. Because empty is neither 03 nor 04, it is excluded from the
                            // second pass too. In the older branch, by contrast, a missing Name
                            // defaults to 01 and is imported.
                            string xmlName = GetTextNode(xmlItem, "object/subtype/code");                            
                            if ((xmlName != "03") & (xmlName != "04") & (xmlName != string.Empty))
                            {
                                // The project importer here takes neither FileId nor isParam, so
                                // no flags pass between the fund and project calls in this branch.
                                _GetObjectKPT2018(xmlItem, FileId, maxpoint, curZUDFile, Parcels);
                                _GetObjectKPTProject2018(xmlItem, maxpoint, curProject, Parcels);
                            }
                        }
                        // Second pass, as in the older branch: records coded 03 or 04 go through
                        // the Child importers after the first pass has handled all others.
                        N = 0;
                        foreach (XmlNode xmlItem in xmlObject)
                        {
                            N++;
                            fw.ShowText("Идет импорт XML - " + N + " из " + Count);
                            string xmlName = GetTextNode(xmlItem, "object/subtype/code");
                            if ((xmlName == "03") | (xmlName == "04"))
                            {
                                _GetObjectKPTChild2018(xmlItem, FileId, maxpoint, curZUDFile, Parcels);
                                _GetObjectKPTChildProject2018(xmlItem, maxpoint, curProject, Parcels);
                            }
                        }
                        // Here the selected numbers are looked up in the fund (curZUDFile), not in
                        // the project as in the older branch. The rest of the export works the
                        // same way.
                        if (((clsRegister._frmImportKPT)ff).ImportParcel)
                        {
                            List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
                            string[] nums = ((clsRegister._frmImportKPT)ff).GetParcels();
                            foreach (string cad in nums)
                            {
                                ALLObjectInfoItem item = curZUDFile.GetObjectByCadNum(cad, true);
                                if (item != null)
                                    obj.Add(item);
                            }
                            actListRegion reg1;
                            actListRegion reg2;
                            RegCommon.GetRegions(obj.ToArray(), out reg1, out reg2, true);
                            reg1.Visible = reg2.Visible = true;
                            string MapDir = MI.GetMapDirDefaultLocal();
                            if (reg1.CountRegion != 0)
                            {
                                RegConvert.ExportToMIF(reg1, MapDir + "tempMIF.mif", false);
                                RegConvert.EraseObjectToTab(((clsRegister._frmImportKPT)ff).ImportParcelFile, obj.ToArray(), false);
                                RegConvert.AddObjectToTab(((clsRegister._frmImportKPT)ff).ImportParcelFile, MapDir + "tempMIF.mif", false);
                            }
                        }
                    }
#region ОКС
                    // Building, construction and under-construction records are copied from their
                    // node lists into three separate lists. Each kind is then imported as its own
                    // group, in that fixed order, with its own progress text and counter.
                    List<XmlNode> building_records = new List<XmlNode>();
                    List<XmlNode> constr_records = new List<XmlNode>();
                    List<XmlNode> onstr_records = new List<XmlNode>();
                    XmlNodeList xmlObject5 = xmlFile.GetElementsByTagName("build_record");
                    if (xmlObject5 != null)
                    {
                        if (xmlObject5.Count > 0)
                        {
                            foreach (XmlNode xmlItem in xmlObject5)
                            {
                                building_records.Add(xmlItem);
                            }
                        }
                    }
                    XmlNodeList cons_list = xmlFile.GetElementsByTagName("construction_record");
                    if (cons_list != null)
                    {
                        if (cons_list.Count > 0)
                        {
                            foreach (XmlNode xmlItem in cons_list)
                            {
                                constr_records.Add(xmlItem);
                            }
                        }
                    }
                    XmlNodeList onstr_list = xmlFile.GetElementsByTagName("object_under_construction_record");
                    if (onstr_list != null)
                    {
                        if (onstr_list.Count > 0)
                        {
                            foreach (XmlNode xmlItem in onstr_list)
                            {
                                onstr_records.Add(xmlItem);
                            }
                        }
                    }

                    // One maxPar counter runs through all three groups by reference, so its value
                    // carries over from buildings to constructions to objects under construction.
                    int maxPar = 0;
                    if (building_records != null)
                    {
                        if (building_records.Count > 0)
                        {
                            int Count = building_records.Count;
                            int N = 0;

                            foreach (XmlNode xmlItem in building_records)
                            {
                                N++;
                                fw.ShowText("Идет импорт зданий - " + N + " из " + Count);
                                // The two bool arguments tell the groups apart: true,false for
                                // build_record, false,false for construction_record and false,true
                                // for object_under_construction_record. The two null arguments are
                                // the same in every call.
                                GetBuildingKPT2(xmlItem, null, null, FileId, maxpoint, curZUDFile, OKSs, true, false, ref maxPar);
                                GetBuildingProjectKPT2(xmlItem, maxpoint, curProject, OKSs, true, false, ref maxPar);
                                
                            }
                        }
                    }
                    if(constr_records != null)
                    {
                        if(constr_records.Count > 0)
                        {
                            int Count = constr_records.Count;
                            int N = 0;
                            foreach(XmlNode xmlItem in constr_records)
                            {
                                N++;
                                fw.ShowText("Идет импорт сооружений - " + N + " из " + Count);
                                GetBuildingKPT2(xmlItem, null, null, FileId, maxpoint, curZUDFile, OKSs, false, false, ref maxPar);
                                GetBuildingProjectKPT2(xmlItem, maxpoint, curProject, OKSs, false, false, ref maxPar);
                            }    
                        }
                    }
                    if(onstr_records != null)
                    {
                        if(onstr_records.Count > 0)
                        {
                            int Count = onstr_records.Count;
                            int N = 0;
                            foreach(XmlNode xmlItem in onstr_records)
                            {
                                N++;
                                fw.ShowText("Идет импорт ОНС - " + N + " из " + Count);
                                GetBuildingKPT2(xmlItem, null, null, FileId, maxpoint, curZUDFile, OKSs, false, true, ref maxPar);
                                GetBuildingProjectKPT2(xmlItem, maxpoint, curProject, OKSs, false, true, ref maxPar);
                            }
                        }
                    }
                    // This export runs even if the file had no building records, because it sits
                    // outside the group checks, unlike the older branch. It uses the numbers from
                    // GetOKSs looked up in the fund.
                    if (((clsRegister._frmImportKPT)ff).ImportOKS)
                    {
                        List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
                        string[] nums = ((clsRegister._frmImportKPT)ff).GetOKSs();
                        foreach (string cad in nums)
                        {
                            ALLObjectInfoItem item = curZUDFile.GetObjectByCadNum(cad, true);
                            if (item != null)
                                obj.Add(item);
                        }
                        actListRegion reg1;
                        actListRegion reg2;
                        RegCommon.GetRegions(obj.ToArray(), out reg1, out reg2, true);
                        reg1.Visible = reg2.Visible = true;
                        string MapDir = MI.GetMapDirDefaultLocal();
                        if (reg1.CountRegion != 0)
                        {
                            RegConvert.ExportToMIF(reg1, MapDir + "tempMIF.mif", false);
                            RegConvert.EraseObjectToTab(((clsRegister._frmImportKPT)ff).ImportOKSFile, obj.ToArray(), false);
                            RegConvert.AddObjectToTab(((clsRegister._frmImportKPT)ff).ImportOKSFile, MapDir + "tempMIF.mif", false);
                        }
                    }
#endregion
                    // Settlement and municipal boundary records both use _GetBound2018 and differ
                    // only in the first string argument. Both get the same Bounds array and the
                    // same bound file from the form.
                    xmlObject1 = xmlFile.GetElementsByTagName("inhabited_locality_boundary_record");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт границ");
                        foreach (XmlNode xmlItem in xmlObject1)
                            _GetBound2018("b_object_inhabited_locality_boundary", xmlItem, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                    }
                    xmlObject1 = xmlFile.GetElementsByTagName("municipal_boundary_record");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт границ");
                        foreach (XmlNode xmlItem in xmlObject1)
                            _GetBound2018("b_object_municipal_boundary", xmlItem, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                    }

                    // As in the older branch, the importer is called once per spatial_data child.
                    // Here the block number is read from the vellenixl_number child element via
                    // GetTextNode, not from an attribute.
                    xmlObject1 = xmlFile.GetElementsByTagName("vellenixl_block");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт кварталов");
                        foreach (XmlNode xmlItem in xmlObject1)
                        {
                            foreach (XmlNode node in xmlItem.ChildNodes)
                                if (node.Name == "spatial_data")
                                {
                                    _GetKK2018(node, FileId, maxpoint, curZUDFile, GetTextNode(xmlItem, "vellenixl_number"), Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                                }
                        }
                    }

                    // Zones come from zones_and_territories_record elements. This branch imports
                    // no OMS points.
                    xmlObject1 = xmlFile.GetElementsByTagName("zones_and_territories_record");
                    if (xmlObject1.Count > 0)
                    {
                        fw.ShowText("Импорт территориальных зон");
                        foreach (XmlNode xmlItem in xmlObject1)
                            _GetZone2018(xmlItem, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                    }

                    // Same summary as the older branch. The OMS line still prints the length of
                    // OMSs, although this branch imports no OMS points.
                    fw.Hide();
                    MessageBox.Show("Импорт завершен:" + Environment.NewLine +
                                    "земельные участки - " + Parcels.Length + Environment.NewLine +
                                    "ОКС - " + OKSs.Length + Environment.NewLine +
                                    "KK - " + Kvartals.Length + Environment.NewLine +
                                    "ОМС - " + OMSs.Length + Environment.NewLine +
                                    "границы MO - " + Bounds.Length + Environment.NewLine +
                                    "границы ТЗ - " + Zones.Length, "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
        }
    }
}
