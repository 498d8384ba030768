/*
 * Imports property records and block outlines from the XML document held in xmlFile into
 * curZUDFile. The sections are chosen by which marker elements the document contains. Each
 * matching section gathers record nodes and passes each one, with a shared ref counter, to a
 * parser for that format. If ff.ImportOKS is set, it then rebuilds outlines for the numbers from
 * ff.GetOKSs() in the table ff.ImportOKSFile, going through a temporary MIF file. Block spatial
 * data, and in one format OMS points, follow, and then fw.Hide and a summary box with the count.
 * The sections are separate if blocks rather than else-if, so a document carrying markers of
 * several formats runs every matching section in turn, each with its own counter and its own
 * summary box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using kiCommonType;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Runs every import section whose marker element occurs in xmlFile, which must already be
        /// loaded. OKSs, Kvartals and OMSs are handed unchanged to the per-record parsers, while
        /// FileId and maxpoint are only passed through. The ff values supply the flags, target
        /// tables and number list for the outline refresh.
        /// </summary>
        private void _SaveXMLOKSs(bool xmlcopy, int maxpoint, Int64 FileId, ALLFileInfoItem curZUDFile, allWaitImport fw, string[] OKSs, string[] Kvartals, string[] OMSs, clsRegister._frmImportKPT ff)
        {
            #region Формат ZIP-с архивом
            // GetElementsByTagName searches the whole document, so the marker counts at any depth
            // and only its presence decides whether this section runs.
            XmlNodeList _XmlPlanTeritory = xmlFile.GetElementsByTagName("extract_about_property_unified_real_estate_complex");
            // A document without this marker skips straight to the next format check below;
            // nothing here runs and no summary is shown for it.
            if (_XmlPlanTeritory.Count > 0)
            {
                // The four lists start empty and are never null, so the null checks further down
                // always pass and an empty list just skips its import block.
                List<XmlNode> _L_build_record = new List<XmlNode>();
                List<XmlNode> _L_construction_record = new List<XmlNode>();
                List<XmlNode> _L_object_under_construction_record = new List<XmlNode>();
                List<XmlNode> _L_unified_real_estate_complex_record = new List<XmlNode>();
                // curZUDFile.flType filters which kinds are gathered: KPT takes building records,
                // KPN construction records, KPC objects under construction, and UNKNOW all of
                // these plus complex records. Any other value leaves every list empty, so only
                // blocks are imported and the summary reads zero.
                if (curZUDFile.flType == ALLFileType.KPT || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    // Nodes are copied into a List, so the record set is fixed before any parser
                    // runs; a list from GetElementsByTagName is live and would follow later
                    // changes to the document.
                    XmlNodeList _XmlBuildRecord = xmlFile.GetElementsByTagName("build_record");
                    if (_XmlBuildRecord != null)
                        if (_XmlBuildRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlBuildRecord)
                                _L_build_record.Add(_n_build);
                }
                // With UNKNOW, this block and the one for buildings both run, so both lists can
                // fill from one document.
                if (curZUDFile.flType == ALLFileType.KPN || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlСonstructionRecord = xmlFile.GetElementsByTagName("construction_record");
                    if (_XmlСonstructionRecord != null)
                        if (_XmlСonstructionRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlСonstructionRecord)
                                _L_construction_record.Add(_n_build);
                }
                // Objects under construction have their own flType value, KPC, and are gathered
                // separately from construction records.
                if (curZUDFile.flType == ALLFileType.KPC || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlObjectUnderConstructionRecord = xmlFile.GetElementsByTagName("object_under_construction_record");
                    if (_XmlObjectUnderConstructionRecord != null)
                        if (_XmlObjectUnderConstructionRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlObjectUnderConstructionRecord)
                                _L_object_under_construction_record.Add(_n_build);
                }
                // Complex records are gathered only for UNKNOW; no specific file type selects
                // them.
                if (curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlUnifiedRealEstateComplexRecord = xmlFile.GetElementsByTagName("unified_real_estate_complex_record");
                    if (_XmlUnifiedRealEstateComplexRecord != null)
                        if (_XmlUnifiedRealEstateComplexRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlUnifiedRealEstateComplexRecord)
                                _L_unified_real_estate_complex_record.Add(_n_build);
                }

                // cnt is passed by reference to every parser in this section, so the summary shows
                // the sum of what all record kinds added; for example, 5 from buildings plus 2
                // from constructions displays "ОКС - 7".
                int cnt = 0;
                #region здания
                if (_L_unified_real_estate_complex_record != null)
                    if (_L_unified_real_estate_complex_record.Count > 0)
                    {
                        // The total is taken before the loop, and _cur_obj is incremented before
                        // the text is built, so 12 records show "1 из 12" through "12 из 12".
                        int _ttl_obj = _L_unified_real_estate_complex_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_unified_real_estate_complex_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт зданий - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // Complex records go to GetBuildingEON without rights lists, and
                            // unlike the other kinds no outline refresh follows this loop.
                            GetBuildingEON(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, ref cnt);
                        }
                    }
                #endregion
                #region зданий
                if (_L_build_record != null)
                    if (_L_build_record.Count > 0)
                    {
                        // Each record kind keeps its own position and total, so the progress text
                        // restarts at 1 when a new kind begins.
                        int _ttl_obj = _L_build_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_build_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт зданий - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // The two booleans separate the kinds for GetBuildingKPT2: buildings
                            // pass true/false, constructions false/false, and objects under
                            // construction false/true. Rights lists are null in every section
                            // except BASE_PARAMS.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, true, false, ref cnt);
                        }
                        // The map refresh runs after all records of this kind are imported, so
                        // lookups by vellenixl number find the objects just written. It takes
                        // every number from ff.GetOKSs(), not only the ones in this kind, so the
                        // same outlines can be re-exported once per record kind.
                        if (ff.ImportOKS)
                        {
                            // Numbers from ff.GetOKSs() with no matching object in curZUDFile are
                            // left out, so if none match, GetRegions receives an empty array.
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                // The second argument is true in every lookup in this method.
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            // GetRegions fills _rg and _rZU from the collected objects. Of the
                            // two, only _rg is written to the table below.
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            // Both region lists are marked visible before export, whatever
                            // GetRegions set.
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            // The temporary path is this directory string joined directly to the
                            // file name, so GetMapDirDefaultLocal must return a path that ends in
                            // a separator for the file to land inside that directory.
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            // When _rg holds no regions the table in ff.ImportOKSFile is left
                            // untouched, so nothing is erased or added for that refresh.
                            if (_rg.CountRegion != 0)
                            {
                                // The order matters: _rg is written to the MIF first, then the
                                // same objects are passed to EraseObjectToTab for the target
                                // table, and only then does AddObjectToTab read the MIF just
                                // written. Every refresh reuses the same fixed file name.
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                // The object array given here is the same one that produced _rg,
                                // so erase and add work on one object set.
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                // AddObjectToTab reads the file written two lines up; swapping
                                // these calls would feed the table an older or absent MIF.
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                #region сооружений
                if (_L_construction_record != null)
                    if (_L_construction_record.Count > 0)
                    {
                        // Construction records follow the building steps with their own total and
                        // with "сооружений" in the progress text.
                        int _ttl_obj = _L_construction_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_construction_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт сооружений - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // Constructions pass false for both flags, which is what separates
                            // them from buildings in the call above.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, false, false, ref cnt);
                        }
                        // This refresh uses the same full number list as the one after buildings,
                        // so with UNKNOW, objects imported as buildings are looked up and
                        // re-exported here again.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                #region Объекты незавершенного строительства
                if (_L_object_under_construction_record != null)
                    if (_L_object_under_construction_record.Count > 0)
                    {
                        // Objects under construction keep a separate count, even though their
                        // progress text uses the construction wording.
                        int _ttl_obj = _L_object_under_construction_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_object_under_construction_record)
                        {
                            _cur_obj++;
                            // The text matches the construction loop, so the user cannot tell
                            // these two kinds apart from progress alone.
                            fw.ShowText("Идет импорт сооружений - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // The last flag set to true is the only difference from a construction
                            // call.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, false, true, ref cnt);
                        }
                        // This third refresh runs after the last record kind, so the table then
                        // holds outlines for every listed number that curZUDFile can resolve.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                // Vellenixl blocks are read from the whole document regardless of file type. Only
                // a child named exactly "spatial_data" is passed on, so a block without one adds
                // nothing. Block graphics are not counted in cnt.
                XmlNodeList _xmlKvartals = xmlFile.GetElementsByTagName("vellenixl_block");
                // When the document has no block elements, the block step, including its progress
                // text, is skipped.
                if (_xmlKvartals.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    // Blocks are processed in document order, after every record kind.
                    foreach (XmlNode _n in _xmlKvartals)
                    {
                        // Only direct children are checked, so a spatial_data element nested
                        // deeper inside a block is not found.
                        foreach (XmlNode childrenNode in _n.ChildNodes) //child nodes
                            if (childrenNode.Name == "spatial_data")
                            {
                                // The block's vellenixl number is read from the parent node, not
                                // from spatial_data. Kvartals, ImportKvartal and ImportKvartalFile
                                // decide what is kept and whether the block layer is updated.
                                _GetKK2018Graphics(childrenNode, FileId, maxpoint, curZUDFile, GetTextNode(_n, "vellenixl_number"), Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }

                // fw.Hide is called only after blocks, so progress stays visible through the whole
                // section. An exception escaping any parser above skips this call and the summary.
                fw.Hide();

                // The box is modal, so a later matching section starts only after the user closes
                // it.
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Формат ВЫПИСКИ
            // The vellenixl plan territory extract follows the same steps as the section above,
            // but without complex records.
            XmlNodeList _XmlPlanTer = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            // Section for the plan territory extract, checked independently of the one above; a
            // document with both markers goes through both sections.
            if (_XmlPlanTer.Count > 0)
            {
                #region НАХОДИМ ВСЕ НОДЫ ДЛЯ ИНФОРМАЦИИ О ЗДАНИЯХ
                // The node lists are rebuilt from scratch, so records taken in the previous
                // section are gathered again here if both markers are present.
                List<XmlNode> _L_build_record = new List<XmlNode>();
                List<XmlNode> _L_construction_record = new List<XmlNode>();
                List<XmlNode> _L_object_under_construction_record = new List<XmlNode>();
                // The flType mapping is the same as in the complex extract section: KPT for
                // buildings, KPN for constructions, KPC for objects under construction, and UNKNOW
                // for all three.
                if (curZUDFile.flType == ALLFileType.KPT || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlBuildRecord = xmlFile.GetElementsByTagName("build_record");
                    if (_XmlBuildRecord != null)
                        if (_XmlBuildRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlBuildRecord)
                                _L_build_record.Add(_n_build);
                }
                if (curZUDFile.flType == ALLFileType.KPN || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlСonstructionRecord = xmlFile.GetElementsByTagName("construction_record");
                    if (_XmlСonstructionRecord != null)
                        if (_XmlСonstructionRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlСonstructionRecord)
                                _L_construction_record.Add(_n_build);
                }
                if (curZUDFile.flType == ALLFileType.KPC || curZUDFile.flType == ALLFileType.UNKNOW)
                {
                    XmlNodeList _XmlObjectUnderConstructionRecord = xmlFile.GetElementsByTagName("object_under_construction_record");
                    if (_XmlObjectUnderConstructionRecord != null)
                        if (_XmlObjectUnderConstructionRecord.Count > 0)
                            foreach (XmlNode _n_build in _XmlObjectUnderConstructionRecord)
                                _L_object_under_construction_record.Add(_n_build);
                }
                #endregion

                // A fresh counter, so this summary counts only this section's records even when an
                // earlier section has already run.
                int cnt = 0;
                #region здания
                if (_L_build_record != null)
                    if (_L_build_record.Count > 0)
                    {
                        // The total comes from the filtered list, so with flType KPN this loop
                        // does not run and no building progress appears.
                        int _ttl_obj = _L_build_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_build_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт зданий - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // Same flag pair as buildings elsewhere, true then false, with no
                            // rights lists.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, true, false, ref cnt);
                        }
                        // The refresh runs once per non-empty record kind; a kind with no records
                        // skips its refresh entirely.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                #region сооружений
                // Construction records are imported only for KPN or UNKNOW, because the list was
                // filtered above.
                if (_L_construction_record != null)
                    if (_L_construction_record.Count > 0)
                    {
                        int _ttl_obj = _L_construction_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_construction_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт сооружений - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // false/false marks a construction for GetBuildingKPT2, just as in the
                            // complex extract section.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, false, false, ref cnt);
                        }
                        // The refresh again takes the whole ff.GetOKSs() list, not just the
                        // constructions from this loop.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                #region Объекты незавершенного строительства
                // Objects under construction are imported only for KPC or UNKNOW.
                if (_L_object_under_construction_record != null)
                    if (_L_object_under_construction_record.Count > 0)
                    {
                        int _ttl_obj = _L_object_under_construction_record.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _L_object_under_construction_record)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт сооружений - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // false/true marks an object under construction; cnt keeps growing
                            // from the earlier kinds.
                            GetBuildingKPT2(_n_build, null, null, FileId, maxpoint, curZUDFile, OKSs, false, true, ref cnt);
                        }
                        // This is the last refresh of the section, after all three record kinds.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                #endregion
                // Blocks are read regardless of flType, so even an unknown or unmatched file type
                // still imports block graphics here.
                XmlNodeList _xmlKvartals = xmlFile.GetElementsByTagName("vellenixl_block");
                if (_xmlKvartals.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    foreach (XmlNode _n in _xmlKvartals)
                    {
                        foreach (XmlNode childrenNode in _n.ChildNodes) //child nodes
                            if (childrenNode.Name == "spatial_data")
                            {
                                _GetKK2018Graphics(childrenNode, FileId, maxpoint, curZUDFile, GetTextNode(_n, "vellenixl_number"), Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }

                // fw.Hide is reached only if every parser call above returned normally.
                fw.Hide();

                // The summary count excludes blocks, so a file with only blocks reports "ОКС - 0".
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Формат BASE_PARAMS
            // Seven extract markers are looked up in advance; the presence of any one of them is
            // enough to enter this section.
            XmlNodeList _XmlExtractBaseParamsBuild = xmlFile.GetElementsByTagName("extract_base_params_build");
            XmlNodeList _XmlExtractAboutPropertyBuild = xmlFile.GetElementsByTagName("extract_about_property_build");
            XmlNodeList _XmlExtractBaseParamsConstruction = xmlFile.GetElementsByTagName("extract_base_params_construction");
            XmlNodeList _XmlExtractAboutPropertyRoom = xmlFile.GetElementsByTagName("extract_about_property_room");
            XmlNodeList _XmlExtractBaseParamsRoom = xmlFile.GetElementsByTagName("extract_base_params_room");
            XmlNodeList _XmlExtractAboutPropertyUnderConstruction = xmlFile.GetElementsByTagName("extract_about_property_under_construction");
            XmlNodeList _XmlExtractAboutPropertyConstruction = xmlFile.GetElementsByTagName("extract_about_property_construction");
            // The check only asks whether a marker is present; what each marker contains is not
            // read here.
            if (_XmlExtractBaseParamsBuild.Count > 0 || _XmlExtractBaseParamsConstruction.Count > 0 || _XmlExtractAboutPropertyBuild.Count > 0 || _XmlExtractAboutPropertyRoom.Count > 0 || _XmlExtractBaseParamsRoom.Count > 0 || _XmlExtractAboutPropertyUnderConstruction.Count > 0 || _XmlExtractAboutPropertyConstruction.Count>0)
            {
                // _XmlRecues is set by a chain of plain ifs, so the last matching marker wins. The
                // checks run in order build, construction, room, then under construction. For
                // example, a document with extract_about_property_build and
                // extract_base_params_room ends up reading room_record.
                XmlNodeList _XmlRecues = null;
                if (_XmlExtractBaseParamsBuild.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("build_record");
                if (_XmlExtractAboutPropertyBuild.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("build_record");
                if (_XmlExtractBaseParamsConstruction.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("construction_record");
                if (_XmlExtractAboutPropertyConstruction.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("construction_record");
                if (_XmlExtractAboutPropertyRoom.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("room_record");
                // A room marker overrides any build or construction marker checked before it.
                if (_XmlExtractBaseParamsRoom.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("room_record");
                // The under-construction marker is checked last, so it overrides every other
                // choice.
                if (_XmlExtractAboutPropertyUnderConstruction.Count > 0)
                    _XmlRecues = xmlFile.GetElementsByTagName("object_under_construction_record");
                // If no record list was chosen, or it is empty, only vellenixl blocks are
                // processed. The summary still appears and shows zero.
                int cnt = 0;
                if (_XmlRecues != null)
                    if (_XmlRecues.Count > 0)
                    {
                        // Right records and room records are taken from the whole document. They
                        // are passed, unfiltered, with every building-style record, but never with
                        // room records.
                        XmlNodeList _XmlRightsBuild = xmlFile.GetElementsByTagName("right_record");
                        XmlNodeList _XmlRightsRooms = xmlFile.GetElementsByTagName("room_record");
                        // The total is the size of the chosen list only, so the progress text
                        // never counts blocks.
                        int _ttl_obj = _XmlRecues.Count;
                        int _cur_obj = 0;
                        foreach (XmlNode _n_build in _XmlRecues)
                        {
                            _cur_obj++;
                            fw.ShowText("Идет импорт XML - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                            // The parser is chosen by room markers alone, not by which list won
                            // above. With an under-construction marker and a room marker together,
                            // object_under_construction_record nodes go to GetFlatKPT2.
                            if (_XmlExtractAboutPropertyRoom.Count > 0 || _XmlExtractBaseParamsRoom.Count > 0)
                            {
                                // Room records get no rights lists and no kind flags; only the
                                // node, ids, target file, OKSs and cnt are passed.
                                GetFlatKPT2(_n_build, FileId, maxpoint, curZUDFile, OKSs, ref cnt);
                            }
                            else
                            {
                                // The first flag is true when either build marker exists, and the
                                // second when the under-construction marker exists. A construction
                                // extract passes false/false. If build and under-construction
                                // markers both occur, both flags are true and the list is
                                // object_under_construction_record.
                                GetBuildingKPT2(_n_build, _XmlRightsBuild, _XmlRightsRooms, FileId, maxpoint, curZUDFile, OKSs, _XmlExtractBaseParamsBuild.Count > 0 || _XmlExtractAboutPropertyBuild.Count>0, _XmlExtractAboutPropertyUnderConstruction.Count>0, ref cnt);                            
                            }
                        }
                        // The refresh also runs after room records and uses the same ff.GetOKSs()
                        // lookup as for buildings.
                        if (ff.ImportOKS)
                        {
                            List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                            foreach (string _CadNum in ff.GetOKSs())
                            {
                                ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                                if (_ObjectInfo != null)
                                    _curr_registers.Add(_ObjectInfo);
                            }
                            allCommonTypeObmen.actListRegion _rg;
                            allCommonTypeObmen.actListRegion _rZU;
                            // GetRegions receives whatever objects the lookup found, whichever
                            // parser created them.
                            bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                            _rZU.Visible = _rg.Visible = true;
                            _upd = true;
                            string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                            if (_rg.CountRegion != 0)
                            {
                                garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                                garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                                garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                            }
                        }
                    }
                // _XmlRecues is reused for blocks, and this step runs even when no record list was
                // chosen.
                _XmlRecues = xmlFile.GetElementsByTagName("vellenixl_block");
                // Block handling here matches the earlier sections: only direct spatial_data
                // children are used.
                if (_XmlRecues.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    foreach (XmlNode _n in _XmlRecues)
                    {
                        foreach (XmlNode childrenNode in _n.ChildNodes) //child nodes
                            if (childrenNode.Name == "spatial_data")
                            {
                                // The number comes from the block node through GetTextNode, while
                                // the geometry comes from its child.
                                _GetKK2018Graphics(childrenNode, FileId, maxpoint, curZUDFile, GetTextNode(_n, "vellenixl_number"), Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }

                // fw.Hide runs even when no records and no blocks were found, because it is
                // outside both checks.
                fw.Hide();

                // cnt is still 0 here when the chosen list was missing or empty.
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Формат МОЙ
            // Section for documents with a KPT element. Records are ObjectRealty nodes parsed by
            // GetBuildingKPT, followed by block graphics and OMS points. No flType filter applies
            // here.
            XmlNodeList _XmlMyExtend = xmlFile.GetElementsByTagName("KPT");
            if (_XmlMyExtend.Count > 0)
            {
                // Every ObjectRealty node anywhere in the document is parsed, whatever its parent.
                XmlNodeList _XmlNodes = xmlFile.GetElementsByTagName("ObjectRealty");
                int cnt = 0;
                // The outline refresh sits inside this check, so it runs only when at least one
                // ObjectRealty node exists; blocks and OMS points below run either way.
                if (_XmlNodes.Count > 0)
                {
                    int _ttl_obj = _XmlNodes.Count;
                    int _cur_obj = 0;
                    foreach (XmlNode _n in _XmlNodes)
                    {
                        _cur_obj++;
                        fw.ShowText("Идет импорт XML - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                        // GetBuildingKPT receives no rights lists or kind flags, only the node,
                        // ids, target file, OKSs and cnt.
                        GetBuildingKPT(_n, FileId, maxpoint, curZUDFile, OKSs, ref cnt);
                    }
                    // Same refresh steps as in the other sections, run once after all ObjectRealty
                    // nodes.
                    if (ff.ImportOKS)
                    {
                        List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                        foreach (string _CadNum in ff.GetOKSs())
                        {
                            ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                            if (_ObjectInfo != null)
                                _curr_registers.Add(_ObjectInfo);
                        }
                        allCommonTypeObmen.actListRegion _rg;
                        allCommonTypeObmen.actListRegion _rZU;
                        bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                        _rZU.Visible = _rg.Visible = true;
                        _upd = true;
                        string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                        if (_rg.CountRegion != 0)
                        {
                            garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                            garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                            garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                        }
                    }
                }
                // In this format a block's geometry sits in SpatialData and the number in the
                // VellenixlNumber attribute. A block without that attribute throws a
                // NullReferenceException, which ends the whole import here.
                _XmlNodes = xmlFile.GetElementsByTagName("VellenixlBlock");
                // Element names are case-sensitive, so VellenixlBlock here and vellenixl_block in
                // the other sections never match each other.
                if (_XmlNodes.Count > 0)
                {
                    fw.ShowText("Импорт кварталов");
                    foreach (XmlNode _n in _XmlNodes)
                    {
                        // Only children named exactly SpatialData are passed on; a block without
                        // one contributes nothing.
                        foreach (XmlNode childrenNode in _n.ChildNodes) //child nodes
                            if (childrenNode.Name == "SpatialData")
                            {
                                // This format uses _GetKK2015Graphic rather than
                                // _GetKK2018Graphics, with the same Kvartals list and the same
                                // block values from ff.
                                _GetKK2015Graphic(childrenNode, FileId, maxpoint, curZUDFile, _n.Attributes["VellenixlNumber"].Value, Kvartals, ff.ImportKvartal, ff.ImportKvartalFile);
                            }
                    }
                }
                // OMS points are read only in this section, after blocks, and they do not add to
                // cnt.
                _XmlNodes = xmlFile.GetElementsByTagName("OMSPoint");
                if (_XmlNodes.Count > 0)
                {
                    fw.ShowText("Импорт ОМС");
                    foreach (XmlNode _n in _XmlNodes)
                    {
                        // Each point gets OMSs together with ff.ImportOMS and ff.ImportOMSFile.
                        bool _res = _GetOMSPoint2015(_n, FileId, maxpoint, curZUDFile, OMSs, ff.ImportOMS, ff.ImportOMSFile);
                    }
                }

                // fw.Hide is reached only if every record, block and OMS call above returned
                // normally.
                fw.Hide();

                // The count covers ObjectRealty records only; blocks and OMS points are not
                // included.
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Формат МОЙ
            // Section for documents with a KVOKS element. Realty nodes are parsed by
            // GetBuildingKVOKS, and no blocks or OMS points are read here.
            XmlNodeList _XmlMyExtend202 = xmlFile.GetElementsByTagName("KVOKS");
            if (_XmlMyExtend202.Count > 0)
            {
                // Realty nodes are taken from the whole document, so the KPOKS section below reads
                // the same nodes if its marker also exists.
                XmlNodeList _XmlNodes = xmlFile.GetElementsByTagName("Realty");
                // The counter starts at zero for this section alone.
                int cnt = 0;
                if (_XmlNodes.Count > 0)
                {
                    int _ttl_obj = _XmlNodes.Count;
                    int _cur_obj = 0;
                    foreach (XmlNode _n in _XmlNodes)
                    {
                        _cur_obj++;
                        fw.ShowText("Идет импорт XML - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                        // Each record is wrapped on its own, so a failure in one record does not
                        // stop the loop and cnt keeps what earlier records added.
                        try
                        {
                            GetBuildingKVOKS(_n, FileId, maxpoint, curZUDFile, OKSs, ref cnt);
                        }
                        catch (Exception err)
                        {
                            // Each failing record raises its own modal box with the exception
                            // message, and the loop continues only after the user closes it.
                            MessageBox.Show(err.Message);
                        }
                    }
                    // The refresh runs even when some records failed, using whatever objects the
                    // lookup can find.
                    if (ff.ImportOKS)
                    {
                        List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                        foreach (string _CadNum in ff.GetOKSs())
                        {
                            ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                            if (_ObjectInfo != null)
                                _curr_registers.Add(_ObjectInfo);
                        }
                        allCommonTypeObmen.actListRegion _rg;
                        allCommonTypeObmen.actListRegion _rZU;
                        bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                        _rZU.Visible = _rg.Visible = true;
                        _upd = true;
                        string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                        if (_rg.CountRegion != 0)
                        {
                            garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                            garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                            garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                        }
                    }
                }

                // Because failures are caught per record, this line is reached unless the refresh
                // itself throws.
                fw.Hide();

                // The count reflects only the records whose parser added to cnt, failed ones
                // included only as far as they added before throwing.
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Формат МОЙ Помещ
            // Section for documents with a KPOKS element. It reads Realty nodes through
            // GetBuildingKPOKS and handles no blocks or OMS points.
            XmlNodeList _XmlMyExtend203 = xmlFile.GetElementsByTagName("KPOKS");
            if (_XmlMyExtend203.Count > 0)
            {
                // A document with both KVOKS and KPOKS markers has each Realty node parsed twice,
                // once in each section.
                XmlNodeList _XmlNodes = xmlFile.GetElementsByTagName("Realty");
                int cnt = 0;
                if (_XmlNodes.Count > 0)
                {
                    int _ttl_obj = _XmlNodes.Count;
                    int _cur_obj = 0;
                    foreach (XmlNode _n in _XmlNodes)
                    {
                        _cur_obj++;
                        fw.ShowText("Идет импорт XML - " + _cur_obj.ToString() + " из " + _ttl_obj.ToString());
                        // There is no try/catch here, so an exception from one record ends the
                        // loop, skips the refresh, and never reaches fw.Hide or the summary.
                        GetBuildingKPOKS(_n, FileId, maxpoint, curZUDFile, OKSs, ref cnt);
                    }
                    // Same refresh steps as in the KVOKS section.
                    if (ff.ImportOKS)
                    {
                        List<ALLObjectInfoItem> _curr_registers = new List<ALLObjectInfoItem>();
                        foreach (string _CadNum in ff.GetOKSs())
                        {
                            ALLObjectInfoItem _ObjectInfo = curZUDFile.GetObjectByCadNum(_CadNum, true);
                            if (_ObjectInfo != null)
                                _curr_registers.Add(_ObjectInfo);
                        }
                        allCommonTypeObmen.actListRegion _rg;
                        allCommonTypeObmen.actListRegion _rZU;
                        bool _upd = RegCommon.GetRegions(_curr_registers.ToArray(), out _rg, out _rZU, true);
                        _rZU.Visible = _rg.Visible = true;
                        _upd = true;
                        string _curr_dir = garveRo.MI.GetMapDirDefaultLocal();
                        if (_rg.CountRegion != 0)
                        {
                            garveRo.RegConvert.ExportToMIF(_rg, _curr_dir + @"tempMIF.mif");
                            garveRo.RegConvert.EraseObjectToTab(ff.ImportOKSFile, _curr_registers.ToArray());
                            garveRo.RegConvert.AddObjectToTab(ff.ImportOKSFile, _curr_dir + @"tempMIF.mif");
                        }
                    }
                }
                // fw.Hide runs even when no Realty nodes were found.
                fw.Hide();

                // This is the last summary box; any earlier matching sections have already shown
                // their own.
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + cnt.ToString() ,
                    "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
        }
    }
}
