/*
 * Matches the boundary points and segments of a current object, part or contour against a
 * reference set chosen by scope flags, and holds the control's menu handlers. Each refresh method
 * loads reference points, either project-wide from arrObj or from the owning source file. It then
 * scans every current point for reference points within the radius and records the matches per
 * point Id in dicRefPoints. The segment pass reads that dictionary: a segment gets an analog only
 * when both of its ends matched and some reference segment joins one candidate of each end.
 * UpdateDistAll then runs over the current segments. The menu handlers start refresh, import,
 * export and renumbering work and reload the point list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using garveRo;
using System.Xml;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
    {
        #region ObjMetods
        /// <summary>
        /// Works on curObject when it is non-null and otherwise on curObjPart, which must then be
        /// non-null because its Object is dereferenced. prAllProject takes priority over prAllZu.
        /// prUsePartForParcel matters only on the object branch, and prUseParcelForPart only on the
        /// part branch. Matched points take the reference point's number, coordinates, heights and
        /// UtPointId, and gain IsChange. Unmatched points keep their coordinates, lose IsChange and
        /// may be renumbered. Kind, Metod, Way, Formula and Error are combined with the point's own
        /// values through GetStringValue and GetDoubleValue.
        /// </summary>
        static void CurrentRefreshMI(ALLObjectInfoItem curObject, ALLObjPartInfoItem curObjPart, bool prAllZu, string Kind, string Metod,
            string Way, string Formula, double Error, ALLObjectInfoItem[] arrObj, double radius, 
            bool prAllProject, bool prUseParcelForPart, bool prUsePartForParcel)
        {
            double radiusEps = radius;
            // Resetting the shared static counter here makes the fallback numbers for unmatched
            // points in this call start at 1. CurrentRefreshMIContour does not reset it, so it
            // continues from wherever this method left it.
            numpointMI = 0;
            geomPointItem[] refreshPoints; 

            // Keyed by current point Id, it holds every reference point within radiusEps of that
            // point. Only matched points get an entry, and the segment pass relies on a missing
            // entry to mark a segment NonAnalog.
            Dictionary<long, List<geomPointItem>> dicRefPoints = new Dictionary<long, List<geomPointItem>>();
            // поиск объекта-предка из Векторного слоя
            long pz = curObject != null ? curObject.FileParent.Id : curObjPart.Object.FileParent.Id;
            // For a part, this is the owning object. Its zuPrevNumbers[0] is passed to
            // GetPointParent for each matched point, so that array must hold at least one element
            // whenever any point matches.
            ALLObjectInfoItem tmp = curObject != null ? curObject : curObjPart.Object;

            //  Ищем совпадающие точки
            if (prAllProject)
            {
                // Project scope: reference points come from arrObj. On an object,
                // prUsePartForParcel switches to the object-and-part point set. On a part,
                // prUseParcelForPart does the same, and otherwise only part points are taken.
                if (curObject != null)
                {
                    if (prUsePartForParcel)
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                    }
                    else
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPointsMI(arrObj);
                    }
                }
                else
                {
                    if (prUseParcelForPart)
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                    }
                    else
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectPartPointsMI(arrObj);
                    }
                }
            }
            else
            {
                // Source scope without a filter: points come from the file pz with an empty third
                // argument. The object/part choice mirrors the project branch.
                if (prAllZu)
                {
                    if (curObject != null)
                    {
                        if (prUsePartForParcel)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, string.Empty);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPointsMI(pz, false, string.Empty);
                        }
                    }
                    else
                    {
                        if (prUseParcelForPart)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, string.Empty);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourcePartPointsMI(pz, false, string.Empty);
                        }
                    }
                }
                else
                {
                    string tmpNum = tmp.zuVellenixlNumber;
                    tmpNum = "$$$$$$$$$$$$$$$$$$$$$$$$$";

                    // Same four-way choice as the unfiltered branch, but tmpNum is passed as the
                    // third argument of each source query.
                    if (curObject != null)
                    {
                        if (prUsePartForParcel)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, tmpNum);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPointsMI(pz, false, tmpNum);
                        }
                    }
                    else
                    {
                        if (prUseParcelForPart)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, tmpNum);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourcePartPointsMI(pz, false, tmpNum);
                        }
                    }
                }
            }

            // The current points are loaded after the reference set, with true as the second
            // argument, and are altered in place below.
            geomPointItem[] curPoints;
            if (curObject != null)
                curPoints = geomPointItem.GetObjectPoints(curObject.Id, true);
            else
                curPoints = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);

            // Each current point is tested against every reference point in a plain scan. With 40
            // current and 2000 reference points that is 80000 EqualsXY calls, so the cost grows
            // with the product of both counts.
            foreach (geomPointItem pnt in curPoints)
            {
                List<geomPointItem> arrPoints = new List<geomPointItem>();
                foreach (geomPointItem comp in refreshPoints)
                {
                    // Every reference point inside the tolerance is kept, not just the first, so
                    // GetPointParent can choose among several coincident candidates.
                    if (pnt.EqualsXY(comp, radiusEps))
                    {
                        arrPoints.Add(comp);
                    }
                }

                // Matched branch. GetPointParent picks one candidate using the ancestor number and
                // the current point. The current point keeps its own Id and pntOrder but copies
                // the number, X, Y, both heights, the deletion flag and UtPointId from that
                // candidate, and gains IsChange.
                if (arrPoints.Count > 0)
                {
                    // Расширенный алгоритм.
                    // 1. Находим массив векторных точек, удовлетворяющих координатой совпадению.
                    // 2. Выбираем из этого массива только те, у которых совпадает номер предков.
                    // 3. Если таких ткочек нет, выбираем все точки.
                    geomPointItem curPoint = GetPointParent(arrPoints, tmp.zuPrevNumbers[0], pnt);

                    // Параметры MI
                    pnt.Alter(curPoint.pntNum, pnt.pntOrder, curPoint.pntX, curPoint.pntY, curPoint.pntHDown, curPoint.pntHUp, GetDoubleValue(Error, curPoint.pntError),
                                pnt.pntStatus | geomPointStatus.IsChange, GetStringValue(Metod, curPoint.pntMethod), GetStringValue(Way, curPoint.pntWay),
                                GetStringValue(Kind, curPoint.pntKind), curPoint.pntIsDel, false, GetStringValue(Formula, curPoint.pntFormula), curPoint.pntUtPointId, false);
                    // The whole candidate list is stored, not only the chosen point, so a segment
                    // can match a reference segment through any coincident candidate at either
                    // end.
                    dicRefPoints[pnt.Id] = arrPoints;
                }
                else // переобозначаем точку, которой не нашлось пары
                {
                    // сначала ищем по массиву новых точек
                    geomPointItem nPoint = GetNewPointOther(arrObj, pnt, curObject != null ? curObject : curObjPart.Object, curObject == null);

                    // Unmatched branch. The number comes from GetNewPointOther when it returns a
                    // point, and otherwise from the counter: three unmatched points with no
                    // counterpart get "1", "2" and "3". The number is applied only when ReNumMI is
                    // true; otherwise pntNum stays. IsChange is cleared and UtPointId is set to
                    // Int32.MinValue.
                    string numPoint = string.Empty;
                    if (nPoint == null)
                    {
                        numpointMI++;
                        numPoint = numpointMI.ToString();
                    }
                    else
                    {
                        numPoint = nPoint.pntNum;
                    }

                    // Параметры СлойТочки
                    pnt.Alter(ReNumMI ? numPoint : pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, GetDoubleValue(Error, pnt.pntError), pnt.pntStatus & ~(geomPointStatus.IsChange), GetStringValue(Metod, pnt.pntMethod), GetStringValue(Way, pnt.pntWay),
                    GetStringValue(Kind, pnt.pntKind), pnt.pntIsDel, false, GetStringValue(Formula, pnt.pntFormula), Int32.MinValue, false);
                    // флаг сверки ставим сразу
                    pnt.Alter(pnt.pntStatus & ~(geomPointStatus.IsChange), true);
                }
            }

            // Субструктуры границ

            geomSegmentItem[] curSegments;
            // Segments are loaded after the point pass because their end point Ids are looked up
            // in dicRefPoints.
            if (curObject != null)
                curSegments = geomSegmentItem.GetObjectSegments(curObject.Id, false);
            else
                curSegments = geomSegmentItem.GetObjectPartSegments(curObjPart.Id, false);

            // Same project/source choice as for points, but prAllZu plays no part here. The
            // source-scope segment queries take only pz and false, with no filter argument.
            geomSegmentItem[] refrSegments;
            if (prAllProject)
            {
                if (curObject != null)
                {
                    if (prUsePartForParcel)
                    {
                        refrSegments = ALLFileInfoItem.GetProjectObjPartSegments(arrObj);
                    }
                    else
                    {
                        refrSegments = ALLFileInfoItem.GetProjectObjSegments(arrObj);
                    }
                }
                else
                {
                    if (prUseParcelForPart)
                    {
                        refrSegments = ALLFileInfoItem.GetProjectObjPartSegments(arrObj);
                    }
                    else
                    {
                        refrSegments = ALLFileInfoItem.GetProjectPartSegments(arrObj);
                    }
                }
            }
            else
            {
                if (curObject != null)
                {
                    if (prUsePartForParcel)
                    {
                        refrSegments = ALLFileInfoItem.GetSourceObjPartSegments(pz, false);
                    }
                    else
                    {
                        refrSegments = ALLFileInfoItem.GetSourceObjSegments(pz, false);
                    }
                }
                else
                {
                    if (prUseParcelForPart)
                    {
                        refrSegments = ALLFileInfoItem.GetSourceObjPartSegments(pz, false);
                    }
                    else
                    {
                        refrSegments = ALLFileInfoItem.GetSourcePartSegments(pz, false);
                    }
                }
            }            

            foreach (geomSegmentItem curSeg in curSegments)
            {
                bool isFind = false;
                geomSegmentItem nSeg = null;

                // Both end points must have been matched. If either end lacks an entry, isFind
                // stays false and the segment is marked NonAnalog.
                if (dicRefPoints.ContainsKey(curSeg.segBegPointId) && dicRefPoints.ContainsKey(curSeg.segEndPointId))
                {
                    // Every begin-by-end pair of candidates is tried against every reference
                    // segment, in either direction, and the first hit ends all three loops through
                    // isFind. With 2 and 3 candidates and 500 reference segments, this is at most
                    // 3000 comparisons per segment.
                    foreach (geomPointItem p1 in dicRefPoints[curSeg.segBegPointId])
                    {
                        foreach (geomPointItem p2 in dicRefPoints[curSeg.segEndPointId])
                        {
                            foreach (geomSegmentItem vSeg in refrSegments)
                            {
                                if ((vSeg.segBegPointId == p1.Id && vSeg.segEndPointId == p2.Id)
                                    || ((vSeg.segBegPointId == p2.Id) && (vSeg.segEndPointId == p1.Id)))
                                {
                                    nSeg = vSeg;
                                    isFind = true;
                                    break;
                                }
                            }
                            if (isFind)
                            {
                                break;
                            }
                        }
                        if (isFind)
                        {
                            break;
                        }
                    }
                }

                if (isFind)
                {
                    // The analog's agreement, description, near, note and deletion values are
                    // copied. The status is set to HasAnalog whatever the reference segment's own
                    // status is.
                    if (!curSeg.Alter(geomSegmentStatus.HasAnalog, nSeg.segAgree, nSeg.segDescr, nSeg.segNear, nSeg.segNote, nSeg.segIsDel, false))
                    {
                        // A false return from Alter stops the loop. Segments after it keep their
                        // previous state, and UpdateDistAll below still runs over the full array.
                        break;
                    }
                }
                else
                {
                    // With no analog the status becomes NonAnalog, and the same stop on a false
                    // return applies.
                    if (!curSeg.Alter(geomSegmentStatus.NonAnalog, false))
                    {
                        break;
                    }
                }
            }

            // обновить аналоги на основе векторного слоя
            geomSegmentItem.UpdateDistAll(curSegments);
        }

        /// <summary>
        /// Project-only variant: reference points and segments always come from arrObj, with no
        /// prAllZu or prAllProject choice. It differs from CurrentRefreshMI in four ways. IsChange
        /// is added only when the chosen reference point carries it, and UtPointId is set to
        /// Int32.MinValue. Unmatched points are left unchanged and numpointMI is not touched.
        /// Matched segments copy the reference segment's own status, and unmatched segments are not
        /// altered.
        /// </summary>
        static void CurrentRefreshMIProject(ALLObjectInfoItem curObject, ALLObjPartInfoItem curObjPart, string Kind, string Metod, 
            string Way, string Formula, double Error, ALLObjectInfoItem[] arrObj, double radius, bool prUseParcelForPart, bool prUsePartForParcel)
        {
            double radiusEps = radius;

            geomPointItem[] refreshPoints;

            Dictionary<long, List<geomPointItem>> dicRefPoints = new Dictionary<long, List<geomPointItem>>();
            // поиск объекта-предка из Векторного слоя
            long pz = curObject != null ? curObject.FileParent.Id : curObjPart.Object.FileParent.Id;
            ALLObjectInfoItem tmp = curObject != null ? curObject : curObjPart.Object;
            

            //  Ищем совпадающие точки
            if (curObject != null)
            {
                if (prUsePartForParcel)
                {
                    refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                }
                else
                {
                    refreshPoints = ALLFileInfoItem.GetProjectObjectPointsMI(arrObj);
                }
            }
            else
            {
                if (prUseParcelForPart)
                {
                    refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                }
                else
                {
                    refreshPoints = ALLFileInfoItem.GetProjectPartPointsMI(arrObj);
                }
            }

            geomPointItem[] curPoints;
            if (curObject != null)
                curPoints = geomPointItem.GetObjectPoints(curObject.Id, true);
            else
                curPoints = geomPointItem.GetObjectPartPoints(curObjPart.Id, true);
            foreach (geomPointItem pnt in curPoints)
            {
                List<geomPointItem> arrPoints = new List<geomPointItem>();
                foreach (geomPointItem comp in refreshPoints)
                {
                    if (pnt.EqualsXY(comp, radiusEps))
                    {
                        arrPoints.Add(comp);
                    }
                }

                if (arrPoints.Count > 0)
                {
                    // Расширенный алгоритм.
                    // 1. Находим массив векторных точек, удовлетворяющих координатой совпадению.
                    // 2. Выбираем из этого массива только те, у которых совпадает номер предков.
                    // 3. Если таких ткочек нет, выбираем все точки.
                    geomPointItem curPoint = GetPointParent(arrPoints, tmp.zuPrevNumbers[0], pnt);

                    // Starts from the current status so that existing flags survive. If the chosen
                    // reference has IsChange, it is OR-ed in. If not, the status is kept as it is,
                    // so an IsChange already on the point is not removed.
                    geomPointStatus tmpStatus = pnt.pntStatus;

                    if ((curPoint.pntStatus & geomPointStatus.IsChange) == geomPointStatus.IsChange)
                        tmpStatus = pnt.pntStatus | geomPointStatus.IsChange;

                    // Параметры MI
                    pnt.Alter(curPoint.pntNum, pnt.pntOrder, curPoint.pntX, curPoint.pntY, curPoint.pntHDown, curPoint.pntHUp, GetDoubleValue(Error, curPoint.pntError),
                                tmpStatus, GetStringValue(Metod, curPoint.pntMethod), GetStringValue(Way, curPoint.pntWay),
                                GetStringValue(Kind, curPoint.pntKind), curPoint.pntIsDel, false, GetStringValue(Formula, curPoint.pntFormula), Int32.MinValue, false);
                    dicRefPoints[pnt.Id] = arrPoints;
                }
            }
            geomSegmentItem[] curSegments;
            if (curObject != null)
                curSegments = geomSegmentItem.GetObjectSegments(curObject.Id, false);
            else
                curSegments = geomSegmentItem.GetObjectPartSegments(curObjPart.Id, false);
            geomSegmentItem[] refrSegments;
            if (curObject != null)
            {
                if (prUsePartForParcel)
                {
                    refrSegments = ALLFileInfoItem.GetProjectObjPartSegments(arrObj);
                }
                else
                {
                    refrSegments = ALLFileInfoItem.GetProjectObjSegments(arrObj);
                }
            }
            else
            {
                if (prUseParcelForPart)
                {
                    refrSegments = ALLFileInfoItem.GetProjectObjPartSegments(arrObj);
                }
                else
                {
                    refrSegments = ALLFileInfoItem.GetProjectPartSegments(arrObj);
                }
            }
            foreach (geomSegmentItem curSeg in curSegments)
            {
                bool isFind = false;
                geomSegmentItem nSeg = null;
                if (dicRefPoints.ContainsKey(curSeg.segBegPointId) && dicRefPoints.ContainsKey(curSeg.segEndPointId))
                {
                    foreach (geomPointItem p1 in dicRefPoints[curSeg.segBegPointId])
                    {
                        foreach (geomPointItem p2 in dicRefPoints[curSeg.segEndPointId])
                        {
                            foreach (geomSegmentItem vSeg in refrSegments)
                            {
                                if ((vSeg.segBegPointId == p1.Id && vSeg.segEndPointId == p2.Id)
                                    || ((vSeg.segBegPointId == p2.Id) && (vSeg.segEndPointId == p1.Id)))
                                {
                                    nSeg = vSeg;
                                    isFind = true;
                                    break;
                                }
                            }
                            if (isFind)
                            {
                                break;
                            }
                        }
                        if (isFind)
                        {
                            break;
                        }
                    }
                }

                // Only matched segments are altered; the others keep the status set by earlier
                // runs.
                if (isFind)
                {
                    if (!curSeg.Alter(nSeg.segStatus, nSeg.segAgree, nSeg.segDescr, nSeg.segNear, nSeg.segNote, nSeg.segIsDel, false))
                    {
                        break;
                    }
                }
            }

            // обновить аналоги на основе векторного слоя
            geomSegmentItem.UpdateDistAll(curSegments);
        }

        /// <summary>
        /// Contour variant of CurrentRefreshMI. curObject is dereferenced for pz, so it must be
        /// non-null. Current points and segments come from the contour curCont instead of the whole
        /// object, and the reference segment choice depends on prUsePartForParcel alone. Point
        /// matching, renumbering of unmatched points and the segment status rules follow
        /// CurrentRefreshMI.
        /// </summary>
        static void CurrentRefreshMIContour(ALLObjectInfoItem curObject, geomContourItem curCont, bool prAllZu, string Kind, string Metod, string Way,
            string Formula, double Error, ALLObjectInfoItem[] arrObj, double radius, bool prAllProject, bool prUseParcelForPart, bool prUsePartForParcel)
        {
            double radiusEps = radius;
            geomPointItem[] refreshPoints;

            Dictionary<long, List<geomPointItem>> dicRefPoints = new Dictionary<long, List<geomPointItem>>();
            // поиск объекта-предка из Векторного слоя
            long pz = curObject.FileParent.Id;
            ALLObjectInfoItem tmp = curObject;

            //  Ищем совпадающие точки
            if (prAllProject)
            {
                if (curObject != null)
                {
                    if (prUsePartForParcel)
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                    }
                    else
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPointsMI(arrObj);
                    }
                }
                else
                {
                    if (prUseParcelForPart)
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectObjectPartPointsMI(arrObj);
                    }
                    else
                    {
                        refreshPoints = ALLFileInfoItem.GetProjectPartPointsMI(arrObj);
                    }
                }
            }
            else
            {
                if (prAllZu)
                {
                    if (curObject != null)
                    {
                        if (prUsePartForParcel)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, string.Empty);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPointsMI(pz, false, string.Empty);
                        }
                    }
                    else
                    {
                        if (prUseParcelForPart)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, string.Empty);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourcePartPointsMI(pz, false, string.Empty);
                        }
                    }
                }
                else
                {
                    string tmpNum = tmp.zuVellenixlNumber;
                    tmpNum = "$$$$$$$$$$$$$$$$$$$$$$$$$";

                    if (curObject != null)
                    {
                        if (prUsePartForParcel)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, tmpNum);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPointsMI(pz, false, tmpNum);
                        }
                    }
                    else
                    {
                        if (prUseParcelForPart)
                        {
                            refreshPoints = ALLFileInfoItem.GetSourceObjectPartPointsMI(pz, false, tmpNum);
                        }
                        else
                        {
                            refreshPoints = ALLFileInfoItem.GetSourcePartPointsMI(pz, false, tmpNum);
                        }
                    }
                }
            }            

            geomPointItem[] curPoints;
            // Only the points of the given contour are matched; points on the object's other
            // contours are left as they are by this call.
            curPoints = geomPointItem.GetContourPoints(curCont.Id);

            foreach (geomPointItem pnt in curPoints)
            {
                List<geomPointItem> arrPoints = new List<geomPointItem>();
                foreach (geomPointItem comp in refreshPoints)
                {
                    if (pnt.EqualsXY(comp, radiusEps))
                    {
                        arrPoints.Add(comp);
                    }
                }

                if (arrPoints.Count > 0)
                {
                    // Расширенный алгоритм.
                    // 1. Находим массив векторных точек, удовлетворяющих координатой совпадению.
                    // 2. Выбираем из этого массива только те, у которых совпадает номер предков.
                    // 3. Если таких ткочек нет, выбираем все точки.
                    geomPointItem curPoint = GetPointParent(arrPoints, tmp.zuPrevNumbers[0], pnt);

                    // Параметры MI
                    pnt.Alter(curPoint.pntNum, pnt.pntOrder, curPoint.pntX, curPoint.pntY, curPoint.pntHDown, curPoint.pntHUp, GetDoubleValue(Error, curPoint.pntError),
                                pnt.pntStatus | geomPointStatus.IsChange, GetStringValue(Metod, curPoint.pntMethod), GetStringValue(Way, curPoint.pntWay),
                                GetStringValue(Kind, curPoint.pntKind), curPoint.pntIsDel, false, GetStringValue(Formula, curPoint.pntFormula), curPoint.pntUtPointId, false);
                    dicRefPoints[pnt.Id] = arrPoints;
                }
                else // переобозначаем точку, которой не нашлось пары
                {
                    // сначала ищем по массиву новых точек
                    geomPointItem nPoint = GetNewPointOther(arrObj, pnt, curObject, false);

                    // numpointMI is not reset in this method, so fallback numbers continue from
                    // the value left by the previous refresh. If the counter stood at 7, the next
                    // unmatched point here gets "8".
                    string numPoint = string.Empty;
                    if (nPoint == null)
                    {
                        numpointMI++;
                        numPoint = numpointMI.ToString();
                    }
                    else
                    {
                        numPoint = nPoint.pntNum;
                    }

                    // Параметры СлойТочки
                    pnt.Alter(ReNumMI ? numPoint : pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, GetDoubleValue(Error, pnt.pntError), pnt.pntStatus & ~(geomPointStatus.IsChange), GetStringValue(Metod, pnt.pntMethod), GetStringValue(Way, pnt.pntWay),
                    GetStringValue(Kind, pnt.pntKind), pnt.pntIsDel, false, GetStringValue(Formula, pnt.pntFormula), Int32.MinValue, false);
                    // флаг сверки ставим сразу
                    pnt.Alter(pnt.pntStatus & ~(geomPointStatus.IsChange), true);
                }
            }

            // Субструктуры контуроа
            geomSegmentItem[] curSegments;
            curSegments = geomSegmentItem.GetContourSegments(curCont.Id, false);

            geomSegmentItem[] refrSegments;
            // Unlike the object variant, there is no part branch here: prUsePartForParcel alone
            // picks between the object-and-part and object-only segment sets.
            if (prAllProject)
            {
                if (prUsePartForParcel)
                {
                    refrSegments = ALLFileInfoItem.GetProjectObjPartSegments(arrObj);
                }
                else
                {
                    refrSegments = ALLFileInfoItem.GetProjectObjSegments(arrObj);
                }
            }
            else
            {
                if (prUsePartForParcel)
                {
                    refrSegments = ALLFileInfoItem.GetSourceObjPartSegments(pz, false);
                }
                else
                {
                    refrSegments = ALLFileInfoItem.GetSourceObjSegments(pz, false);
                }
            }

            foreach (geomSegmentItem curSeg in curSegments)
            {
                bool isFind = false;
                geomSegmentItem nSeg = null;

                if (dicRefPoints.ContainsKey(curSeg.segBegPointId) && dicRefPoints.ContainsKey(curSeg.segEndPointId))
                {
                    foreach (geomPointItem p1 in dicRefPoints[curSeg.segBegPointId])
                    {
                        foreach (geomPointItem p2 in dicRefPoints[curSeg.segEndPointId])
                        {
                            foreach (geomSegmentItem vSeg in refrSegments)
                            {
                                if ((vSeg.segBegPointId == p1.Id && vSeg.segEndPointId == p2.Id)
                                    || ((vSeg.segBegPointId == p2.Id) && (vSeg.segEndPointId == p1.Id)))
                                {
                                    nSeg = vSeg;
                                    isFind = true;
                                    break;
                                }
                            }
                            if (isFind)
                            {
                                break;
                            }
                        }
                        if (isFind)
                        {
                            break;
                        }
                    }
                }

                if (isFind)
                {
                    if (!curSeg.Alter(geomSegmentStatus.HasAnalog, nSeg.segAgree, nSeg.segDescr, nSeg.segNear, nSeg.segNote, nSeg.segIsDel, false))
                    {
                        break;
                    }
                }
                else
                {
                    if (!curSeg.Alter(geomSegmentStatus.NonAnalog, false))
                    {
                        break;
                    }
                }
            }

            // обновить аналоги на основе векторного слоя
            geomSegmentItem.UpdateDistAll(curSegments);
        }

        #endregion

        #region ToolStripMenu
        /// <summary>
        /// Refreshes the current object, or the part's owning object, passed as a one-element
        /// array. It then reloads the point list with FillPointsDB(false) so the altered points
        /// show.
        /// </summary>
        private void tsmiRefreshAll_Click(object sender, EventArgs e)
        {
            RefreshMI((curObject != null) ? new ALLObjectInfoItem[] { curObject } : new ALLObjectInfoItem[] { curObjPart.Object });
            FillPointsDB(false);
        }

        /// <summary>
        /// Writes each line of the layer into an XML file beside the owning file's documents. When
        /// both curObject and curObjPart are set, the part's object wins. One of them must be set,
        /// because obj.FileParent is read for the path.
        /// </summary>
        private void ctrlMapSmall_OtherDrawEvent(grLayer layer)
        {
            ALLObjectInfoItem obj = null;
            if (curObject != null)
            {
                obj = curObject;
            }

            if (curObjPart != null)
            {
                obj = curObjPart.Object;
            }

            XmlDocument xd = new XmlDocument();
            xd.AppendChild(xd.CreateXmlDeclaration("1.0", null, null));
            XmlNode xroot = xd.CreateElement("OtherDraw");
            foreach (grLine curLine in layer._lstLine)
            {
                XmlNode polygonElement = xd.CreateElement("Line");

                // Values are written with parameterless ToString(), so a reader must parse them
                // under the same formatting. linetype is the enum's integer value, and the colors
                // are signed ARGB integers from Color.ToArgb.
                AddAttribute(xd, polygonElement, "x1", curLine.bX1.ToString());
                AddAttribute(xd, polygonElement, "y1", curLine.bY1.ToString());
                AddAttribute(xd, polygonElement, "x2", curLine.bX2.ToString());
                AddAttribute(xd, polygonElement, "y2", curLine.bY2.ToString());
                AddAttribute(xd, polygonElement, "name", curLine.Name);
                AddAttribute(xd, polygonElement, "linetype", ((int)curLine._lineType).ToString());
                AddAttribute(xd, polygonElement, "isdown", curLine.LabelPoint.Label._IsDown.ToString());
                AddAttribute(xd, polygonElement, "color", curLine.Color.ToArgb().ToString());
                AddAttribute(xd, polygonElement, "colorselect", curLine.ColorSelect.ToArgb().ToString());
                xroot.AppendChild(polygonElement);
            }
            // The root is appended after all Line elements and follows the declaration added
            // first, since a document can hold only one root element.
            xd.AppendChild(xroot);

            // The file name is the file Id plus "_Other.xml", in the directory returned by
            // GetDocDir(true). XmlDocument.Save overwrites an existing file of that name.
            xd.Save(obj.FileParent.GetDocDir(true) + @"\" + obj.FileParent.Id.ToString() + "_Other.xml");
        }

        /// <summary>
        /// Creates the attribute through the owning document, appends it to the node and then sets
        /// its value. Appending a name that already exists on the node replaces the old attribute.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }
        
        private void tsDXF_Click(object sender, EventArgs e)
        {
            ImportDXF();
        }

        private void tsRenamePoint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as the refresh-all handler, but limited to curContour through RefreshMIContour,
        /// followed by the same point list reload.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RefreshMIContour(curContour, (curObject != null) ? new ALLObjectInfoItem[] { curObject } : new ALLObjectInfoItem[] { curObjPart.Object });
            FillPointsDB(false);
        }

        private void tsmiSHP_Click(object sender, EventArgs e)
        {
            ImportSHP();
        }

        /// <summary>
        /// Asks whether existing contours are to be deleted. No is the default button, and the
        /// answer is passed as the flag to ImportSHPAll.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Удалить существующие контура?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                ImportSHPAll(true);
            else
                ImportSHPAll(false);
        }

        /// <summary>
        /// Same prompt and default button as the SHP handler, with the answer passed to
        /// ImportDXFAll.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Удалить существующие контура?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                ImportDXFAll(true);
            else
                ImportDXFAll(false);
        }

        private void tsmiDxfExport_Click(object sender, EventArgs e)
        {
            ExportDXF();
        }

        private void tsmiShpExport_Click(object sender, EventArgs e)
        {
            ExportSHP();
        }

        /// <summary>
        /// Opens the contour list editor for the contour tags in pgContours, with false as the
        /// second argument and the file type of the object's or part's file. After the modal dialog
        /// closes, the point list is reloaded.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            frmListContourEdit _frm = new frmListContourEdit();
            _frm.InitData(pgContours.GetTags(), false, curObject != null ? curObject.FileParent.flType : curObjPart.FileParent.flType);
            _frm.ShowDialog();
            FillPointsDB(false);
        }

        /// <summary>
        /// Same dialog with true as the second argument; no reload follows it.
        /// </summary>
        private void tsmiExportAll_Click(object sender, EventArgs e)
        {
            frmListContourEdit _frm = new frmListContourEdit();
            _frm.InitData(pgContours.GetTags(), true, curObject != null ? curObject.FileParent.flType : curObjPart.FileParent.flType);
            _frm.ShowDialog();
        }

        /// <summary>
        /// Renumbers the points of curContour in the order GetContourPoints returns them, starting
        /// from the number entered in the dialog. Starting at 5, four points become 5, 6, 7 and 8.
        /// Nothing changes when no contour is current.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            _frmRenamePointDlg _frm = new _frmRenamePointDlg(true);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                if (curContour != null)
                {
                    int num = _frm.NumPoint;

                    geomPointItem[] pnts = geomPointItem.GetContourPoints(curContour.Id);
                    foreach (geomPointItem pnt in pnts)
                    {
                        pnt.Alter(num.ToString());
                        num++;
                    }
                    FillPointsContour(false);
                }
            }
        }

        /// <summary>
        /// Renumbers across all contours of the object or part with one running counter. Two
        /// contours with 3 and 4 points, starting at 1, become 1 to 3 and 4 to 7. The contour view
        /// is reloaded only when a contour is selected.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
            if (obj != null)
            {
                _frmRenamePointDlg _frm = new _frmRenamePointDlg(true);

                if (_frm.ShowDialog() == DialogResult.OK)
                {
                    int num = _frm.NumPoint;

                    // The contour list is taken for the object or part, filtered by the object's
                    // vellenixl number.
                    geomContourItem[] curConts = geomContourItem.GetContourList(curObject != null ? curObject.Id : curObjPart.Id, curObject != null ? geomContourTypeObject.Object : geomContourTypeObject.Part, obj.zuVellenixlNumber);
                    foreach (geomContourItem cont in curConts)
                    {
                        geomPointItem[] pnts = geomPointItem.GetContourPoints(cont.Id);
                        foreach (geomPointItem pnt in pnts)
                        {
                            pnt.Alter(num.ToString());
                            num++;
                        }
                    }
                    if (curContour != null)
                    {
                        FillPointsContour(false);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Owned components are released only when disposing is true, and then the base UserControl
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
