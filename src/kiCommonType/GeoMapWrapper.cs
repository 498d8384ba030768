/*
 * Loads a map form from a separate assembly at run time and gives the rest of the program typed
 * calls for passing regions, points and settings to it and reading results back. A caller gets an
 * instance from Wrapper, checks it for null, and then calls the other members. SetKK, SetOMS,
 * GetKK and GetSquare show the form before calling into it, and GetKK and GetSquare close it
 * afterwards. The other calls leave its visibility alone. GetRegion and GetRegionNew are static
 * and never touch the form; they build region objects from point data, and a caller can then pass
 * those to the form.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Ionic.Zip;
using System.Data.SqlClient;
using allCommonTypeObmen;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Every call reaches the map form by member name through reflection. A renamed or re-typed
    /// member in quadeFen.dll fails only at run time, where it is caught, shown in a message box
    /// and turned into false, null or Cancel.
    /// </summary>
    public class GeoMapWrapper
    {
        /// <summary>
        /// The single map form every instance method works on; it is set once by the constructor.
        /// If CreateInstance found no such type, this is null, and each method then fails inside
        /// its try and reports the error.
        /// </summary>
        private Form frmMap = null;

        /// <summary>
        /// Private, so instances come only from Wrapper.
        /// </summary>
        private GeoMapWrapper(Form map)
        {
            frmMap = map;
        }

        public static GeoMapWrapper Wrapper
        {
            get
            {
                // Each read of this property loads quadeFen.dll from the executable's folder and
                // creates a new map form. On any failure it shows an error and returns null, so
                // callers must check for null.
                GeoMapWrapper wrapp = null;
                try
                {
                    FileInfo fi = new FileInfo(Application.ExecutablePath);
                    Assembly asm = Assembly.LoadFile(Path.Combine(fi.Directory?.ToString(), "quadeFen.dll"));
                    
                    // CreateInstance is told to ignore case in the type name, and it returns null
                    // rather than throwing when no type matches.
                    wrapp = new GeoMapWrapper((System.Windows.Forms.Form)asm.CreateInstance("renvoBex.FormMap", true));
                }
                catch (Exception exp)
                {
                    MessageBox.Show("Невозможно загрузить модуль карты." + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return wrapp;
            }
        }
        
        /// <summary>
        /// Hands the server value to the form through Tag and the flag through
        /// AccessibleDescription as "t" or "f", then blocks until the dialog closes. It returns the
        /// form's DialogResult, or Cancel after any error.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowModal(string _server, bool _return)
        {
            // The thread culture is saved here and put back in finally, so any change made to it
            // during the call does not outlive the call.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                frmMap.Tag = _server;
                if (_return) frmMap.AccessibleDescription = "t"; else frmMap.AccessibleDescription = "f";
                return frmMap.ShowDialog();
            }
            catch (ArgumentNullException)
            {
                // An ArgumentNullException is reported as a sign that MapInfo is not installed;
                // every other exception gets the general message.
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Cancel;
            }
            catch (Exception exp)
            {
                MessageBox.Show("При вызове окна карты произошла ошибка." + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Cancel;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Метод открывает карту и показывает в зоне видимости выделенный объект.
        /// server - Порт карты-сервера.
        /// </summary>
        /// <param name="_server"></param>
        public void Show(string _server)
        {
            // Unlike ShowModal, this shows the form modelessly and returns at once. Errors only
            // produce a message and are not reported to the caller.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try 
            {
                frmMap.Tag = _server;
                frmMap.Show(); 
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show("При вызове окна карты произошла ошибка." + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Вывод объекта на карту.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public bool SetObjectToLayer(actListRegion list, string layer)
        {
            try
            {
                Type t = frmMap.GetType();
                // InvokeMember without IgnoreCase matches names exactly, so the mixed casing of
                // "SetRegionObjecttoLayer" must match the form's method. The form is not shown
                // first.
                t.InvokeMember("SetRegionObjecttoLayer", BindingFlags.InvokeMethod, null, frmMap, new object[] { list , layer});
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно передать объекты в слой " + layer + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Масштабирование объектов на карте.
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public bool SetZoomLayer(string layer)
        {
            try
            {
                Type t = frmMap.GetType();
                // Calls the form's ZoomLayerName with the layer name alone; nothing is shown or
                // closed.
                t.InvokeMember("ZoomLayerName", BindingFlags.InvokeMethod, null, frmMap, new object[] { layer });
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно масштабировать объекты в слое " + layer + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Метод передает объекты в слой кадастровых кварталов и показывает выделенные объекты.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public bool SetKK(actListRegion list, string layer)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Shows the form first, then empties the layer and imports the list. Deleting
                // before importing leaves only the new regions in the layer.
                frmMap.Show();
                Type t = frmMap.GetType();
                t.InvokeMember("DeleteAllFromTable", BindingFlags.InvokeMethod, null, frmMap, new object[] { layer });
                t.InvokeMember("ImportRegionToTable", BindingFlags.InvokeMethod, null, frmMap, new object[] { list, layer });
                return true;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно передать объекты в слой " + layer +  Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Метод получает информацию о кадастровых кварталах выделенных объектов из Карты-сервера в виде запроса.
        /// </summary>
        /// <returns></returns>
        public actListRegion GetKK()
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                frmMap.Show();
                Type t = frmMap.GetType();
                // A null argument array calls the parameterless GetKvartalData. A result that is
                // not an actListRegion throws on the cast and ends as null.
                actListRegion listRegion = (actListRegion)t.InvokeMember("GetKvartalData", BindingFlags.InvokeMethod, null, frmMap, null);
                // Closing a modelessly shown form disposes it, so later calls on this same wrapper
                // fail. Read Wrapper again for a new form. If the invoke throws, this line is
                // skipped and the form stays open.
                frmMap.Close();
                return listRegion;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно получить объекты из слоя кадастровых кварталов"  + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Передает объекты в слой пунктов ОМС
        /// </summary>
        /// <param name="arrOMS"></param>
        /// <returns></returns>
        public bool SetOMS(itOMSItem[] arrOMS, string layer)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Copies each itOMSItem into an actPointObject with the same X, Y, Num and Descr,
                // keeping array order. An empty input still empties the layer below. A null input
                // throws at Length and returns false.
                int i = 0;
                actPointObject[] objPOST = new actPointObject[arrOMS.Length];
                foreach (itOMSItem tp in arrOMS)
                {
                    actPointObject pt = new actPointObject(tp.X, tp.Y, tp.Num, tp.Descr);
                    objPOST[i] = pt;
                    i++;
                }
                frmMap.Show();
                Type t = frmMap.GetType();
                t.InvokeMember("DeleteAllFromTable", BindingFlags.InvokeMethod, null, frmMap, new object[] { layer });
                // ImportPointToTable takes the layer first and the points second, the reverse of
                // ImportRegionToTable's (list, layer) order.
                t.InvokeMember("ImportPointToTable", BindingFlags.InvokeMethod, null, frmMap, new object[] { layer, objPOST });
                return true;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно передать точечные объекты (ОМС) в слой " + layer + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Возвращает выделенный объект.
        /// </summary>
        /// <returns></returns>
        public actListRegion GetObject()
        {
            try
            {
                Type t = frmMap.GetType();
                // Reads the current selection without showing or closing the form.
                object obj = t.InvokeMember("GetRegionObjectFromSelection", BindingFlags.InvokeMethod, null, frmMap, null);
                return (actListRegion)obj;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно считать выделенные объекты "  + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Возвращает местоположение наименования и радиус окружности построений.
        /// </summary>
        /// <returns></returns>
        public actListRegion GetMeasure()
        {
            try
            {
                Type t = frmMap.GetType();
                // objPOST is read as a field (GetField), not called as a method, so the form must
                // expose it as a field of a type castable to actListRegion.
                object obj = t.InvokeMember("objPOST", BindingFlags.GetField, null, frmMap, null);
                return (actListRegion)obj;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно считать построения " + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Делает видимым и редактируемым слой карты MapInfo.
        /// layer
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public bool SetEditable(string layer)
        {
            try
            {
                Type t = frmMap.GetType();
                // Assigns the layer name to the form's EditableLayer field through SetField;
                // nothing is invoked on the form.
                object obj = t.InvokeMember("EditableLayer", BindingFlags.SetField, null, frmMap, new object[] {layer});
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно сделать редактируемым слой " + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Функция преобразует геометрию из объекта в формат MapInfo
        /// </summary>
        /// <param name="arrMP"></param>
        /// <returns></returns>
        public static allCommonTypeObmen.actObjRegion GetRegion(geomPointItem[] arrMP, long id, string name)
        {
            // A null array gives null, while an empty array gives a region with no contours.
            if (arrMP == null) return null;
            
            allCommonTypeObmen.actObjRegion region = new allCommonTypeObmen.actObjRegion(name, id);
            
            allCommonTypeObmen.actObjContur contur = new actObjContur();
            // A point whose status has the mpsEnd bit closes the current contour, and a new one
            // starts after it. Only contours with more than two points are kept. For example, with
            // 8 points flagged at indexes 3 and 7, two 4-point contours are added. If the flags
            // were at 1 and 7, the first 2 points would be dropped, and the remaining 6 would form
            // one contour.
            foreach (geomPointItem gp in arrMP)
            {
                contur.X.Add(gp.pntX);
                contur.Y.Add(gp.pntY);

                if ((gp.pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                {
                    if ((contur.CountPoint > 2)) region.objContur.Add(contur);
                    contur = new allCommonTypeObmen.actObjContur();
                }
            }
            // Keeps the points after the last end flag, or all points if none is flagged, as a
            // final contour when there are more than two of them.
            if ((!region.objContur.Contains(contur)) && (contur.CountPoint > 2)) region.objContur.Add(contur);
           
            return region;
        }

        public static allCommonTypeObmen.actObjRegion GetRegionNew(ALLObjectInfoItem obj, long id, string name)
        {
            if (obj == null) return null;

            allCommonTypeObmen.actObjRegion region = new allCommonTypeObmen.actObjRegion(name, id);
            // Contours are read by id, type ctZU and the object's vellenixl number. Each contour's
            // PointsGraphic is split with the same end-flag rule as GetRegion.
            geomContourItem[] geomObj = geomContourItem.GetContourList(id,geomContourTypeObject.ctZU, obj.zuVellenixlNumber);
            
            // An empty contour list gives a region with no contours. Each contour item's unflagged
            // trailing points are closed off separately and never merged into the next item.
            foreach (geomContourItem gml in geomObj)
            {
                actObjContur contur = new actObjContur();
                foreach (geomPointItem gp in gml.PointsGraphic)
                {
                    contur.X.Add(gp.pntX);
                    contur.Y.Add(gp.pntY);

                    if ((gp.pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    {
                        if ((contur.CountPoint > 2)) region.objContur.Add(contur);
                        contur = new allCommonTypeObmen.actObjContur();
                    }
                }
                if ((!region.objContur.Contains(contur)) && (contur.CountPoint > 2)) region.objContur.Add(contur);
            }
            return region;
        }

        /// <summary>
        /// Возвращает площадь выделенного объекта на карте.
        /// </summary>
        /// <param name="regs"></param>
        /// <returns></returns>
        public double GetSquare(allCommonTypeObmen.actListRegion regs)
        {
            // Double.MinValue is the failure result, so callers must test for it rather than for
            // zero.
            double _square = Double.MinValue;
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                frmMap.Show();
                Type t = frmMap.GetType();
                // The unboxing cast needs the returned object to be exactly a boxed double. Any
                // other numeric type throws here, and the method returns Double.MinValue.
                _square = (double)t.InvokeMember("GetSquareObject", BindingFlags.InvokeMethod, null, frmMap, new object[] { regs });
                frmMap.Close();
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Вероятно, приложение MapInfo не установлено. Установите MapInfo.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Невозможно получить площадь объекта." + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
            return _square;
        }
    };
}
