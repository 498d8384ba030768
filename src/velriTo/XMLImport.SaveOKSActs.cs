/*
 * Reads an already loaded XML document (the class field xmlFile), works out which extract format
 * it is by looking for marker element names anywhere in the document, and passes each record
 * element of that format to a format-specific helper. While it loops, it shows "n из total"
 * progress in the wait window fw, then hides the window and shows a completion message box.
 * _SaveOKSParcel imports land parcels through an if/else-if chain, so only the first matching
 * format is processed. _SaveXMLOKSActs imports buildings and constructions through independent if
 * blocks, so a document that carries several markers goes through every block that matches, each
 * with its own hide and message.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using clsRegister;
using System.Xml;
using aldeLia;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Сохранить объекты КПТ из XML в БД Окс+ЗУ
        /// </summary>
        private void _SaveOKSParcel(bool xmlcopy, int maxpoint, ALLObjectInfoItem curObject, allWaitImport fw, string[] Parcels, _frmImportKPT ff)
        {
            // Every marker list is collected before the format checks, and GetElementsByTagName
            // searches the whole document at any depth. The order of the else-if chain below
            // decides which format wins when several markers are present.
            XmlNodeList extract_normativeVellenixlValue_land = xmlFile.GetElementsByTagName("KPZU");
            XmlNodeList extract_normativeVellenixlValue_land_vidimus = xmlFile.GetElementsByTagName("KVZU");
            XmlNodeList extract_vellenixl_plan_land = xmlFile.GetElementsByTagName("KPT");
            XmlNodeList extract_vellenixl_plan = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            XmlNodeList extract_base_params_land = xmlFile.GetElementsByTagName("extract_base_params_land");
            if (extract_base_params_land.Count == 0)
            {
                // Either root name sends the document to the first branch:
                // extract_about_property_land is used only when no extract_base_params_land
                // element exists.
                extract_base_params_land = xmlFile.GetElementsByTagName("extract_about_property_land");
            }
            XmlNodeList region_cadastr = xmlFile.GetElementsByTagName("Region_Cadastr");
            // The last branch fires if either of these two markers is present.
            XmlNodeList region_cadastr_vidimus = xmlFile.GetElementsByTagName("Region_Cadastr_Vidimus_KV");

            //check format
            if (extract_base_params_land.Count > 0)
            {
                // Land extracts keep each parcel in a land_record element. The subtype code is
                // read by a path relative to that record.
                XmlNodeList OKSParcels = xmlFile.GetElementsByTagName("land_record");
                if (OKSParcels.Count > 0)
                {
                    int qtObject = OKSParcels.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in OKSParcels)
                    {
                        // The counter is incremented before it is displayed, so progress runs from
                        // 1, e.g. "1 из 250" up to "250 из 250".
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        string parcelType = GetTextNode(FileClient, "object/subtype/code");
                        // Records whose subtype code is "03" or "04" are skipped, and so are
                        // records whose code comes back as an empty string. Every other record
                        // goes to _GetObjectKPT2018OKSP.
                        if (parcelType != "03" && parcelType != "04" && parcelType != string.Empty)
                            _GetObjectKPT2018OKSP(FileClient, maxpoint, curObject, Parcels);
                    }
                }
                // The window is hidden and the message shown even when no land_record was found.
                // The number in the message is the length of the Parcels array that was passed in,
                // not the count of records imported.
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (extract_vellenixl_plan.Count > 0)
            {
                // Same loop and subtype filter as the branch above, but each record goes to
                // _GetObjectKPT2018OKS instead.
                XmlNodeList OKSParcels = xmlFile.GetElementsByTagName("land_record");
                if (OKSParcels.Count > 0)
                {
                    int qtObject = OKSParcels.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in OKSParcels)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        string parcelType = GetTextNode(FileClient, "object/subtype/code");
                        if (parcelType != "03" && parcelType != "04" && parcelType != string.Empty)
                            _GetObjectKPT2018OKS(FileClient, maxpoint, curObject, Parcels);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (extract_normativeVellenixlValue_land.Count > 0)
            {
                // KPZU documents apply no subtype filter: every Parcel element is imported. The
                // import form's ImportParcel and ImportParcelFile settings are passed through to
                // the helper.
                XmlNodeList Parcels_el = xmlFile.GetElementsByTagName("Parcel");
                if (Parcels_el.Count > 0)
                {
                    int qtObject = Parcels_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        _GetParcelKVZU2015(FileClient, maxpoint, curObject, Parcels, ff.ImportParcel, ff.ImportParcelFile);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (extract_normativeVellenixlValue_land_vidimus.Count > 0)
            {
                // KVZU documents are handled exactly like KPZU, with the same helper and the same
                // form settings.
                XmlNodeList Parcels_el = xmlFile.GetElementsByTagName("Parcel");
                if (Parcels_el.Count > 0)
                {
                    int qtObject = Parcels_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        _GetParcelKVZU2015(FileClient, maxpoint, curObject, Parcels, ff.ImportParcel, ff.ImportParcelFile);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (extract_vellenixl_plan_land.Count > 0)
            {
                // KPT documents are imported in two passes over the same Parcel list. The first
                // pass takes every parcel whose type is not "03" or "04", and the second takes
                // only those two types through _GetParcelKPTChild2015. As a result, all other
                // parcels are processed before any "03"/"04" parcel.
                XmlNodeList Parcels_el = xmlFile.GetElementsByTagName("Parcel");
                if (Parcels_el.Count > 0)
                {
                    int qtObject = Parcels_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        // The type defaults to "01" when the parcel has no direct child named
                        // Name. If there are several such children, the last one wins.
                        string parcelType = "01";
                        foreach (XmlNode metData in FileClient.ChildNodes)
                        {
                            if (metData.Name == "Name")
                            {
                                parcelType = metData.InnerText;
                            }
                        }
                        // The non-short-circuit & evaluates both comparisons, but the result is
                        // the same as with &&.
                        if (parcelType != "03" & parcelType != "04")
                            _GetParcelKPT2015(FileClient, maxpoint, curObject, Parcels);
                    }
                    // The counter is reset so the second pass again shows progress from 1. The
                    // total shown is still the full Parcel count, even though only the "03"/"04"
                    // parcels are imported in this pass.
                    curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        string parcelType = "01";
                        foreach (XmlNode metData in FileClient.ChildNodes)
                        {
                            if (metData.Name == "Name")
                            {
                                parcelType = metData.InnerText;
                            }
                        }
                        if (parcelType == "03" || parcelType == "04")
                            _GetParcelKPTChild2015(FileClient, maxpoint, curObject, Parcels);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (region_cadastr.Count > 0 || region_cadastr_vidimus.Count > 0)
            {
                // In Region_Cadastr documents the parcel type is the Name attribute of the Parcel
                // element rather than a child element, and it is read directly, so each Parcel is
                // expected to carry that attribute. The same two-pass split applies as for KPT.
                XmlNodeList Parcels_el = xmlFile.GetElementsByTagName("Parcel");
                if (Parcels_el.Count > 0)
                {
                    int qtObject = Parcels_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        // First pass: every parcel whose Name attribute is not "03" or "04" goes
                        // to _GetParcelKPT2014 along with the form's import settings.
                        if (FileClient.Attributes["Name"].Value != "03" & FileClient.Attributes["Name"].Value != "04")
                            _GetParcelKPT2014(FileClient, maxpoint, curObject, Parcels, ff.ImportParcel, ff.ImportParcelFile);
                    }
                    // Second pass: the counter restarts, and only "03"/"04" parcels are sent to
                    // _GetParcelKPTChild2014.
                    curClient = 0;
                    foreach (XmlNode FileClient in Parcels_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        if (FileClient.Attributes["Name"].Value == "03" || FileClient.Attributes["Name"].Value == "04")
                            _GetParcelKPTChild2014(FileClient, maxpoint, curObject, Parcels, ff.ImportParcel, ff.ImportParcelFile);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "земельные участки - " + Parcels.Length.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        /// <summary>
        /// Сохранить Акты обследований из XML в БД Окс+ЗУ
        /// </summary>
        private void _SaveXMLOKSActs(bool xmlcopy, int maxpoint, long FileId, ALLFileInfoItem curZUDFile, allWaitImport fw, string[] OKSs, _frmImportKPT ff)
        {
            //check format
            XmlNodeList extract_vellenixl_plan = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            // This and the later format checks are separate if statements, not an else-if chain. A
            // document that matches more than one marker is imported once per matching block and
            // shows one message box per block.
            if (extract_vellenixl_plan.Count > 0)
            {
                #region Выписка из ЕГРН из статуса "В электронном виде (из архива ФГИС ЕГРН)"

                // The file type curZUDFile.flType chooses the record kinds. Build reads
                // build_record, Constr reads construction_record, and All reads both in that
                // order, with the same list variable reused for the second kind.
                XmlNodeList Buildings_el = null;
                if (curZUDFile.flType == ALLFileType.Build || curZUDFile.flType == ALLFileType.All)
                {
                    Buildings_el = xmlFile.GetElementsByTagName("build_record");
                    // Each record kind has its own counter, which is passed by reference so that
                    // GetBuildingKPT2Act can accumulate it across calls. The object type argument
                    // tells the helper which kind it is receiving.
                    int curCount1 = 0;
                    if (Buildings_el != null)
                    {
                        if (Buildings_el.Count > 0)
                        {
                            int qtObject = Buildings_el.Count;
                            int curClient = 0;
                            foreach (XmlNode FileClient in Buildings_el)
                            {
                                curClient++;
                                fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                                // Example: a territory plan with three build_record elements and
                                // flType Build makes three calls with ALLObjectType.Build, sharing
                                // curCount1.
                                GetBuildingKPT2Act(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount1, ALLObjectType.Build);
                            }
                        }
                    }
                }
                if (curZUDFile.flType == ALLFileType.Constr || curZUDFile.flType == ALLFileType.All)
                {
                    // The reuse of Buildings_el here means that, for type All, the construction
                    // list replaces the building list only after the building loop has finished.
                    Buildings_el = xmlFile.GetElementsByTagName("construction_record");
                    int curCount2 = 0;
                    if (Buildings_el != null)
                    {
                        if (Buildings_el.Count > 0)
                        {
                            int qtObject = Buildings_el.Count;
                            int curClient = 0;
                            foreach (XmlNode FileClient in Buildings_el)
                            {
                                curClient++;
                                fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                                // Same helper as for buildings, distinguished only by
                                // ALLObjectType.Constr and its own counter curCount2.
                                GetBuildingKPT2Act(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount2, ALLObjectType.Constr);
                            }
                        }
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + 1.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);

                #endregion
            }
            XmlNodeList extract_params_build = xmlFile.GetElementsByTagName("extract_base_params_build");
            XmlNodeList extract_params_construction = xmlFile.GetElementsByTagName("extract_base_params_construction");
            // Building and construction base-parameter extracts are detected by either marker
            // element.
            if (extract_params_build.Count > 0 || extract_params_construction.Count > 0)//ExtractFromBuildingRecord
            {
                #region Выписка из ЕГРН из статуса "В электронном виде (из архива ФГИС ЕГРН)"
                XmlNodeList BuildingsS = null;
                // Unlike the territory-plan block, this block compares flType only with Build and
                // Constr. A file typed All therefore imports nothing here, yet the window is still
                // hidden and the message still shown.
                if (curZUDFile.flType == ALLFileType.Build)
                {
                    BuildingsS = xmlFile.GetElementsByTagName("build_record");
                    int curCount1 = 0;
                    // The nested ifs mean the loop runs only when the list is non-null and has at
                    // least one element.
                    if (BuildingsS != null) if (BuildingsS.Count > 0)
                        {
                            int qtObject = BuildingsS.Count;
                            int curClient = 0;
                            foreach (XmlNode FileClient in BuildingsS)
                            {
                                curClient++;
                                fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                                GetBuildingKPT2Act(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount1, ALLObjectType.Build);
                            }
                        }
                }
                XmlNodeList ConstructionsS = null;
                // Construction records are read only when the file type is exactly Constr, into a
                // separate list variable with its own counter.
                if (curZUDFile.flType == ALLFileType.Constr)
                {
                    ConstructionsS = xmlFile.GetElementsByTagName("construction_record");
                    int curCount2 = 0;
                    if (ConstructionsS != null) if (ConstructionsS.Count > 0)
                        {
                            int qtObject = ConstructionsS.Count;
                            int curClient = 0;
                            foreach (XmlNode FileClient in ConstructionsS)
                            {
                                curClient++;
                                fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                                GetBuildingKPT2Act(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount2, ALLObjectType.Constr);
                            }
                        }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + 1.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);

                #endregion
            }
            #region Выписка из ЕГРН из статуса "В электронном виде (из архива ГКН)"
            // Documents marked by a KPT element are imported from their ObjectRealty elements
            // through GetBuildingKPTAct. The completion message reports curCount1 as the helper
            // left it after all calls.
            XmlNodeList extract_base_params_var_land = xmlFile.GetElementsByTagName("KPT");
            if (extract_base_params_var_land.Count > 0)
            {
                XmlNodeList Realty_el = xmlFile.GetElementsByTagName("ObjectRealty");
                int curCount1 = 0;
                // When no ObjectRealty exists, the loop is skipped and the message reports 0,
                // because curCount1 keeps its initial value.
                if (Realty_el.Count > 0)
                {
                    int qtObject = Realty_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Realty_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        GetBuildingKPTAct(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount1);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + curCount1.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Выписка из ГКН
            XmlNodeList extract_base_params_var_land_ot = xmlFile.GetElementsByTagName("KVOKS");
            // KVOKS documents keep their objects in Realty elements. Each Realty element goes to
            // GetBuildingKVOKSAct, and its counter is reported afterwards.
            if (extract_base_params_var_land_ot.Count > 0)
            {
                XmlNodeList Realty_el = xmlFile.GetElementsByTagName("Realty");
                int curCount1 = 0;
                if (Realty_el.Count > 0)
                {
                    int qtObject = Realty_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Realty_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        // The progress text and the by-reference counter work as in the KPT block,
                        // so the message shows whatever count GetBuildingKVOKSAct built up.
                        GetBuildingKVOKSAct(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount1);
                    }
                }
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + curCount1.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Выписка из ГКН
            // KPOKS documents also use Realty elements but go to GetBuildingKPOKSAct. If a
            // document held both a KVOKS and a KPOKS marker, the same Realty elements would be
            // processed by both blocks, each starting its own counter at 0.
            XmlNodeList extract_base_params_var_land_of = xmlFile.GetElementsByTagName("KPOKS");
            if (extract_base_params_var_land_of.Count > 0)
            {
                XmlNodeList Realty_el = xmlFile.GetElementsByTagName("Realty");
                int curCount1 = 0;
                if (Realty_el.Count > 0)
                {
                    int qtObject = Realty_el.Count;
                    int curClient = 0;
                    foreach (XmlNode FileClient in Realty_el)
                    {
                        curClient++;
                        fw.ShowText("Идет импорт XML - " + curClient.ToString() + " из " + qtObject.ToString());
                        GetBuildingKPOKSAct(FileClient, FileId, maxpoint, curZUDFile, OKSs, ref curCount1);
                    }
                }
                // This is the last block, so for a document matching several markers, this hide
                // and message come after those of the earlier blocks.
                fw.Hide();
                MessageBox.Show("Импорт завершен:" + Environment.NewLine + "ОКС - " + curCount1.ToString(),
                  "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
        }
    }
}
