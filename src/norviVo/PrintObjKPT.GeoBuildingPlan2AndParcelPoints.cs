using System;
using System.Linq;
using System.Drawing;
using Novacode;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        /// <summary>
        /// Builds one sheet of the parcel-boundary drawing. It inserts a four-row, three-column
        /// table: a bordered title row, a row with the picture loaded from imagefilename, and a row
        /// holding a 17-row legend table. It then closes the sheet with a section end or a section
        /// break chosen by papersize. Of the parameters, only papersize, imagefilename, UO, prUO,
        /// last and lastall affect the output.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP2(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            int rowCount = 4;
            // Passed to SetBorder one by one so that each merged row gets a single black line on
            // all four sides.
            TableCellBorderType[] borderTypes = { TableCellBorderType.Right, TableCellBorderType.Left, TableCellBorderType.Top, TableCellBorderType.Bottom };

            Table tableNew = document.AddTable(rowCount, 3);
            tableNew.Alignment = Alignment.right;
            tableNew.Design = TableDesign.TableNormal;
            tableNew.AutoFit = AutoFit.ColumnWidth;
            // Only the table returned by InsertTable is formatted below; tableNew is used only as
            // the template for it.
            Table table = document.InsertTable(tableNew);
            // Each papersize from 0 to 3 has its own set of three cell widths. Any other value
            // leaves the default widths here and also skips both the section end and the section
            // break at the bottom.
            for (int i = 0; i < rowCount; i++)
            {
                table.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    table.Rows[i].Cells[0].Width = 75.5905532836914;
                    table.Rows[i].Cells[1].Width = 302.3622131347656;
                    table.Rows[i].Cells[2].Width = 321.2598571777344;
                }
                if (papersize == 1)
                {
                    table.Rows[i].Cells[0].Width = 90.70866394042969;
                    table.Rows[i].Cells[1].Width = 491.3385925292969;
                    table.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    table.Rows[i].Cells[0].Width = 94.48818969726562;
                    table.Rows[i].Cells[1].Width = 453.5433349609375;
                    table.Rows[i].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    table.Rows[i].Cells[0].Width = 94.48818969726562;
                    table.Rows[i].Cells[1].Width = 718.1102294921875;
                    table.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            // The fourth row is shrunk to a thin strip and gets no merge, text or borders in this
            // method.
            table.Rows[rowCount - 1].Height = 3.7795276641845703;

            // Only cell 0 is filled after MergeCellsEmpty(0, 2), so rows 0 to 2 each read as one
            // full-width cell.
            table.Rows[0].MergeCellsEmpty(0, 2);
            // Alignment is set on the paragraph that the Font/FontSize/Bold chain returns, so it
            // centres the whole title line.
            table.Rows[0].Cells[0].Paragraphs.First().Append("Схема границ земельных участков").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            foreach (TableCellBorderType borderType in borderTypes)
                table.Rows[0].Cells[0].SetBorder(borderType, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[0].Cells[0]);

            table.Rows[1].MergeCellsEmpty(0, 2);
            foreach (TableCellBorderType borderType in borderTypes)
                table.Rows[1].Cells[0].SetBorder(borderType, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is added to the document package first; CreatePicture then gives the
            // Picture that is appended into the cell.
            Novacode.Image image = document.AddImage(imagefilename);
            Picture picture = image.CreatePicture();
            // A run of spaces goes into the paragraph before the picture, so the picture follows
            // this text in the same centred paragraph.
            table.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            SetMargin(table.Rows[1].Cells[0]);
            table.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture);

            table.Rows[2].MergeCellsEmpty(0, 2);
            foreach (TableCellBorderType borderType in borderTypes)
                table.Rows[2].Cells[0].SetBorder(borderType, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[2].Cells[0]);

            Table legendNew = document.AddTable(17, 2);
            legendNew.Alignment = Alignment.left;
            legendNew.Design = TableDesign.TableNormal;
            legendNew.AutoFit = AutoFit.ColumnWidth;
            // The legend is placed before the first paragraph of the third row's cell, so it sits
            // inside that cell rather than after the outer table.
            Table legend = table.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(legendNew);
            // All 17 legend rows get the same two column widths and fixed row height, whatever the
            // papersize.
            for (int i = 0; i < 17; i++)
            {
                legend.Rows[i].BreakAcrossPages = false;
                legend.Rows[i].Cells[0].Width = 75.5905532836914;
                legend.Rows[i].Cells[1].Width = 593.3858642578125;
                legend.Rows[i].Height = 13.228346824645996;
            }
            legend.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the symbols are listed here: UO.GetTableUslOboz fills the legend
            // table. When it is true, only a heading with a blank sheet number is written and the
            // other 16 rows stay empty.
            if (!prUO)
            {
                legend.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(legend);
            }
            else
            {
                legend.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }

            // Both flags must be true for the section end. With the non-short-circuit & both are
            // evaluated, and any other combination gets a section break.
            if (lastall & last)
            {
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
        private void AddPointsParcel(aldeLia.geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror)
        {
            double error = 0;
            string str = categoryerror;
            if (str != null)
                if (str != String.Empty)
                    error = Convert.ToDouble(str);
            foreach (aldeLia.geomPointItem mpa in arrMP)
            {
                    // A zero pntError counts as having no error value. For example, with a limit
                    // of 0.1, an error of 0.05 gives true, while 0 or 0.2 gives false. With a
                    // limit of 0, only a negative error passes.
                    mpa.pntEnough = mpa.pntError <= error && mpa.pntError!=0;
                    AddPointParcel(mpa, prCZU, prAdjust);
            }
        }
        /// <summary>
        /// Merges one point into _points, matching by coordinates through EqualsXY; an unmatched
        /// point is appended.
        /// </summary>
        private void AddPointParcel(aldeLia.geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            // prAdjust forces the point to count as enough, which in turn lets it replace a
            // matching stored point.
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool prAdd = true;
            // The loop does not stop at the first match. Every stored point with the same
            // coordinates is replaced when the new point is deleted or enough. Otherwise the
            // stored point is kept and the new one is dropped.
            for (int i = 0; i < _points.Count; i++)
            {
                aldeLia.geomPointItem mps = _points[i];
                if (mps.EqualsXY(mpa))
                {
                    prAdd = false;
                    if (mpa.pntIsDel || mpa.pntEnough)
                    {
                        _points[i] = mpa;
                    }
                }
            }
            if (prAdd)
                _points.Add(mpa);
        }
        /// <summary>
        /// Same threshold rule as for points, but applied to both end errors of a segment.
        /// </summary>
        private void AddSegmentsParcel(kiCommonType.geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX, bool prAdjust, string categoryerror)
        {
            double error = 0;
            string str = categoryerror;
            if (str != null)
                if (str != String.Empty)
                    error = Convert.ToDouble(str);
            foreach (kiCommonType.geomSegmentItem sga in arrSG)
            {
                // The larger end error is tested. For example, with Beg 0.05, End 0.12 and a limit
                // of 0.1, the max is 0.12, so Enough is false. A zero at either end forces false.
                double dblError = Math.Max(sga.EndError, sga.BegError);
                if (sga.EndError == 0 || sga.BegError == 0)
                    sga.Enough = false;
                else
                    sga.Enough = dblError <= error;

                AddSegmentParcel(sga, src, prCZU, ISX, prAdjust);
            }
        }
        /// <summary>
        /// Merges one segment into _segments by coordinates, and for non-source segments records
        /// the note-to-neighbour pair in _sowners.
        /// </summary>
        void AddSegmentParcel(kiCommonType.geomSegmentItem sga, bool src, bool prCZU, bool ISX,bool prAdjust)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool prAdd = true;
            for (int n = 0; n < _segments.Count; n++)
            {
                kiCommonType.geomSegmentItem sgs = _segments[n];
                if (_segments[n].EqualsXY(sga))
                {
                    // && binds tighter than ||. A matching stored segment is replaced when the new
                    // one is deleted, or when it is enough and comes from a project rather than a
                    // source parcel. A source segment therefore replaces an existing one only if
                    // it is deleted.
                    if (sga.segIsDel || sga.Enough && !src)
                    {
                        sga.Enough = sga.Enough | prAdjust;
                        _segments[n] = sga;
                    }
                    prAdd = false;
                }
            }
            // prAdjust is ORed into Enough only for segments that are stored. A matched segment
            // that is not stored keeps its own flag.
            if (prAdd )
            {
                sga.Enough = sga.Enough | prAdjust;
                    _segments.Add(sga);
                // The status is set after Add on the same object, so the stored entry gets it too;
                // only new source segments get Stay.
                if (src)
                    sga.segStatus = kiCommonType.geomSegmentStatus.Stay;
            }

            // Runs even when the segment was a duplicate and not stored. Every project segment
            // whose agreement is not Agree can contribute its note.
            if (!src && sga.segAgree != kiCommonType.geomSegmentAgreeInfo.Agree)
            {
                string dictKey = sga.segNote.Trim();
                // Notes that are blank after Trim are skipped. For a repeated note, the first
                // segNear seen is kept and later ones are ignored.
                if (dictKey.Length > 0 && !_sowners.ContainsKey(dictKey))
                    _sowners.Add(dictKey, sga.segNear.Trim());
            }

        }
        /// <summary>
        /// Rebuilds _points and _segments from scratch. Source parcels from _dictSrcParcel are
        /// loaded first, then project parcels from _ParcelLinks. Because of this order, the replace
        /// rules in AddPointParcel and AddSegmentParcel let flagged project geometry override
        /// matching source geometry.
        /// </summary>
        private void InitPointsSegmentsParcel(bool Part)
        {
            _points.Clear();
            _segments.Clear();

            foreach (kiCommonType.ALLObjectInfoItem src in _dictSrcParcel.Values)
            {
                aldeLia.geomPointItem[] arMP = aldeLia.geomPointItem.GetObjectPoints(src.Id, true);
                kiCommonType.geomSegmentItem[] arSG = kiCommonType.geomSegmentItem.GetObjectSegments(src.Id, true);
                // The error limit comes from the parcel's category code. zuAdjustSquare > 0 marks
                // all points and segments of the whole parcel as enough.
                AddPointsParcel(arMP, false, src.zuAdjustSquare > 0, new kiCommonType.dictCategoryError().GetValueByCode(src.zuCategoryCode));
                AddSegmentsParcel(arSG, true, false, true, src.zuAdjustSquare > 0, new kiCommonType.dictCategoryError().GetValueByCode(src.zuCategoryCode));
                // When Part is false, parts are skipped. Part geometry is flagged CZU, takes the
                // owning parcel's category limit, and never gets the prAdjust override.
                if (!Part)
                    continue;
                kiCommonType.ALLObjPartInfoItem[] arSrcPart = src.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem srcpart in arSrcPart)
                {
                    aldeLia.geomPointItem[] arMP_PART = aldeLia.geomPointItem.GetObjectPartPoints(srcpart.Id, true);
                    kiCommonType.geomSegmentItem[] arSG_PART = kiCommonType.geomSegmentItem.GetObjectPartSegments(srcpart.Id, true);
                    AddPointsParcel(arMP_PART, true, false, new kiCommonType.dictCategoryError().GetValueByCode(src.zuCategoryCode));
                    AddSegmentsParcel(arSG_PART, true, true, true, false, new kiCommonType.dictCategoryError().GetValueByCode(src.zuCategoryCode));
                }
            }
            foreach (ParcelLinks obj in _ParcelLinks)
            {
                aldeLia.geomPointItem[] arMP = aldeLia.geomPointItem.GetObjectPoints(obj.ObjPrj.Id, true);
                kiCommonType.geomSegmentItem[] arSG = kiCommonType.geomSegmentItem.GetObjectSegments(obj.ObjPrj.Id, true);
                AddPointsParcel(arMP, false, obj.ObjPrj.zuAdjustSquare > 0, new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode));
                // Project segments are passed with src false and ISX false, which lets them
                // replace matching source segments and add entries to _sowners.
                AddSegmentsParcel(arSG, false, false, false, obj.ObjPrj.zuAdjustSquare > 0, new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode));
                if (!Part)
                    continue;
                kiCommonType.ALLObjPartInfoItem[] arPrjPart = obj.ObjPrj.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem prjpart in arPrjPart)
                {
                    aldeLia.geomPointItem[] arMP_PART = aldeLia.geomPointItem.GetObjectPartPoints(prjpart.Id, true);
                    kiCommonType.geomSegmentItem[] arSG_PART = kiCommonType.geomSegmentItem.GetObjectPartSegments(prjpart.Id, true);
                    AddPointsParcel(arMP_PART, true, false, new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode));
                    AddSegmentsParcel(arSG_PART, false, true, false, false, new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode));
                }
            }
        }
    }
}
