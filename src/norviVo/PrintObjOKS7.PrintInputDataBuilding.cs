/*
 * Gathers the source-data sections of a printed report into one InputData_NMP and passes it to
 * DOCX_InputDataBuilding, which writes it into the Word document. Each section is filled from data
 * reached through the first selected object: included documents, geodetic base points matched
 * against the OMS point list, coordinate systems, measuring instruments, earlier numbers and child
 * objects. Most sections with nothing to list get a single row of "-" cells instead. The flat and
 * parking sections only ever get that placeholder row.
 */
using System;
using System.Data.OleDb;
using kiCommonType;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// arrObjSel must hold at least one element, because the file, project and id of
        /// arrObjSel[0] drive the document, instrument and earlier-number queries; an empty array
        /// throws IndexOutOfRangeException at the first such access. arrObjSelChild may be null,
        /// which yields the placeholder complex row.
        /// </summary>
        public T DOCX_PrintInputDataBuilding<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel,
                                                                        kiCommonType.ALLObjectInfoItem[] arrObjSelChild,
                                                                        CheckedListBox _cb, kiCommonType.OKSSostavTP _mp,
                                                                        Int32 FistPageNum, DateTime dateend, string eonnum)
        {
            InputData_NMP _inputData = new InputData_NMP();
            //документы

            kiCommonType.ALLDocInfoItem[] arrDocSel = arrObjSel[0].FileParent.GetDocList();
            // Only documents with doInclude set get a row, numbered from 1 in list order, and
            // excluded ones leave no gap in the numbering: include flags true, false, true give
            // rows 1 and 2.
            Int32 DocCount = 0;
            foreach (kiCommonType.ALLDocInfoItem _dIt in arrDocSel)
            {
                if (_dIt.doInclude)
                {
                    DocCount++;
                    _inputData.DocList.AddRow(new String[] { RT(DocCount.ToString()), RT(_dIt.GetDocInfoMP()), RT(_dIt.GetDocRec()) });
                }
            }
            // The three "-" cells match the three columns of a document row.
            if (_inputData.DocList.Row.Count == 0) _inputData.DocList.AddRow(new String[] { "-", "-", "-" });

            bool isGeoList = false;

            // omsList may be null; the matching loop below is then skipped and every point goes to
            // the unmatched branch.
            kiCommonType.itOMSItem[] omsList = kiCommonType.itOMSItem.GetList(false);
            kiCommonType.geomOMSSimple[] arrGeoSel = arrObjSel[0].Project.GetOMSSimple(arrObjSel);

            int GeoCount = 0;

            string PointFormaz = string.Empty;
            //сведения о геоподоснове
            _inputData.GeoDate = kiCommonType.geomOMSSimple.GetDate(arrGeoSel);

            // Each base point adds at most one GeoList row. A point adds no row and does not
            // advance GeoCount when an earlier row already holds the same class description (or
            // name) and both formatted coordinates.
            foreach (kiCommonType.geomOMSSimple _geoSel in arrGeoSel)
            {
                PointFormaz = string.Empty;
                
                string _geoName = string.Empty, _geoClass = string.Empty, _geoClassDescr = string.Empty;
                bool isOmsItem = false;
                isOmsItem = false;
                if (omsList != null)
                {
                    foreach (kiCommonType.itOMSItem _oms in omsList)
                    {
                        // A point matches an OMS entry only when number, X and Y are all equal.
                        // The loop has no break, so if several entries match, the last one
                        // supplies the class and description.
                        if ((_oms.Num == _geoSel.Name & _geoSel.X == _oms.X & _oms.Y == _geoSel.Y))
                        {
                            // The type suffix is appended only when Type differs from the empty
                            // string: number "12" with type "A" gives "12, тип: A".
                            _geoName = _oms.Num + (_oms.Type != string.Empty ? ", тип: " + _oms.Type : string.Empty);
                            _geoClass = _oms.Class;
                            _geoClassDescr = _oms.Descr;
                            isOmsItem = true;
                        }
                    }
                }
                if (isOmsItem)
                {
                    bool no = false;
                    // Coordinates are compared in the "0.##" form, so values that differ only past
                    // the second decimal count as equal: 100.123 and 100.118 both give "100.12".
                    for (int z = 0; z < _inputData.GeoList.Row.Count; z++)
                    {

                        // With XY false, column 3 holds X and column 4 holds Y. With XY true they
                        // are swapped, so the check reads the columns in the same order the row
                        // was written.
                        if (_mp.XY == false)
                        {
                            if (_inputData.GeoList.Row[z].Col[1] == RT(_geoClassDescr) &
                                _inputData.GeoList.Row[z].Col[3] == RT(_geoSel.X.ToString("0.##")) &
                                _inputData.GeoList.Row[z].Col[4] == RT(_geoSel.Y.ToString("0.##")))
                                no = true;
                        }
                        else
                        {
                            if (_inputData.GeoList.Row[z].Col[1] == RT(_geoClassDescr) &
                                _inputData.GeoList.Row[z].Col[4] == RT(_geoSel.X.ToString("0.##")) &
                                _inputData.GeoList.Row[z].Col[3] == RT(_geoSel.Y.ToString("0.##")))
                                no = true;
                        }
                    }
                    if (no == false)
                    {
                        GeoCount++;
                        if (_mp.XY == false)
                    {
                        // Row layout: number, class description, class, the two coordinates, then
                        // outer, inner and marker status.
                        _inputData.GeoList.AddRow(new String[] { RT(GeoCount.ToString()), RT(_geoClassDescr), RT(_geoClass),
                                                                    DT(_geoSel.X.ToString("0.##")), DT(_geoSel.Y.ToString("0.##")),  RT(_geoSel.StatusOuter),
                                                                    RT(_geoSel.StatusInner), RT(_geoSel.StatusMarker)
                                                                    });
                    }
                    else
                    {
                        _inputData.GeoList.AddRow(new String[] { RT(GeoCount.ToString()), RT(_geoClassDescr), RT(_geoClass),
                                                                    DT(_geoSel.Y.ToString("0.##")), DT(_geoSel.X.ToString("0.##")), RT(_geoSel.StatusOuter),
                                                                    RT(_geoSel.StatusInner), RT(_geoSel.StatusMarker)
                                                                    });
                    }
                    
                    isGeoList = true;
                    }
                }
                else
                {
                    // Points not found in the OMS list are listed under their own name with "-" as
                    // the class, using the same duplicate check and column order.
                    bool no = false;
                    for (int i = 0; i < _inputData.GeoList.Row.Count; i++)
                    {
                        if (_mp.XY == false)
                        {
                            if (_inputData.GeoList.Row[i].Col[1] == RT(_geoSel.Name) &
                                _inputData.GeoList.Row[i].Col[3] == RT(_geoSel.X.ToString("0.##")) &
                                _inputData.GeoList.Row[i].Col[4] == RT(_geoSel.Y.ToString("0.##")))
                                no = true;
                        }
                        else
                        {
                            if (_inputData.GeoList.Row[i].Col[1] == RT(_geoSel.Name) &
                                _inputData.GeoList.Row[i].Col[4] == RT(_geoSel.X.ToString("0.##")) &
                                _inputData.GeoList.Row[i].Col[3] == RT(_geoSel.Y.ToString("0.##")))
                                no = true;
                        }
                    }
                    if (no == false)
                    {
                        GeoCount++;
                        if (_mp.XY == false)
                    {
                        _inputData.GeoList.AddRow(new String[] { RT(GeoCount.ToString()), RT(_geoSel.Name), RT("-"),
                                                                    DT(_geoSel.X.ToString("0.##")), DT(_geoSel.Y.ToString("0.##")),  RT(_geoSel.StatusOuter),
                                                                    RT(_geoSel.StatusInner), RT(_geoSel.StatusMarker)
                                                                });
                    }
                    else
                    {
                        _inputData.GeoList.AddRow(new String[] { RT(GeoCount.ToString()), RT(_geoSel.Name), RT("-"),
                                                                    DT(_geoSel.Y.ToString("0.##")), DT(_geoSel.X.ToString("0.##")),  RT(_geoSel.StatusOuter),
                                                                    RT(_geoSel.StatusInner), RT(_geoSel.StatusMarker)
                                                                });
                    }

                    isGeoList = true;
                    }
                }
            }
            // isGeoList is set only when a row is actually added, so eight "-" cells stand in when
            // no point produced a row.
            if (isGeoList == false) _inputData.GeoList.AddRow(new String[] { "-", "-", "-", "-", "-", "-", "-", "-" });

            //система координат
            string _zuSystemCoord = string.Empty;
            string strSpacer = string.Empty;
            // Distinct non-null coordinate system names of all selected objects are joined with ",
            // " in first-seen order, so A, B, A gives "A, B". The spacer stays empty until the
            // first name is added, which prevents a leading comma.
            foreach (kiCommonType.ALLObjectInfoItem _zuList in arrObjSel)
            {
                if (_zuList.zuSystemCoord != null)
                {
                    if (!_zuSystemCoord.Contains(_zuList.zuSystemCoord))
                    {
                        _zuSystemCoord = _zuSystemCoord + strSpacer + _zuList.zuSystemCoord;
                        strSpacer = ", ";
                    }
                }
            }
            _inputData.Sys_Coor = _zuSystemCoord;

            //Сведения об измерениях геоподосновы
            Int32 IzmCount = 0;
            // Instruments are looked up by the project file id of the first selected object and
            // numbered from 1 in the order returned.
            kiCommonType.itSredIzmItem[] arrSredIzm = kiCommonType.itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            if (arrSredIzm.Length != 0)
            {
                foreach (kiCommonType.itSredIzmItem _iz in arrSredIzm)
                {
                    IzmCount++;
                    _inputData.IzmList.AddRow(new String[] { RT(IzmCount.ToString()), RT(_iz.Name), RT(_iz.SertificateText), RT(_iz.Svidetelstvo) });
                }
            }
            else
            {
                _inputData.IzmList.AddRow(new String[] { "-", "-", "-", "-" });
            }


            //ранее учтённый номер
            bool isPrevCadNumer = false;
            // Earlier numbers are fetched only for the first selected object, with the GKN file
            // type.
            kiCommonType.AllPrevVellenixlNumber[] arrPrevCad = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(arrObjSel[0].Id, ALLICFileType.GKN);

            Int32 PrevCadCount = 0;
            foreach (kiCommonType.AllPrevVellenixlNumber _prevCad in arrPrevCad)
            {

                PrevCadCount++;
                _inputData.BuildList.AddRow(new String[] { RT(PrevCadCount.ToString()), RT(_prevCad.VellenixlNumber) });
                isPrevCadNumer = true;

            }
            if (!isPrevCadNumer) _inputData.BuildList.AddRow(new String[] { "-", "-" });


            //сведения о жилых объектах

            bool isFlat = false;
            // isFlat and isPark are never changed, so these sections always get their single
            // placeholder row.
            if (!isFlat) _inputData.FlatList.AddRow(new String[] { "-", "-" });

            //сведения об объектах стояночных мест
            bool isPark = false;
            if (!isPark) _inputData.ParkList.AddRow(new String[] { "-", "-" });

            bool isChild = false;
            //сведения о здании как едином недвижимом комплексе
            if (arrObjSelChild != null)

            {
                // Child rows restart their numbering at 1 by reusing PrevCadCount. A non-null but
                // empty child array adds no rows, and because isChild is already true it adds no
                // placeholder either.
                isChild = true;
                PrevCadCount = 0;
                foreach (kiCommonType.ALLObjectInfoItem _child in arrObjSelChild)
                {
                    PrevCadCount++;
                    _inputData.ComplexList.AddRow(new String[] { RT(PrevCadCount.ToString()), RT(_child.objTypeStr), RT(_child.oksVellenixlNumberCheck) });
                    isPrevCadNumer = true;

                }

            }
            if (!isChild) _inputData.ComplexList.AddRow(new String[] { "-", "-", "-" });

            // N_Page is left empty in the data handed on.
            _inputData.N_Page = "";

            // Both true flags, dateend and eonnum are passed straight through; the writing into
            // document happens in this call.
            DOCX_InputDataBuilding(document, _inputData, true, true, dateend, eonnum);
            // The boxed true is unboxed to T, so T must be bool, bool? or object; any other type
            // throws InvalidCastException here.
            object a = true;
            return (T)a;

        }
    }
}
