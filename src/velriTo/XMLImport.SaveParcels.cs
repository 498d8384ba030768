/*
 * Imports cadastral XML that is already loaded into the xmlFile field into the open file object
 * curZUDFile, picking exactly one reader per document by probing marker tag names from the newest
 * format to the oldest. _SaveKPParcels handles documents that carry only boundaries and zones.
 * _SaveXMLParcels handles extracts that also hold parcels, blocks and reference points. Each
 * branch gathers nodes by tag name, hands each node to a generation-specific helper together with
 * FileId, maxpoint, curZUDFile, one target array and the form's import flag and file for that
 * layer, then hides the wait window fw and shows a summary. Parcels are always imported in two
 * passes so that kinds "03" and "04" come last, and when the form asks for it the parcel map table
 * is rebuilt from a temporary MIF. GetCodeVidObject gives the two-digit kind codes that those
 * passes compare against.
 */
using System;
using kiCommonType;
using System.Xml;
using garveRo;
using aldeLia;

namespace velriTo
{
    public partial class XMLImport
    {

        #region Сохранение в базу
        //Импорт КПТ
        private void _SaveKPParcels(bool xmlcopy, int maxpoint, long FileId, ALLFileInfoItem curZUDFile, kiCommonType.allWaitImport fw,
         string[] Parcels, string[] OKSs, string[] Kvartals, string[] Zones, string[] OMSs, string[] Bounds, clsRegister._frmImportKPT ff)
        {
            // Only one generation branch runs per call. The checks go newest first, so a file that
            // carries tags of several generations is read by the newest matching branch.
            XmlNodeList KPZUs = xmlFile.GetElementsByTagName("KVZU");
            // Each list is gathered over the whole document at any depth and matched by element
            // name, so a marker tag nested anywhere is enough to select its branch.
            XmlNodeList KPTs = xmlFile.GetElementsByTagName("KPT");            
            // The older format has two root spellings. Either one selects the 2014 branch below.
            XmlNodeList KPTs_old = xmlFile.GetElementsByTagName("Region_Cadastr");
            XmlNodeList KPTs_old_2 = xmlFile.GetElementsByTagName("Region_Cadastr_Vidimus_KV");
            //выбираем зоны
            XmlNodeList Zon2021 = xmlFile.GetElementsByTagName("zones_and_territories_record");
            // The two 2022 markers. The boundary extract is tested before the zone extract in this
            // method, so a document holding both is read as a boundary extract here.
            XmlNodeList ZonesALL = xmlFile.GetElementsByTagName("extract_about_zone");
            XmlNodeList BoundsALL = xmlFile.GetElementsByTagName("extract_about_boundary");
            

            //2022
            if (BoundsALL.Count > 0)
            {

                //губера
                XmlNodeList ZonesNode = xmlFile.GetElementsByTagName("zones_and_territories");
                // The Count check keeps the progress text from appearing when the tag is absent.
                // Each zones_and_territories element is passed whole and goes to the Zones array.
                if (ZonesNode.Count > 0)
                {
                    // The text is set once before the loop, so the boundary and zone loops show no
                    // per-item progress, unlike the parcel loops in _SaveXMLParcels.
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                        _GetZone2022("b_object_inhabited_locality_boundary", zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                // The same variable is reused for a second tag list. Every boundary_record is
                // offered to the helper twice, first under "municipal_boundary" and then under
                // "inhabited_locality_boundary", and both calls add to the Bounds array.
                ZonesNode = xmlFile.GetElementsByTagName("boundary_record");
                if (ZonesNode.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                    {
                        // Both calls receive every record. This loop applies no filter of its own,
                        // so any choice between the two kinds is left to the helper.
                        _GetZone2022_2("municipal_boundary", zoneNode, FileId, maxpoint, curZUDFile, Bounds, ff.ImportZone, ff.ImportZoneFile);
                        _GetZone2022_2("inhabited_locality_boundary", zoneNode, FileId, maxpoint, curZUDFile, Bounds, ff.ImportZone, ff.ImportZoneFile);
                    }
                }

                // The wait window is hidden before the modal summary, which blocks until the user
                // presses OK.
                fw.Hide();
                // The land parcel count is shown even though this branch imports no parcels, so it
                // reports whatever the Parcels array already held when it was passed in.
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            if (ZonesALL.Count > 0)
            {

                //губера
                XmlNodeList ZonesNode = xmlFile.GetElementsByTagName("zones_and_territories");
                // Same first step as the boundary branch above. Locality boundaries inside
                // zones_and_territories go to the Zones array.
                if (ZonesNode.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                        _GetZone2022("b_object_inhabited_locality_boundary", zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                // Coastline surveying records are read only in this branch, and they add to Zones
                // rather than Bounds.
                ZonesNode = xmlFile.GetElementsByTagName("zone_territory_coastline_surveying");
                if (ZonesNode.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                        _GetZone2022_2("coastline", zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                fw.Hide();
                // The counts are lengths of arrays passed in by value. No helper call can change
                // them, so the summary always repeats the lengths the caller supplied.
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2015
            if (KPTs.Count > 0)
            {
                // The 2015 block plan branch of this method imports boundaries first and then
                // territorial zones. Parcels are not read here.
                XmlNodeList Bounds_2015 = xmlFile.GetElementsByTagName("Bound");
                if (Bounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode bound in Bounds_2015)
                        _GetBound2015(bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                // The variable is reused for Zone elements. Any Zone element in the document is
                // taken, whatever its parent.
                Bounds_2015 = xmlFile.GetElementsByTagName("Zone");
                if (Bounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт территориальных зон");
                    foreach (XmlNode zoneNode in Bounds_2015)
                        _GetZone2015(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                fw.Hide();
                // The summary opens with an empty line in the place where the other branches list
                // the parcel count.
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                        + System.Environment.NewLine
                        + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                        + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2014
            if (KPTs_old.Count > 0 | KPTs_old_2.Count > 0)
            {
                // The 2014 branch sets no progress text, so fw keeps whatever text it showed
                // before this call.
                XmlNodeList Bounds_old = xmlFile.GetElementsByTagName("Bound");
                if (Bounds_old.Count > 0)
                {
                    foreach (XmlNode bound in Bounds_old)
                        _GetBound2014(bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                // Zones follow boundaries, the same order as in the 2015 branch.
                XmlNodeList Zones_old = xmlFile.GetElementsByTagName("Zone");
                if (Zones_old.Count > 0)
                {
                    foreach (XmlNode zoneNode in Zones_old)
                        _GetZone2014(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }


                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                        + System.Environment.NewLine
                        + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                        + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2021
            if (Zon2021.Count > 0)
            {                
                // The 2021 branch reads only the zones_and_territories_record list that was
                // gathered at the top of the method. Bounds is only reported.
                fw.ShowText("Импорт территориальных зон");
                foreach (XmlNode zoneNode in Zon2021)
                    _GetZone2021(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                // Hidden after the loop finishes, so the text stays on screen while the zone
                // records are processed.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                        + System.Environment.NewLine
                        + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                        + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        //Импорт выписок
        private void _SaveXMLParcels(bool xmlcopy, int maxpoint, long FileId, ALLFileInfoItem curZUDFile, kiCommonType.allWaitImport fw, 
            string[] Parcels, string[] OKSs, string[] Kvartals, string[] Zones, string[] OMSs, string[] Bounds, clsRegister._frmImportKPT ff)
        {
            //выбираем выписки ЕГРН
            XmlNodeList KPZUs = xmlFile.GetElementsByTagName("KPZU");
            // Separate markers for two extract kinds. Either one selects the 2015 extract branch
            // further down.
            XmlNodeList KVZUs = xmlFile.GetElementsByTagName("KVZU");
            XmlNodeList KPTs = xmlFile.GetElementsByTagName("KPT");
            // This marker selects the 2018 branch. It is tested after the 2021 branch, so a
            // document that also carries a 2021 marker is read by the 2021 branch.
            XmlNodeList KPTPs = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            XmlNodeList ALLInfo = xmlFile.GetElementsByTagName("extract_about_property_land");
            // Fallback marker. When the first tag is absent the second list stands in for it, so
            // either tag selects the 2021 branch.
            if (ALLInfo.Count == 0)
                ALLInfo = xmlFile.GetElementsByTagName("extract_base_params_land");
            XmlNodeList KPTs_old = xmlFile.GetElementsByTagName("Region_Cadastr");
            XmlNodeList KPTs_old_2 = xmlFile.GetElementsByTagName("Region_Cadastr_Vidimus_KV");

            // In this method the zone extract is tested before the boundary extract, the reverse
            // of _SaveKPParcels. A document holding both is read as a zone extract here.
            XmlNodeList extract_about_boundary = xmlFile.GetElementsByTagName("extract_about_boundary");
            XmlNodeList extract_about_zone = xmlFile.GetElementsByTagName("extract_about_zone");

            //2022
            if (extract_about_zone.Count > 0)
            {

                //губера
                XmlNodeList ZonesNode = xmlFile.GetElementsByTagName("zones_and_territories");
                // Same zone steps as the 2022 zone branch of _SaveKPParcels. Both lists add to the
                // Zones array.
                if (ZonesNode.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                        _GetZone2022("b_object_inhabited_locality_boundary", zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                // Coastline records go through the second zone reader with the "coastline" type
                // string.
                ZonesNode = xmlFile.GetElementsByTagName("zone_territory_coastline_surveying");
                if (ZonesNode.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode zoneNode in ZonesNode)
                        _GetZone2022_2("coastline", zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                fw.Hide();
                // This summary lists five counts, all taken from the lengths of the arrays that
                // were passed in.
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2022
            if (extract_about_boundary.Count > 0)
            {
                // Only municipal_boundary elements are read in this branch, wherever they sit in
                // the document. Each one goes to the Bounds array.
                XmlNodeList Bounds_2021 = xmlFile.GetElementsByTagName("municipal_boundary");
                if (Bounds_2021.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode bound in Bounds_2021)
                        _GetBound2022("b_object_inhabited_locality_boundary", bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                // The summary follows the same pattern as every other branch.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2021
            if (ALLInfo.Count > 0)
            {
                // Both lists cover the whole document. land_record drives both passes below.
                XmlNodeList ALLPars = xmlFile.GetElementsByTagName("land_record");
                // The whole right_record list is passed unchanged to every first-pass call.
                // Records handled in the second pass do not receive it.
                XmlNodeList ALLRt = xmlFile.GetElementsByTagName("right_record");
                if (ALLPars.Count > 0)
                {
                    // Nz is the total shown in the progress text. With 250 records, k runs from "1
                    // из 250" to "250 из 250" in each pass, so the counter is shown twice.
                    int Nz = ALLPars.Count;
                    int k = 0;
                    foreach (XmlNode ParcelNodes in ALLPars)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());

                        // The code is read from a path relative to each land_record, so only that
                        // record's own object/subtype/code is consulted.
                        string cod = GetTextNode(ParcelNodes, "object/subtype/code");
                        // First pass: whole parcels only. Codes "03" and "04" are left for the
                        // second pass, and a record with no subtype code is skipped in both
                        // passes.
                        if (cod != "03" && cod != "04" && cod != string.Empty)
                            _GetObjectVP2018(ParcelNodes, ALLRt, FileId, maxpoint, curZUDFile, Parcels);
                    }
                    // The counter is reset so that the second pass again counts from 1 up to Nz.
                    k = 0;
                    // Second pass over the same land records. It imports only codes "03" and "04"
                    // through the child routine. The first pass has already imported every other
                    // parcel, so children are always handled after those parcels.
                    foreach (XmlNode ParcelNodes in ALLPars)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());

                        // A record whose code is empty matches neither test and is never imported.
                        string cod = GetTextNode(ParcelNodes, "object/subtype/code");
                        if (cod == "03" || cod == "04")
                            _GetObjectKPTChild2018(ParcelNodes, FileId, maxpoint, curZUDFile, Parcels);
                    }

                    //импортим из МИФ
                    if (ff.ImportParcel)
                    {
                        
                        
                        // Objects are collected in the order the form lists them. A number that
                        // appears twice in that list is looked up and added twice.
                        System.Collections.Generic.List<ALLObjectInfoItem> objs = new System.Collections.Generic.List<ALLObjectInfoItem>();
                        // The map layer is rebuilt only for the vellenixl numbers the form lists.
                        // A number that does not resolve to an object in the open file is dropped
                        // silently.
                        foreach (string cadNum in ff.GetParcels())
                        {
                            // Lookup runs against curZUDFile after both passes, so parcels
                            // imported just now can be found.
                            ALLObjectInfoItem ik = curZUDFile.GetObjectByCadNum(cadNum, true);
                            if (ik != null)
                                objs.Add(ik);
                        }
                        allCommonTypeObmen.actListRegion regs;
                        allCommonTypeObmen.actListRegion regsca;
                        // Outlines are built from the resolved objects and returned through the
                        // two out lists. Only regs is used for export below.
                        bool Good1 = RegCommon.GetRegions(objs.ToArray(), out regs, out regsca, true);
                        regsca.Visible = regs.Visible = true;
                        // The result of GetRegions is overwritten here, so it never affects
                        // whether the map layer is written. Only regs.CountRegion below decides
                        // that.
                        Good1 = true;

                        //конпируем tab и mif и лепим 
                        string map_path = MI.GetMapDirDefaultLocal();
                        // Nothing is written when no outlines come back. In that case the old
                        // records in the parcel table also stay in place.
                        if (regs.CountRegion != 0)
                        {
                            // Order matters: first export the outlines to the temporary MIF, then
                            // erase the existing records of the same objects from the target TAB,
                            // then append from the MIF. Skipping the erase leaves each parcel in
                            // the table twice after a reimport.
                            RegConvert.ExportToMIF(regs, map_path + "tempMIF.mif", false);
                            // Erase works on the same objs array whose outlines went into the MIF,
                            // so exactly the objects being re-added are removed first.
                            RegConvert.EraseObjectToTab(ff.ImportParcelFile, objs.ToArray(), false);
                            // Appends from the same temporary file that ExportToMIF wrote just
                            // above.
                            RegConvert.AddObjectToTab(ff.ImportParcelFile, map_path + "tempMIF.mif", false);
                        }
                    }
                }
                // In this branch the wait window stays visible through the map table work and is
                // hidden only before the summary.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2018
            if (KPTPs.Count > 0 )
            {
                // The 2018 branch uses the same land_record tag as 2021, but its first-pass reader
                // gets no right records.
                XmlNodeList ALLPars = xmlFile.GetElementsByTagName("land_record");
                if (ALLPars.Count > 0)
                {
                    // Same progress scheme as the 2021 branch. Nz is shown in both passes.
                    int Nz = ALLPars.Count;
                    int k = 0;
                    foreach (XmlNode ParcelNodes in ALLPars)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());

                        // The filter is the same as in the 2021 branch. Kinds "03" and "04" are
                        // deferred, and records with an empty code are not imported.
                        string cod = GetTextNode(ParcelNodes, "object/subtype/code");
                        // Same two-pass order as the 2021 branch. Everything except codes "03" and
                        // "04" goes first, and records with an empty code are skipped.
                        if (cod != "03" && cod != "04" && cod != string.Empty)
                            _GetObjectKPT2018(ParcelNodes, FileId, maxpoint, curZUDFile, Parcels);
                    }
                    k = 0;
                    foreach (XmlNode ParcelNodes in ALLPars)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());

                        string cod = GetTextNode(ParcelNodes, "object/subtype/code");
                        if (cod == "03" || cod == "04")
                            _GetObjectKPTChild2018(ParcelNodes, FileId, maxpoint, curZUDFile, Parcels);
                    }

                    //импортим из МИФ
                    if (ff.ImportParcel)
                    {
                        
                        
                        // Same map table rebuild as the 2021 branch, limited to the numbers the
                        // form lists.
                        System.Collections.Generic.List<ALLObjectInfoItem> objs = new System.Collections.Generic.List<ALLObjectInfoItem>();
                        foreach (string cadNum in ff.GetParcels())
                        {
                            ALLObjectInfoItem ik = curZUDFile.GetObjectByCadNum(cadNum, true);
                            if (ik != null)
                                objs.Add(ik);
                        }
                        allCommonTypeObmen.actListRegion regs;
                        allCommonTypeObmen.actListRegion regsca;
                        bool Good1 = RegCommon.GetRegions(objs.ToArray(), out regs, out regsca, true);
                        regsca.Visible = regs.Visible = true;
                        Good1 = true;

                        //конпируем tab и mif и лепим 
                        string map_path = MI.GetMapDirDefaultLocal();
                        // With no outlines the temporary MIF is not written and the table is left
                        // unchanged.
                        if (regs.CountRegion != 0)
                        {
                            RegConvert.ExportToMIF(regs, map_path + "tempMIF.mif", false);
                            RegConvert.EraseObjectToTab(ff.ImportParcelFile, objs.ToArray(), false);
                            RegConvert.AddObjectToTab(ff.ImportParcelFile, map_path + "tempMIF.mif", false);
                        }
                    }
                }

                //выбираем границы
                XmlNodeList ALLBounds_2015 = xmlFile.GetElementsByTagName("inhabited_locality_boundary_record");
                // Inhabited locality boundaries are imported before municipal ones. Both go to
                // Bounds, and each record list gets its own type string.
                if (ALLBounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode bound in ALLBounds_2015)
                        _GetBound2018("b_object_inhabited_locality_boundary", bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }                

                // The variable is reused for municipal records.
                ALLBounds_2015 = xmlFile.GetElementsByTagName("municipal_boundary_record");
                if (ALLBounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode bound in ALLBounds_2015)
                        _GetBound2018("b_object_municipal_boundary", bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                //кварталы
                ALLBounds_2015 = xmlFile.GetElementsByTagName("vellenixl_block");
                // Blocks are imported after parcels and boundaries in this branch.
                if (ALLBounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    foreach (XmlNode bound1 in ALLBounds_2015)
                    {
                        // Only the spatial_data children of a block are passed on. The block's own
                        // vellenixl_number is read from the parent element, so a block with no
                        // spatial_data adds nothing.
                        foreach (XmlNode bound in bound1.ChildNodes)
                            if (bound.Name == "spatial_data")
                            {
                                // The block number is read once for each spatial_data child, so a
                                // block with two such children is passed to the helper twice with
                                // the same number.
                                _GetKK2018(bound, FileId, maxpoint, curZUDFile, GetTextNode(bound1, "vellenixl_number"), Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }

                //зоны
                ALLBounds_2015 = xmlFile.GetElementsByTagName("zones_and_territories_record");
                // The zone records of a 2018 plan go through the 2018 zone reader.
                if (ALLBounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт территориальных зон");
                    foreach (XmlNode zoneNode in ALLBounds_2015)
                        _GetZone2018(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                // Hidden only after every layer of the 2018 branch is done.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                        + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                        + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                        + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                        + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                        + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2015
            if (KVZUs.Count > 0 || KPZUs.Count > 0)
            {
                //земельные участки
                XmlNodeList ParcelNodes = xmlFile.GetElementsByTagName("Parcel");
                // The 2015 extract branch reads every Parcel element in the document in a single
                // pass, with no kind filter and no child routine.
                if (ParcelNodes.Count > 0)
                {                    
                    int Nz = ParcelNodes.Count;
                    int k = 0;
                    foreach (XmlNode ParcelNode in ParcelNodes)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());
                        // Each call adds to the Parcels array.
                        _GetObjectKVZU2015(ParcelNode, FileId, maxpoint, curZUDFile, Parcels);
                    }
                }
                // In this branch the wait window is hidden before the map layer is rebuilt, so the
                // MIF and TAB work runs with no progress shown.
                fw.Hide();
                //импортим из МИФ
                if (ff.ImportParcel)
                {
                    // Same rebuild steps as in the other branches, but they run after fw has been
                    // hidden.
                    allCommonTypeObmen.actListRegion regs;
                    allCommonTypeObmen.actListRegion regsca;
                    System.Collections.Generic.List<ALLObjectInfoItem> objs = new System.Collections.Generic.List<ALLObjectInfoItem>();
                    // The loop variable k is a string here. It shadows nothing because the int
                    // counter k above is scoped to the preceding if block.
                    foreach (string k in ff.GetParcels())
                    {
                        ALLObjectInfoItem ik = curZUDFile.GetObjectByCadNum(k, true);
                        if (ik != null)
                            objs.Add(ik);
                    }
                    bool Good1 = RegCommon.GetRegions(objs.ToArray(), out regs, out regsca, true);
                    regsca.Visible = regs.Visible = true;
                    Good1 = true;

                    //конпируем tab и mif и лепим 
                    string map_path = MI.GetMapDirDefaultLocal();
                    // A nonzero region count is the only gate. An empty form list gives no regions
                    // and so writes nothing.
                    if (regs.CountRegion != 0)
                    {
                        RegConvert.ExportToMIF(regs, map_path + "tempMIF.mif", false);
                        RegConvert.EraseObjectToTab(ff.ImportParcelFile, objs.ToArray(), false);
                        RegConvert.AddObjectToTab(ff.ImportParcelFile, map_path + "tempMIF.mif", false);
                    }
                }

                // Shown after the map table work, since the wait window is already hidden.
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //это 2015
            if (KPTs.Count > 0)
            {
                //земельные участки
                XmlNodeList ParcelNodes = xmlFile.GetElementsByTagName("Parcel");
                // The 2015 block plan branch of this method imports parcels, then boundaries,
                // blocks, zones and reference points.
                if (ParcelNodes.Count > 0)
                {
                    int Nz = ParcelNodes.Count;
                    int k = 0;
                    foreach (XmlNode ParcelNode in ParcelNodes)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());
                        // A parcel with no Name child keeps the default "01" and is treated as a
                        // whole parcel in the first pass.
                        string cod = "01";
                        // Only the direct children of the Parcel are scanned, so a Name element
                        // nested deeper is ignored.
                        foreach (XmlNode pn in ParcelNode.ChildNodes)
                        {
                            // When several Name children are present, the last one wins.
                            if(pn.Name=="Name")
                            {
                                // InnerText includes any text inside descendants and is not
                                // trimmed, so a value written as " 03" differs from "03" and goes
                                // to the first pass.
                                cod = pn.InnerText;
                            }
                        }
                        // Non-short-circuit & on two booleans gives the same result as &&, since
                        // both operands are plain comparisons.
                        if (cod != "03" & cod != "04")
                            _GetObjectKPT2015(ParcelNode, FileId, maxpoint, curZUDFile, Parcels);
                    }
                    // The counter is reset for the second pass, which shows the same Nz total.
                    k = 0;
                    foreach (XmlNode ParcelNode in ParcelNodes)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());
                        string cod = "01";
                        foreach (XmlNode pn in ParcelNode.ChildNodes)
                        {
                            if (pn.Name == "Name")
                            {
                                cod = pn.InnerText;
                            }
                        }
                        // The second pass repeats the Name scan, so its result matches the first
                        // pass for each parcel.
                        if (cod == "03" || cod == "04")
                            _GetObjectKPTChild2015(ParcelNode, FileId, maxpoint, curZUDFile, Parcels);
                    }
                    //импортим из МИФ
                    if (ff.ImportParcel)
                    {
                        // The map table rebuild happens only when Parcel elements exist, because
                        // it sits inside the parcel block.
                        allCommonTypeObmen.actListRegion regs;
                        allCommonTypeObmen.actListRegion regsca;
                        System.Collections.Generic.List<ALLObjectInfoItem> objs = new System.Collections.Generic.List<ALLObjectInfoItem>();
                        foreach (string cadNum in ff.GetParcels())
                        {
                            ALLObjectInfoItem ik = curZUDFile.GetObjectByCadNum(cadNum, true);
                            if (ik != null)
                                objs.Add(ik);
                        }
                        bool Good1 = RegCommon.GetRegions(objs.ToArray(), out regs, out regsca, true);
                        regsca.Visible = regs.Visible = true;
                        Good1 = true;

                        //конпируем tab и mif и лепим 
                        string map_path = MI.GetMapDirDefaultLocal();
                        // Export, erase and append follow the same order as in the 2018 and 2021
                        // branches.
                        if (regs.CountRegion != 0)
                        {
                            RegConvert.ExportToMIF(regs, map_path + "tempMIF.mif", false);
                            RegConvert.EraseObjectToTab(ff.ImportParcelFile, objs.ToArray(), false);
                            RegConvert.AddObjectToTab(ff.ImportParcelFile, map_path + "tempMIF.mif", false);
                        }
                    }
                }

                //выбираем границы
                XmlNodeList ALLBounds_2015 = xmlFile.GetElementsByTagName("Bound");
                // Boundaries of this format go through the 2015 boundary reader into the Bounds
                // array.
                if (ALLBounds_2015.Count > 0)
                {
                    fw.ShowText("Импорт границ");
                    foreach (XmlNode bound in ALLBounds_2015)
                        _GetBound2015(bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                //выбираем кварталы
                XmlNodeList ALLParRecords_2015 = xmlFile.GetElementsByTagName("VellenixlBlock");
                // The block tag here is VellenixlBlock. The 2014 branch looks for Vellenixl_Block
                // instead, so each branch sees only its own spelling.
                if (ALLParRecords_2015.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    foreach (XmlNode bound1 in ALLParRecords_2015)
                    {
                        foreach (XmlNode bound in bound1.ChildNodes)
                            if (bound.Name == "SpatialData")
                            {
                                // The block number comes from the VellenixlNumber attribute.
                                // Indexing a missing attribute yields null, and .Value then
                                // throws, which aborts the whole import.
                                _GetKK2015(bound, FileId, maxpoint, curZUDFile, bound1.Attributes["VellenixlNumber"].Value, Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }


                //выбираем зоны
                ALLParRecords_2015 = xmlFile.GetElementsByTagName("Zone");
                // Zone elements, at any depth, go to the 2015 zone reader.
                if (ALLParRecords_2015.Count > 0)
                {
                    fw.ShowText("Импорт территориальных зон");
                    foreach (XmlNode zoneNode in ALLParRecords_2015)
                        _GetZone2015(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                //выбираем опорные точки
                ALLParRecords_2015 = xmlFile.GetElementsByTagName("OMSPoint");
                // Reference points are the last layer imported in this branch.
                if (ALLParRecords_2015.Count > 0)
                {
                    fw.ShowText("Импорт ОМС");
                    foreach (XmlNode omsNode in ALLParRecords_2015)
                    {
                        // The result is not used. A failed point simply leaves OMSs unchanged and
                        // the loop goes on.
                        bool omsGood = _GetOMSPoint2015(omsNode, FileId, maxpoint, curZUDFile, OMSs, ff.ImportOMS, ff.ImportOMSFile);
                    }
                }
                // Hidden only after all five layers are done.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            //2014
            if (KPTs_old.Count > 0 || KPTs_old_2.Count > 0)
            {
                // The 2014 extract branch reads Parcel elements and takes the kind from their Name
                // attribute.
                XmlNodeList ALLParRecords_old = xmlFile.GetElementsByTagName("Parcel");
                if (ALLParRecords_old.Count > 0)
                {
                    int Nz = ALLParRecords_old.Count;
                    int k = 0;
                    // First pass: every parcel whose Name attribute is neither "03" nor "04".
                    foreach (XmlNode curZnode in ALLParRecords_old)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());
                        // Older files keep the parcel kind in the Name attribute, not in a child
                        // element. A Parcel without that attribute throws here.
                        if(curZnode.Attributes["Name"].Value !="03" & curZnode.Attributes["Name"].Value !="04")
                            _GetObjectKPT2014(curZnode, FileId, maxpoint, curZUDFile, Parcels);
                    }
                    k = 0;
                    foreach (XmlNode curZnode in ALLParRecords_old)
                    {
                        k++;
                        fw.ShowText("Идет импорт XML - " + k.ToString() + " из " + Nz.ToString());
                        // Second pass for codes "03" and "04" only, after every other parcel of
                        // the file has been imported.
                        if (curZnode.Attributes["Name"].Value == "03" || curZnode.Attributes["Name"].Value == "04")
                            _GetObjectKPTChild2014(curZnode, FileId, maxpoint, curZUDFile, Parcels);
                    }
                }

                //импортим из МИФ
                if (ff.ImportParcel)
                {
                    allCommonTypeObmen.actListRegion regs;
                    allCommonTypeObmen.actListRegion regsca;
                    System.Collections.Generic.List<ALLObjectInfoItem> objs = new System.Collections.Generic.List<ALLObjectInfoItem>();
                    // Unlike the 2015 branch, this rebuild runs even when the document has no
                    // Parcel elements.
                    foreach (string k in ff.GetParcels())
                    {
                        ALLObjectInfoItem ik = curZUDFile.GetObjectByCadNum(k, true);
                        if (ik != null)
                            objs.Add(ik);
                    }
                    bool Good1 = RegCommon.GetRegions(objs.ToArray(), out regs, out regsca, true);
                    regsca.Visible = regs.Visible = true;
                    Good1 = true;

                    //конпируем tab и mif и лепим 
                    string map_path = MI.GetMapDirDefaultLocal();
                    // The map layer is rebuilt here even if the file held no Parcel elements. It
                    // is still written only when GetRegions returns at least one region.
                    if (regs.CountRegion != 0)
                    {
                        RegConvert.ExportToMIF(regs, map_path + "tempMIF.mif", false);
                        RegConvert.EraseObjectToTab(ff.ImportParcelFile, objs.ToArray(), false);
                        RegConvert.AddObjectToTab(ff.ImportParcelFile, map_path + "tempMIF.mif", false);
                    }
                }

                //выбираем границы
                ALLParRecords_old = xmlFile.GetElementsByTagName("Bound");
                // The variable is reused. Bound elements go to the 2014 boundary reader.
                if (ALLParRecords_old.Count > 0)
                {
                    foreach (XmlNode bound in ALLParRecords_old)
                        _GetBound2014(bound, FileId, maxpoint, curZUDFile, Bounds, ff.ImportBound, ff.ImportBoundFile);
                }

                //выбираем кварталы
                ALLParRecords_old = xmlFile.GetElementsByTagName("Vellenixl_Block");
                // The 2014 block tag has an underscore, while the child and attribute names are
                // the same as in 2015.
                if (ALLParRecords_old.Count > 0)
                {
                    foreach (XmlNode bound1 in ALLParRecords_old)
                    {
                        foreach (XmlNode bound in bound1.ChildNodes)
                            if (bound.Name == "SpatialData")
                            {
                                // The number is read from the block's attribute once for each
                                // SpatialData child, so several children give several calls with
                                // the same number.
                                _GetKK2014(bound, FileId, maxpoint, curZUDFile, bound1.Attributes["VellenixlNumber"].Value, Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }


                //выбираем зоны
                ALLParRecords_old = xmlFile.GetElementsByTagName("Zone");
                // Zones go through the 2014 zone reader.
                if (ALLParRecords_old.Count > 0)
                {
                    foreach (XmlNode zoneNode in ALLParRecords_old)
                        _GetZone2014(zoneNode, FileId, maxpoint, curZUDFile, Zones, ff.ImportZone, ff.ImportZoneFile);
                }

                //выбираем опорные точки
                ALLParRecords_old = xmlFile.GetElementsByTagName("OMSPoint");
                // No progress text is set for the boundary, block, zone and point loops of this
                // branch.
                if (ALLParRecords_old.Count > 0)
                {
                    foreach (XmlNode omsNode in ALLParRecords_old)
                    {
                        // The 2015 point reader is reused for the older format.
                        bool omsGood = _GetOMSPoint2015(omsNode, FileId, maxpoint, curZUDFile, OMSs, ff.ImportOMS, ff.ImportOMSFile);
                    }
                }
                // Hidden only after all layers are done, before the summary.
                fw.Hide();
                System.Windows.Forms.MessageBox.Show("Импорт завершен:" + System.Environment.NewLine
                                + "земельные участки - " + Parcels.Length.ToString() + System.Environment.NewLine
                                + "KK - " + Kvartals.Length.ToString() + System.Environment.NewLine
                                + "ОМС - " + OMSs.Length.ToString() + System.Environment.NewLine
                                + "границы MO - " + Bounds.Length.ToString() + System.Environment.NewLine
                                + "границы ТЗ - " + Zones.Length.ToString(), "Импорт", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
            }
            // These only clear local references. If no branch matched, the method ends without any
            // message and the wait window stays as it was.
            KPZUs = null;
            KVZUs = null;
            KPTs = null;
            KPTPs = null;
            ALLInfo = null;
            KPTs_old = null;
            KPTs_old_2 = null;
            extract_about_boundary = null;
            extract_about_zone = null;
        }




        //получить код вида объекта КПТ
        private string GetCodeVidObject(ALLObjectType objtype)
        {
            // These are object kind codes as written to the file. Kinds "03" and "04" are the ones
            // the import loops route to the child routines. Any other type maps to an empty
            // string.
            switch (objtype)
            {
                // Maps each object type to a two-digit kind code, for example ZU to "01".
                case (ALLObjectType.ZU): return "01";
                case (ALLObjectType.KV): return "02";
                // "05" is neither "03" nor "04", so a record carrying it would take the first-pass
                // routine in the loops above.
                case (ALLObjectType.OKS): return "05";
                // OMS and CON map to "03" and "04", the two codes that the import loops defer to
                // the second pass.
                case (ALLObjectType.OMS): return "03";
                case (ALLObjectType.CON): return "04";
                // An empty code matches neither pass in the 2018 and 2021 loops, so such a record
                // would not be imported there.
                default: return "";
            }
        }
        #endregion  //Сохранение в базу
    }
}
