/*
 * Collects map regions for a set of objects into two lists, one for whole objects and one for
 * their parts, and reports whether every needed outline and list could be loaded. GetRegions walks
 * the input once and keeps a dictionary of seen ids, so each object adds at most one region to the
 * object list, even when it is reached both directly and as a child of a RECORD_PLAN_SUBPARCEL
 * item. Points come from aldeLia.geomPointItem, regions are built by kiCommonType.GeoMapWrapper,
 * and the selected flag is copied onto every region produced.
 */
namespace velriTo
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Gathers map outlines for parcels and their parts so they can be drawn in vellenixl
    /// paperwork.
    /// </summary>
    public class RegCommon
    {
        /// <summary>
        /// Both out lists are created before any check, so callers get empty, non-null lists even
        /// when null input makes this return false. The result is false if a non-subparcel object
        /// has no points, or if a part list or child list comes back null; parts and children
        /// without points are skipped without clearing the flag.
        /// </summary>
        public static bool GetRegions(kiCommonType.ALLObjectInfoItem[] arrObjects, out allCommonTypeObmen.actListRegion listObj, out allCommonTypeObmen.actListRegion listPart, bool selected)
        {
            listObj = new allCommonTypeObmen.actListRegion();
            listPart = new allCommonTypeObmen.actListRegion();
            if (arrObjects == null)
            {
                return false;
            }
            Dictionary<long, kiCommonType.ALLObjectInfoItem> dictionary = new Dictionary<long, kiCommonType.ALLObjectInfoItem>();
            // Ids first met as children of a subparcel and not yet met directly in the input.
            HashSet<long> childIds = new HashSet<long>();
            bool complete = true;
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjects)
            {
                kiCommonType.ALLObjectInfoItem[] childList;
                bool seenAsChild = false;
                // A repeated id is handled again only once, when it was first added as a child, so
                // that its parts are still collected while its object region is not added twice.
                // Example: for input [S, A], where S is a subparcel with child A, S adds A's
                // region and marks A, then A's own entry is removed from childIds and only its
                // parts are added. For [A, S], A is added directly and S skips it, so A's region
                // appears once either way.
                if (!dictionary.ContainsKey(item.Id))
                {
                    dictionary.Add(item.Id, item);
                }
                else if (childIds.Remove(item.Id))
                {
                    seenAsChild = true;
                }
                else
                {
                    continue;
                }
                // Subparcel items add no region of their own; only their children do.
                if (item.zuName != kiCommonType.ALLZUName.RECORD_PLAN_SUBPARCEL)
                {
                    aldeLia.geomPointItem[] objectPointItemsByScroll = aldeLia.geomPointItem.GetObjectPoints(item.Id, false);
                    if (objectPointItemsByScroll == null)
                    {
                        complete = false;
                    }
                    else if (objectPointItemsByScroll.Length == 0)
                    {
                        complete = false;
                    }
                    else
                    {
                        // The point array is only checked here; GetRegionNew receives the item
                        // itself.
                        allCommonTypeObmen.actObjRegion region = kiCommonType.GeoMapWrapper.GetRegionNew(item, item.Id, item.zuVellenixlNumber);
                        region.Selected = selected;
                        // The region was already added through the parent subparcel.
                        if (!seenAsChild)
                        {
                            listObj.objRegion.Add(region);
                        }
                    }
                }

                kiCommonType.ALLObjPartInfoItem[] partList = item.GetPartList();
                if (partList == null)
                {
                    complete = false;
                }
                else
                {
                    foreach (kiCommonType.ALLObjPartInfoItem part in partList)
                    {
                        aldeLia.geomPointItem[] objectPartPointItemsByScroll = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, false);
                        if ((objectPartPointItemsByScroll != null) && (objectPartPointItemsByScroll.Length != 0))
                        {
                            allCommonTypeObmen.actObjRegion region2 = kiCommonType.GeoMapWrapper.GetRegion(objectPartPointItemsByScroll, part.Id, part.partNumberRecord);
                            region2.Selected = selected;
                            listPart.objRegion.Add(region2);
                        }
                    }
                }
                if (item.zuName == kiCommonType.ALLZUName.RECORD_PLAN_SUBPARCEL)
                {
                    childList = item.GetChildList(false);
                    if (childList == null)
                    {
                        complete = false;
                    }
                    else
                    {
                        foreach (kiCommonType.ALLObjectInfoItem aIObj in childList)
                        {

                            // A child already seen, directly or through another subparcel, is not
                            // added again; childIds marks this one so that a later direct entry
                            // handles only its parts.
                            if (!dictionary.ContainsKey(aIObj.Id))
                            {
                                dictionary.Add(aIObj.Id, aIObj);
                                childIds.Add(aIObj.Id);
                            }
                            else
                            {
                                continue;
                            }

                            aldeLia.geomPointItem[] objectPointItemsByScroll2 = aldeLia.geomPointItem.GetObjectPoints(aIObj.Id, false);


                            if (objectPointItemsByScroll2 != null && objectPointItemsByScroll2.Length != 0)
                            {
                                allCommonTypeObmen.actObjRegion region = kiCommonType.GeoMapWrapper.GetRegion(objectPointItemsByScroll2, aIObj.Id, aIObj.zuVellenixlNumber);
                                region.Selected = selected;
                                listObj.objRegion.Add(region);
                            }
                        }
                    }
                }

            }

            return complete;
        }
    }
}
