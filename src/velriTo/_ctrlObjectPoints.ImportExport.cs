/*
 * Moves contour points of the current object or object part between the points grid and exchange
 * files, and opens the map for them. Import methods read the existing points of the current object
 * or part and call a RegConvert reader. They then either put the first region into the selected
 * contour through RegionToList, or build one new contour per region through RegionToListImport and
 * reload the grid with FillPointsDB(false). Export methods walk the rows of pgPoints, split them
 * into contours by bit 0 of each point's pntStatus, and hand one region to a RegConvert writer.
 * The static ImportMIFAll works from an object and a file name without the control's state, and
 * ends by storing the summed contour area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
	#region PropertyPage
	/// <summary>	
	/// UserControl - Список точек контура объектов.
	/// </summary>		
	public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
    {
        #region Функции управления для импорта и экспорта
        /// <summary>
        /// Imports a CSV file into the contour selected in the grid (curContour), using only the
        /// first region the reader returns.
        /// </summary>
        private void ImportCSV()
        {
            // oldlist is passed on to RegionToList as read; it stays null when neither curObject
            // nor curObjPart is set.
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            // When both curObject and curObjPart are set, the part's points replace the object's,
            // because this assignment runs last.
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            // The CSV reader takes an extra leading true that the other readers here do not; the
            // next argument is the inverse of btnComp's enabled state, and prtoch comes back from
            // the reader and is passed on to RegionToList.
            actListRegion regCSV = RegConvert.ImportPointFromCSV(true, !btnComp.Enabled, out prtoch);
            if (regCSV.CountRegion > 0)
            {
                // Only objRegion[0] is used; any further regions in the file are not written
                // anywhere by this method.
                RegionToList(regCSV.objRegion[0], oldlist, prtoch, curContour);
            }
        }
        /// <summary>
        /// Same sequence as ImportCSV, but the MIF reader takes no leading flag.
        /// </summary>
        private void ImportMIF()
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regMIF = RegConvert.ImportPointFromMIF(!btnComp.Enabled, out prtoch);
            if (regMIF.CountRegion > 0)
            {
                RegionToList(regMIF.objRegion[0], oldlist, prtoch, curContour);
            }
        }
        /// <summary>
        /// Same sequence as ImportMIF, reading SHP instead.
        /// </summary>
        private void ImportSHP()
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regSHP = RegConvert.ImportPointFromSHP(!btnComp.Enabled, out prtoch);
            if (regSHP.CountRegion > 0)
            {
                RegionToList(regSHP.objRegion[0], oldlist, prtoch, curContour);
            }
        }
        /// <summary>
        /// Same sequence as ImportMIF, reading DXF instead.
        /// </summary>
        private void ImportDXF()
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regDXF = RegConvert.ImportPointFromDXF(!btnComp.Enabled, out prtoch);
            if (regDXF.CountRegion > 0)
            {
                if (regDXF.CountRegion > 0)
                {                    
                    RegionToList(regDXF.objRegion[0], oldlist, prtoch, curContour);
                }
            }
        }
        /// <summary>
        /// Writes every region of a MIF file into new contours of the current object or part;
        /// delete_old decides whether the existing contours are deleted first or the new ones are
        /// added beside them.
        /// </summary>
        private void ImportMIFAll(bool delete_old)
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regMIF = RegConvert.ImportPointFromMIF(!btnComp.Enabled, out prtoch);
            if (regMIF.CountRegion > 0)
            {
                // The contour list is fetched only after the file yields at least one region, so a
                // file with no regions leaves the existing contours in place even when delete_old
                // is true.
                geomContourItem[] cmlist = null;                 
                if (curObject != null)  cmlist = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.Object, curObject.zuVellenixlNumber);
                if (curObjPart != null) cmlist = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ObjPart, curObjPart.partNumberRecord);
                if (delete_old)
                    foreach (geomContourItem delcont in cmlist)
                        delcont.Del();
                for (int rg = 0; rg < regMIF.CountRegion; rg++)
                {
                    // Contours are numbered from 1 in file order: three regions give "1", "2",
                    // "3", while a single region is named "-" instead of "1".
                    string nm = (rg + 1).ToString();
                    if (regMIF.CountRegion == 1) nm = "-";
                    // The new contour belongs to the part when curObject is null and to the object
                    // otherwise, is created with type New, and is a Line when the region has
                    // prLine set, else a Contour.
                    geomContourItem newcontour = new geomContourItem(true, curObject == null ? curObjPart.Id : curObject.Id, nm, 0, 0, curObject == null ? geomContourTypeObject.ObjPart : geomContourTypeObject.Object,
                        geomContourType.New, 
                        regMIF.objRegion[rg].prLine ? geomContourVid.Line : geomContourVid.Contour, "", "", "");
                    // Each region's points go into its own new contour; oldlist and prtoch are
                    // passed through unchanged for every region.
                    RegionToListImport(regMIF.objRegion[rg], oldlist, prtoch, newcontour);
                } 
                // The grid is reloaded once, after all regions are written, so it shows the new
                // contours together.
                FillPointsDB(false);
            }
        }
        /// <summary>
        /// Same as the instance ImportMIFAll, with the SHP reader.
        /// </summary>
        private void ImportSHPAll(bool delete_old)
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regSHP = RegConvert.ImportPointFromSHP(!btnComp.Enabled, out prtoch);
            if (regSHP.CountRegion > 0)
            {
                geomContourItem[] cmlist = null;
                if (curObject != null)  cmlist = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.Object, curObject.zuVellenixlNumber);
                if (curObjPart != null) cmlist = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ObjPart, curObjPart.partNumberRecord);
                if (delete_old)
                    foreach (geomContourItem delcont in cmlist)
                        delcont.Del(); 
                for (int rg = 0; rg < regSHP.CountRegion; rg++)
                {
                    string nm = (rg + 1).ToString();
                    if (regSHP.CountRegion == 1) nm = "-";                    
                    geomContourItem newcontour = new geomContourItem(true, curObject == null ? curObjPart.Id : curObject.Id, nm, 0, 0, curObject == null ? geomContourTypeObject.ObjPart : geomContourTypeObject.Object,
                        geomContourType.New,                        
                        regSHP.objRegion[rg].prLine ? geomContourVid.Line : geomContourVid.Contour, "", "", "");
                    RegionToListImport(regSHP.objRegion[rg], oldlist, prtoch, newcontour);
                }                  
                FillPointsDB(false);
            }
        }
        /// <summary>
        /// Same as the instance ImportMIFAll, with the DXF reader, except that a region may also
        /// become a Circle contour.
        /// </summary>
        private void ImportDXFAll(bool delete_old)
        {
            geomPointItem[] oldlist = null;
            if (curObject != null) oldlist = geomPointItem.GetObjectPoints(curObject.Id, true);
            if (curObjPart != null) oldlist = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            bool prtoch;
            actListRegion regDXF = RegConvert.ImportPointFromDXF(!btnComp.Enabled, out prtoch);
            if (regDXF.CountRegion > 0)
            {
                geomContourItem[] cmlist = null;
                if (curObject != null) cmlist = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.Object, curObject.zuVellenixlNumber);
                if (curObjPart != null) cmlist = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ObjPart, curObjPart.partNumberRecord);
                if (delete_old)
                    foreach (geomContourItem delcont in cmlist)
                        delcont.Del();  
                for (int rg = 0; rg < regDXF.CountRegion; rg++)
                {
                    string nm = (rg + 1).ToString();
                    if (regDXF.CountRegion == 1) nm = "-";                    
                    // A region starts as Contour; prCircle is tested after prLine, so a region
                    // with both flags becomes a Circle.
                    geomContourVid cont_type = geomContourVid.Contour;
                    if (regDXF.objRegion[rg].prLine)            {   cont_type = geomContourVid.Line;    }
                    if (regDXF.objRegion[rg].prCircle)          {   cont_type = geomContourVid.Circle;  }

                    geomContourItem newcontour = new geomContourItem(true, curObject == null ? curObjPart.Id : curObject.Id, nm, 0, 0, curObject == null ? geomContourTypeObject.ObjPart : geomContourTypeObject.Object,
                        geomContourType.New,
                        cont_type, "", "", "");
                    RegionToListImport(regDXF.objRegion[rg], oldlist, prtoch, newcontour);
                }                 
                FillPointsDB(false);
            }
        }

        /// <summary>
        /// Импортирует MIF для всех объектов (static)
        /// </summary>
        public static void ImportMIFAll(ALLObjectInfoItem impobj, string fileimpname)
        {
            // oldlist is null when impobj is null; prtoch is fixed at false here because the
            // static reader returns no such flag.
            geomPointItem[] oldlist = null;
            if (impobj != null) oldlist = geomPointItem.GetObjectPoints(impobj.Id, true);
            bool prtoch = false;
            // The regions are read from fileimpname, and no button state of the control takes
            // part, as the method is static.
            actListRegion regMIF = RegConvert.ImportPointFromMIFStatic(fileimpname);
            if (regMIF.CountRegion > 0)
            {
                geomContourItem[] cmlist = null;                
                // Удаление старых контуров
                if (impobj != null) cmlist = geomContourItem.GetContourList(impobj.Id, geomContourTypeObject.Object, impobj.zuVellenixlNumber);                    
                // Unlike the instance versions, old contours are deleted whenever the file yields
                // a region; there is no delete_old switch.
                foreach (geomContourItem delcont in cmlist)
                    delcont.Del();  
                for (int rg = 0; rg < regMIF.CountRegion; rg++)
                {
                    string nm = (rg + 1).ToString();
                    if (regMIF.CountRegion == 1) nm = "-";
                    // Contours made here are always attached to impobj as an object, never to a
                    // part, and use the same naming as the instance versions ("1", "2", … or "-"
                    // for one region).
                    geomContourItem newcontour = new geomContourItem(true, impobj.Id, nm,
                        0, 0, geomContourTypeObject.Object,
                        geomContourType.New, 
                        regMIF.objRegion[rg].prLine ? geomContourVid.Line : geomContourVid.Contour, "", "", "");
                    // RegionToListImportStatic receives impobj explicitly because this static
                    // method has no current object of its own.
                    RegionToListImportStatic(impobj,
                        regMIF.objRegion[rg], oldlist, prtoch, newcontour, "", "", "");                    
                }
                // Дополнительная инфоромация по контурам
                double cl_pl = 0;
                // The list is read again so that the area sum covers every contour now stored for
                // the object, the ones just created included.
                cmlist = geomContourItem.GetContourList(impobj.Id, geomContourTypeObject.Object, impobj.zuVellenixlNumber);
                foreach (geomContourItem newcont in cmlist)
                {
                    // FillContours runs before CalcSquare on each contour, and the areas are
                    // summed into cl_pl.
                    newcont.FillContours();
                    cl_pl += newcont.CalcSquare();
                }
                // Площадь                
                if (cl_pl > 1.0)
                    cl_pl = Math.Round(cl_pl, 0, MidpointRounding.AwayFromZero);
                    else
                        cl_pl = 1.0;
                // Before this call the sum is rounded to whole units away from zero when above
                // 1.0, e.g. 1234.5 becomes 1235 and 1234.4 becomes 1234, while any sum of 1.0 or
                // less, 0 included, is stored as 1.0. The declared area is passed back unchanged
                // beside the computed one.
                impobj.AlterSquares(impobj.zuDeclaredSquare, cl_pl,true); 
            }
        }
        /// <summary>
        /// Builds one region from the grid rows and writes it to CSV. A row is skipped when the
        /// point in the row above has bit 0 of pntStatus set. A kept row that carries that bit
        /// closes the current contour, so the next kept row opens a new one.
        /// </summary>
        private void ExportCSV()
        {
            // All contours go into this single region, created with an empty name and -1 before
            // any row is read.
            actListRegion reg = new actListRegion();
            bool newcontour = true;            
            reg.objRegion.Add(new actObjRegion("", -1));
            // lstcontr counts contours opened so far, and points go into objContur[lstcontr-1];
            // rows start at 1 in the loop because row 0 is the header.
            int lstcontr = 0;
            //Строка заголовка
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                //Пропускаем первую 
                if (i == 1)
                {                    
                    // At row 1, newcontour still holds its start value true, so the first contour
                    // is opened here.
                    if (newcontour)
                    {
                        lstcontr++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        newcontour = false;                        
                    }
                    else  newcontour=((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;            
                    // Every row's tag is cast to geomPointItem, so each row from 1 on must carry a
                    // point.
                    geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                    reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                    reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                    reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                    reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                }
                else
                {
                    //Проверяем на граничную точку
                    if (((int)((geomPointItem)pgPoints.GetTag(i - 1)).pntStatus & 1) != 1)
                    {
                        // Trace for rows A, B, C(bit set), D, E: A opens contour 1; B and C join
                        // it and C sets newcontour; D is skipped because C has the bit; E opens
                        // contour 2 because newcontour is true.
                        if (newcontour)
                        {
                            lstcontr++;
                            reg.objRegion[0].objContur.Add(new actObjContur());
                            newcontour = false;
                        }
                        else newcontour = ((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;                       
                        // Each kept row adds X and Y with Angle and Distance set to 0, so the four
                        // lists of a contour stay the same length.
                        geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                        reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                        reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                        reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                        reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                    }
                }
            }
            // Only X, Y and zeroed Angle and Distance per point are filled here before the region
            // goes to the CSV writer.
            if (reg.CountRegion > 0) RegConvert.ExportPointToCSV(reg);
        }
        /// <summary>
        /// Same row walk as ExportCSV, with the region flagged as a line when the selected contour
        /// is a Line, then passed to the MIF writer.
        /// </summary>
        private void ExportMIF()
        {
            actListRegion reg = new actListRegion();
            bool newcontour = true;            
            reg.objRegion.Add(new actObjRegion("", -1));
            //Включаем из формы передачи
            if (curContour !=null)
            {
                // Only the Line kind is carried over for MIF; a Circle contour leaves the region
                // unflagged.
                if (curContour.cnVidContour == geomContourVid.Line)    reg.objRegion[reg.objRegion.Count - 1].prLine = true;                
            }            
            int lstcontr = 0;
            // The row count is read once, before the loop.
            int cntrows = pgPoints.RowsCount;            
            //Строка заголовка
            for (int i = 1; i < cntrows; i++)
            {
                //Пропускаем первую 
                if (i == 1)
                {                    
                    if (newcontour)
                    {
                        lstcontr++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        newcontour = false;                        
                    }
                    else  newcontour=((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;            
                    geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                    reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                    reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                    reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                    reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                }
                else
                {
                    //Проверяем на граничную точку
                    if (((int)((geomPointItem)pgPoints.GetTag(i - 1)).pntStatus & 1) != 1)
                    {
                        if (newcontour)
                        {
                            lstcontr++;
                            reg.objRegion[0].objContur.Add(new actObjContur());
                            newcontour = false;
                        }
                        else newcontour = ((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;                       
                        geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                        reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                        reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                        reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                        reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                    }
                }
            }
            if (reg.CountRegion > 0) RegConvert.ExportPointToMIF(reg);
        }
        /// <summary>
        /// Same row walk as ExportCSV, with the Line or Circle kind of the selected contour carried
        /// onto the region, then passed to the DXF writer.
        /// </summary>
        private void ExportDXF()
        {
            actListRegion reg = new actListRegion();
            bool newcontour = true;            
            reg.objRegion.Add(new actObjRegion("", -1));
            //Включаем из формы передачи
            if (curContour != null)
            {
                // With no contour selected, the region keeps both flags unset.
                if (curContour.cnVidContour == geomContourVid.Line)    reg.objRegion[0].prLine = true;
                if (curContour.cnVidContour == geomContourVid.Circle)  reg.objRegion[0].prCircle = true;
            }
            int lstcontr = 0;
            //Строка заголовка
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                //Пропускаем первую 
                if (i == 1)
                {                    
                    if (newcontour)
                    {
                        lstcontr++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        newcontour = false;                        
                    }
                    else  newcontour=((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;            
                    geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                    reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                    reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                    reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                    reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                }
                else
                {
                    //Проверяем на граничную точку
                    if (((int)((geomPointItem)pgPoints.GetTag(i - 1)).pntStatus & 1) != 1)
                    {
                        if (newcontour)
                        {
                            lstcontr++;
                            reg.objRegion[0].objContur.Add(new actObjContur());
                            newcontour = false;
                        }
                        else newcontour = ((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;                       
                        geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                        reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                        reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                        reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                        reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                    }
                }
            }
            if (reg.CountRegion > 0) RegConvert.ExportPointToDXF(reg);
        }
        /// <summary>
        /// Same as ExportDXF, but the region goes to the SHP writer.
        /// </summary>
        private void ExportSHP()
        {
            actListRegion reg = new actListRegion();
            bool newcontour = true;            
            reg.objRegion.Add(new actObjRegion("", -1));
            //Включаем из формы передачи
            if (curContour != null)
            {
                if (curContour.cnVidContour == geomContourVid.Line)    reg.objRegion[0].prLine = true;
                if (curContour.cnVidContour == geomContourVid.Circle)  reg.objRegion[0].prCircle = true;            
            }
            int lstcontr = 0;
            //Строка заголовка
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                //Пропускаем первую 
                if (i == 1)
                {                    
                    if (newcontour)
                    {
                        lstcontr++;
                        reg.objRegion[0].objContur.Add(new actObjContur());
                        newcontour = false;                        
                    }
                    else  newcontour=((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;            
                    geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                    reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                    reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                    reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                    reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                }
                else
                {
                    //Проверяем на граничную точку
                    if (((int)((geomPointItem)pgPoints.GetTag(i - 1)).pntStatus & 1) != 1)
                    {
                        if (newcontour)
                        {
                            lstcontr++;
                            reg.objRegion[0].objContur.Add(new actObjContur());
                            newcontour = false;
                        }
                        else newcontour = ((int)((geomPointItem)pgPoints.GetTag(i)).pntStatus & 1) == 1;                       
                        geomPointItem pnt1 = (geomPointItem)pgPoints.GetTag(i);
                        reg.objRegion[0].objContur[lstcontr-1].X.Add(pnt1.pntX);
                        reg.objRegion[0].objContur[lstcontr-1].Y.Add(pnt1.pntY);
                        reg.objRegion[0].objContur[lstcontr-1].Angle.Add(0);
                        reg.objRegion[0].objContur[lstcontr-1].Distance.Add(0);
                    }
                }
            }
            if (reg.CountRegion > 0) RegConvert.ExportPointToSHP(reg);
        }
        #endregion        

        /// <summary>
        /// Кнопка Карта для показа объектов на карте.
        /// </summary>        
		private void btnMap_Click(object sender, EventArgs e)
		{
           // prView records which case below matched: 1 and 3 show source layers only, 2 and 4
           // also the project layers; it stays 0 when none matches, and then no layer is made
           // editable.
           int prView = 0;
           ALLObjectInfoItem msObj;
           geomPointItem[] list = null;
           // The four region lists are cleared here and again at the end, so regions from an
           // earlier click never mix into this one.
           listSrcObj.objRegion.Clear(); listSrcPart.objRegion.Clear();
           listPrjPart.objRegion.Clear(); listPrjObj.objRegion.Clear();
           if (curObject != null)
           {
               msObj = curObject;
           }
           else
           {
               // For a part, the map is built around its owning object.
               msObj = curObjPart.Object;
           }
           if (msObj.File != null)
           {
               // The file's objects go into the source layers, with the current object and part
               // passed along; list comes back through the out parameter and is later used when
               // reading edits back.
               AddObjectsReg(msObj.File.GetObjectList(false), curObject, curObjPart,out list, true);
               listSrcObj.Visible = true;
               listSrcPart.Visible = true;
               listPrjObj.Visible = false;
               listPrjPart.Visible = false;
               prView = 1;
           }
           else if (msObj.Project != null)
           {
               // The parent file's objects are added first with no current object and the flag
               // true, then the project's with the current object or part and false; list keeps
               // only the value from the second call.
               AddObjectsReg(msObj.FileParent.GetObjectList(false), null, null, out list, true);
               AddObjectsReg(msObj.Project.GetObjectList(false), curObject, curObjPart, out list, false);
               listSrcObj.Visible = true;
               listSrcPart.Visible = true;
               listPrjObj.Visible = true;
               listPrjPart.Visible = true;
               prView = 2;
           }
           else if (msObj.Object != null) 
           {
               // When msObj has a parent object, the same file-or-project choice is made on that
               // parent.
               if (msObj.Object.File != null)
               {
                   AddObjectsReg(msObj.Object.File.GetObjectList(false), curObject, curObjPart,out list, true);
                   listSrcObj.Visible = true;
                   listSrcPart.Visible = true;
                   listPrjObj.Visible = false;
                   listPrjPart.Visible = false;
                   prView = 3;
               }
               else if (msObj.Object.Project != null)
               {
                   AddObjectsReg(msObj.Object.FileParent.GetObjectList(false), null, null,out list, true);
                   AddObjectsReg(msObj.Object.Project.GetObjectList(false), curObject, curObjPart, out list,false);
                   listSrcObj.Visible = true;
                   listSrcPart.Visible = true;
                   listPrjObj.Visible = true;
                   listPrjPart.Visible = true;
                   prView = 4;
               }
           }              
		   
            // With the check passing, the GeoMapWrapper map is used and edited geometry can come
            // back; otherwise the _formGeom viewer is shown.
            if (MI.CheckMapInfo())
            {
                GeoMapWrapper geomObj = GeoMapWrapper.Wrapper;
                if (geomObj == null) return;
                // The editable layer follows prView and whether a whole object (ЗУ layers) or a
                // part (ЧЗУ layers) is open, e.g. prView 2 with only curObjPart set makes
                // ЧЗУ_формируемые editable.
                if (prView == 1) geomObj.SetEditable(curObject != null ? "ЗУ_исходные" : "ЧЗУ_исходные");
                if (prView == 2) geomObj.SetEditable(curObject != null ? "ЗУ_формируемые" : "ЧЗУ_формируемые");
                if (prView == 3) geomObj.SetEditable(curObject != null ? "ЗУ_исходные" : "ЧЗУ_исходные");
                if (prView == 4) geomObj.SetEditable(curObject != null ? "ЗУ_формируемые" : "ЧЗУ_формируемые");
                geomObj.SetObjectToLayer(listSrcObj, "ЗУ_исходные");
                geomObj.SetObjectToLayer(listSrcPart, "ЧЗУ_исходные");
                geomObj.SetObjectToLayer(listPrjObj, "ЗУ_формируемые");
                geomObj.SetObjectToLayer(listPrjPart, "ЧЗУ_формируемые");
                // The view zooms to the source layer for a file object and to the project layer in
                // every other case.
                if (msObj.File!=null) geomObj.SetZoomLayer("ЗУ_исходные"); else geomObj.SetZoomLayer("ЗУ_формируемые");
                // Only an OK result reads geometry back, and only the first returned region goes
                // through RegionToListMI with list.
                if (geomObj.ShowModal(msObj.FileParent.flDir, true) == DialogResult.OK)
                {
                    actListRegion rg = geomObj.GetObject();
                    if (rg.CountRegion > 0)
                        RegionToListMI(rg.objRegion[0], list);
                }

            }
            else
            {
                // The viewer gets the same four layers and zoom choice; its dialog result is not
                // read, so nothing is written back from it.
                _formGeom _formGeom = new _formGeom((ALLObjectInfoItem[])null);
                if (_formGeom == null) return;
                _formGeom.mapControl.SetRegionObjecttoLayer(listSrcObj, "ЗУ_исходные");
                _formGeom.mapControl.SetRegionObjecttoLayer(listSrcPart, "ЧЗУ_исходные");
                _formGeom.mapControl.SetRegionObjecttoLayer(listPrjObj, "ЗУ_формируемые");
                _formGeom.mapControl.SetRegionObjecttoLayer(listPrjPart, "ЧЗУ_формируемые");
                if (msObj.File != null) _formGeom.ZoomLayer = "ЗУ_исходные"; else _formGeom.ZoomLayer = "ЗУ_формируемые";
                // The viewer's server path is the directory of the object's parent file.
                _formGeom.PathServer = msObj.FileParent.flDir;
                _formGeom.ShowDialog();                
            }                        
            // Cleared again so the shared lists hold no regions once the dialog is closed.
            listSrcObj.objRegion.Clear(); listSrcPart.objRegion.Clear();
            listPrjPart.objRegion.Clear(); listPrjObj.objRegion.Clear();           
		}
        /// <summary>
        /// Кнопка создает координаты по всем точкам объектов
        /// </summary>        
        private void btnXY_Click(object sender, EventArgs e)
        {
            // allpoints collects the points to re-save.
            List<geomPointItem> allpoints = new List<geomPointItem>();
            allpoints.Clear();
            geomPointItem[] tmplist=null,tmppart=null;
            if (curObject != null)
            {                
               // An object's own points are taken first without a duplicate check; points of its
               // parts follow.
               tmplist=geomPointItem.GetObjectPoints(curObject.Id, false);
               ALLObjPartInfoItem[] objpart = curObject.GetPartList();
               foreach (geomPointItem fill in tmplist)
               { 
                   allpoints.Add(fill);
               }
               if (objpart != null)
               {
                   foreach (ALLObjPartInfoItem fillpart in objpart)
                   {
                       tmppart = geomPointItem.GetObjectPartPoints(fillpart.Id, false);
                       // A part with no point list is skipped, and the loop goes on with the
                       // later parts.
                       if (tmppart == null) continue;
                       foreach (geomPointItem fill in tmppart)
                       {
                           // A part point is added only when List.Contains does not already find
                           // it in allpoints.
                           if (!allpoints.Contains(fill))
                           {
                               allpoints.Add(fill); 
                           }
                       }
                   }
               } 
            }            
            // For a part, only that part's points are taken; when both curObject and curObjPart
            // are set, both blocks run.
            if (curObjPart != null)
            {
                tmppart = geomPointItem.GetObjectPartPoints(curObjPart.Id, false);
                foreach (geomPointItem fill in tmppart)
                {
                    allpoints.Add(fill);
                }
            } 
            // Every collected point is saved through Alter with its own current values, true after
            // pntIsDel and false last; the arguments give pntY ahead of pntX.
            foreach (geomPointItem chng in allpoints.ToArray())
            {
                chng.Alter(chng.pntNum, chng.pntOrder, chng.pntY, chng.pntX,chng.pntHDown,chng.pntHUp,chng.pntError, chng.pntStatus,
                           chng.pntMethod,chng.pntWay,chng.pntKind,chng.pntIsDel,true,chng.pntFormula,chng.pntUtPointId,false);
            }                        
            // The grid is reloaded after all points are saved.
            FillPointsDB(false);
        }
        /// <summary>
        /// Кнопка переименовать точку
        /// </summary>        
        private void btnRename_Click(object sender, EventArgs e)
        {
            // The rename dialog supplies the start number and, for the first-point mode, the
            // direction.
            _frmRenamePointDlg fm = new _frmRenamePointDlg();
            ALLObjectInfoItem ch = curObject != null ? curObject : curObjPart.Object;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // FirstPoint selects RenameFirst with NumPoint and RoundClock; otherwise
                // RenameToEnd gets only NumPoint.
                if (fm.FirstPoint)  RenameFirst(fm.NumPoint, fm.RoundClock);
                        else        RenameToEnd(fm.NumPoint);
            }
		}        
		#endregion
                        
    }

}
