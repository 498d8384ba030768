/*
 * Imports building, structure and unfinished-object records from XML in two layouts: a nested-path
 * layout, and an older layout where the object type is a child element name and the number is an
 * attribute. Only records whose number is listed in objlst are imported. For each such record the
 * code gathers the address, contours, purpose and measurements, then saves an ALLObjectInfoItem.
 * Linked data is attached under the new Id only when Save returns true. The act readers only
 * re-save the file record, and countZU plus the replace flags are ref state kept across calls.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using alvaVel;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Импорт XML-файлов разных форматов
    /// </summary>
    public partial class XMLImport
    {
        /// <summary>
        /// КПТ-2 Магия её в тч
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="rights"></param>
        /// <param name="nFileId"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="build"></param>
        /// <param name="uncom"></param>
        /// <param name="countZU"></param>
        private void GetBuildingKPT2(XmlNode xnParent, XmlNodeList rights, XmlNodeList rooms, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool build, bool uncom, ref int countZU)
        {
            // The type follows only from the two flags. build wins over uncom, so build=true with
            // uncom=true still gives otBuild; uncom matters only when build is false.
            ALLObjectType objtype = ALLObjectType.otNone;
            // In this layout the passed node is the record itself, so every path below is read
            // relative to it. The older-layout readers instead search xnParent's children for a
            // Building, Construction or Uncompleted element.
            XmlNode CurrentNode = xnParent;

            if (build) objtype = ALLObjectType.otBuild;
            if (!build)
            {
                if (!uncom) objtype = ALLObjectType.otOKS;
                else objtype = ALLObjectType.otUncompleteOKS;
            }

            // Pending window messages are processed here so the UI stays responsive during a long
            // import. This runs for every record, including records that are not selected, and any
            // queued UI handlers run before the record is read.
            Application.DoEvents();

            string s_Info = string.Empty;
            // The object is loaded only when this number is listed in objlst. An empty objlst, or
            // a node without cad_number, loads nothing and leaves countZU unchanged.
            string cn2 = GetTextNode(CurrentNode, "object/common_data/cad_number");
            // Проверка объекта для загрузки
            bool flSelect = false;
            // Matching is an exact, case-sensitive string comparison, and the loop does not stop
            // at the first hit. A number listed twice in objlst still selects the record once, and
            // a null objlst throws NullReferenceException.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // countZU counts objects selected for loading, not objects saved. It grows even if
                // the Save call below returns false.
                countZU += 1;
                // Параметры объекта
                // Адрес
                string areaaddress = string.Empty;
                string area_address = string.Empty;
                string[] addr_description = new string[2];
                // Используемые типы
                allCommonTypeObmen.actListRegion parObjectPoint = null;
                List<string> Prim = new List<string>();
                List<string> NumberCN = new List<string>();
                string id_objectUseType = "";

                // Collects the structure measurements as "code:value|" pairs. It stays empty for
                // buildings, and for structures that have no base_parameter node.
                string param_NewAreaObject = "";
                string addr = "";
                // Set only by _GetLocationObject2018 when an address_location child exists;
                // otherwise it stays false and is passed to Save unchanged.
                bool flObjectAddress = false;
                // A value of 0.0 here means the area was not read. The zero check further down
                // turns it into Double.MinValue before Save is called.
                double param_AreaObject = 0.0;
                string object_IdentNum = string.Empty;

                // params/area is read twice, once for the emptiness test and once for parsing.
                // Parsing uses the invariant culture, so the decimal separator must be '.', e.g.
                // "120.5" gives 120.5; text that is not a number throws FormatException and ends
                // the call.
                if (build && GetTextNode(CurrentNode, "params/area") != string.Empty)
                    param_AreaObject = Convert.ToDouble(GetTextNode(CurrentNode, "params/area"), System.Globalization.CultureInfo.InvariantCulture);
                // Buildings take the purpose code from the code child of params/purpose.
                // Structures, a few lines below, read params/purpose itself.
                if (build) id_objectUseType = GetTextNode(CurrentNode, "params/purpose/code");
                // The readiness text is only read here for unfinished objects and is parsed into
                // doneness later, in the structure branch.
                if (uncom) object_IdentNum = GetTextNode(CurrentNode, "params/degree_readiness");

                if (!build) //Сооружения
                    id_objectUseType = GetTextNode(CurrentNode, "params/purpose");

                if (!build)//Сооружения
                {
                    // When GetChildNodeByList finds no base_parameter node it returns null. The
                    // measurement string then stays empty, and the structure is saved with an
                    // empty parameter string.
                    XmlNode childNode = GetChildNodeByList(CurrentNode, "params/base_parameters/base_parameter");
                    if (childNode != null)
                    {
                        foreach (XmlNode curNode in childNode.ChildNodes)
                        {
                            // Each base parameter becomes a "code:value|" pair, with the code
                            // picked by element name, e.g. area 120 and height 9 give
                            // "05:120|04:9|". Unknown element names are dropped, and the order
                            // follows the XML.
                            if (curNode.Name == "area") param_NewAreaObject = param_NewAreaObject + "05:" + curNode.InnerText + "|";
                            if (curNode.Name == "depth") param_NewAreaObject = param_NewAreaObject + "02:" + curNode.InnerText + "|";
                            if (curNode.Name == "volume") param_NewAreaObject = param_NewAreaObject + "03:" + curNode.InnerText + "|";
                            if (curNode.Name == "height") param_NewAreaObject = param_NewAreaObject + "04:" + curNode.InnerText + "|";
                            if (curNode.Name == "built_up_area") param_NewAreaObject = param_NewAreaObject + "06:" + curNode.InnerText + "|";
                            if (curNode.Name == "extension") param_NewAreaObject = param_NewAreaObject + "01:" + curNode.InnerText + "|";
                            if (curNode.Name == "occurence_depth") param_NewAreaObject = param_NewAreaObject + "07:" + curNode.InnerText + "|";
                        }
                    }
                }

                // Only the record's direct children are scanned. An address_location or contours
                // element nested deeper is not seen, and in that case addr, flObjectAddress and
                // parObjectPoint keep their defaults.
                foreach (XmlNode curNode in CurrentNode.ChildNodes)
                {
                    // If several address_location or contours nodes occur, the last one wins,
                    // because each overwrites the same variables.
                    if (curNode.Name == "address_location") _GetLocationObject2018(curNode, out addr, out flObjectAddress);
                    if (curNode.Name == "contours")
                    {
                        // Besides the region used for the contour points, this call fills
                        // area_address through its out parameter. That value is later passed to
                        // Save as cn1, and it stays empty when the record has no contours.
                        parObjectPoint = _GetPointObjectContours2018(curNode, out area_address);
                    }
                }
                // Zero area, whether missing or read as zero, becomes Double.MinValue, which the
                // Save calls here pass wherever a double has no value. A real area of 0 is stored
                // the same way.
                if (param_AreaObject == 0.0)
                {
                    param_AreaObject = Double.MinValue;
                }

                // The object is created before the type branches so that both branches share it.
                // Its Id is read only after a successful Save, when old numbers, rights, rooms and
                // contours are linked to it.
                ALLObjectInfoItem objInfo = new ALLObjectInfoItem(curZUDFile);

                // A number with fewer than three ':'-separated parts throws
                // IndexOutOfRangeException here; only the first three parts are kept, so
                // "aa:bb:cccc:dd" gives "aa:bb:cccc" as the quarter number.
                string[] curCNZUSplit = cn2.Split(':');
                string cn2NK = curCNZUSplit[0] + ":" + curCNZUSplit[1] + ":" + curCNZUSplit[2];
                // Read here only so that it can override the quarter cut from cn2. The project
                // reader and the older-layout readers have no such override.
                string cn2KV = GetTextNode(CurrentNode, "object/common_data/quarter_cad_number");
                // In this format an explicit quarter_cad_number overrides the quarter cut from the
                // object's own number; when that element is missing or empty the cut value stays.
                if (!String.IsNullOrEmpty(cn2KV)) cn2NK = cn2KV;

                // Сохранение объекта
                if (objtype == ALLObjectType.otBuild)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string purpos = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    // Buildings in this layout never fill yearConstr, and doneness stays 0. The
                    // year fields travel in other slots, as described below.
                    string yearConstr = "";
                    int doneness = 0;
                    string overBuildNum = "";

                    // cn1 carries the text returned with the contours. When the record has no
                    // contours element it is empty.
                    string cn1 = area_address;

                    // Save takes positional arguments. In this branch the name goes into the
                    // depthBuild slot, the year built into areaBuild and the commissioning year
                    // into extentBuild, so the slot order must not change without matching Save.
                    if (build) depthBuild = GetTextNode(CurrentNode, "params/name");
                    if (build) floorsBuild = GetTextNode(CurrentNode, "params/floors");
                    if (build) floorsundBuild = GetTextNode(CurrentNode, "params/underground_floors");
                    if (build) purpos = GetTextNode(CurrentNode, "params/permitted_uses/permitted_use/name");
                    if (build) areaBuild = GetTextNode(CurrentNode, "params/year_built");
                    if (build) extentBuild = GetTextNode(CurrentNode, "params/year_commisioning");
                    // Permitted use is wrapped in "##" markers and passed in the parameter-string
                    // slot, e.g. "##Жилой дом##". An empty value still gives "####".
                    overBuildNum = "##" + purpos + "##";

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, param_AreaObject, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, overBuildNum, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter number is only recorded if the object was saved. Old
                        // numbers, land links, rights, rooms and contours below also depend on
                        // Save returning true.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);
                        // Старый кадастровый номер
                        foreach (XmlNode curNode in CurrentNode.ChildNodes)
                        {
                            // Old numbers and land links come only from cad_links elements that
                            // are direct children of the record. Any number of cad_links elements
                            // is accepted, and each one is walked.
                            if (curNode.Name == "cad_links")
                            {
                                foreach (XmlNode curLinkNode in curNode.ChildNodes)
                                {
                                    if (curLinkNode.Name == "old_numbers")
                                    {
                                        foreach (XmlNode curOldNumNode in curLinkNode.ChildNodes)
                                        {
                                            if (curOldNumNode.Name == "old_number")
                                            {
                                                // The defaults are reset for each old_number
                                                // element, so values from one element never leak
                                                // into the next. A missing number or type stays
                                                // empty.
                                                string onType = string.Empty;
                                                string on = string.Empty;
                                                DateTime ond = DateTime.MinValue;
                                                // If an old_number element repeats number_type,
                                                // number or assignment_date, the last occurrence
                                                // wins, because each one assigns the same local.
                                                foreach (XmlNode curOldChildNode in curOldNumNode.ChildNodes)
                                                {
                                                    if (curOldChildNode.Name == "number_type")
                                                    {
                                                        // Only the code child of number_type is kept; other
                                                        // children of number_type are ignored.
                                                        onType = GetTextNode(curOldChildNode, "code");
                                                    }
                                                    if (curOldChildNode.Name == "number")
                                                    {
                                                        on = curOldChildNode.InnerText;
                                                    }
                                                    if (curOldChildNode.Name == "assignment_date")
                                                    {
                                                        // Convert.ToDateTime uses the current culture and
                                                        // throws on text it cannot parse, which stops the
                                                        // whole import. A missing date leaves
                                                        // DateTime.MinValue.
                                                        ond = Convert.ToDateTime(curOldChildNode.InnerText);
                                                    }
                                                }
                                                // One old-number record is added per old_number
                                                // element, even when its type or number is empty.
                                                AllOldNumber.Add(objInfo.Id, onType, on, ALLICFileType.ALLKV, ond, string.Empty);
                                            }
                                        }
                                    }

                                    // Земельный участок
                                    if (curLinkNode.Name == "land_cad_numbers")
                                    {
                                        foreach (XmlNode curLandNode in curLinkNode.ChildNodes)
                                        {
                                            if (curLandNode.Name == "land_cad_number")
                                            {
                                                // A single land_cad_number element may hold several
                                                // cad_number children, and each of them becomes its
                                                // own parcel. Other child elements are ignored.
                                                foreach (XmlNode curLandChildNode in curLandNode.ChildNodes)
                                                {
                                                    if (curLandChildNode.Name == "cad_number")
                                                    {
                                                        string cad_number = curLandChildNode.InnerText;
                                                        // Each listed land plot is saved as a separate
                                                        // parcel linked to this object.
                                                        ALLParcelInfoItem land = new ALLParcelInfoItem(objInfo, Int32.MinValue);
                                                        // The parcel is created and saved right away for
                                                        // each land number. Its Save result is not checked,
                                                        // so one failing land link does not stop the loop or
                                                        // affect the building.
                                                        land.Save(cad_number);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Права
                        if (rights != null)
                        {
                            // Every right in the list is attached to this object. The rights list
                            // is not filtered per object, so the caller must pass only this
                            // object's rights.
                            foreach (XmlNode curNode in rights)
                            {
                                // Доля в праве
                                string numerator = GetTextNode(curNode, "right_data/shares/share/numerator");
                                // Only the first share path is read. A right with several shares
                                // contributes just the values GetTextNode returns for this path.
                                string denominator = GetTextNode(curNode, "right_data/shares/share/denominator");
                                // A share defaults to 1/1 when numerator or denominator is missing
                                // or not an integer. A parsed denominator of 0 is kept as it is.
                                int i_numerator = 1;
                                int i_denominator = 1;
                                if (!string.IsNullOrEmpty(numerator))
                                {
                                    // On failure TryParse writes 0 into the out variable, which is
                                    // why the explicit reset to 1 is needed. For example "2" gives
                                    // 2, while "x" would be left at 0 without the reset, and gives
                                    // 1 with it.
                                    if (!int.TryParse(numerator, out i_numerator))
                                        i_numerator = 1;
                                }
                                if (!string.IsNullOrEmpty(denominator))
                                {
                                    if (!int.TryParse(denominator, out i_denominator))
                                        i_denominator = 1;
                                }

                                // ФизЛицо
                                string surname = GetTextNode(curNode, "right_holders/right_holder/individual/surname");
                                string name = GetTextNode(curNode, "right_holders/right_holder/individual/name");
                                // The patronymic is optional. An empty value is passed to
                                // AddOrSelect as it is, while surname and name must both be
                                // present.
                                string patronymic = GetTextNode(curNode, "right_holders/right_holder/individual/patronymic");

                                // Only individuals with both surname and name become subjects.
                                // Rights held by other kinds of holder are skipped without notice.
                                if (!string.IsNullOrEmpty(surname) && !string.IsNullOrEmpty(name))
                                {
                                    // Only surname, name and patronymic come from the XML. Every
                                    // other argument is an empty string or a MinValue placeholder,
                                    // and the returned subject's nSubjectID is what ties the right
                                    // to the object.
                                    itSubjectItem subj = itSubjectItem.AddOrSelect(1, surname, name, patronymic, string.Empty,
                                        string.Empty, string.Empty, DateTime.MinValue, Int32.MinValue, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, string.Empty, DateTime.MinValue,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "smeg", string.Empty);
                                    // The object is built only for its side effect of linking the
                                    // subject to objInfo; the reference is not kept.
                                    new ALLObjectSubject(objInfo, subj.nSubjectID, Int32.MinValue, Int32.MinValue, 1, i_numerator, i_denominator);
                                }
                            }
                        }

                        // Помещения
                        if (rooms != null)
                        {
                            // The rooms list, like the rights list, is not filtered here. Every
                            // room node in it is attached to this building, so the caller decides
                            // which rooms belong to it.
                            foreach (XmlNode curRoomNode in rooms)
                            {
                                // Each room with a vellenixl number is saved as a child of this
                                // building, using the parent's operation. Rooms without a number
                                // are skipped.
                                string idROOM2016 = GetTextNode(curRoomNode, "object/common_data/cad_number");
                                if (!String.IsNullOrEmpty(idROOM2016))
                                {
                                    // The room is bound to the building's parent and to its Id.
                                    // That is why rooms are written only inside the
                                    // successful-Save branch, where objInfo.Id is valid.
                                    ALLObjectInfoItem objInfoRoom = new ALLObjectInfoItem(objInfo.Parent, objInfo.Id, ALLObjectType.otRoom);
                                    // The room's Save result is not checked. A room that fails to
                                    // save is skipped without notice, and the loop continues with
                                    // the next room.
                                    objInfoRoom.Save(objInfo.zuOperation, idROOM2016, string.Empty, string.Empty, Double.MinValue, Double.MinValue, Double.MinValue, false,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, Int32.MinValue, string.Empty, Int32.MinValue, string.Empty, string.Empty,
                                        1, Double.MinValue, Double.MinValue, string.Empty, objInfo.Id, ALLObjectType.otRoom, string.Empty, string.Empty, string.Empty);
                                }
                            }
                        }

                        // Запись оборов ЗУ
                        if (parObjectPoint != null) _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }

                // Сооружения, Объекты незавершённого строительства
                if (objtype == ALLObjectType.otOKS || objtype == ALLObjectType.otUncompleteOKS)
                {
                    // Unlike buildings, structures and unfinished objects in this layout pass
                    // name, years and floors as empty strings. Only the purpose, address,
                    // parameters and doneness come from the XML.
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;

                    // TrimEnd removes the trailing separator left by the loop, e.g. "05:120|04:9|"
                    // becomes "05:120|04:9". An empty string stays empty.
                    string curPar = param_NewAreaObject.TrimEnd('|').TrimStart('|');

                    // As for buildings, cn1 is the text returned with the contours, and it stays
                    // empty when there are none.
                    string cn1 = area_address;
                    // uncom reaches this point only for unfinished objects, because build is
                    // already false in this branch. Structures keep doneness 0, and their
                    // object_IdentNum was never read.
                    if (uncom)
                    {
                        // Both known prefixes and the percent sign are removed before parsing,
                        // e.g. "степень готовности - 75%" becomes 75. Any other wording leaves
                        // doneness at 0.
                        object_IdentNum = object_IdentNum.Replace("степень готовности - ", "").Replace("степень готовности: ", "").Replace("%", "");
                        if (!int.TryParse(object_IdentNum, out doneness)) doneness = 0;
                    }

                    // Structures pass no area here, even when params/area is present. Their
                    // measurements travel only in curPar.
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, Double.MinValue, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, curPar, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // In this branch the quarter number is recorded right after Save. Then
                        // rights come before old numbers, and land links and rooms are not read at
                        // all.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);

                        // Права
                        if (rights != null)
                        {
                            // The rights loop follows the same rules as in the building branch:
                            // share defaults of 1/1, only individuals with surname and name become
                            // subjects, and one link is made per right.
                            foreach (XmlNode curNode in rights)
                            {
                                // Доля в праве
                                string numerator = GetTextNode(curNode, "right_data/shares/share/numerator");
                                string denominator = GetTextNode(curNode, "right_data/shares/share/denominator");
                                int i_numerator = 1;
                                int i_denominator = 1;
                                // If the numerator cannot be parsed, TryParse leaves 0, and the
                                // reset below restores the 1/1 default for that part of the share.
                                if (!string.IsNullOrEmpty(numerator))
                                {
                                    if (!int.TryParse(numerator, out i_numerator))
                                        i_numerator = 1;
                                }
                                if (!string.IsNullOrEmpty(denominator))
                                {
                                    if (!int.TryParse(denominator, out i_denominator))
                                        i_denominator = 1;
                                }

                                // ФизЛицо
                                string surname = GetTextNode(curNode, "right_holders/right_holder/individual/surname");
                                string name = GetTextNode(curNode, "right_holders/right_holder/individual/name");
                                string patronymic = GetTextNode(curNode, "right_holders/right_holder/individual/patronymic");

                                // Rights whose holder lacks a surname or a name add nothing here.
                                // The object is still saved and its old numbers are still read.
                                if (!string.IsNullOrEmpty(surname) && !string.IsNullOrEmpty(name))
                                {
                                    itSubjectItem subj = itSubjectItem.AddOrSelect(1, surname, name, patronymic, string.Empty,
                                        string.Empty, string.Empty, DateTime.MinValue, Int32.MinValue, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, string.Empty, DateTime.MinValue,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "smeg", string.Empty);
                                    // The link is made for its side effect only, and the reference
                                    // is not kept, as in the building branch.
                                    new ALLObjectSubject(objInfo, subj.nSubjectID, Int32.MinValue, Int32.MinValue, 1, i_numerator, i_denominator);
                                }
                            }
                        }

                        // Старый кадастровый номер
                        foreach (XmlNode curNode in CurrentNode.ChildNodes)
                        {
                            // Old numbers are read from cad_links exactly as for buildings. The
                            // land_cad_numbers element, if present, is ignored for structures and
                            // unfinished objects.
                            if (curNode.Name == "cad_links")
                            {
                                foreach (XmlNode curLinkNode in curNode.ChildNodes)
                                {
                                    if (curLinkNode.Name == "old_numbers")
                                    {
                                        foreach (XmlNode curOldNumNode in curLinkNode.ChildNodes)
                                        {
                                            if (curOldNumNode.Name == "old_number")
                                            {
                                                string onType = string.Empty;
                                                string on = string.Empty;
                                                DateTime ond = DateTime.MinValue;
                                                foreach (XmlNode curOldChildNode in curOldNumNode.ChildNodes)
                                                {
                                                    if (curOldChildNode.Name == "number_type")
                                                    {
                                                        onType = GetTextNode(curOldChildNode, "code");
                                                    }
                                                    if (curOldChildNode.Name == "number")
                                                    {
                                                        on = curOldChildNode.InnerText;
                                                    }
                                                    if (curOldChildNode.Name == "assignment_date")
                                                    {
                                                        // Convert.ToDateTime uses the current culture. Text
                                                        // it cannot parse throws an exception and ends the
                                                        // whole call, while a missing date leaves
                                                        // DateTime.MinValue.
                                                        ond = Convert.ToDateTime(curOldChildNode.InnerText);
                                                    }
                                                }
                                                // One old-number record is added for each old_number
                                                // element, even when its type or number is empty.
                                                AllOldNumber.Add(objInfo.Id, onType, on, ALLICFileType.ALLKV, ond, string.Empty);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Запись оборов ЗУ
                        if (parObjectPoint != null) _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
            }
        }

        /// <param name="xnParent"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curProject"></param>
        /// <param name="objlst"></param>
        /// <param name="build"></param>
        /// <param name="uncomp"></param>
        /// <param name="countZU"></param>
        private void GetBuildingProjectKPT2(XmlNode xnParent, int maxpoint, ALLProjectInfoItem curProject, string[] objlst, bool build, bool uncomp, ref int countZU)
        {
            // As in GetBuildingKPT2, the type follows only from the flags: build gives otBuild,
            // otherwise uncomp picks between otOKS and otUncompleteOKS.
            ALLObjectType objtype = ALLObjectType.otNone;
            XmlNode CurrentNode = xnParent;

            if (build) objtype = ALLObjectType.otBuild;
            if (!build)
            {
                if (!uncomp) objtype = ALLObjectType.otOKS;
                else objtype = ALLObjectType.otUncompleteOKS;
            }

            // Yields to the UI once per record, whether or not the record is selected.
            Application.DoEvents();

            string s_Info = string.Empty;
            // The number is the selection key. With no cad_number the record matches nothing
            // unless objlst itself holds the value GetTextNode returns for a missing node.
            string cn2 = GetTextNode(CurrentNode, "object/common_data/cad_number");

            // Проверка объекта для загрузки
            bool flSelect = false;
            // Exact, case-sensitive matching against every entry of objlst; an empty objlst
            // selects nothing, and countZU stays unchanged.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // countZU grows for every selected record, even when Save below returns false.
                countZU += 1;

                // Параметры объекта
                // Адрес
                string areaaddress = string.Empty;
                string area_address = string.Empty;
                string[] addr_description = new string[2];
                // Используемые типы
                allCommonTypeObmen.actListRegion parObjectPoint = null;
                List<string> Prim = new List<string>();
                List<string> NumberCN = new List<string>();
                string id_objectUseType = "";

                string param_NewAreaObject = "";
                string addr = "";
                bool flObjectAddress = false;
                // No readiness text is read in this reader, so unfinished objects are saved with
                // doneness 0.
                double param_AreaObject = 0.0;

                // The area must use '.' as the decimal separator, because the invariant culture is
                // used. Text that is not a number throws FormatException.
                if (build && GetTextNode(CurrentNode, "params/area") != string.Empty)
                    param_AreaObject = Convert.ToDouble(GetTextNode(CurrentNode, "params/area"), System.Globalization.CultureInfo.InvariantCulture);
                if (build) id_objectUseType = GetTextNode(CurrentNode, "params/purpose/code");

                if (!build) //Сооружения
                    id_objectUseType = GetTextNode(CurrentNode, "params/purpose");

                if (!build) //Сооружения
                {
                    // The structure measurements are built exactly as in GetBuildingKPT2, e.g.
                    // area 120 and height 9 give "05:120|04:9|" before trimming.
                    XmlNode childNode = GetChildNodeByList(CurrentNode, "params/base_parameters/base_parameter");
                    if (childNode != null)
                    {
                        foreach (XmlNode curNode in childNode.ChildNodes)
                        {
                            if (curNode.Name == "area") param_NewAreaObject = param_NewAreaObject + "05:" + curNode.InnerText + "|";
                            if (curNode.Name == "depth") param_NewAreaObject = param_NewAreaObject + "02:" + curNode.InnerText + "|";
                            if (curNode.Name == "volume") param_NewAreaObject = param_NewAreaObject + "03:" + curNode.InnerText + "|";
                            if (curNode.Name == "height") param_NewAreaObject = param_NewAreaObject + "04:" + curNode.InnerText + "|";
                            if (curNode.Name == "built_up_area") param_NewAreaObject = param_NewAreaObject + "06:" + curNode.InnerText + "|";
                            if (curNode.Name == "extension") param_NewAreaObject = param_NewAreaObject + "01:" + curNode.InnerText + "|";
                            if (curNode.Name == "occurence_depth") param_NewAreaObject = param_NewAreaObject + "07:" + curNode.InnerText + "|";
                        }
                    }
                }

                // Only direct children are scanned. When several address_location or contours
                // elements occur, the last one wins.
                foreach (XmlNode curNode in CurrentNode.ChildNodes)
                {
                    if (curNode.Name == "address_location") _GetLocationObject2018(curNode, out addr, out flObjectAddress);
                    if (curNode.Name == "contours")
                    {
                        parObjectPoint = _GetPointObjectContours2018(curNode, out area_address);
                    }
                }
                // Zero area becomes Double.MinValue, the value Save receives wherever a double has
                // no value.
                if (param_AreaObject == 0.0)
                {
                    param_AreaObject = Double.MinValue;
                }

                // Here the object belongs to a project rather than a file, and Save below uses
                // InsertProject instead of Insert.
                ALLObjectInfoItem objInfo = new ALLObjectInfoItem(curProject);

                // Throws IndexOutOfRangeException when the number has fewer than three
                // ':'-separated parts.
                string[] curCNZUSplit = cn2.Split(':');
                // In this reader the quarter is always the first three ':' parts of cn2, e.g.
                // "aa:bb:cccc:dd" gives "aa:bb:cccc". A quarter_cad_number element, if present, is
                // not read.
                string cn2NK = curCNZUSplit[0] + ":" + curCNZUSplit[1] + ":" + curCNZUSplit[2];

                // Сохранение объекта
                if (objtype == ALLObjectType.otBuild)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;
                    string overBuildNum = "";

                    // cn1 carries the text returned with the contours, or stays empty when there
                    // are none.
                    string cn1 = area_address;

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.InsertProject, cn2, "", areaBuild, param_AreaObject, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, overBuildNum, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // Only the quarter number and the contour points are attached. Rights, old
                        // numbers, land links and rooms are not read by this reader.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);

                        // Запись оборов ЗУ
                        if (parObjectPoint != null) _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }

                // Сооружения, Объекты незавершённого строительства
                if (objtype == ALLObjectType.otOKS || objtype == ALLObjectType.otUncompleteOKS)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;

                    // The trailing separator is trimmed, e.g. "05:120|04:9|" becomes
                    // "05:120|04:9", and an empty string stays empty.
                    string curPar = param_NewAreaObject.TrimEnd('|').TrimStart('|');

                    string cn1 = area_address;

                    // Structures pass Double.MinValue as area and carry their measurements only in
                    // curPar, as in the file reader.
                    if (objInfo.Save(ALLZUOperation.InsertProject, cn2, "", areaBuild, Double.MinValue, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, curPar, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter number is recorded only when the project save succeeds;
                        // otherwise no contours are written either.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);

                        // Запись оборов ЗУ
                        if (parObjectPoint != null) _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
            }
        }


        /// <summary>
        /// КПТ(2) Ведомости
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="nFileId"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        /// <param name="objtype"></param>
        private void GetBuildingKPT2Act(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU, ALLObjectType objtype)
        {
            // Only the record's number is used here. The record is not saved as an object, and
            // countZU is never changed by this reader.
            XmlNode CurrentNode = xnParent;

            // Yields to the UI once per record, before the selection check.
            Application.DoEvents();

            string s_Info = string.Empty;
            string cn2 = GetTextNode(CurrentNode, "object/common_data/cad_number");

            // Проверка объекта для загрузки
            bool flSelect = false;
            // Exact, case-sensitive match of the number against every objlst entry; an empty
            // objlst means no Save call.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // Every field of the file record is passed back unchanged, except the two slots
                // that receive this record's number and GetCodeVidObject's code for objtype. Each
                // selected record therefore triggers its own Save of the same file record.
                curZUDFile.Save(curZUDFile.flNum, curZUDFile.flName, curZUDFile.flCustomerId, curZUDFile.flAgentCustomerId, curZUDFile.flContractorId,
                    curZUDFile.flDir, curZUDFile.flDovId, curZUDFile.flDateEnd, curZUDFile.flTargetCode, curZUDFile.flActZak,
                    cn2, GetCodeVidObject(objtype), curZUDFile.flDateDog, curZUDFile.flNumDog);
            }
        }

        /// <summary>
        /// КПТ - 1 (старый формат, до декабря 2015)
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="nFileId"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        private void GetBuildingKPT(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // In the old format the object type comes from the child element name. If more than
            // one of Building, Construction or Uncompleted is present, the last one wins.
            ALLObjectType objtype = ALLObjectType.otNone;
            // CurrentNode stays null until one of the three known child elements is found. The
            // number is read from it unconditionally below.
            XmlNode CurrentNode = null;

            // All children are scanned, not just the first match. With both a Building and an
            // Uncompleted element, the Uncompleted element wins because it comes later in the
            // loop.
            foreach (XmlNode curParamNode in xnParent.ChildNodes)
            {
                if (curParamNode.Name == "Building")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otBuild;
                }
                if (curParamNode.Name == "Construction")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otOKS;
                }
                if (curParamNode.Name == "Uncompleted")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otUncompleteOKS;
                }
            }

            Application.DoEvents();

            string s_Info = string.Empty;
            // Throws NullReferenceException when none of the three elements is present or the
            // VellenixlNumber attribute is missing.
            string cn2 = CurrentNode.Attributes["VellenixlNumber"].Value;

            // Проверка объекта для загрузки
            bool flSelect = false;
            // Selection is exact and case-sensitive against every objlst entry.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // Counted on selection, before any Save, so a record whose Save fails is still
                // counted.
                countZU += 1;

                // Параметры объекта
                // Адрес
                string areaaddress = string.Empty;
                string area_address = string.Empty;
                string[] addr_description = new string[2];
                // Используемые типы
                allCommonTypeObmen.actListRegion parObjectPoint = null;
                List<string> Prim = new List<string>();
                List<string> NumberCN = new List<string>();
                string id_objectUseType = "";
                // In the old layout structures and unfinished objects pass this name as their
                // purpose, while buildings pass the AssignationBuilding text.
                string name_objectUseType = "";

                string param_NewAreaObject = "";
                string addr = "";
                bool flObjectAddress = false;
                double param_AreaObject = 0.0;

                // Every direct child is examined in document order; repeated elements overwrite
                // earlier values, so the last one wins.
                foreach (XmlNode curNode in CurrentNode.ChildNodes)
                {
                    if (curNode.Name == "AssignationBuilding")
                    {
                        id_objectUseType = curNode.InnerText;
                    }
                    if (curNode.Name == "AssignationName")
                    {
                        name_objectUseType = curNode.InnerText;
                    }
                    if (curNode.Name == "Area")
                    {
                        // The area is parsed with the invariant culture, so "120.5" gives 120.5,
                        // and text that is not a number throws FormatException. For structures it
                        // is read but not passed to Save.
                        param_AreaObject = Convert.ToDouble(curNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (curNode.Name == "KeyParameters")
                    {
                        foreach (XmlNode curParamNode in curNode.ChildNodes)
                        {
                            // Each key parameter must have both Type and Value attributes, or a
                            // NullReferenceException is thrown. The result is "Type:Value|" pairs,
                            // e.g. "05:120|".
                            param_NewAreaObject = param_NewAreaObject + curParamNode.Attributes["Type"].Value + ":" + curParamNode.Attributes["Value"].Value + "|";
                        }
                    }
                    // Fills addr and flObjectAddress through out parameters. Without an Address
                    // child both keep their defaults: an empty string and false.
                    if (curNode.Name == "Address") _GetAdressBuilding2015(curNode, out addr, out flObjectAddress);
                    if (curNode.Name == "EntitySpatial")
                    {
                        // Unlike the newer layout, the contour reader here returns no address
                        // text. area_address, and so cn1, always stays empty in this reader.
                        parObjectPoint = _GetPointObjectOKS2017(curNode);
                    }
                }
                // A missing or zero Area becomes Double.MinValue before Save.
                if (param_AreaObject == 0.0)
                {
                    param_AreaObject = Double.MinValue;
                }

                // The object belongs to the file and is always inserted. No existing object with
                // the same number is looked up in this reader.
                ALLObjectInfoItem objInfo = new ALLObjectInfoItem(curZUDFile);

                // A number with fewer than three ':'-separated parts throws
                // IndexOutOfRangeException; extra parts are dropped, e.g. "aa:bb:cccc:dd" gives
                // "aa:bb:cccc".
                string[] curCNZUSplit = cn2.Split(':');
                string cn2NK = curCNZUSplit[0] + ":" + curCNZUSplit[1] + ":" + curCNZUSplit[2];

                // Сохранение объекта
                if (objtype == ALLObjectType.otBuild)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;
                    string overBuildNum = "";

                    // Always empty here, because the old-layout contour reader gives no address
                    // text.
                    string cn1 = area_address;

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, param_AreaObject, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, overBuildNum, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // Only the quarter number and contour points are attached; the old layout
                        // reader reads no rights, old numbers or rooms.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);
                        // Запись оборов ЗУ
                        if (parObjectPoint != null)
                            _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
                // Сооружения, Объекты незавершённого строительства
                if (objtype == ALLObjectType.otOKS || objtype == ALLObjectType.otUncompleteOKS)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;

                    // KeyParameters pairs lose their trailing separator, e.g. "05:120|" becomes
                    // "05:120".
                    string curPar = param_NewAreaObject.TrimEnd('|').TrimStart('|');

                    string cn1 = area_address;

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, double.MinValue, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, name_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, curPar, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter number is recorded only when Save succeeds, and contours are
                        // written only then.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);
                        // Запись оборов ЗУ
                        if (parObjectPoint != null)
                            _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
            }
        }

        /// <summary>
        /// КПТ - 2
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="nFileId"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        private void GetBuildingKPTKPT(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU, ref bool replaceobj, ref bool setotherobj)
        {
            // The type comes from the last Building, Construction or Uncompleted child, exactly as
            // in GetBuildingKPT.
            ALLObjectType objtype = ALLObjectType.otNone;
            XmlNode CurrentNode = null;

            foreach (XmlNode curParamNode in xnParent.ChildNodes)
            {
                if (curParamNode.Name == "Building")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otBuild;
                }
                if (curParamNode.Name == "Construction")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otOKS;
                }
                if (curParamNode.Name == "Uncompleted")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otUncompleteOKS;
                }
            }

            // Yields to the UI before the record is read. Note that the replace dialog further
            // down is modal as well.
            Application.DoEvents();

            string s_Info = string.Empty;
            // Throws NullReferenceException when none of the three elements exists or the
            // VellenixlNumber attribute is missing.
            string cn2 = CurrentNode.Attributes["VellenixlNumber"].Value;

            // Проверка объекта для загрузки
            bool flSelect = false;
            // Exact, case-sensitive match against every objlst entry; unmatched records leave
            // countZU and both ref flags unchanged.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // Counted before the duplicate check, so a record skipped because the user keeps
                // the existing object still adds 1.
                countZU += 1;

                // Параметры объекта
                // Адрес
                string areaaddress = string.Empty;
                string area_address = string.Empty;
                string[] addr_description = new string[2];
                // Используемые типы
                allCommonTypeObmen.actListRegion parObjectPoint = null;
                List<string> Prim = new List<string>();
                List<string> NumberCN = new List<string>();
                string id_objectUseType = "";
                string name_objectUseType = "";

                string param_NewAreaObject = "";
                string addr = "";
                bool flObjectAddress = false;
                double param_AreaObject = 0.0;

                // Children are read in document order, and later duplicates overwrite earlier
                // values.
                foreach (XmlNode curNode in CurrentNode.ChildNodes)
                {
                    if (curNode.Name == "AssignationBuilding")
                    {
                        id_objectUseType = curNode.InnerText;
                    }
                    if (curNode.Name == "AssignationName")
                    {
                        name_objectUseType = curNode.InnerText;
                    }
                    if (curNode.Name == "Area")
                    {
                        param_AreaObject = Convert.ToDouble(curNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (curNode.Name == "KeyParameters")
                    {
                        foreach (XmlNode curParamNode in curNode.ChildNodes)
                        {
                            // Each key parameter needs both Type and Value attributes, or a
                            // NullReferenceException is thrown; e.g. Type "05" and Value "120" add
                            // "05:120|".
                            param_NewAreaObject = param_NewAreaObject + curParamNode.Attributes["Type"].Value + ":" + curParamNode.Attributes["Value"].Value + "|";
                        }
                    }
                    if (curNode.Name == "Address") _GetAdressBuilding2015(curNode, out addr, out flObjectAddress);
                    if (curNode.Name == "EntitySpatial")
                    {
                        parObjectPoint = _GetPointObjectOKS2017(curNode);
                    }
                }
                // A missing or zero Area becomes Double.MinValue, and only buildings pass it to
                // Save.
                if (param_AreaObject == 0.0)
                {
                    param_AreaObject = Double.MinValue;
                }

                ALLObjectInfoItem objInfo = null;
                // Looks for an object with the same number in this file. A non-null result leads
                // to the replace decision, a null result to a plain insert.
                objInfo = curZUDFile.GetObjectByCadNum(cn2, true);

                // When the user declines replacement, or the dialog ends with another result, the
                // existing object stays and the imported one with the same number is skipped.
                if (objInfo != null)
                {
                    // Once setotherobj is true, the earlier answer is applied silently: delete
                    // when replaceobj is true, keep otherwise.
                    if (setotherobj)
                    {
                        // replaceobj holds the earlier answer: true deletes the stored object
                        // before inserting, false keeps it and skips this record.
                        if (replaceobj)
                        {
                            objInfo.Del();
                        }
                        else return;
                    }
                    else
                    {
                        // Совпадения по КН с базой
                        _frmReplaceObjImport frm = new _frmReplaceObjImport();
                        // The dialog is given the existing object before it is shown, so the user
                        // decides on that object.
                        frm.Init(objInfo);
                        // Modal; the import waits here until the user answers.
                        DialogResult res = frm.ShowDialog();
                        // Yes deletes the stored object and records the answer. setotherobj comes
                        // from the dialog, so if it is true all later duplicates are deleted
                        // without asking.
                        if (res == DialogResult.Yes)
                        {
                            objInfo.Del();
                            replaceobj = true;
                            setotherobj = frm.SetOtherObject;
                        }
                        // No records a keep answer. If the dialog's SetOtherObject is also true,
                        // later duplicates are skipped without asking; for example No plus that
                        // option leaves replaceobj=false and setotherobj=true.
                        if (res == DialogResult.No)
                        {
                            replaceobj = false;
                            setotherobj = frm.SetOtherObject;
                        }
                        // Any result other than Yes ends here. For results other than Yes or No
                        // both flags stay as they were, so the next duplicate shows the dialog
                        // again unless setotherobj was already true.
                        if (res != DialogResult.Yes) return;
                    }
                    // The deleted object's reference is dropped and a fresh object bound to the
                    // file is used for the insert below.
                    objInfo = new ALLObjectInfoItem(curZUDFile);
                }
                else
                    objInfo = new ALLObjectInfoItem(curZUDFile);

                string[] curCNZUSplit = cn2.Split(':');
                // The quarter is the first three ':' parts of the number; a number with fewer
                // parts throws IndexOutOfRangeException after the old object may already be
                // deleted.
                string cn2NK = curCNZUSplit[0] + ":" + curCNZUSplit[1] + ":" + curCNZUSplit[2];

                // Сохранение объекта
                if (objtype == ALLObjectType.otBuild)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;
                    string overBuildNum = "";

                    // Always empty here, because the old-layout contour reader gives no address
                    // text.
                    string cn1 = area_address;

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, param_AreaObject, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, id_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, overBuildNum, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter number and contour points are recorded only when Save
                        // succeeds.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);
                        // Запись оборов ЗУ
                        if (parObjectPoint != null)
                            _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
                // Сооружения, Объекты незавершённого строительства
                if (objtype == ALLObjectType.otOKS || objtype == ALLObjectType.otUncompleteOKS)
                {
                    string areaBuild = "";
                    string depthBuild = "";
                    string extentBuild = "";
                    string floorsBuild = "";
                    string floorsundBuild = "";
                    string yearConstr = "";
                    int doneness = 0;

                    // The trailing separator is removed from the KeyParameters pairs, e.g.
                    // "05:120|03:400|" becomes "05:120|03:400".
                    string curPar = param_NewAreaObject.TrimEnd('|').TrimStart('|');

                    string cn1 = area_address;

                    // Записываем объект
                    if (objInfo.Save(ALLZUOperation.Insert, cn2, "", areaBuild, double.MinValue, double.MinValue, double.MinValue, flObjectAddress,
                        depthBuild, name_objectUseType, floorsBuild, cn1, addr, Int32.MinValue, floorsundBuild, Int32.MinValue, extentBuild,
                        yearConstr, doneness, double.MinValue, double.MinValue, curPar, Int32.MinValue, objtype, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter number is recorded only after a successful Save, and
                        // contours are written only then.
                        AllPrevVellenixlNumber.Add(objInfo.Id, cn2NK, ALLICFileType.ALLZE);
                        // Запись оборов ЗУ
                        if (parObjectPoint != null)
                            _RegionToListObjectOKS2015(parObjectPoint.objRegion, objInfo, ReplaceXY, false);
                    }
                }
            }
        }

        /// <summary>
        /// КПТ - 2 Ведомости
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="nFileId"></param>
        /// <param name="maxpoint"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        private void GetBuildingKPTAct(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // The type is taken from the last Building, Construction or Uncompleted child. It only
            // picks the kind code passed to the file record.
            ALLObjectType objtype = ALLObjectType.otNone;
            XmlNode CurrentNode = null;

            foreach (XmlNode curParamNode in xnParent.ChildNodes)
            {
                if (curParamNode.Name == "Building")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otBuild;
                }
                if (curParamNode.Name == "Construction")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otOKS;
                }
                if (curParamNode.Name == "Uncompleted")
                {
                    CurrentNode = curParamNode;
                    objtype = ALLObjectType.otUncompleteOKS;
                }
            }

            // Yields to the UI once per record, before the selection check.
            Application.DoEvents();

            string s_Info = string.Empty;
            // Throws NullReferenceException when none of the three elements exists or the
            // VellenixlNumber attribute is missing.
            string cn2 = CurrentNode.Attributes["VellenixlNumber"].Value;

            // Проверка объекта для загрузки
            bool flSelect = false;
            // Exact, case-sensitive match against every objlst entry; countZU is never changed by
            // this reader.
            foreach (string s in objlst)
            {
                if (s == cn2) flSelect = true;
            }
            if (flSelect)
            {
                // Every field of the file record is re-passed unchanged, except the slots for this
                // record's number and GetCodeVidObject's code for objtype. Each selected record
                // triggers its own Save of the same file record.
                curZUDFile.Save(curZUDFile.flNum, curZUDFile.flName, curZUDFile.flCustomerId, curZUDFile.flAgentCustomerId, curZUDFile.flContractorId,
                    curZUDFile.flDir, curZUDFile.flDovId, curZUDFile.flDateEnd, curZUDFile.flTargetCode, curZUDFile.flActZak,
                    cn2, GetCodeVidObject(objtype), curZUDFile.flDateDog, curZUDFile.flNumDog);
            }
        }
    }
}
