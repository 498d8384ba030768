/*
 * Reads object nodes from several layouts of an XML extract and stores the objects picked by the
 * caller into a file, a project, or as sub-plots of an existing object. The older readers take
 * numbers from VellenixlNumber attributes, and the 2018 readers take them from element paths
 * through GetTextNode. Every reader works the same way. It reads the quarter number and the
 * object's own number, and it stops unless that number appears in objlst. It then gathers values
 * from the child nodes through the helper readers and deletes any stored item with the same number
 * before creating a new one. Finally it calls Save and attaches the boundary only when Save
 * succeeds. _GetObjectVP2018 also creates common-land objects, records included numbers and links
 * right holders, and _GetObjectKPT2015KPT asks the user before replacing, keeping the answer
 * across calls in two ref flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using alvaVel;
using SourceGrid;
using allCommonTypeObmen;
using aldeLia;


namespace velriTo
{
  /// <summary>
  /// Класс осуществляет импорт выписки из кадастра из XML-файла, создает структуру документа и его объекты....
  /// </summary>
    public partial class XMLImport
    {
        /// <summary>
        /// Создает и заполняет объект документа....
        /// </summary>
        /// <param name="xn">XML-Узел файла, подлежащего сохранения....</param>
        /// <param name="nFileId">Id файла, в который будем сохранять документ....</param>
        /// <param name="curZUDFile">ZUDFile, в который будем сохранять документ....</param>
        /// <param name="objlst">Список кадастровых номеров объектов, которые мы сохраняем....</param>
        private void _GetObjectKPTChild2014(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst)
        {
			// The quarter number is taken two levels up from the object node; the method expects
			// that nesting and throws if the attribute is missing.
			string strParentCadNum = xn.ParentNode.ParentNode.Attributes["VellenixlNumber"].Value;
			// Pumps pending window messages so the form stays responsive while the caller runs
			// this once per object node. Other UI handlers may run here, before anything has been
			// read or saved.
			Application.DoEvents();

			string objCadNum = string.Empty;
            string objType = string.Empty;
			// The full number, colons included, is what gets compared against objlst and passed to
			// Save, so the entries in objlst must be written exactly the same way.
			string cadNum = xn.Attributes["VellenixlNumber"].Value;
            string[] objCadNums = cadNum.Split(':');

			// "03" is the default object type when the node has no Name child; a Name child
			// overrides it.
			objType = "03";
			// Scans every child, so when several Name children exist the last one decides the type
			// passed to Save.
			foreach (XmlNode xnChild in xn.ChildNodes)
			{
				switch (xnChild.Name)
				{
					case "Name":
						objType = xnChild.InnerText;
						break;
				}
			}

			// Only objects whose vellenixl number is in objlst are stored; the rest of the node is
			// still read for the type but nothing is saved.
			bool add = false;
			// Matching is exact, case-sensitive string equality, and the loop does not stop at the
			// first hit, so duplicates in objlst change nothing. An empty objlst means nothing is
			// stored, and only the type scan above has run.
			foreach (string strobjcadnum in objlst)
			{
				if (strobjcadnum == cadNum)
					add = true;
			}
			if (add)
			{
				string strAddress = string.Empty;
				string strParts = string.Empty;
				string strParentCN = string.Empty;
				string strByDoc = String.Empty;
				// The category stays "8" unless a Category child is present.
				string objCategory = "8";
				string objSubCategory = string.Empty;
				string objType2 = string.Empty;
				string objUtilByDoc = string.Empty;
				string objUtilCode = string.Empty;
				allCommonTypeObmen.actListRegion figure = null;
                string csId = string.Empty;
                string csName = String.Empty;
				// These areas start at 0.0, not double.MinValue, and rely on the zero check after
				// the loop. A node with no Area child therefore reaches Save with all three set to
				// double.MinValue.
				double _j_area_e = 0.0, _j_area_kv = 0.0, _j_area_n = 0;

                // Starts as double.MinValue and is only overwritten when a VellenixlCost child
                // exists.
                double _j_cad_cost = double.MinValue;

                bool _j_inaccurate = false;

                foreach (XmlNode xnChild in xn.ChildNodes)
				{
					switch (xnChild.Name)
					{
						case "Area":
							// The helper's outputs come in the order kv, e, n, which differs from
							// the local declaration order, while Save below takes e, kv, n. Keep
							// these orders straight when changing either call.
							this._GetAreaObject2015(xnChild, out _j_area_kv, out _j_area_e, out _j_area_n);
							break;

						case "Location":
							// Fills the address text and the inaccurate flag, and both go straight
							// into Save. A second Location child would overwrite the first.
							this._GetLocationObject2015(xnChild, out strAddress, out _j_inaccurate);
							break;

						case "Category":
							// Reads the Category attribute directly, so a Category element without
							// that attribute throws and stops the import of this object.
							objCategory = xnChild.Attributes["Category"].Value;
							objSubCategory = string.Empty;
							break;

						case "Utilization":
                            // The 2014 helper returns the by-document text and the utilization
                            // code separately; Save takes them in the order code, then by-document
                            // text.
                            this._GetUsedObject2014(xnChild, out objUtilByDoc, out objUtilCode);
							break;

						// The coordinate system name is resolved by matching Ent_Sys against Cs_Id
						// of Coord_System nodes three levels up; if none matches, csName keeps any
						// earlier value.
						case "Entity_Spatial":
							csId = xnChild.Attributes["Ent_Sys"].Value;
							// Searches the node three levels above Entity_Spatial for Coord_System
							// siblings. If several Coord_System nodes share the same Cs_Id, the
							// last one wins.
							foreach (XmlNode xNode in xnChild.ParentNode.ParentNode.ParentNode.ChildNodes)
							{
								if (xNode.Name == "Coord_System")
								{
									// Every Coord_System node reached here must carry a Cs_Id
									// attribute, otherwise reading it throws.
									if (xNode.Attributes["Cs_Id"].Value == csId)
										csName = xNode.Attributes["Name"].Value;
								}
							}
							// The figure from Entity_Spatial can still be replaced by a later
							// Contours child, because both cases assign the same variable.
							figure = this._GetPointObject2014(xnChild);
							break;

						// A Coord_System child without a Name attribute is ignored instead of
						// aborting the import.
						case "Coord_System":
							try
							{
								csName = xnChild.Attributes["Name"].Value;
							}
							catch
							{
							}
							break;

						case "Contours":
							// Contours replace any figure read earlier. With Entity_Spatial and
							// Contours both present, whichever comes later in document order is
							// kept.
							figure = this._GetPointObjectContours2014(xnChild);
							break;


                        case "VellenixlCost":
                            // Vellenixl cost is parsed but not passed to Save; a non-numeric value
                            // still throws here.
                            _j_cad_cost = Convert.ToDouble(xnChild.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                            break;


                        // The first child of Unified_Land_Unit gives the number of the unified
                        // plot this object belongs to.
                        case "Unified_Land_Unit":
							// Only the first child of Unified_Land_Unit is read. Without this
							// element strParts stays empty, and the parent lookup below searches
							// for an empty number.
							strParts = xnChild.ChildNodes[0].InnerText;
							break;
					}
				}

				// An area of 0 from _GetAreaObject2015 is turned into double.MinValue so Save
				// treats it as not given, like the 2018 readers that start from double.MinValue.
				if (_j_area_e == 0.0) { _j_area_e = double.MinValue; }
				// For example, an Area block giving kv 0, e 1500 and n 14 leaves e and n as they
				// are and turns kv into double.MinValue before Save.
				if (_j_area_kv == 0.0) { _j_area_kv = double.MinValue; }
				if (_j_area_n == 0.0) { _j_area_n = double.MinValue; }

                kiCommonType.ALLObjectInfoItem obj = null;
                // The lookup is scoped to curZUDFile, so an object with the same number in another
                // file is neither found nor replaced.
                obj = curZUDFile.GetObjectByCadNum(cadNum, true);

                kiCommonType.ALLObjectInfoItem objparent = null;
                // When that plot is already in the file, its Id becomes the parent of the saved
                // object; otherwise the parent stays long.MinValue.
                objparent = curZUDFile.GetObjectByCadNum(strParts, true);
                // long.MinValue is passed to Save as the parent Id when no unified plot was found.
                long parentid = long.MinValue;
                // The parent is looked up before the old entry with this object's own number is
                // deleted. An object whose number equals strParts would therefore find itself as
                // parent, with an Id that Del then removes.
                if (objparent != null)
                {
                    parentid = objparent.Id;
                }

                // An existing object with the same number is deleted and rebuilt, so reimport
                // replaces all its earlier data.
                if (obj != null)
				{
					// Deleting first keeps the file from holding two entries with the same number.
					// The fresh item has no stored data until Save runs.
					obj.Del();
					obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
				}
				else
				{
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
				}
				// Save takes positional arguments. After the operation come the number, the
				// quarter number, the type, then the areas e, kv and n and the inaccurate flag.
				// The coordinate system name, address, category, utilization code, by-document
				// text and parent Id follow in their own slots. double.MinValue, long.MinValue and
				// empty strings fill every unused slot.
				if (obj.Save(ALLZUOperation.NewObject, cadNum, strParentCadNum, objType,
					_j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty,
					string.Empty, string.Empty, csName, strAddress, long.MinValue,
					objCategory, long.MinValue, objUtilCode, objUtilByDoc, long.MinValue,
					double.MinValue, double.MinValue, string.Empty, parentid,
					ALLObjectType.None, string.Empty, string.Empty, string.Empty))
				{
					// The boundary is attached only after Save succeeds, because the points need
					// the saved object.
					if (figure != null)
						this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);
				}
			}
		}

		/// <summary>
		/// Парсит уже созданный документ на объекты по аналогии с ZUDControl.....
		/// </summary>
		/// <param name="xn">Документ ХМЛ</param>
		/// <param name="curObject">Объект в котором создавать документ</param>
		private void _GetObjectKPT2018OKS(XmlNode xn, int maxpoint, kiCommonType.ALLObjectInfoItem curObject, string[] objlst)
		{
            // The quarter node is four levels above the object node in the 2018 layout.
            XmlNode parentXn = xn.ParentNode.ParentNode.ParentNode.ParentNode;
            // In the 2018 layout the quarter number is the text of a vellenixl_number element
            // under that ancestor, not an attribute.
            string strParentCadNum  = GetTextNode(parentXn, "vellenixl_number");
			// Lets the UI process messages between objects, as in the other readers.
			Application.DoEvents();
			
            string objCadNum = String.Empty;
			// Paths given to GetTextNode are relative to the object node, so the number sits at
			// object/common_data/cad_number.
			string cadNum = GetTextNode(xn, "object/common_data/cad_number");
            string objType2 = GetTextNode(xn,"object/subtype/code");

			// Same exact-match filter as the other readers; an object absent from objlst leaves
			// the stored sub-plots untouched.
			bool add = false;
			foreach (string strobjcadnum in objlst)
			{
				if (strobjcadnum == cadNum)
					add = true;
			}
			if (add)
			{
				// Stays null when no geometry child is found; the sub-plot is then saved without
				// boundary points.
				allCommonTypeObmen.actListRegion figure = null;
				
				// When several geometry nodes are present, the last one read wins.
				foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
				{
					// Three geometry forms are accepted. EntitySpatial and Contours use the 2015
					// readers, and contours_location uses the 2018 reader.
					switch (xnChild.Name)
					{
						case "EntitySpatial":
							figure = _GetPointObject2015(xnChild);
							break;
						case "Contours":
							figure = _GetPointObjectContours2015(xnChild);
							break;
                        case  "contours_location":
                            // Every contours child under contours_location is read in turn, and
                            // each one replaces figure. With two contours children, only the
                            // second one's boundary is attached.
                            foreach (System.Xml.XmlNode xnChildContours in xnChild.ChildNodes)
                            {
                                switch (xnChildContours.Name)
                                {
                                    case "contours":
                                        string objCSid;
                                        figure = this._GetPointBoundContours2018(xnChildContours, out objCSid);
                                        break;
                                }
                            }
                            break;
                    }
				}

                kiCommonType.ALLParcelInfoItem par = null;
                // The lookup runs among the sub-plots of curObject, not among the objects of a
                // file, so the same number under another object is not affected.
                par = curObject.GetParcelByCadNum(cadNum);


                // An existing sub-plot with the same number in this object is deleted before a new
                // one is saved.
                if (par != null)
                {
                    par.Del();
                    // The replacement sub-plot belongs to curObject, just like the deleted one.
                    par = new kiCommonType.ALLParcelInfoItem(curObject,long.MinValue);
                }
                else
                {
                    par = new kiCommonType.ALLParcelInfoItem(curObject, long.MinValue);
                }
                // Save takes only the number. When it returns false, neither the boundary nor the
                // CompositionEZ members are added.
                if (par.Save(cadNum))
                {
                    {
                        // The boundary goes through the parcel variant of the region writer, with
                        // the same ReplaceXY setting every reader in this class passes.
                        if (figure != null)
                        {
                            // Region points are written for par, which Save has just stored, so
                            // they attach to the new sub-plot and not to the deleted one.
                            this._RegionToListParcel2015(figure.objRegion, par , ReplaceXY);
                        }
                    }
                    // Members of a unified plot are added only after the parent sub-plot is saved,
                    // since they are attached to it.
                    foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                    {
                        // Each CompositionEZ child is handed to _GetChildParcel2015 together with
                        // both the owning object and the new sub-plot.
                        switch (xnChild.Name)
                        {
                            case "CompositionEZ":
                                this._GetChildParcel2015(xnChild, curObject, par);
                                break;
                        }
                    }
                }
			}
		}



        /// <summary>
        /// Парсит уже созданный документ на объекты по аналогии с ZUDControl.....
        /// </summary>
        /// <param name="xn">Документ ХМЛ</param>
        /// <param name="curObject">Объект в котором создавать документ</param>
        private void _GetObjectKPT2018OKSP(XmlNode xn, int maxpoint, kiCommonType.ALLObjectInfoItem curObject, string[] objlst)
        {
            // Keeps the UI responsive while the caller loops over object nodes.
            Application.DoEvents();

            // Here the parent number stays empty because the node is not nested under a quarter.
            string strParentCadNum = string.Empty;
            // Reads the same relative paths as _GetObjectKPT2018OKS, so the same object shape can
            // be read whether or not it is nested under a quarter.
            string cadNum = GetTextNode(xn, "object/common_data/cad_number");
            string objType2 = GetTextNode(xn, "object/subtype/code");

            // Only numbers listed in objlst go on to be stored, matched by exact string equality.
            bool add = false;
            foreach (string strobjcadnum in objlst)
            {
                if (strobjcadnum == cadNum)
                    add = true;
            }
            if (add)
            {
                // Null unless one of the geometry cases below fills it.
                allCommonTypeObmen.actListRegion figure = null;

                // Geometry precedence works as in _GetObjectKPT2018OKS: the last geometry child or
                // contours entry read replaces earlier ones.
                foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                {
                    switch (xnChild.Name)
                    {
                        case "EntitySpatial":
                            figure = _GetPointObject2015(xnChild);
                            break;
                        case "Contours":
                            figure = _GetPointObjectContours2015(xnChild);
                            break;
                        case "contours_location":
                            // Each contours child overwrites figure in turn.
                            foreach (System.Xml.XmlNode xnChildContours in xnChild.ChildNodes)
                            {
                                switch (xnChildContours.Name)
                                {
                                    case "contours":
                                        string objCSid;
                                        figure = this._GetPointBoundContours2018(xnChildContours, out objCSid);
                                        break;
                                }
                            }
                            break;
                    }
                }

                kiCommonType.ALLParcelInfoItem par = null;
                // Searched only among curObject's sub-plots.
                par = curObject.GetParcelByCadNum(cadNum);


                // A matching sub-plot is removed before the new one is made, so reimporting
                // replaces it instead of adding a second copy.
                if (par != null)
                {
                    par.Del();
                    par = new kiCommonType.ALLParcelInfoItem(curObject, long.MinValue);
                }
                else
                {
                    par = new kiCommonType.ALLParcelInfoItem(curObject, long.MinValue);
                }
                // A false result skips both the boundary and the member sub-plots.
                if (par.Save(cadNum))
                {
                    {
                        // A sub-plot without readable geometry is still kept, with its number
                        // only.
                        if (figure != null)
                        {
                            this._RegionToListParcel2015(figure.objRegion, par, ReplaceXY);
                        }
                    }
                    // Members are read after Save so they can be attached to the stored par.
                    foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                    {
                        switch (xnChild.Name)
                        {
                            case "CompositionEZ":
                                this._GetChildParcel2015(xnChild, curObject, par);
                                break;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Создает и заполняет объект документа....
        /// </summary>
        /// <param name="xn">XML-Узел файла, подлежащего сравнению....</param>
        /// <param name="nFileId">Id файла, в который будем сохранять документ....</param>
        /// <param name="curZUDFile">ZUDFile, в который будем сохранять документ....</param>
        /// <param name="objlst">Список кадастровых номеров объектов, которые мы  сохраняем....</param>
        private void _GetObjectKPT2018(XmlNode xn, object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst)
        {
            // The node has to sit at least four levels below its root; a shallower node reaches a
            // null parent and throws.
            XmlNode parentXn = xn.ParentNode.ParentNode.ParentNode.ParentNode;
            string strParentCadNum = GetTextNode(parentXn, "vellenixl_number");
			Application.DoEvents();

            string objCadNum = String.Empty;
			// The object number comes from element text here, and objlst entries must match it
			// exactly.
			string cadNum = GetTextNode(xn, "object/common_data/cad_number");
            string objType2 = GetTextNode(xn, "object/subtype/code");

			// An object not in objlst causes no reads beyond the two paths above.
			bool add = false;
			foreach (string strobjcadnum in objlst)
			{
				if (strobjcadnum == cadNum)
					add = true;
			}
			if (add)
			{
				string strAddress = String.Empty;
                string objParts = string.Empty;
				string objDoc = String.Empty;
                string objCategory = "8";
                string objSubCategory = string.Empty;
                string objUtilCode = string.Empty;
                string objUtilByDoc = string.Empty;
                allCommonTypeObmen.actListRegion figure = null;
                string csName = string.Empty;

                // double.MinValue marks an area that was not given; Save receives it for any area
                // the file lacks.
                double _j_area_e = double.MinValue, _j_area_kv = double.MinValue, _j_area_n = double.MinValue;
                bool _j_inaccurate = false;


				// Area and cadCost read the same node, so the area value lands in _j_area_e when
				// an inaccuracy is given and in _j_area_kv otherwise; for example value 1200 with
				// inaccuracy 12 gives e=1200, n=12, kv unset.
				string area = GetTextNode(xn, "params/area/value");
				string cadCost = GetTextNode(xn, "params/area/value");
				string avablArea = GetTextNode(xn, "params/area/inaccuracy");

				if (avablArea != String.Empty)
				{
					_j_area_n = Convert.ToDouble(avablArea, System.Globalization.CultureInfo.InvariantCulture);
                    _j_area_e = Convert.ToDouble(area, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					_j_area_kv = Convert.ToDouble(cadCost, System.Globalization.CultureInfo.InvariantCulture);
				}

				// The by-document text and the land use code both come from
				// permitted_use_established; they reach Save as utilization code and by-document
				// text.
				objUtilByDoc = GetTextNode(xn, "params/permitted_use/permitted_use_established/by_document");
				objUtilCode = GetTextNode(xn, "params/permitted_use/permitted_use_established/land_use/code");

				// The category code from the file replaces the default "8" even when the node is
				// missing, leaving whatever GetTextNode returns.
				objCategory = GetTextNode(xn, "params/category/type/code");
				// Only address_location and contours_location are read from the children; other
				// data comes from the fixed paths above.
				foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
					{
						switch (xnChild.Name)
						{
							case "address_location":
                                // The 2018 location helper sets the address and the inaccurate
                                // flag passed to Save.
                                this._GetLocationObject2018(xnChild, out strAddress, out _j_inaccurate);
								break;
							case "contours_location":
                                // Only the first "contours" child of contours_location is read; it
                                // also yields the coordinate system name.
                                figure = this._GetPointObjectContours2018(GetChildNode(xnChild,"contours"), out csName);
								// Several contours_location children would each replace figure and
								// csName, leaving the last one's values.
								break;
						}
					}

					kiCommonType.ALLObjectInfoItem obj = null;
					// Objects are matched only within curZUDFile.
					obj = curZUDFile.GetObjectByCadNum(cadNum, true);
					if (obj != null)
					{
						// The old entry is removed first, so the new item does not share the
						// number with a stale one.
						obj.Del();
						obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
					}
					else
					{
						obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
					}
                    // The subtype code is passed as the object type, and objDoc is still empty at
                    // this point. The parent Id stays long.MinValue because this layout gives no
                    // unified plot link.
                    if (obj.Save(ALLZUOperation.NewObject, cadNum, strParentCadNum, objType2,
                        _j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty, string.Empty,
                        string.Empty, csName, strAddress, long.MinValue, objCategory, long.MinValue,
                        objUtilCode, objUtilByDoc, long.MinValue, double.MinValue, double.MinValue,
                        objDoc, long.MinValue, ALLObjectType.None, string.Empty, string.Empty, string.Empty))
                    {
                        // The boundary is added only for a successful Save and a read figure.
                        if (figure != null)
                            this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);
                    }
            } 
		}




        /// <summary>
        /// Создает и заполняет объект документа....
        /// </summary>
        /// <param name="xn">XML-Узел файла, подлежащего сравнению....</param>
        /// <param name="curProject">Проект, в который будем сохранять документ....</param>
        /// <param name="objlst">Список кадастровых номеров объектов, которые мы  сохраняем....</param>
        private void _GetObjectKPTProject2018(XmlNode xn, int maxpoint, kiCommonType.ALLProjectInfoItem curProject, string[] objlst)
        {
            // Uses the same four-level ancestor as the file reader, so the node nesting must
            // match.
            XmlNode parentXn = xn.ParentNode.ParentNode.ParentNode.ParentNode;
            // The quarter number is stored as the parent number of the project object.
            string strParentCadNum = GetTextNode(parentXn, "vellenixl_number");
            Application.DoEvents();

            string objCadNum = String.Empty;
            // The number matched against objlst and used for lookup in the project.
            string cadNum = GetTextNode(xn, "object/common_data/cad_number");
            string objType2 = GetTextNode(xn, "object/subtype/code");

            // Exact-match filter on objlst, as in the other readers.
            bool add = false;
            foreach (string strobjcadnum in objlst)
            {
                if (strobjcadnum == cadNum)
                    add = true;
            }
            if (add)
            {
                string strAddress = String.Empty;
                string objParts = string.Empty;
                string objDoc = String.Empty;
                string objCategory = "8";
                string objSubCategory = string.Empty;
                string objUtilCode = string.Empty;
                string objUtilByDoc = string.Empty;
                allCommonTypeObmen.actListRegion figure = null;
                string csName = string.Empty;

                // Any area the file omits reaches Save as double.MinValue.
                double _j_area_e = double.MinValue, _j_area_kv = double.MinValue, _j_area_n = double.MinValue;
                bool _j_inaccurate = false;


                string area = GetTextNode(xn, "params/area/value");
                string cadCost = GetTextNode(xn, "params/area/value");
                string avablArea = GetTextNode(xn, "params/area/inaccuracy");

                // With an inaccuracy the value goes to e and the inaccuracy to n; without one, the
                // same value goes to kv.
                if (avablArea != String.Empty)
                {
                    _j_area_n = Convert.ToDouble(avablArea, System.Globalization.CultureInfo.InvariantCulture);
                    _j_area_e = Convert.ToDouble(area, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    _j_area_kv = Convert.ToDouble(cadCost, System.Globalization.CultureInfo.InvariantCulture);
                }

                // Permitted use is read from the same fixed paths as in _GetObjectKPT2018.
                objUtilByDoc = GetTextNode(xn, "params/permitted_use/permitted_use_established/by_document");
                objUtilCode = GetTextNode(xn, "params/permitted_use/permitted_use_established/land_use/code");

                // The category code from the file replaces the default "8".
                objCategory = GetTextNode(xn, "params/category/type/code");
                // Address and geometry come from the children; the last contours_location read
                // wins.
                foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                {
                    switch (xnChild.Name)
                    {
                        case "address_location":
                            this._GetLocationObject2018(xnChild, out strAddress, out _j_inaccurate);
                            break;
                        case "contours_location":
                            // Only the first contours child is read, and it also supplies the
                            // coordinate system name given to Save.
                            figure = this._GetPointObjectContours2018(GetChildNode(xnChild, "contours"), out csName);
                            break;
                    }
                }

                kiCommonType.ALLObjectInfoItem obj = null;
                // The search is among the project's objects, not a file's.
                obj = curProject.GetObjectByCadNum(cadNum, true);
                if (obj != null)
                {
                    obj.Del();
                    // The new item is created for curProject, so its Save stores it in the
                    // project.
                    obj = new kiCommonType.ALLObjectInfoItem(curProject);
                }
                else
                {
                    obj = new kiCommonType.ALLObjectInfoItem(curProject);
                }
                // NewProjectObject stores the object in the project rather than in a file.
                if (obj.Save(ALLZUOperation.NewProjectObject, cadNum, strParentCadNum, objType2,
                    _j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty, string.Empty,
                    string.Empty, csName, strAddress, long.MinValue, objCategory, long.MinValue,
                    objUtilCode, objUtilByDoc, long.MinValue, double.MinValue, double.MinValue,
                    objDoc, long.MinValue, ALLObjectType.None, string.Empty, string.Empty, string.Empty))
                {
                    // Points are attached only when Save succeeded and a figure was read.
                    if (figure != null)
                        this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);
                }
            }
        }

        /// <summary>
        /// Создает и заполняет объект документа....
        /// </summary>
        /// <param name="xn">XML-Узел файла, подлежащего сравнению....</param>
        /// <param name="nFileId">Id файла, в который будем сохранять документ....</param>
        /// <param name="curZUDFile">ZUDFile, в который будем сохранять документ....</param>
        /// <param name="objlst">Список кадастровых номеров объектов, которые мы  сохраняем....</param>
        private void _GetObjectVP2018(XmlNode xn, System.Xml.XmlNodeList rights, object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst)
        {
            // Unlike the KPT readers, this format takes the parent number from the object's own
            // quarter_cad_number rather than from an ancestor node.
            string strParentCadNum = GetTextNode(xn, "object/common_data/quarter_cad_number");
            // Processes pending UI messages before the object is read.
            Application.DoEvents();

            string objCadNum = String.Empty;
            // The object number is read from the object's own common_data block.
            string cadNum = GetTextNode(xn, "object/common_data/cad_number");
            string objType2 = GetTextNode(xn, "object/subtype/code");

            // Exact-match filter; objects missing from objlst bring in no common-land objects,
            // included numbers or right holders either.
            bool add = false;
            foreach (string strobjcadnum in objlst)
            {
                if (strobjcadnum == cadNum)
                    add = true;
            }
            if (add)
            {
                string strAddress = String.Empty;
                string objParts = string.Empty;
                string objDoc = String.Empty;
                string objCategory = "8";
                string objSubCategory = string.Empty;
                string objUtilCode = string.Empty;
                string objUtilByDoc = string.Empty;
                allCommonTypeObmen.actListRegion figure = null;
                string csName = string.Empty;

                // Areas missing from the file stay double.MinValue when passed to Save.
                double _j_area_e = double.MinValue, _j_area_kv = double.MinValue, _j_area_n = double.MinValue;
                bool _j_inaccurate = false;


                string area = GetTextNode(xn, "params/area/value");
                string cadCost = GetTextNode(xn, "params/area/value");
                string avablArea = GetTextNode(xn, "params/area/inaccuracy");

                // Same split as the KPT 2018 readers: an inaccuracy sends the value to e and n,
                // and its absence sends the value to kv.
                if (avablArea != String.Empty)
                {
                    _j_area_n = Convert.ToDouble(avablArea, System.Globalization.CultureInfo.InvariantCulture);
                    _j_area_e = Convert.ToDouble(area, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    _j_area_kv = Convert.ToDouble(cadCost, System.Globalization.CultureInfo.InvariantCulture);
                }

                objUtilByDoc = GetTextNode(xn, "params/permitted_use/permitted_use_established/by_document");
                objUtilCode = GetTextNode(xn, "params/permitted_use/permitted_use_established/land_use/code");

                // Replaces the default category "8" with the file's code.
                objCategory = GetTextNode(xn, "params/category/type/code");
                foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                {
                    switch (xnChild.Name)
                    {
                        case "address_location":
                            this._GetLocationObject2018(xnChild, out strAddress, out _j_inaccurate);
                            break;
                        case "contours_location":
                            // The two-argument VP reader takes all contours for the main object;
                            // the three-argument call further down picks out one included number's
                            // contours.
                            figure = this._GetPointObjectContoursVP2018(GetChildNode(xnChild, "contours"), out csName);
                            break;
                    }
                }

                kiCommonType.ALLObjectInfoItem obj = null;
                // Lookup is confined to curZUDFile.
                obj = curZUDFile.GetObjectByCadNum(cadNum, true);
                if (obj != null)
                {
                    // The old object is deleted before the new one exists, so links created below
                    // attach to the new Id.
                    obj.Del();
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                }
                else
                {
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                }

                //Сохранение
                objDoc = GetTextNode(xn, "special_notes");
                // objDoc now holds the special_notes text and goes into the document slot of Save.
                // Everything else below runs only if Save returns true.
                if (obj.Save(ALLZUOperation.NewObject, cadNum, strParentCadNum, objType2,
                    _j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty, string.Empty,
                    string.Empty, csName, strAddress, long.MinValue, objCategory, long.MinValue,
                    objUtilCode, objUtilByDoc, long.MinValue, double.MinValue, double.MinValue,
                    objDoc, long.MinValue, ALLObjectType.None, string.Empty, string.Empty, string.Empty))
                {
                    // Objects with subtype code "02" are saved without boundary points, even when
                    // a contour was read.
                    if (objType2 != "02")
                    {

                        // The main object's boundary is attached here, before parts and
                        // common-land objects are added.
                        if (figure != null)
                            this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);

                    }

                    // Parts are read after Save because _GetPartsObject2018 receives the saved obj
                    // and the file.
                    foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                    {
                        switch (xnChild.Name)
                        {
                            case "object_parts":
                                {
                                    _GetPartsObject2018(xnChild, obj, curZUDFile);
                                    break;
                                }
                        }
                    }

                    //Пролистываем все связанное
                    foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
                    {
                        // Two link kinds are handled under cad_links. Under common_land, numbers
                        // are reached through common_land_parts, included_cad_numbers and
                        // included_cad_number. Under included_objects, they are reached through
                        // included_object and cad_number.
                        switch (xnChild.Name)
                        {
                            case "cad_links":
                                {
                                    //Перебираем все общее имущество
                                    foreach (System.Xml.XmlNode xnCommon in xnChild.ChildNodes)
                                    {
                                        switch (xnCommon.Name)
                                        {
                                            case "common_land":
                                                {
                                                    //Перебираем части общего имущества
                                                    foreach (System.Xml.XmlNode xnCommonsParts in xnCommon.ChildNodes)
                                                    {
                                                        switch (xnCommonsParts.Name)
                                                        {
                                                            case "common_land_parts":
                                                                {
                                                                    //Перебираем все части
                                                                    foreach (System.Xml.XmlNode xnCommonsCadItems in xnCommonsParts.ChildNodes)
                                                                    {
                                                                        switch (xnCommonsCadItems.Name)
                                                                        {
                                                                            case "included_cad_numbers":
                                                                                {
                                                                                    //Перебираем КН
                                                                                    foreach (System.Xml.XmlNode xnCommonCadItem in xnCommonsCadItems.ChildNodes)
                                                                                    {
                                                                                        switch (xnCommonCadItem.Name)
                                                                                        {
                                                                                            case "included_cad_number":
                                                                                                {
                                                                                                    // The number is taken from the cad_number element of
                                                                                                    // each included_cad_number, and an empty one adds
                                                                                                    // nothing.
                                                                                                    string objCN = GetTextNode(xnCommonCadItem, "cad_number");
                                                                                                    if (!String.IsNullOrEmpty(objCN))
                                                                                                    {
                                                                                                        //Добавляем объект с его границами.
                                                                                                        kiCommonType.ALLObjectInfoItem commonObj = null;
                                                                                                        // An object with this number already in the file is
                                                                                                        // replaced in the same way as the main object.
                                                                                                        commonObj = curZUDFile.GetObjectByCadNum(objCN, true);

                                                                                                        //Проверяем было ли в этом файле данное КН
                                                                                                        if (commonObj != null)
                                                                                                        {
                                                                                                            commonObj.Del();
                                                                                                            commonObj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            commonObj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                                                                                                        }

                                                                                                        //Проверяем наличие границ сооружения
                                                                                                        actListRegion commonFigure = null;
                                                                                                        // The boundary is read from the parent object's
                                                                                                        // contours_location, filtered by the included
                                                                                                        // vellenixl number, so each common-land part gets
                                                                                                        // only its own contours.
                                                                                                        foreach (System.Xml.XmlNode xmlChildBound in xn.ChildNodes)
                                                                                                        {
                                                                                                            switch (xmlChildBound.Name)
                                                                                                            {
                                                                                                                case "contours_location":
                                                                                                                    // This call reuses the main object's csName
                                                                                                                    // variable; the main object is already saved, so
                                                                                                                    // only commonObj gets the new value. When the main
                                                                                                                    // node has no contours_location, commonObj is saved
                                                                                                                    // with the main object's coordinate system name and
                                                                                                                    // without a boundary.
                                                                                                                    commonFigure = this._GetPointObjectContoursVP2018(GetChildNode(xmlChildBound, "contours"), objCN, out csName);
                                                                                                                    break;
                                                                                                            }
                                                                                                        }

                                                                                                        //Сохраняем объект
                                                                                                        commonObj.Save(ALLZUOperation.NewObject, objCN,  string.Empty, "03", 
                                                                                                            double.MinValue, double.MinValue, double.MinValue,true,  string.Empty,  string.Empty,
                                                                                                            string.Empty, csName, string.Empty, long.MinValue, string.Empty, long.MinValue,
                                                                                                            string.Empty, string.Empty, long.MinValue, double.MinValue, double.MinValue,
                                                                                                            string.Empty, obj.Id, ALLObjectType.None, string.Empty, string.Empty, string.Empty);
                                                                                                        //Добавляем границы
                                                                                                        if (commonFigure != null)
                                                                                                            this._RegionToListObject2015(commonFigure.objRegion, commonObj, ReplaceXY, false);

                                                                                                    }
                                                                                                    // Each included number is saved with type "03", no
                                                                                                    // areas, the inaccurate flag set and obj.Id as
                                                                                                    // parent, tying it to the main object.
                                                                                                    break;
                                                                                                }
                                                                                        }
                                                                                    }
                                                                                    break;
                                                                                }
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    break;
                                                }
                                            case "included_objects":
                                                {
                                                    // Included objects are not created as objects; only
                                                    // their numbers are recorded against the main
                                                    // object.
                                                    foreach (System.Xml.XmlNode xnIncludeObj in xnCommon.ChildNodes)
                                                    {
                                                        switch (xnIncludeObj.Name)
                                                        {
                                                            case "included_object":
                                                                {
                                                                    foreach (System.Xml.XmlNode xnInclCn in xnIncludeObj.ChildNodes)
                                                                    {
                                                                        switch (xnInclCn.Name)
                                                                        {
                                                                            case "cad_number":
                                                                                {
                                                                                    // The included_object cad_number may hold several
                                                                                    // numbers separated by commas; each is trimmed of
                                                                                    // spaces and blanks are skipped, so "a, b," adds two
                                                                                    // entries.
                                                                                    string[] allInclCn = xnInclCn.InnerText.Split(',');
                                                                                    foreach (string strincObj in allInclCn)
                                                                                    {
                                                                                        // Trim(' ') strips spaces only, so tabs or line
                                                                                        // breaks around a number stay part of the stored
                                                                                        // text.
                                                                                        string cnincobj = strincObj.Trim(' ');
                                                                                        if (!String.IsNullOrEmpty(cnincobj))
                                                                                        {
                                                                                            // Keyed by obj.Id, which exists only after the Save
                                                                                            // above. Each non-empty entry calls Add, including
                                                                                            // repeats.
                                                                                            AllInnerVellenixlNumber.Add(obj.Id, cnincobj, ALLICFileType.ZUD);
                                                                                        }
                                                                                    }
                                                                                    break;
                                                                                }
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    break;
                                                }
                                        }
                                    }

                                    break;
                                }
                        }
                    } 

                    //Пролистываем правообладателей
                    foreach (System.Xml.XmlNode xnRight in rights)
                    {
                        // rights is passed in by the caller and is not filtered by object number
                        // here, so every right in it is linked to this object.
                        string strRShareNumerator = GetTextNode(xnRight, "right_data/shares/share/numerator");
                        string strRShareDenominator = GetTextNode(xnRight, "right_data/shares/share/denominator");
                        // A missing or unparsable numerator or denominator falls back to 1, so a
                        // right without shares is stored as a whole share 1/1; a denominator of
                        // zero in the file is kept as zero.
                        int nNumerator = 1;
                        // TryParse sets its output to 0 on failure, which is why both values are
                        // reset to 1 afterwards. For example "abc" gives 1, while "0" parses and
                        // is kept.
                        int nRDenominator = 1;
                        if (!String.IsNullOrEmpty(strRShareNumerator))
                        {
                            if (!Int32.TryParse(strRShareNumerator, out nNumerator))
                                nNumerator = 1;
                        }

                       if (!String.IsNullOrEmpty(strRShareDenominator))
                        {
                            if (!Int32.TryParse(strRShareDenominator, out nRDenominator))
                                nRDenominator = 1;
                        }

                        // The surname node goes into objAbName and the name node into
                        // objAbSurname; both must be non-empty or the right holder is skipped, so
                        // legal entities without an individual block add nothing.
                        string objAbName = GetTextNode(xnRight, "right_holders/right_holder/individual/surname");
                        string objAbSurname = GetTextNode(xnRight, "right_holders/right_holder/individual/name");
                        string objAbPatronimic = GetTextNode(xnRight, "right_holders/right_holder/individual/patronymic");
                        // Only individuals with both parts of the name are linked; AddOrSelect
                        // either returns an existing subject or creates one with these values.
                        if (!String.IsNullOrEmpty(objAbName) && !String.IsNullOrEmpty(objAbSurname))
                        {
                            //Добавляем правообладателя
                            kiCommonType.itSubjectItem abNew = kiCommonType.itSubjectItem.AddOrSelect(1, objAbName, objAbSurname,
                                objAbPatronimic, string.Empty, string.Empty, string.Empty, DateTime.MinValue, long.MinValue, string.Empty,
                                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                string.Empty, string.Empty, string.Empty, DateTime.MinValue, string.Empty, DateTime.MinValue, string.Empty,
                                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "smeg", string.Empty);

                            // The ALLObjectSubject constructor is called only for its effect of
                            // linking the subject to the object with the share; the instance
                            // itself is not kept.
                            ALLObjectSubject objAb = new ALLObjectSubject(obj, abNew.nSubjectID, long.MinValue, long.MinValue, 1, nNumerator, nRDenominator);
                        }
                    }
                }

            } 
        }



		/// <summary>
		/// Создает и заполняет объект документа....
		/// </summary>
		/// <param name="xn">XML-Узел файла, подлежащего сравнения....</param>
		/// <param name="nFileId">Id файла, в который будем сохранять документ....</param>
		/// <param name="curZUDFile">ZUDFile, в который будем сохранять документ....</param>
		/// <param name="objlst">Список кадастровых номеров объектов, которые мы сохраняем....</param>
		private void _GetObjectKPT2015(XmlNode xn, object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst)
		{
			// The 2015 layout also keeps the quarter number two levels above the object node.
			string strParentCadNum = xn.ParentNode.ParentNode.Attributes["VellenixlNumber"].Value;
			// Keeps the form responsive before the 2015 object is read.
			Application.DoEvents();

			string objCadNum = String.Empty;
			// Read from the VellenixlNumber attribute, which must be present or reading it throws.
			string cadNum = xn.Attributes["VellenixlNumber"].Value;
            string[] objCad = cadNum.Split(':');

            // Objects without a Name child default to type "01" in this format.
            string objType = "01";
			// As in the 2014 reader, the last Name child sets the type.
			foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
			{
				switch (xnChild.Name)
				{
					case "Name":
						objType = xnChild.InnerText;
						break;
				}
			}

			// Exact match against objlst decides whether anything is saved.
			bool add = false;
			foreach (string strobjcadnum in objlst)
			{
				if (strobjcadnum == cadNum)
					add = true;
			}
			if (add)
			{
				string strAddress = String.Empty;
				string strParentCN = String.Empty;
				string strByDoc = String.Empty;
				string objCategory = "8";
				string objSubCategory = string.Empty;
				string objUtilCode = string.Empty;
				string objUtilByDoc = string.Empty;
				allCommonTypeObmen.actListRegion figure = null;
                string csID = string.Empty;
                string csName = String.Empty;

                // _GetAreaObject2015 can still leave 0.0 in these, which the check after the loop
                // turns back into double.MinValue.
                double _j_area_e = double.MinValue, _j_area_kv = double.MinValue, _j_area_n = double.MinValue;
                double _j_cad_cost = double.MinValue;
                bool _j_inaccurate = false;


                foreach (XmlNode xnChild in xn.ChildNodes)
				{
					switch (xnChild.Name)
					{
						case "Area":
							// The output order is kv, e, n, which differs from Save's e, kv, n
							// order.
							this._GetAreaObject2015(xnChild, out _j_area_kv, out _j_area_e, out _j_area_n);
                            break;

						case "Location":
							this._GetLocationObject2015(xnChild, out strAddress, out _j_inaccurate);
							break;

						case "Category":
                            // The 2015 helper fills category and subcategory; only the category
                            // reaches Save.
                            this._GetCategoryObject2015(xnChild, out objCategory, out objSubCategory);
							break;

						case "Utilization":
                            // Fills the by-document text and utilization code, which Save takes as
                            // code first.
                            this._GetUsedObject2015(xnChild, out objUtilByDoc, out objUtilCode);
							break;

						case "EntitySpatial":
							// EntSys is matched against CsId inside CoordSystems three levels up
							// to find the coordinate system name.
							csID = xnChild.Attributes["EntSys"].Value;
							// Every child of CoordSystems must carry a CsId attribute; when
							// several share an id, the last one's Name is used.
							foreach (XmlNode xNode in xnChild.ParentNode.ParentNode.ParentNode.ChildNodes)
							{
								if (xNode.Name == "CoordSystems")
								{
                                    foreach(XmlNode xmlCSNode in xNode)
                                    {
                                        if (xmlCSNode.Attributes["CsId"].Value == csID)
                                            csName = xmlCSNode.Attributes["Name"].Value;
                                    }
								}
							}
							// A later Contours child replaces this figure.
							figure = this._GetPointObject2015(xnChild);
							break;
						case "Contours":
							figure = this._GetPointObjectContours2015(xnChild);
							break;

						// The special note is stored as the document text of the object.
						case "SpecialNote":
							strByDoc = xnChild.InnerText;
							break;

						case "VellenixlCost":
							// A non-numeric Value attribute throws, because the parse uses the
							// invariant culture with no fallback.
							_j_cad_cost = Convert.ToDouble(xnChild.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                            break;

					}
				}

				// Example: if the area helper gives e 0, kv 320 and n 0, Save receives e
				// double.MinValue, kv 320 and n double.MinValue.
				if (_j_area_e == 0.0) { _j_area_e = double.MinValue; }
				if (_j_area_kv == 0.0) { _j_area_kv = double.MinValue; }
				if (_j_area_n == 0.0) { _j_area_n = double.MinValue; }

                kiCommonType.ALLObjectInfoItem obj = null;
                // The lookup covers only this file's objects.
                obj = curZUDFile.GetObjectByCadNum(cadNum, true);


				if (obj != null)
				{
					obj.Del();
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
				}
				else
				{
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
				}


                // Unlike the 2014 reader, strByDoc from SpecialNote is passed, and the parent Id
                // is always long.MinValue.
                if (obj.Save(ALLZUOperation.NewObject, cadNum, strParentCadNum, objType,
                      _j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty,
                      string.Empty, string.Empty, csName, strAddress, long.MinValue,
                      objCategory, long.MinValue, objUtilCode, objUtilByDoc, long.MinValue,
                      double.MinValue, double.MinValue, strByDoc, long.MinValue,
                      ALLObjectType.None, string.Empty, string.Empty, string.Empty))
                {
                    // The boundary is written only after a successful Save.
                    if (figure != null)
                        this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);
                }
			}
		}

        /// <summary>
        /// Создает и заполняет объект документа....
        /// </summary>
        /// <param name="xn">XML-Узел файла, подлежащего сохранения....</param>
        /// <param name="nFileId">Id файла, в который будем сохранять документ....</param>
        /// <param name="curZUDFile">ZUDFile, в который будем сохранять документ....</param>
        /// <param name="objlst">Список кадастровых номеров объектов, которые мы сохраняем....</param>
        private void _GetObjectKPT2015KPT(XmlNode xn, object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst,ref bool replaceobj,ref bool setotherobj)
        {
            // Needs the quarter's VellenixlNumber attribute two levels up; without it the read
            // throws before any dialog can appear.
            string strParentCadNum = xn.ParentNode.ParentNode.Attributes["VellenixlNumber"].Value;
            // Lets the UI repaint between objects, which matters because this reader may also open
            // a modal dialog.
            Application.DoEvents();

            string objCadNum = String.Empty;
            // The full attribute text is the number matched against objlst and stored.
            string cadNum = xn.Attributes["VellenixlNumber"].Value;
            string[] objCad = cadNum.Split(':');

            // Type defaults to "01" unless a Name child gives one.
            string objType = "01";
            foreach (System.Xml.XmlNode xnChild in xn.ChildNodes)
            {
                switch (xnChild.Name)
                {
                    case "Name":
                        objType = xnChild.InnerText;
                        break;
                }
            }

            // Only listed numbers reach the replace decision and Save.
            bool add = false;
            foreach (string strobjcadnum in objlst)
            {
                if (strobjcadnum == cadNum)
                    add = true;
            }
            if (add)
            {
                string strAddress = String.Empty;
                string strParentCN = String.Empty;
                string strByDoc = String.Empty;
                string objCategory = "8";
                string objSubCategory = string.Empty;
                string objUtilCode = string.Empty;
                string objUtilByDoc = string.Empty;
                allCommonTypeObmen.actListRegion figure = null;
                string csID = string.Empty;
                string csName = String.Empty;

                // Areas stay double.MinValue unless the Area helper sets them.
                double _j_area_e = double.MinValue, _j_area_kv = double.MinValue, _j_area_n = double.MinValue;
                double _j_cad_cost = double.MinValue;
                bool _j_inaccurate = false;

                // Reads children the same way as _GetObjectKPT2015; the only difference is the
                // replace handling below.
                foreach (XmlNode xnChild in xn.ChildNodes)
                {
                    switch (xnChild.Name)
                    {
                        case "Area":
                            // Outputs arrive as kv, e, n.
                            this._GetAreaObject2015(xnChild, out _j_area_kv, out _j_area_e, out _j_area_n);
                            break;

                        case "Location":
                            this._GetLocationObject2015(xnChild, out strAddress, out _j_inaccurate);
                            break;

                        case "Category":
                            // Category and subcategory come from the 2015 helper.
                            this._GetCategoryObject2015(xnChild, out objCategory, out objSubCategory);
                            break;

                        case "Utilization":
                            this._GetUsedObject2015(xnChild, out objUtilByDoc, out objUtilCode);
                            break;

                        case "EntitySpatial":
                            // The name is resolved through CoordSystems three levels up, with the
                            // last matching CsId winning.
                            csID = xnChild.Attributes["EntSys"].Value;
                            foreach (XmlNode xNode in xnChild.ParentNode.ParentNode.ParentNode.ChildNodes)
                            {
                                if (xNode.Name == "CoordSystems")
                                {
                                    foreach (XmlNode xmlCSNode in xNode)
                                    {
                                        if (xmlCSNode.Attributes["CsId"].Value == csID)
                                            csName = xmlCSNode.Attributes["Name"].Value;
                                    }
                                }
                            }
                            // Replaced by a later Contours child if one exists.
                            figure = this._GetPointObject2015(xnChild);
                            break;
                        case "Contours":
                            figure = this._GetPointObjectContours2015(xnChild);
                            break;

                        case "SpecialNote":
                            // Becomes the document text passed to Save.
                            strByDoc = xnChild.InnerText;
                            break;

                        case "VellenixlCost":
                            _j_cad_cost = Convert.ToDouble(xnChild.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                            break;

                    }
                }

                // Zero areas become double.MinValue, as in the other 2015 reader.
                if (_j_area_e == 0.0) { _j_area_e = double.MinValue; }
                if (_j_area_kv == 0.0) { _j_area_kv = double.MinValue; }
                if (_j_area_n == 0.0) { _j_area_n = double.MinValue; }


                // The list is fetched but not used below; lookup goes through GetObjectByCadNum.
                kiCommonType.ALLObjectInfoItem[] curZUDobjs = curZUDFile.GetObjectList(true); 
                kiCommonType.ALLObjectInfoItem obj = null;
                // An existing object with this number is what triggers the replace decision.
                obj = curZUDFile.GetObjectByCadNum(cadNum, true);


                // The caller must initialise both flags before the first call. setotherobj true
                // with replaceobj false skips every existing object without asking.
                if (obj != null)
                {
                    // replaceobj and setotherobj are passed by reference so one answer in the
                    // dialog can apply to every later object in the same import; once setotherobj
                    // is true the dialog is no longer shown and replaceobj alone decides whether
                    // the old entry is deleted.
                    if (setotherobj)
                    {
                        // With a remembered yes, the old entry is deleted without asking; with a
                        // remembered no, the method returns and the stored object stays as it was.
                        if (replaceobj)
                        {
                            // The deletion comes before the new item is built further down.
                            obj.Del();
                        }
                        else return;
                    }
                    else
                    {
                        // A new dialog is created for each object that needs a decision.
                        _frmReplaceObjImport ReplaceObjImpFrm = new _frmReplaceObjImport();
                        // The dialog is given the existing object so it can show what would be
                        // replaced.
                        ReplaceObjImpFrm.Init(obj);
                        // ShowDialog blocks until the user answers, pausing the import loop at
                        // this object.
                        DialogResult ret=ReplaceObjImpFrm.ShowDialog();
                        if (ret == DialogResult.Yes)
                          {
                              // After Yes the old entry is gone and the new one is saved below. If
                              // SetOtherObject was ticked, every later existing object is replaced
                              // without a dialog.
                              obj.Del();
                              replaceobj = true;
                              setotherobj = ReplaceObjImpFrm.SetOtherObject;
                          }
                        else
                          
                          {
                              // Any result other than Yes or No (for example closing the dialog)
                              // leaves both flags unchanged, so the next existing object asks
                              // again unless the flags were already set.
                              if (ret == DialogResult.No)
                              {
                                  // After No with SetOtherObject ticked, every later existing
                                  // object is kept without a dialog.
                                  replaceobj = false;
                                  setotherobj = ReplaceObjImpFrm.SetOtherObject;
                              }
                              // Returning here means the imported values, including the boundary,
                              // are dropped for this object.
                              return;
                          }
                    }
                    // The new object is saved only in place of the old entry deleted above; a kept
                    // entry skips the imported one.
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                }
                else
                {
                    // No stored entry has this number, so a new one is created with no dialog.
                    obj = new kiCommonType.ALLObjectInfoItem(curZUDFile);
                }


                // Same argument layout as _GetObjectKPT2015, with strByDoc in the document slot
                // and no parent Id.
                if (obj.Save(ALLZUOperation.NewObject, cadNum, strParentCadNum, objType,
                      _j_area_e, _j_area_kv, _j_area_n, _j_inaccurate, string.Empty,
                      string.Empty, string.Empty, csName, strAddress, long.MinValue,
                      objCategory, long.MinValue, objUtilCode, objUtilByDoc, long.MinValue,
                      double.MinValue, double.MinValue, strByDoc, long.MinValue,
                      ALLObjectType.None, string.Empty, string.Empty, string.Empty))
                {
                    // The boundary attaches only to an object that Save stored.
                    if (figure != null)
                        this._RegionToListObject2015(figure.objRegion, obj, ReplaceXY, false);
                }
            }
        }

    }
}
