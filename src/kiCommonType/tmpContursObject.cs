/*
 * Builds a list of contours from the point elements under an XML node and then ranks them by
 * nesting. Each constructor runs one Init variant and then the matching Order variant. The Init
 * variant cuts the point sequence into contours at points flagged mpsEnd; the construction
 * variants also cut at circle points and where an unclosed run's kind changes. It adds the
 * matching segments and calls CalcSquare on every contour. The Order variants test containment
 * with tmpMarkPoint.InPolygon and set each contour's inside/outside flags, ParentId and
 * RealSquareForError. They then number top-level contours into IndexContur and countContur, and
 * ReOrder or ReOrderConstruction moves parents ahead of their children, working in place on the
 * shared conturs list.
 */
using alvaVel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Holds the contours of one object read from the "Points" child of an XML node. An error in
    /// parsing or ordering reaches the constructor's caller.
    /// </summary>
    public class tmpContursObject
    {
        /// <summary>
        /// Set to 2000 by every constructor; Init, InitOKS, InitOKSPart and InitPart pass it
        /// through ObjectId into each contour they create.
        /// </summary>
        private long objectId;
        /// <summary>
        /// Filled only by the constructor that takes a parent id.
        /// </summary>
        private long parentobjectId;

        /// <summary>
        /// Uses the fixed ObjectId 2000 and a fixed name, and every contour that Init creates
        /// receives that name.
        /// </summary>
        public tmpContursObject(XmlNode xnChild)
        {
            objectId = 2000;
            objectName = "dddddd";
            conturs = new List<tmpConturObject>();
            orderconturs = new List<tmpConturObject>();
            conturs.Clear();
            orderconturs.Clear();
            // A failure anywhere in Init or Order is passed on to the caller.
            try
            {
                // Init must run before Order, because Order works on the contours and point lists
                // that Init builds.
                Init(xnChild);
                Order();
            }
            catch { throw; }
        }

        /// <param name="construction">если true - заполняем информацию не по наименованиям и видам объекта</param>
        public tmpContursObject(XmlNode xnChild, bool construction)
        {
            // The empty name set next is passed into each contour that the chosen Init step
            // creates.
            objectId = 2000;
            objectName = "";
            conturs = new List<tmpConturObject>();
            orderconturs = new List<tmpConturObject>();
            conturs.Clear();
            orderconturs.Clear();
            try
            {
                // construction false pairs InitOKS with Order; true pairs InitConstruction with
                // OrderConstruction.
                if (!construction)
                {
                    InitOKS(xnChild);
                    Order();
                }
                else
                {
                    // UseDown is passed as true, so InitConstruction keeps the points whose
                    // OKSKind contains "Подземный" instead of skipping them.
                    InitConstruction(xnChild, true);
                    OrderConstruction();
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Makes the same choice as the two-argument constructor but through the Part readers, and
        /// InitConstructionPart numbers contours only by their running count.
        /// </summary>
        public tmpContursObject(XmlNode xnChild, bool construction, bool part)
        {
            objectId = 2000;
            objectName = "gggg";
            conturs = new List<tmpConturObject>();
            orderconturs = new List<tmpConturObject>();
            conturs.Clear();
            orderconturs.Clear();
            try
            {
                if (!construction)
                {
                    InitOKSPart(xnChild);
                    Order();
                }
                else
                {
                    InitConstructionPart(xnChild, true);
                    OrderConstruction();
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads contours for a part record with InitPart and nests them with OrderPart, which
        /// needs both the center and the first point of a contour inside another.
        /// </summary>
        public tmpContursObject(XmlNode xnChild, long _parentobjectid)
        {
            objectId = 2000;
            parentobjectId = _parentobjectid;
            objectName = "ggggg";
            conturs = new List<tmpConturObject>();
            orderconturs = new List<tmpConturObject>();
            conturs.Clear();
            orderconturs.Clear();
            try
            {
                // Must come before InitPart, which copies prPart onto every contour it creates;
                // set later, the contours would keep false.
                prPart = true;
                InitPart(xnChild);
                OrderPart();
            }
            catch { throw; }
        }

        /// <summary>
        /// Разбор контуров для записей о частях
        /// </summary>
        /// <param name="xnChild"></param>
        public void Init(XmlNode xnChild)
        {
            // dd says the next point opens a new contour, and aa is the number of contours so far,
            // which is also the 1-based number of the current one.
            tmpMarkPoint[] allPoint;
            tmpSegment [] bb;

            allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
            bb = tmpSegment.GetObjectSegments(xnChild);
            // Clearing first lets Init run again on the same object without keeping earlier
            // contours.
            conturs.Clear();
            bool dd = true;
            int aa = 0;
            // Example: points P1 to P5 with only P3 flagged mpsEnd. P1 opens contour 1, P2 and P3
            // join it, P3 sets dd, P4 opens contour 2 and P5 joins it. A contour's first point is
            // never tested for mpsEnd, because opening it takes the dd branch.
            for (int i = 1; i <= allPoint.Length; i++)
            {
                if (i!=1)
                {
                    if (dd)
                    {
                        aa++;
                        conturs.Add(new tmpConturObject(aa, objectName, ObjectId));
                        dd = false;
                    }
                    else
                    {
                        // Status is a flag set, so the mpsEnd bit is masked out. The end point
                        // still joins the current contour, and only the following point starts a
                        // new one.
                        if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                    }
                    conturs[aa - 1].AddPoint(allPoint[i - 1]);
                    // Segments are indexed in step with points, so the segment array needs at
                    // least as many items as the point array. Otherwise the index fails.
                    conturs[aa - 1].AddSegment(bb[i - 1]);
                }
                else
                {
                    if (dd)
                    {
                        aa++;
                        conturs.Add(new tmpConturObject(aa, objectName, ObjectId));
                        dd = false;
                    }
                    else
                    {
                        if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                    }
                    conturs[aa - 1].AddPoint(allPoint[i - 1]);
                    conturs[aa - 1].AddSegment(bb[i - 1]);
                }
            }

            // CalcSquare runs only after every contour has all its points and segments.
            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].CalcSquare();
            }
        }

        /// <summary>
        /// Разбор контуров для Утвержденного ОКС
        /// </summary>
        /// <param name="xnChild"></param>
        public void InitOKS(XmlNode xnChild)
        {

                // Uses the same mpsEnd splitting as Init, passing the running contour number as
                // Int64.
                tmpMarkPoint[] allPoint;
                tmpSegment[] bb;

                allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
                bb = tmpSegment.GetObjectSegments(xnChild);
                conturs.Clear();
                bool dd = true;
                int aa = 0;
                for (int i = 1; i <= allPoint.Length; i++)
                {
                    if (i != 1)
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        conturs[aa - 1].AddSegment(bb[i - 1]);
                    }
                    else
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        conturs[aa - 1].AddSegment(bb[i - 1]);
                    }
                }

                for (int i = 1; i <= conturs.Count; i++)
                {
                    conturs[i - 1].CalcSquare();
                }

        }

        /// <param name="UseDown">Использовать или нет подземный контур</param>
        public void InitConstruction(XmlNode xnChild, bool UseDown)
        {
            // Splits points by kind as well as by mpsEnd, and sets each contour's type and number.
            // ff counts the points taken minus those that use no segment, so bb[ff - 1] is the
            // current point's segment. gg marks a point that gets no segment.
            tmpMarkPoint[] allPoint;
            tmpSegment[] bb;

            allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
            bb = tmpSegment.GetObjectSegments(xnChild);
            conturs.Clear();
            bool dd = true;
            int aa = 0;
            int ff = 0;
            bool gg = false;
            for (int i = 1; i <= allPoint.Length; i++)
            {
                // With UseDown false, points whose OKSKind contains "Подземный" are skipped
                // entirely: they open no contour, take no segment and do not advance ff.
                if (!((allPoint[i - 1].OKSKind.Contains("Подземный")) & (!UseDown)))
                {
                    ff++;
                    gg = false;
                    if (i != 1)
                    {
                        if (dd)
                        {
                            aa++;
                            int nn = aa;
                            // A Kind that splits on '$' into more than two parts, with a first
                            // part other than "-", supplies the contour number through
                            // Convert.ToInt32, which throws FormatException on non-numeric text.
                            // Otherwise the running count aa is used.
                            string[] iv = allPoint[i - 1].Kind.Split('$');
                            if (iv.Length > 2)
                                if (iv[0] != "-")
                                    nn = System.Convert.ToInt32(allPoint[i - 1].Kind.Split('$')[0]);
                            // The contour's kind is the raw OKSKind of the point that opens it,
                            // and OrderConstruction later compares contours through
                            // typenamecountur.
                            conturs.Add(new tmpConturObject(nn, objectName, allPoint[i - 1].OKSKind, UseDown));
                            dd = false;
                        }
                        else
                        {
                            // In an unclosed run the contour becomes ctLine. If the next point's
                            // OKSKind differs, that point opens a new contour and this one takes
                            // no segment. Example: unclosed L1, L2, L3 then closed C1 give ff 1,
                            // 2, 3→2, 3, so L1 and L2 use bb[0] and bb[1], L3 none, and C1 uses
                            // bb[2].
                            if ((allPoint[i - 1].OKSKind.Contains("Незамкнутый")))
                            {
                                conturs[aa - 1].CConturType = tmpAConturType.ctLine;
                                if (i != allPoint.Length)
                                {
                                    if (allPoint[i - 1].OKSKind != allPoint[i].OKSKind) { dd = true; ff--; gg = true; }
                                }
                                else { gg = true; }
                            }
                            else
                            {
                                // Closed contours still end at a point flagged mpsEnd, as in Init.
                                if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                            }
                        }
                        // Only circle points keep UtPointNum; every other point has it cleared on
                        // the point object itself, which the contour holds as well.
                        if (!(allPoint[i - 1].OKSKind.Contains("Окружность")))
                        {
                            {
                                allPoint[i - 1].UtPointNum = string.Empty;
                            }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        // A circle point closes its contour on its own. The contour becomes
                        // ctCircle, dd makes the next point open a new contour, and ff steps back
                        // because a circle point uses no segment.
                        if (allPoint[i - 1].OKSKind.Contains("Окружность"))
                        {
                            ff--;
                            dd = true;
                            conturs[aa - 1].CConturType = tmpAConturType.ctCircle;
                        }
                        else
                        {
                            if (!gg)
                                conturs[aa - 1].AddSegment(bb[ff - 1]);
                        }
                    }
                    else
                    {
                        // dd is still true for the first point unless earlier points were skipped,
                        // so it opens the first contour. An unclosed kind only sets ctLine here,
                        // without the kind-change test.
                        if (dd)
                        {
                            aa++;
                            int nn = aa;
                            string[] iv = allPoint[i - 1].Kind.Split('$');
                            if (iv.Length > 2)
                                if (iv[0] != "-")
                                    nn = System.Convert.ToInt32(allPoint[i - 1].Kind.Split('$')[0]);
                            conturs.Add(new tmpConturObject(nn, objectName, allPoint[i - 1].OKSKind, UseDown));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        if ((allPoint[i - 1].OKSKind.Contains("Незамкнутый")))
                        {
                            conturs[aa - 1].CConturType = tmpAConturType.ctLine;
                        }
                        if (!(allPoint[i - 1].OKSKind.Contains("Окружность")))
                        {
                            {
                                allPoint[i - 1].UtPointNum = string.Empty;
                            }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        if (allPoint[i - 1].OKSKind.Contains("Окружность"))
                        {
                            ff--;
                            dd = true;
                            conturs[aa - 1].CConturType = tmpAConturType.ctCircle;
                        }
                        else
                            conturs[aa - 1].AddSegment(bb[ff - 1]);
                    }

                }
            }

            // Every contour gets CalcSquare once reading ends, including contours made of a single
            // circle point.
            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].CalcSquare();
            }

        }

        /// <summary>
        /// Разбор контуров для Утвержденного ОКС
        /// </summary>
        /// <param name="xnChild"></param>
        public void InitOKSPart(XmlNode xnChild)
        {

                // Uses the same mpsEnd splitting as InitOKS, numbering each contour by the running
                // count.
                tmpMarkPoint[] allPoint;
                tmpSegment[] bb;

                allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
                bb = tmpSegment.GetObjectSegments(xnChild);
                conturs.Clear();
                bool dd = true;
                int aa = 0;
                for (int i = 1; i <= allPoint.Length; i++)
                {
                    if (i != 1)
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        conturs[aa - 1].AddSegment(bb[i - 1]);
                    }
                    else
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        conturs[aa - 1].AddSegment(bb[i - 1]);
                    }
                }

            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].CalcSquare();
            }
        }

        /// <param name="UseDown">Использовать или нет подземный контур</param>
        public void InitConstructionPart(XmlNode xnChild, bool UseDown)
        {
            // Uses the same kind-based splitting as InitConstruction, except that contours are
            // always numbered by the running count aa and an unclosed first point does not set
            // ctLine.
            tmpMarkPoint[] allPoint;
            tmpSegment[] bb;

            allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
            bb = tmpSegment.GetObjectSegments(xnChild);
            conturs.Clear();
            bool dd = true;
            int aa = 0;
            int ff = 0;
            bool gg = false;
            for (int i = 1; i <= allPoint.Length; i++)
            {
                if (!((allPoint[i - 1].OKSKind.Contains("Подземный")) & (!UseDown)))
                {
                    ff++;
                    gg = false;
                    if (i != 1)
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject(aa, objectName, allPoint[i - 1].OKSKind, UseDown));
                            dd = false;
                        }
                        else
                        {
                            // An unclosed run becomes ctLine, and no segment is taken by its last
                            // point before a kind change or by the final point overall.
                            if ((allPoint[i - 1].OKSKind.Contains("Незамкнутый")))
                            {
                                conturs[aa - 1].CConturType = tmpAConturType.ctLine;
                                if (i != allPoint.Length)
                                {
                                    if (allPoint[i - 1].OKSKind != allPoint[i].OKSKind) { dd = true; ff--; gg = true; }
                                }
                                else { gg = true; }
                            }
                            else
                            {
                                if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                            }
                        }
                        if (!(allPoint[i - 1].OKSKind.Contains("Окружность")))
                        {
                            {
                                allPoint[i - 1].UtPointNum = string.Empty;
                            }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        if (allPoint[i - 1].OKSKind.Contains("Окружность"))
                        {
                            ff--;
                            dd = true;
                            conturs[aa - 1].CConturType = tmpAConturType.ctCircle;
                        }
                        else
                        {
                            if (!gg)
                                conturs[aa - 1].AddSegment(bb[ff - 1]);
                        }
                    }
                    else
                    {
                        if (dd)
                        {
                            aa++;
                            conturs.Add(new tmpConturObject(aa, objectName, allPoint[i - 1].OKSKind, UseDown));
                            dd = false;
                        }
                        else
                        {
                            if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                        }
                        if (!(allPoint[i - 1].OKSKind.Contains("Окружность")))
                        {
                            {
                                allPoint[i - 1].UtPointNum = string.Empty;
                            }
                        }
                        conturs[aa - 1].AddPoint(allPoint[i - 1]);
                        if (allPoint[i - 1].OKSKind.Contains("Окружность"))
                        {
                            ff--;
                            dd = true;
                            conturs[aa - 1].CConturType = tmpAConturType.ctCircle;
                        }
                        else
                            conturs[aa - 1].AddSegment(bb[ff - 1]);
                    }

                }
            }

            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].CalcSquare();
            }

        }

        /// <summary>
        /// Инициализация частей
        /// </summary>
        /// <param name="xnChild"></param>
        public void InitPart(XmlNode xnChild)
        {
            // Uses the same mpsEnd splitting as Init; after CalcSquare, each contour also receives
            // prPart.
            tmpMarkPoint[] allPoint;
            tmpSegment [] bb;

            allPoint = tmpMarkPoint.GetObjectPoints(xnChild);
            bb = tmpSegment.GetObjectSegments(xnChild);
            conturs.Clear();
            bool dd = true;
            int aa = 0;
            for (int i = 1; i <= allPoint.Length; i++)
            {
                if (i != 1)
                {
                    if (dd)
                    {
                        aa++;
                        conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                        dd = false;
                    }
                    else
                    {
                        if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                    }
                    conturs[aa - 1].AddPoint(allPoint[i - 1]);
                    conturs[aa - 1].AddSegment(bb[i - 1]);
                }
                else
                {
                    if (dd)
                    {
                        aa++;
                        conturs.Add(new tmpConturObject((Int64)aa, objectName, ObjectId));
                        dd = false;
                    }
                    else
                    {
                        if ((allPoint[i - 1].Status & geomPointStatus.mpsEnd) == (geomPointStatus.mpsEnd)) { dd = true; }
                    }
                    conturs[aa - 1].AddPoint(allPoint[i - 1]);
                    conturs[aa - 1].AddSegment(bb[i - 1]);
                }
            }

            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].CalcSquare();
                // prPart is true when this is reached from the part constructor, which sets it
                // before calling InitPart.
                conturs[i - 1].prPart = prPart;
            }
        }

        /// <summary>
        /// Упорядочивание ЕСКД-1 + bug-10573
        /// </summary>
        public void OrderConstruction()
        {
            // Nests contours of equal typenamecountur: j counts as within i when j's center
            // (CenterX, CenterY) lies inside i's polygon. The smaller contour of the pair is
            // marked inside and takes the other's ObjectId as ParentId. The larger has the
            // smaller's RealSquare taken off its RealSquareForError.
            int gApr;

            for (int i = 1; i <= conturs.Count; i++)
            {
                for (int j = 1; j <= conturs.Count; j++)
                {
                    // Contours of different typenamecountur are never nested with each other. Each
                    // pair is visited as (i, j) and as (j, i), and the flags are assigned rather
                    // than combined, so the last pair that matched a contour decides its flags.
                    if ((i != j) && ((conturs[i - 1].typenamecountur == conturs[j - 1].typenamecountur)))
                    {
                        if (tmpMarkPoint.InPolygon(conturs[i - 1].Point.ToArray(), conturs[j - 1].CenterX, conturs[j - 1].CenterY))
                        {
                            // Equal squares leave both flags false for the pair.
                            conturs[i - 1].inside = conturs[i - 1].Square < conturs[j - 1].Square;
                            conturs[i - 1].outside = conturs[i - 1].Square > conturs[j - 1].Square;
                            conturs[j - 1].inside = conturs[j - 1].Square < conturs[i - 1].Square;
                            conturs[j - 1].outside = conturs[j - 1].Square > conturs[i - 1].Square;
                            if (conturs[i - 1].inside)
                            {
                                conturs[i - 1].ParentId = conturs[j - 1].ObjectId;
                                conturs[j - 1].RealSquareForError -= conturs[i - 1].RealSquare;
                            }
                            if (conturs[j - 1].inside)
                            {
                                conturs[j - 1].ParentId = conturs[i - 1].ObjectId;
                                conturs[i - 1].RealSquareForError -= conturs[j - 1].RealSquare;
                            }
                        }

                    }
                }
            }

            // A contour that is not inside anything opens a new number, and an inside contour
            // takes the current one, or 0 if none is open yet. Example: A (top), B (inside A), C
            // (top) in that list order give IndexContur 1, 1, 2 and countContur 2.
            gApr = 0;
            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].Error = 0;
                if ((!conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    // A top-level contour whose typenamecountur contains "Подземный" while its
                    // UseDown is false does not advance the number and shares the previous one.
                    if (!((conturs[i - 1].typenamecountur.Contains("Подземный")) & (!conturs[i - 1].UseDown)))
                        gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((!conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    if (!((conturs[i - 1].typenamecountur.Contains("Подземный")) & (!conturs[i - 1].UseDown)))
                        gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }
                else if ((conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }
            }
            // countContur ends as the number of top-level contours that advanced gApr, and only
            // then does ReOrderConstruction rearrange the list.
            countContur = gApr;
            ReOrderConstruction();
        }

        /// <summary>
        /// Sorts contours by ObjectId and stores the count of counted root contours in every
        /// AllContur. It then moves each root ahead of its children and each child directly after
        /// its parent.
        /// </summary>
        public void ReOrderConstruction()
        {
            // Contours are sorted by ObjectId. A duplicate ObjectId makes SortedList.Add throw.
            SortedList<Int64, tmpConturObject> sl = new SortedList<long, tmpConturObject>();
            foreach (tmpConturObject a in conturs)
            {
                sl.Add(a.ObjectId, a);
            }
            conturs.Clear();
            foreach (var t in sl.Values)
            {
                conturs.Add(t);
            }
            // minus counts contours without a parent (ParentId int.MinValue), leaving out those
            // excluded as "Подземный" with UseDown false.
            int minus = 0;
            for (int i = 0; i < conturs.Count; i++)
            {
                if (conturs[i].ParentId == int.MinValue)
                {                    
                    if (!((conturs[i].typenamecountur.Contains("Подземный")) & (!conturs[i].UseDown)))
                    {
                        minus++;                        
                    }
                }
            }
            // A root found after one of its children trades places with that child. The scan then
            // restarts (i = 0 followed by the loop's increment), so earlier positions are checked
            // again.
            for (int i = 0; i < conturs.Count; i++)
            {
                if (conturs[i].ParentId == int.MinValue)
                {
                    for (int j = 0; j < conturs.Count; j++)
                    {
                        if ((conturs[j].ParentId == conturs[i].ObjectId) && (i > j))
                        {
                            tmpConturObject gObj = conturs[j];
                            conturs[j] = conturs[i];
                            conturs[i] = gObj;
                            i = 0;
                        }
                    }
                }
                // Written on each visit, so every contour ends with the same minus value.
                conturs[i].AllContur = minus;
            }
            // Moves a child that is not directly after its parent to position j + 1. When the
            // parent was before the child, the old copy sits one place further after Insert, hence
            // RemoveAt(i + 1). Example: [P, X, C] with C's parent P becomes [P, C, X, C], then [P,
            // C, X]. A child whose predecessor shares its parent stays put, which keeps siblings
            // grouped.
            for (int i = 0; i < conturs.Count; i++)
            {
                if (conturs[i].ParentId != int.MinValue)
                {
                    for (int j = 0; j < conturs.Count; j++)
                    {
                        if ((conturs[j].ObjectId == conturs[i].ParentId) && (i - j != 1) && i != 0)
                        {
                            if (conturs[i].ParentId != conturs[i - 1].ParentId)
                            {
                                tmpConturObject gObj = conturs[i];
                                conturs.Insert(j + 1, gObj);
                                conturs.RemoveAt(j < i ? i + 1 : i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Упорядочивание частей
        /// </summary>
        public void OrderPart()
        {
            // Nests contours regardless of type. j counts as within i only when both its center
            // and its first point lie inside i's polygon, so every contour needs at least one
            // point. Flags, ParentId and RealSquareForError change as in OrderConstruction.
            int gApr;

            for (int i = 1; i <= conturs.Count; i++)
            {
                for (int j = 1; j <= conturs.Count; j++)
                {
                    if (i != j)
                    {
                        if (tmpMarkPoint.InPolygon(conturs[i - 1].Point.ToArray(), conturs[j - 1].CenterX, conturs[j - 1].CenterY) &
                            tmpMarkPoint.InPolygon(conturs[i - 1].Point.ToArray(), conturs[j - 1].Point[0].X, conturs[j - 1].Point[0].Y))
                        {
                            conturs[i - 1].inside = conturs[i - 1].Square < conturs[j - 1].Square;
                            conturs[i - 1].outside = conturs[i - 1].Square > conturs[j - 1].Square;
                            conturs[j - 1].inside = conturs[j - 1].Square < conturs[i - 1].Square;
                            conturs[j - 1].outside = conturs[j - 1].Square > conturs[i - 1].Square;
                            if (conturs[i - 1].inside)
                            {
                                conturs[i - 1].ParentId = conturs[j - 1].ObjectId;
                                conturs[j - 1].RealSquareForError -= conturs[i - 1].RealSquare;
                            }
                            if (conturs[j - 1].inside)
                            {
                                conturs[j - 1].ParentId = conturs[i - 1].ObjectId;
                                conturs[i - 1].RealSquareForError -= conturs[j - 1].RealSquare;
                            }
                        }


                    }
                }
            }

            // Numbers contours as OrderConstruction does, except that every top-level contour
            // advances the number.
            gApr = 0;
            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].Error = 0;
                if ((!conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((!conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }
                else if ((conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }
            }
            countContur = gApr;
            ReOrder();
        }

        /// <summary>
        /// Упорядочивание контуров
        /// </summary>
        public void Order()
        {
            // Nests contours by full containment: j is within i when every vertex of j lies inside
            // i's polygon or coincides with one of its vertices.
            int gApr;

            for (int i = 1; i <= conturs.Count; i++)
            {
                for (int j = 1; j <= conturs.Count; j++)
                {
                    if (i != j)
                    {
                        if (tmpMarkPoint.InPolygon(conturs[i - 1].Point.ToArray(), conturs[j - 1].Point.ToArray()))
                        {
                            // While i is not yet inside anything, flags are combined with |, so
                            // once set they stay set. i takes j as parent only when it is inside
                            // without containing anything. j takes i only if it has no parent yet,
                            // so the first container found wins.
                            if (!conturs[i - 1].inside)
                            {
                                conturs[i - 1].inside = conturs[i - 1].inside | (conturs[i - 1].Square < conturs[j - 1].Square);
                                conturs[i - 1].outside = conturs[i - 1].outside | (conturs[i - 1].Square > conturs[j - 1].Square);
                                conturs[j - 1].inside = conturs[j - 1].inside | (conturs[j - 1].Square < conturs[i - 1].Square);
                                conturs[j - 1].outside = conturs[j - 1].outside | (conturs[j - 1].Square > conturs[i - 1].Square);
                                if (conturs[i - 1].inside & !conturs[i - 1].outside)
                                {
                                    conturs[i - 1].ParentId = conturs[j - 1].ObjectId;
                                }
                                if (conturs[j - 1].inside & (conturs[j - 1].ParentId == int.MinValue))
                                {
                                    conturs[j - 1].ParentId = conturs[i - 1].ObjectId;
                                }
                            }
                            else
                            {
                                // Once i is itself inside another contour, anything found within i
                                // loses its flags and parent, so it counts as top-level unless a
                                // later pair sets them again.
                                conturs[j - 1].inside = false;
                                conturs[j - 1].outside = false;
                                conturs[j - 1].ParentId = int.MinValue;
                            }
                        }
                    }
                }
            }

            // ParentId - 1 is used as a list index, so every flagged contour needs a ParentId
            // between 1 and Count. Example: a hole B (RealSquare 30) with both flags and parent A
            // takes 30 off A. An island C (RealSquare 5), only inside, whose parent B is itself
            // inside, adds 5 back to A.
            for (int i = 1; i <= conturs.Count; i++)
            {
                if (conturs[i - 1].outside & conturs[i - 1].inside)
                {
                    conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].RealSquareForError = conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].RealSquareForError - conturs[i - 1].RealSquare;
                }
                if ((!conturs[i - 1].outside) & (conturs[i - 1].inside))
                {
                    if (conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].inside)
                    {
                        conturs[Convert.ToInt32(conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].ParentId - 1)].RealSquareForError = conturs[Convert.ToInt32(conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].ParentId - 1)].RealSquareForError + conturs[i - 1].RealSquare;
                    }
                    else
                    {
                        conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].RealSquareForError = conturs[Convert.ToInt32(conturs[i - 1].ParentId - 1)].RealSquareForError - conturs[i - 1].RealSquare;
                    }
                }
            }

            // Numbers contours as OrderPart does: each top-level contour opens a new number, and
            // inside contours share the current one.
            gApr = 0;
            for (int i = 1; i <= conturs.Count; i++)
            {
                conturs[i - 1].Error = 0;
                if ((!conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((!conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    gApr++;
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = false;
                }
                else if ((conturs[i - 1].inside) & (!conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }
                else if ((conturs[i - 1].inside) & (conturs[i - 1].outside))
                {
                    conturs[i - 1].IndexContur = gApr;
                    conturs[i - 1].easy = true;
                }

            }
            // countContur becomes the number of top-level contours before ReOrder moves parents
            // and children.
            countContur = gApr;
            ReOrder();
        }

        /// <summary>
        /// Applies the same root-before-child and child-after-parent moves as ReOrderConstruction,
        /// without the ObjectId sort or AllContur.
        /// </summary>
        public void ReOrder()
        {
            for (int i = 0; i < conturs.Count; i++)
            {
                if (conturs[i].ParentId == int.MinValue)
                {
                    for (int j = 0; j < conturs.Count; j++)
                    {
                        if ((conturs[j].ParentId == conturs[i].ObjectId) && (i > j))
                        {
                            tmpConturObject gObj = conturs[j];
                            conturs[j] = conturs[i];
                            conturs[i] = gObj;
                            i = 0;
                        }
                    }
                }
            }
            for (int i = 0; i < conturs.Count; i++)
            {
                if (conturs[i].ParentId != int.MinValue)
                {
                    for (int j = 0; j < conturs.Count; j++)
                    {
                        if ((conturs[j].ObjectId == conturs[i].ParentId) && (i - j != 1) && i != 0)
                        {
                            if (conturs[i].ParentId != conturs[i - 1].ParentId)
                            {
                                tmpConturObject gObj = conturs[i];
                                conturs.Insert(j + 1, gObj);
                                conturs.RemoveAt(j < i ? i + 1 : i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by each ordering pass to the number of top-level contours and read through
        /// CountContur.
        /// </summary>
        private int countContur = 0;

        /// <summary>
        /// Номер закрешивания
        /// </summary>
        public long ObjectId
        {
            get
            {
                return objectId;
            }
        }

        public long CountContur
        {
            get
            {
                return countContur;
            }
        }

        string objectName;

        /// <summary>
        /// Наименование объекта
        /// </summary>
        public string ObjectName
        {
            get
            {
                return objectName;
            }
        }

        /// <summary>
        /// Контуры
        /// </summary>
        List<tmpConturObject> conturs;

        List<tmpConturObject> orderconturs;

        /// <summary>
        /// Контуры
        /// </summary>
        public List<tmpConturObject> Conturs
        {
            get
            {
                // Returns the list itself, not a copy, so a caller's changes affect this object's
                // contours.
                return conturs;
            }
        }

        /// <summary>
        /// Контуры по порядку
        /// </summary>
        public List<tmpConturObject> OrderConturs
        {
            get
            {
                return orderconturs;
            }
        }

        public double Mt = 0;

        /// <summary>
        /// Switched on only by the part constructor; InitPart copies it onto each contour.
        /// </summary>
        private bool prPart = false;

    }
}
