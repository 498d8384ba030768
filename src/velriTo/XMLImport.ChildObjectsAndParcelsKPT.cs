/*
 * Reads land plot and parcel nodes from two XML layouts and stores them as objects in a file or
 * project, or as parcels under an object. One layout keeps numbers in VellenixlNumber attributes;
 * the other is read through element paths such as object/common_data/cad_number. Each plot reader
 * gets the plot number and drops the node unless objlst lists that number (or, for part plots, the
 * head or common-land number). It then collects area, location, category, use and geometry through
 * the _Get*2015 and _Get*2018 helpers, and turns a zero area, error or cost into double.MinValue.
 * Next it deletes or keeps any stored object with the same number, creates a new
 * ALLObjectInfoItem, calls Save, and writes contours only when Save succeeds. Parcel readers
 * follow the same delete, create, save, write order with ALLParcelInfoItem; every geometry write
 * passes the shared ReplaceXY member, and one reader keeps the user's replace choice across calls
 * in two ref flags.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using norviVo;
using alvaVel;
using kiCommonType;
using allCommonTypeObmen;
using SourceGrid;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Summary description for XMLImport.
	/// </summary>
	public partial class XMLImport
	{
        /// <summary>
        /// Imports one attribute-layout plot into a project. Only when objlst lists the plot number
        /// does it gather area, location, category, use and geometry, replace or skip a stored
        /// object with that number, choose the save operation from the contour angles, save, and
        /// write the contours. Child order matters: when both EntitySpatial and Contours appear,
        /// whichever comes later supplies the geometry.
        /// </summary>
        private void _GetObjectKPTProject2015KPT(System.Xml.XmlNode xn, object nFileId, int maxpoint, ALLProjectInfoItem curProj, String[] objlst,bool replaceobj)
        {
            // The quarter number is taken from the grandparent's VellenixlNumber attribute; a
            // missing attribute throws NullReferenceException.
            System.String codeKvartal = ((XmlNode)xn.ParentNode.ParentNode).Attributes["VellenixlNumber"].Value;
            // Pumps pending window messages so the form keeps repainting while many plots are
            // imported in a row; it runs before any data of this plot is read.
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            // The plot number is both the filter key checked against objlst and the lookup key for
            // a stored object; a node without this attribute throws NullReferenceException.
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            String[] nameZone = codeZU.Split(':');
            // Default name used when the node has no Name child; with several Name children the
            // last one wins.
            String txtName = "01";
            foreach (XmlNode d in xn.ChildNodes)
            {
                if (d.Name == "Name")
                {
                    txtName = ((System.Xml.XmlNode)d).InnerText;
                }
            }
            bool follow = false;
            // The plot is imported only when its vellenixl number is in objlst; an empty list
            // imports nothing.
            foreach (String s in objlst)
            {
                if (s == codeZU) follow = true;
               
            }
            if (follow)
            {
                String typeERights = "";
                String noteRights = "";
                String dateErights = "";
                String user = "";
                // Category defaults to "8" and is overwritten only when a Category child is
                // present; it also selects the dictCategoryError value used by the angle test
                // below.
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                // Area, error and cost start at zero so that an absent Area child can be
                // recognised after the loop.
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                double mCadCost = double.MinValue;
                bool mLocationCode = false;
                // информация о разделении
                foreach (XmlNode x in xn.ChildNodes)
                {
                    // All three values come back through out parameters from one Area node; a
                    // later Area child overwrites an earlier one.
                    if (x.Name == "Area") _GetAreaObject2015(x, out mIError, out mArea, out mCost);
                    if (x.Name == "Location") _GetLocationObject2015(x, out user, out mLocationCode);
                    if (x.Name == "Category") _GetCategoryObject2015(x, out category, out cCategory);
                    if (x.Name == "Utilization") _GetUsedObject2015(x, out used, out cUsed);
                    if (x.Name == "EntitySpatial")
                    {
                        // EntSys names the coordinate system of this geometry. The loop climbs
                        // three levels from EntitySpatial, to the grandparent of the plot node,
                        // and searches its CoordSystems child for the entry whose CsId matches,
                        // taking that entry's Name as sysRegion; without a match sysRegion stays
                        // empty.
                        sysName = x.Attributes["EntSys"].Value;
                        foreach (XmlNode x1 in x.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (x1.Name == "CoordSystems")
                            {
                                foreach (XmlNode x2 in x1)
                                {
                                    // Each child of CoordSystems must carry CsId, otherwise
                                    // reading Value throws; with duplicate CsId values the last
                                    // match wins.
                                    if (x2.Attributes["CsId"].Value == sysName) sysRegion = x2.Attributes["Name"].Value;
                                }
                            }
                           
                        }
                        // Geometry read from EntitySpatial; a Contours child met later in the loop
                        // replaces it, and the other way round.
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                    if (x.Name == "SpecialNote") noteRights = x.InnerText;
                    if (x.Name == "VellenixlCost")
                    {
                        // Parsed with the invariant culture so the dot is the decimal separator
                        // whatever the user locale, e.g. "1234.5" gives 1234.5; text that is not a
                        // number throws FormatException.
                        mCadCost = System.Convert.ToDouble((x.Attributes["Value"].Value), System.Globalization.CultureInfo.InvariantCulture);
                        
                    }
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                // Like the area above, a zero error and a zero cost become double.MinValue, so a
                // plot without Area data is saved with double.MinValue rather than 0; a value read
                // as exactly 0 is treated the same way.
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }
                // если был в системе то удаляем
                ALLObjectInfoItem tcc = null;
                // Looks for an object already stored in the project under the same plot number.
                tcc = curProj.GetObjectByCadNum(codeZU, true);
                if (tcc != null) 
                {
                    // Deletion only happens with replaceobj set; a kept item skips the imported
                    // one.
                    if (replaceobj)
                    {
                        // The old object is deleted before the new item is created, so the
                        // replacement does not sit beside it.
                        tcc.Del();
                    }
                    else return;
                    // A fresh item bound to the project is created in both branches; it gets its
                    // data only through Save below.
                    tcc = new ALLObjectInfoItem(curProj);
                }
                else { tcc = new ALLObjectInfoItem(curProj); }
                // EI_ZU is the default and stays so when the plot has no geometry at all.
                ALLZUOperation operation = ALLZUOperation.EI_ZU;
                if (curRegion != null) 
                {//если координаты есть то проверим на темникс
                    bool EINACH = true;
                    // The category code selects a limit from dictCategoryError. When no value is
                    // found vmin stays 0, and since no angle can be both above 0 and at most 0,
                    // any contour holding at least one angle then keeps EI_ZU.
                    String valmin = (new dictCategoryError()).GetValueByCode(category);
                    double vmin = 0;
                    if (!String.IsNullOrEmpty(valmin))
                    {
                        vmin = System.Convert.ToDouble(valmin, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // EINACH stays true only if every angle of every point of every contour lies
                    // in (0, vmin]. Example: with vmin 0.5, angles 0.2 and 0.4 give
                    // EI_ZU__PODACH_EI, while a single angle of 0.6 or of 0 falls back to EI_ZU. A
                    // region whose points hold no angles keeps EINACH true.
                    foreach (allCommonTypeObmen.actObjRegion curContur in curRegion.objRegion)
                    {
                         foreach (allCommonTypeObmen.actObjContur curPoint in curContur.objContur)
                         {
                             foreach (double Angle in curPoint.Angle)
                             {
                                 // The non-short-circuit & evaluates both comparisons; as both are
                                 // plain comparisons the result equals that of &&.
                                 if (Angle > 0 & Angle <= vmin) { } else { EINACH = false; }
                             }
                         }
                    }
                    if (EINACH) operation = ALLZUOperation.EI_ZU__PODACH_EI;
                    
                }
                // Values go to Save in fixed positions; int.MinValue (-2147483648) and
                // double.MinValue fill the numeric slots this reader does not supply, including
                // the parent slot. Contours are written only when Save returns true.
                if (tcc.Save(operation, codeZU, codeKvartal, txtName, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, -2147483648, (ALLObjectType)(-1), "", "", ""))
                {
                    // The last argument is true in the project readers of the attribute layout and
                    // false in the file readers and the path-layout readers.
                    if(curRegion!=null)_RegionToListObject2015(curRegion.objRegion, tcc, ReplaceXY,true);
                }
            }
        }
        /// <summary>
        /// Imports one path-layout plot into a file. The plot is also selected when objlst lists
        /// the common-land number from cad_links. A stored object with the same number is always
        /// deleted and recreated, and the save links the plot to the common-land object when that
        /// object is already in the file under a different number.
        /// </summary>
        private void _GetObjectKPTChild2018(System.Xml.XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, String[] objlst)
        {
            // The first two ParentNode steps have no null check and the last two do, so parentnode
            // is null when the node sits fewer than four levels deep.
            System.Xml.XmlNode parentnode = xn.ParentNode.ParentNode?.ParentNode?.ParentNode;
            String codeKvartal = GetTextNode(parentnode, "vellenixl_number");
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = GetTextNode(xn, "object/common_data/cad_number");
            // Without that ancestor the quarter number is read from the plot's own common data
            // instead.
            if (parentnode == null) codeKvartal = GetTextNode(xn, "object/common_data/quarter_cad_number");
            // The subtype code goes to Save in the slot where the attribute-layout readers pass
            // the Name text.
            string typeobj = GetTextNode(xn, "object/subtype/code");
            System.Windows.Forms.Application.DoEvents();
            // condAlt starts as the plot number itself, so without a cad_links child both filter
            // checks below compare against the same value.
            String condAlt = codeZU;
            // разбиваем на подтипы зу
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name == "cad_links")
                {
                    // With several cad_links children the last one wins.
                    condAlt = GetTextNode(x, "common_land/common_land_cad_number/cad_number");
                }
            }
            // end
            bool follow = false;
            foreach (String s in objlst)
            {
                // Matching either number selects the plot, so listing a common-land number imports
                // every part whose cad_links points to it.
                if (s == codeZU) follow = true;
                if (s == condAlt) follow = true;
            }
            if (follow)
            {
                String typeERights = string.Empty;
                String noteRights = string.Empty;
                String dateErights = condAlt;
                String user = string.Empty;
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                bool mLocationCode = false;
                // информация о разделении
                string checkstr = GetTextNode(xn, "params/area/value");
                // checkstr and areavar read the same path and hold the same text.
                string areavar = GetTextNode(xn, "params/area/value");
                string inaccuvar = GetTextNode(xn, "params/area/inaccuracy");
                if (inaccuvar != string.Empty)
                {
                    mCost = System.Convert.ToDouble(inaccuvar, System.Globalization.CultureInfo.InvariantCulture);
                    mArea = System.Convert.ToDouble(checkstr, System.Globalization.CultureInfo.InvariantCulture); 
                }
                else
                {
                    mIError = System.Convert.ToDouble(areavar, System.Globalization.CultureInfo.InvariantCulture);
                }
                used = GetTextNode(xn, "params/permitted_use/permitted_use_established/by_document");
                cUsed = GetTextNode(xn, "params/permitted_use/permitted_use_established/land_use/code");
                // category is overwritten with whatever GetTextNode returns, so the default "8"
                // set above is not kept in this reader.
                category = GetTextNode(xn, "params/category/type/code");
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "address_location") _GetLocationObject2018(x, out user, out mLocationCode);
                    if (x.Name == "contours_location")
                    {
                        // The contour reader of this layout also returns the coordinate system
                        // name through sysRegion; the last contours_location child wins.
                        curRegion = _GetPointObjectContours2018(GetChildNode(x, "contours"), out sysRegion);
                    }
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }
                // если был в системе то удаляем
                ALLObjectInfoItem liv = null;
                liv = curZUDFile.GetObjectByCadNum(codeZU, true);
                ALLObjectInfoItem pNObj = null;
                // The common-land object is looked up before the plot's own object is deleted.
                pNObj = curZUDFile.GetObjectByCadNum(condAlt, true);
                long codeNext = -2147483648;
                // The parent id is set only when the common-land object exists and its number
                // differs from the plot's; a plot without cad_links has condAlt equal to codeZU
                // and gets none, so codeNext keeps int.MinValue.
                if (pNObj != null && condAlt != codeZU)
                {
                    codeNext = pNObj.Id;
                }
                if (liv != null) 
                {
                    // No prompt or flag here: a stored object with the same number is always
                    // replaced.
                    liv.Del();
                    liv = new ALLObjectInfoItem(curZUDFile);
                }
                else { liv = new ALLObjectInfoItem(curZUDFile); }
                // Saved with the ZU operation; file imports make no angle test.
                if (liv.Save(ALLZUOperation.ZU, codeZU, codeKvartal, typeobj, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, codeNext, (ALLObjectType)(-1), "", "", ""))
                {
                    if (curRegion != null) _RegionToListObject2015(curRegion.objRegion, liv, ReplaceXY, false);
                }
            }
        }
        /// <summary>
        /// Same reading, filtering and replace steps as _GetObjectKPTChild2018, but the target is a
        /// project, the save always uses EI_ZU without the angle test, and the quarter number has
        /// no fallback to the plot's own common data.
        /// </summary>
        private void _GetObjectKPTChildProject2018(System.Xml.XmlNode xn, int maxpoint, ALLProjectInfoItem curProject, String[] objlst)
        {
            // Unlike the file variant, this walk has no null checks, so the node must sit at least
            // four levels below an element holding vellenixl_number.
            XmlNode parentnode = xn.ParentNode.ParentNode.ParentNode.ParentNode;
            String codeKvartal = GetTextNode(parentnode, "vellenixl_number");
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = GetTextNode(xn, "object/common_data/cad_number");
            string typeobj = GetTextNode(xn, "object/subtype/code");
            System.Windows.Forms.Application.DoEvents();
            String condAlt = codeZU;
            // разбиваем на подтипы зу
            foreach (XmlNode x in xn.ChildNodes)
            {
                if (x.Name == "cad_links")
                {
                    condAlt = GetTextNode(x, "common_land/common_land_cad_number/cad_number");
                }
            }
            // end
            bool follow = false;
            foreach (String s in objlst)
            {
                // As in the file variant, either the plot number or its common-land number selects
                // the plot.
                if (s == codeZU) follow = true;
                if (s == condAlt) follow = true;
            }
            if (follow)
            {
                String typeERights = String.Empty;
                String noteRights = String.Empty;
                String dateErights = condAlt;
                String user = String.Empty;
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                bool mLocationCode = false;
                // информация о разделении
                string checkstr = GetTextNode(xn, "params/area/value");
                string areavar = GetTextNode(xn, "params/area/value");
                string inaccuvar = GetTextNode(xn, "params/area/inaccuracy");
                // Same split of area and inaccuracy text as in the file variant, with the same
                // FormatException on text that is not a number.
                if (inaccuvar != string.Empty)
                {
                    mCost = System.Convert.ToDouble(inaccuvar, System.Globalization.CultureInfo.InvariantCulture);
                    mArea = System.Convert.ToDouble(checkstr, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    mIError = System.Convert.ToDouble(areavar, System.Globalization.CultureInfo.InvariantCulture);
                }
                used = GetTextNode(xn, "params/permitted_use/permitted_use_established/by_document");
                cUsed = GetTextNode(xn, "params/permitted_use/permitted_use_established/land_use/code");
                category = GetTextNode(xn, "params/category/type/code");
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "address_location") _GetLocationObject2018(x, out user, out mLocationCode);
                    if (x.Name == "contours_location")
                    {
                        curRegion = _GetPointObjectContours2018(GetChildNode(x, "contours"), out sysRegion);
                    }
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }
                // если был в системе то удаляем
                ALLObjectInfoItem liv = null;
                // The plot and its common-land object are both looked up before any deletion.
                liv = curProject.GetObjectByCadNum(codeZU, true);
                ALLObjectInfoItem pNObj = null;
                pNObj = curProject.GetObjectByCadNum(condAlt, true);
                long codeNext = -2147483648;
                if (pNObj != null && condAlt != codeZU)
                {
                    codeNext = pNObj.Id;
                }
                if (liv != null)
                {
                    // The replace choice used by the attribute-layout project readers is not
                    // consulted; a stored object is always replaced.
                    liv.Del();
                    liv = new ALLObjectInfoItem(curProject);
                }
                else { liv = new ALLObjectInfoItem(curProject); }
                // EI_ZU is fixed here, and contours are written with false as the last argument,
                // unlike the attribute-layout project readers which pass true.
                if (liv.Save(ALLZUOperation.EI_ZU, codeZU, codeKvartal, typeobj, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, codeNext, (ALLObjectType)(-1), "", "", ""))
                {
                    if (curRegion != null) _RegionToListObject2015(curRegion.objRegion, liv, ReplaceXY, false);
                }
            }
        }
        /// <summary>
        /// Imports one attribute-layout plot that may be part of a head plot into a file. The first
        /// child of ParentVellenixlNumbers gives the head number, used both for the objlst filter
        /// and as the parent link. A stored object with the same number is always deleted and
        /// recreated, and the save uses the ZU operation.
        /// </summary>
        private void _GetObjectKPTChild2015(System.Xml.XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, String[] objlst)
        {
            System.String codeKvartal = ((XmlNode)xn.ParentNode.ParentNode).Attributes["VellenixlNumber"].Value;
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            // condAlt starts equal to the plot number, so a plot without ParentVellenixlNumbers is
            // filtered on its own number only.
            String condAlt = xn.Attributes["VellenixlNumber"].Value;
            String[] nameZone = codeZU.Split(':');
            // Default name "03" differs from the "01" used by the project reader of whole plots.
            String txtName = "03";
            foreach (XmlNode d in xn.ChildNodes)
            {
                if (d.Name == "Name")
                {
                    txtName = ((System.Xml.XmlNode)d).InnerText;
                }
                // разбиваем на подтиы зу
                if (d.Name == "ParentVellenixlNumbers")
                {
                    // Only the first listed parent number is taken; further ParentVellenixlNumbers
                    // children are ignored.
                    condAlt = ((System.Xml.XmlNode)d).ChildNodes[0].InnerText;
                }
                // end
            }
            bool follow = false;
            foreach (String s in objlst)
            {
                if (s == codeZU) follow = true;
                if (s == condAlt) follow = true;
            }
            if (follow)
            {
                String typeERights = "";
                String noteRights = "";
                String dateErights = "";
                String user = "";
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                double mCadCost = double.MinValue;
                bool mLocationCode = false;
                // информация о разделении
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "Area") _GetAreaObject2015(x, out mIError, out mArea, out mCost);
                    if (x.Name == "Location") _GetLocationObject2015(x, out user, out mLocationCode);
                    if (x.Name == "Category") _GetCategoryObject2015(x, out category, out cCategory);
                    if (x.Name == "Utilization") _GetUsedObject2015(x, out used, out cUsed);
                    if (x.Name == "EntitySpatial")
                    {
                        sysName = x.Attributes["EntSys"].Value;
                        // Same coordinate-system lookup as the whole-plot reader: CoordSystems is
                        // searched under the grandparent of the plot node.
                        foreach (XmlNode x1 in x.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (x1.Name == "CoordSystems")
                            {
                                foreach (XmlNode x2 in x1)
                                {
                                    if (x2.Attributes["CsId"].Value == sysName) sysRegion = x2.Attributes["Name"].Value;
                                }
                            }

                        }
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                    if (x.Name == "SpecialNote") noteRights = x.InnerText;
                    if (x.Name == "VellenixlCost")
                    {
                        mCadCost = System.Convert.ToDouble((x.Attributes["Value"].Value), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // разбиваем на подтиы зу
                    if (x.Name == "ParentVellenixlNumbers")
                    {
                        // The head number is read a second time into dateErights; it holds the
                        // same text as condAlt used by the filter above.
                        dateErights = ((System.Xml.XmlNode)x).ChildNodes[0].InnerText;
                    }
                    // end
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }

                // найдем голову если есть
                ALLObjectInfoItem liv = null;
                liv = curZUDFile.GetObjectByCadNum(codeZU, true);
                ALLObjectInfoItem pNObj = null;
                // The head is looked up before the plot's own object is deleted. If present, its
                // Id becomes the parent link, otherwise codeNext stays int.MinValue; unlike the
                // path-layout readers there is no check that the head differs from the plot
                // itself.
                pNObj = curZUDFile.GetObjectByCadNum(dateErights, true);
                long codeNext = -2147483648;
                if (pNObj != null)
                {
                    codeNext = pNObj.Id;
                }
                // если был в системе то удаляем
                if (liv != null)
                {
                    // No prompt here: the stored object is always deleted.
                    liv.Del();
                    liv = new ALLObjectInfoItem(curZUDFile);
                }
                else { liv = new ALLObjectInfoItem(curZUDFile); }
                // окончание разбивки
                if (liv.Save(ALLZUOperation.ZU, codeZU, codeKvartal, txtName, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, codeNext, (ALLObjectType)(-1), "", "", ""))
                {
                    if (curRegion != null) _RegionToListObject2015(curRegion.objRegion, liv, ReplaceXY, false);
                }
            }
        }
        /// <summary>
        /// Same import as _GetObjectKPTChild2015, but a clash with a stored object is settled by
        /// the user. The two ref flags carry that choice across calls: once setotherobj is true,
        /// later clashes reuse replaceobj without a dialog.
        /// </summary>
        private void _GetObjectKPTChild2015KPT(System.Xml.XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, String[] objlst,ref bool replaceobj,ref bool setotherobj)
        {
            System.String codeKvartal = ((XmlNode)xn.ParentNode.ParentNode).Attributes["VellenixlNumber"].Value;
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            String condAlt = xn.Attributes["VellenixlNumber"].Value;
            String[] nameZone = codeZU.Split(':');
            String txtName = "03";
            foreach (XmlNode d in xn.ChildNodes)
            {
                if (d.Name == "Name")
                {
                    txtName = ((System.Xml.XmlNode)d).InnerText;
                }
                // разбиваем на подтиы зу
                if (d.Name == "ParentVellenixlNumbers")
                {
                    // Only the first parent number counts here as well; later children of
                    // ParentVellenixlNumbers are ignored.
                    condAlt = ((System.Xml.XmlNode)d).ChildNodes[0].InnerText;
                }
                // end
            }
            bool follow = false;
            foreach (String s in objlst)
            {
                // A plot is imported when objlst holds its own number or its head number.
                if (s == codeZU) follow = true;
                if (s == condAlt) follow = true;
            }
            if (follow)
            {
                String typeERights = "";
                String noteRights = "";
                String dateErights = "";
                String user = "";
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                double mCadCost = double.MinValue;
                bool mLocationCode = false;
                // информация о разделении
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "Area") _GetAreaObject2015(x, out mIError, out mArea, out mCost);
                    if (x.Name == "Location") _GetLocationObject2015(x, out user, out mLocationCode);
                    if (x.Name == "Category") _GetCategoryObject2015(x, out category, out cCategory);
                    if (x.Name == "Utilization") _GetUsedObject2015(x, out used, out cUsed);
                    if (x.Name == "EntitySpatial")
                    {
                        sysName = x.Attributes["EntSys"].Value;
                        foreach (XmlNode x1 in x.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (x1.Name == "CoordSystems")
                            {
                                foreach (XmlNode x2 in x1)
                                {
                                    if (x2.Attributes["CsId"].Value == sysName) sysRegion = x2.Attributes["Name"].Value;
                                }
                            }

                        }
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                    if (x.Name == "SpecialNote") noteRights = x.InnerText;
                    if (x.Name == "VellenixlCost")
                    {
                        mCadCost = System.Convert.ToDouble((x.Attributes["Value"].Value), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // разбиваем на подтиы зу
                    if (x.Name == "ParentVellenixlNumbers")
                    {
                        dateErights = ((System.Xml.XmlNode)x).ChildNodes[0].InnerText;
                    }
                    // end
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }

                // найдем голову если есть
                ALLObjectInfoItem liv = null;
                // The stored plot and its head are both looked up before any deletion or prompt.
                liv = curZUDFile.GetObjectByCadNum(codeZU, true);
                ALLObjectInfoItem pNObj = null;
                pNObj = curZUDFile.GetObjectByCadNum(dateErights, true);
                long codeNext = -2147483648;
                if (pNObj != null)
                {
                    codeNext = pNObj.Id;
                }
                // если был в системе то удаляем
                if (liv != null)
                {
                    // When the user earlier chose to apply the answer to other objects, replaceobj
                    // alone decides: delete and recreate, or skip this plot.
                    if (setotherobj)
                    {
                        if (replaceobj)
                        {
                            liv.Del();
                        }
                        else return;
                    }
                    else
                    {
                        // Otherwise the replace dialog is shown with the stored object.
                        _frmReplaceObjImport frm = new _frmReplaceObjImport();
                        frm.Init(liv);
                        DialogResult dr = frm.ShowDialog();
                        // Yes deletes the stored object and records replace; No records skip; both
                        // copy SetOtherObject from the form, so later clashes can be answered
                        // without asking.
                        if (dr == DialogResult.Yes)
                        {
                            liv.Del();
                            replaceobj = true;
                            setotherobj = frm.SetOtherObject;
                        }
                        if (dr == DialogResult.No)
                        {
                            replaceobj = false;
                            setotherobj = frm.SetOtherObject;
                        }
                        // Any result other than Yes leaves this plot unimported. For a result that
                        // is neither Yes nor No the flags keep their values, so the next clash
                        // asks again unless setotherobj was already true.
                        if (dr != DialogResult.Yes) return;
                    }
                        // Reached only after the stored object was deleted; the new item takes its
                        // place.
                        liv = new ALLObjectInfoItem(curZUDFile);
                }
                else { liv = new ALLObjectInfoItem(curZUDFile); }
                // окончание разбивки
                if (liv.Save(ALLZUOperation.ZU, codeZU, codeKvartal, txtName, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, codeNext, (ALLObjectType)(-1), "", "", ""))
                {
                    if (curRegion != null) _RegionToListObject2015(curRegion.objRegion, liv, ReplaceXY, false);
                }
            }
        }
        /// <summary>
        /// Project counterpart of _GetObjectKPTChild2015KPT, combined with the angle test of
        /// _GetObjectKPTProject2015KPT. replaceobj comes in by value, so a stored object is deleted
        /// only when it is true and the plot is skipped otherwise. The parent link comes from the
        /// first ParentVellenixlNumbers child.
        /// </summary>
        private void _GetObjectKPTChildProject2015KPT(System.Xml.XmlNode xn, object nFileId, int maxpoint, ALLProjectInfoItem curProj, String[] objlst,bool replaceobj)
        {
            System.String codeKvartal = ((XmlNode)xn.ParentNode.ParentNode).Attributes["VellenixlNumber"].Value;
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            String condAlt = xn.Attributes["VellenixlNumber"].Value;
            String[] nameZone = codeZU.Split(':');
            String txtName = "03";
            foreach (XmlNode d in xn.ChildNodes)
            {
                if (d.Name == "Name")
                {
                    txtName = ((System.Xml.XmlNode)d).InnerText;
                }
                // разбиваем на подтиы зу
                if (d.Name == "ParentVellenixlNumbers")
                {
                    condAlt = ((System.Xml.XmlNode)d).ChildNodes[0].InnerText;
                }
                // end
            }
            bool follow = false;
            foreach (String s in objlst)
            {
                if (s == codeZU) follow = true;
                if (s == condAlt) follow = true;
            }
            if (follow)
            {
                String typeERights = "";
                String noteRights = "";
                String dateErights = "";
                String user = "";
                String category = "8";
                String cCategory = "";
                String used = "";
                String cUsed = "";
                allCommonTypeObmen.actListRegion curRegion = null;
                String sysName = "";
                String sysRegion = "";
                double mCost = 0;
                double mArea = mCost;
                double mIError = mCost;
                double mCadCost = double.MinValue;
                bool mLocationCode = false;
                // информация о разделении
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "Area") _GetAreaObject2015(x, out mIError, out mArea, out mCost);
                    if (x.Name == "Location") _GetLocationObject2015(x, out user, out mLocationCode);
                    if (x.Name == "Category") _GetCategoryObject2015(x, out category, out cCategory);
                    if (x.Name == "Utilization") _GetUsedObject2015(x, out used, out cUsed);
                    if (x.Name == "EntitySpatial")
                    {
                        sysName = x.Attributes["EntSys"].Value;
                        foreach (XmlNode x1 in x.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (x1.Name == "CoordSystems")
                            {
                                foreach (XmlNode x2 in x1)
                                {
                                    if (x2.Attributes["CsId"].Value == sysName) sysRegion = x2.Attributes["Name"].Value;
                                }
                            }

                        }
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                    if (x.Name == "SpecialNote") noteRights = x.InnerText;
                    if (x.Name == "VellenixlCost")
                    {
                        mCadCost = System.Convert.ToDouble((x.Attributes["Value"].Value), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // разбиваем на подтиы зу
                    if (x.Name == "ParentVellenixlNumbers")
                    {
                        dateErights = ((System.Xml.XmlNode)x).ChildNodes[0].InnerText;
                    }
                    // end
                }
                // end получения
                if (mArea == 0) { mArea = double.MinValue; }
                if (mIError == 0) { mIError = double.MinValue; }
                if (mCost == 0) { mCost = double.MinValue; }

                // найдем голову если есть
                ALLObjectInfoItem liv = null;
                liv = curProj.GetObjectByCadNum(codeZU, true);
                ALLObjectInfoItem pNObj = null;
                pNObj = curProj.GetObjectByCadNum(dateErights, true);
                long codeNext = -2147483648;
                if (pNObj != null)
                {
                    codeNext = pNObj.Id;
                }
                // если был в системе то удаляем
                if (liv != null)
                {
                    // This reader has no dialog; the caller's replaceobj applies to every clash.
                    if (replaceobj)
                    {
                        liv.Del();
                    }
                    else return;
                    liv = new ALLObjectInfoItem(curProj);
                }
                else { liv = new ALLObjectInfoItem(curProj); }
                // окончание разбивки
                ALLZUOperation operation = ALLZUOperation.EI_ZU;
                if (curRegion != null) //если координаты есть то проверим на темникс
                {
                    bool EINACH = true;
                    // Same angle test as the whole-plot project reader: every angle must lie in
                    // (0, vmin] for EI_ZU__PODACH_EI, and an empty or missing dictionary value
                    // leaves vmin at 0.
                    String valmin = (new dictCategoryError()).GetValueByCode(category);
                    double vmin = 0;
                    if (!String.IsNullOrEmpty(valmin))
                    {
                        vmin = System.Convert.ToDouble(valmin, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    foreach (allCommonTypeObmen.actObjRegion curContur in curRegion.objRegion)
                    {
                        foreach (allCommonTypeObmen.actObjContur curPoint in curContur.objContur)
                        {
                            foreach (double Angle in curPoint.Angle)
                            {
                                if (Angle > 0 & Angle <= vmin) { } else { EINACH = false; }
                            }
                        }
                    }
                    if (EINACH) operation = ALLZUOperation.EI_ZU__PODACH_EI;

                }
                if (liv.Save(operation, codeZU, codeKvartal, txtName, mArea, mIError, mCost, mLocationCode, "", "", "", sysRegion, user, -2147483648, category, -2147483648, cUsed, used, -2147483648,
                    double.MinValue, double.MinValue, noteRights, codeNext, (ALLObjectType)(-1), "", "", ""))
                {
                    // Contours are written with true as the last argument, matching
                    // _GetObjectKPTProject2015KPT.
                    if (curRegion != null) _RegionToListObject2015(curRegion.objRegion, liv, ReplaceXY, true);
                }
            }
        }
        /// <summary>
        /// Adds the geometry of each EntryParcel of a CompositionEZ node to the given parcel.
        /// Entries whose State is "07" or "08" are skipped, and so are all entries when Obj is
        /// null. Contour names get the entry number before writing, so contours of different
        /// entries stay apart inside one parcel.
        /// </summary>
        private void _GetChildParcel2015(System.Xml.XmlNode xn, ALLObjectInfoItem Obj, ALLParcelInfoItem parent)
        {
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "EntryParcel")
                {
                    String cad = xn1.Attributes["VellenixlNumber"].Value;
                    String state = "";
                    // A missing State attribute makes Attributes["State"] null. The
                    // NullReferenceException is swallowed and state stays empty, which counts as
                    // live.
                    try { state = xn1.Attributes["State"].Value; }
                    catch {;}
                    bool isLive = false;
                    if (state != "07" & state != "08") isLive = true;
                    actListRegion curRegion = null;
                    // информация о разделении
                    foreach (XmlNode x in xn1.ChildNodes)
                    {
                        if (x.Name == "EntitySpatial")
                        {
                            // Only EntitySpatial is read here; a Contours child of an entry is
                            // ignored, and the last EntitySpatial wins.
                            curRegion = _GetPointObject2015(x);
                        }
                    }
                    if (isLive)
                    {
                        if (Obj != null)
                        {
                            if (curRegion != null)
                            {
                                foreach (allCommonTypeObmen.actObjRegion curContur in curRegion.objRegion)
                                {
                                    // Naming example: for entry number "A", a contour named "-"
                                    // becomes "A" and one named "2" becomes "A(2)". The names are
                                    // changed on the region objects before _RegionToListParcel2015
                                    // reads them.
                                    if (curContur.Name == "-") curContur.Name = cad;
                                    else curContur.Name = cad + "(" + curContur.Name + ")";
                                }
                                // Contours go to parent, the parcel passed in, not to a new parcel
                                // per entry; Obj is only checked for null.
                                _RegionToListParcel2015(curRegion.objRegion, parent, ReplaceXY);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates one parcel per SubParcel child under PObj. Each parcel number is the parent
        /// parcel's number, a slash and the NumberRecord attribute, e.g. "X" and "3" give "X/3". A
        /// parcel already stored with that number is deleted and recreated, and its EntitySpatial
        /// geometry is written after a successful save.
        /// </summary>
        private void _GetChildSubParcel2015(System.Xml.XmlNode xn, ALLObjectInfoItem PObj, ALLParcelInfoItem parent)
        {
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "SubParcel")
                {
                    // NumberRecord is required; a SubParcel without it throws
                    // NullReferenceException.
                    String cadNum = xn1.Attributes["NumberRecord"].Value;
                    actListRegion curRegion = null;
                    // информация о разделении
                    foreach (XmlNode x in xn1.ChildNodes)
                    {
                        if (x.Name == "EntitySpatial")
                        {
                            curRegion = _GetPointObject2015(x);
                        }
                    }
                    // если был в системе то удаляем
                    ALLParcelInfoItem tcc = null;
                    tcc = PObj.GetParcelByCadNum(parent.zuVellenixlNumber + "/" + cadNum);
                    if (tcc != null)
                    {
                        tcc.Del();
                        // int.MinValue is the second constructor argument for every new parcel in
                        // these readers.
                        tcc = new ALLParcelInfoItem(PObj, -2147483648);
                    }
                    else { tcc = new ALLParcelInfoItem(PObj, -2147483648); }
                    // окончание разбивки
                    if (tcc.Save(parent.zuVellenixlNumber + "/" + cadNum))
                    {
                        if (tcc != null)
                        {
                            if (curRegion != null)
                            {
                                _RegionToListParcel2015(curRegion.objRegion, tcc, ReplaceXY);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Imports one parcel into curObject when objlst lists its number. Geometry comes from
        /// EntitySpatial or Contours, whichever is last, and any parcel with the same number is
        /// replaced. After a successful save, each CompositionEZ child adds the contours of its
        /// entry parcels to this same parcel through _GetChildParcel2015.
        /// </summary>
        private void _GetParcelKVZU2015(System.Xml.XmlNode xn, int maxpoint, ALLObjectInfoItem curObject, String[] objlst, bool import, String file)
        {
            System.Windows.Forms.Application.DoEvents();
            String codeSub = "";
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            bool follow = false;
            foreach (String s in objlst)
            {
                if (s == codeZU) follow = true; 
            }
            if (follow)
            {
                allCommonTypeObmen.actListRegion curRegion = null;
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "EntitySpatial")
                    {
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                }
                // если был в системе то удаляем
                ALLParcelInfoItem tcc = null;
                // The lookup is by the node's own number within curObject only.
                tcc = curObject.GetParcelByCadNum(codeZU);
                if (tcc != null)
                {
                    tcc.Del();
                    tcc = new ALLParcelInfoItem(curObject, -2147483648);
                }
                else { tcc = new ALLParcelInfoItem(curObject, -2147483648); }
                // окончание разбивки
                if (tcc.Save(codeZU))
                {
                    if (curRegion != null) { _RegionToListParcel2015(curRegion.objRegion, tcc, ReplaceXY); }
                    foreach (XmlNode x in xn.ChildNodes)
                    {
                        // Runs after the save, so the entry contours are added to the parcel just
                        // saved.
                        if (x.Name == "CompositionEZ") _GetChildParcel2015(x, curObject, tcc);
                    }
                }
            }
        }
        /// <summary>
        /// Same as _GetParcelKVZU2015 without CompositionEZ handling and without pumping window
        /// messages: a listed parcel replaces any parcel with the same number in curObject and
        /// receives its EntitySpatial or Contours geometry.
        /// </summary>
        private void _GetParcelKPT2015(System.Xml.XmlNode xn, int maxpoint, ALLObjectInfoItem curObject, String[] objlst)
        {
            String codeZU = xn.Attributes["VellenixlNumber"].Value;
            bool follow = false;
            foreach (String s in objlst)
            {
                if (s == codeZU) follow = true;
            }
            if (follow)
            {
                allCommonTypeObmen.actListRegion curRegion = null;
                foreach (XmlNode x in xn.ChildNodes)
                {
                    if (x.Name == "EntitySpatial")
                    {
                        curRegion = _GetPointObject2015(x);
                    }
                    if (x.Name == "Contours")
                    {
                        curRegion = _GetPointObjectContours2015(x);
                    }
                }
                // если был в системе то удаляем
                ALLParcelInfoItem tcc = null;
                tcc = curObject.GetParcelByCadNum(codeZU);
                if (tcc != null)
                {
                    tcc.Del();
                    tcc = new ALLParcelInfoItem(curObject, -2147483648);
                }
                else { tcc = new ALLParcelInfoItem(curObject, -2147483648); }
                // окончание разбивки
                if (tcc.Save(codeZU))
                {
                    // When Save fails no geometry is written, while the old parcel was already
                    // deleted above.
                    if (curRegion != null) { _RegionToListParcel2015(curRegion.objRegion, tcc, ReplaceXY); }
                }
            }
        }

    }
}
