/*
 * Builds land-parcel notices in a DOCX document, one per distinct neighbouring owner whose
 * agreement is still needed. It reads the executor's contact details and the parcel's number and
 * address, then walks the parcel's points and segments to collect the cadastral numbers, owner
 * names and owner addresses of adjoining parcels. The numbers are joined into one comma-separated
 * string, and DOCX_IzvZU prints a notice for each owner. Section breaks separate the notices, with
 * an optional break after the last one.
 */
namespace norviVo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Novacode;
    using System.Drawing;
    using kiCommonType;
    using aldeLia;
    using norviVo.Properties;
    public partial class PrintDOCXParcel
    {

        /// <summary>
        /// Извещение о земельном участке
        /// </summary>
        /// <param name="document">документ</param>
        /// <param name="objsel">земельный участок</param>
        /// <param name="exec">исполнитель</param>
        /// <param name="dateend"></param>
        /// <param name="breakpage">разрыв раздела после последнего извещения</param>
        /// <returns></returns>
        public bool DOCX_PrintIzvZUMP(DocX document, ALLObjectInfoItem objsel, itUserItem exec, DateTime dateend,
                                    bool breakpage)
        {          
            int countpage = 0;
            string fio_vipolnitel, kval_vipolnitel, attestat_vipolnitel, email_vipolnitel, telephone_vipolnitel,
                   cn_zu, adres_zu, adres_vipolnitel, cn_sog, name_zakazchik, adres_sg, otv_ispolnitel;

            fio_vipolnitel = objsel.FileParent.GetKIFIO(exec.Id);
            kval_vipolnitel = objsel.FileParent.GetKIPodpisShortName(exec.Id);
            attestat_vipolnitel = objsel.FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            email_vipolnitel = objsel.FileParent.GetKIEmail(exec.Id);
            telephone_vipolnitel = objsel.FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            cn_zu = objsel.zuVellenixlNumber;
            adres_zu = objsel.zuAddressView;
            adres_vipolnitel = objsel.FileParent.GetKIAdres(exec.Id, exec.ParentSubject);
            // The responsible-executor text comes from the file's customer subject, not from the
            // executor passed in.
            otv_ispolnitel = itSubjectItem.GetSubject(objsel.FileParent.flCustomerId).descIzvAll;
            // The name and address lists are always appended together, so the same index refers to
            // one owner's name and address.
            List<string> lstKNSog = new List<string>();
            List<string> lstNAMESog = new List<string>();
            List<string> lstADRESSog = new List<string>();
            lstKNSog.Clear();
            lstNAMESog.Clear();
            lstADRESSog.Clear();
            foreach (geomPointItem pp in objsel.Points)
            {
                // Adjacency records for a point count only when the point has a pntUtPointId
                // greater than zero.
                ALLSmegZUInfoItem[] sni = ALLSmegZUInfoItem.GetList(objsel.FileParent, (int)pp.Id, ALLSmegZUParentType.Point);
                foreach (ALLSmegZUInfoItem sn in sni)
                {
                    // Numbers and names are deduplicated separately. An owner listed on several
                    // records keeps the address of the first record seen.
                    if (!lstKNSog.Contains(sn.smegKn) && pp.pntUtPointId > 0)
                        lstKNSog.Add(sn.smegKn);
                    if (!lstNAMESog.Contains(sn.OwnerName) && pp.pntUtPointId > 0)
                    {
                        lstNAMESog.Add(sn.OwnerName);
                        lstADRESSog.Add(sn.OwnerAdres);
                    }
                }
            }
            // Records linked to segments count only when the segment's agreement state is not
            // Agree.
            foreach (geomSegmentItem sg in objsel.Segments)
            {
                ALLSmegZUInfoItem[] sni = ALLSmegZUInfoItem.GetList(objsel.FileParent, (int)sg.segId, ALLSmegZUParentType.Segment);
                foreach (ALLSmegZUInfoItem sn in sni)
                {
                    if (!lstKNSog.Contains(sn.smegKn) && sg.segAgree != geomSegmentAgreeInfo.Agree)
                        lstKNSog.Add(sn.smegKn);
                    if (!lstNAMESog.Contains(sn.OwnerName) && sg.segAgree != geomSegmentAgreeInfo.Agree)
                    {
                        lstNAMESog.Add(sn.OwnerName);
                        lstADRESSog.Add(sn.OwnerAdres);
                    }
                }
            }

            cn_sog = "";
            string sdelimeter = "";
            // The numbers are joined in the order they were found. For example, ["A","B"] becomes
            // "A, B", and an empty list leaves cn_sog as "".
            for (int num_sog = 1; num_sog <= lstKNSog.Count; num_sog++)
            {
                cn_sog = cn_sog + sdelimeter + lstKNSog[num_sog - 1];
                sdelimeter = ", ";
            }

            #region Печать извещения о земельном участке
            // With no owners, nothing is printed and the method still returns true.
            if (lstNAMESog.Count > 0)
            {
                for (int num_sog = 1; num_sog <= lstNAMESog.Count; num_sog++)
                {
                    name_zakazchik = lstNAMESog[num_sog - 1];
                    adres_sg = lstADRESSog[num_sog - 1];

                    // Every notice gets the same full list of adjoining numbers, and only the
                    // owner name and address change between notices.
                    DOCX_IzvZU(document, null, adres_zu, adres_vipolnitel, fio_vipolnitel, cn_zu, cn_sog,
                            otv_ispolnitel, kval_vipolnitel, attestat_vipolnitel, email_vipolnitel, telephone_vipolnitel,
                            name_zakazchik, adres_sg);

                    // For example, with three owners and breakpage false, breaks follow the first
                    // two notices only. With breakpage true, the third notice is also followed by
                    // a break.
                    if (num_sog < lstNAMESog.Count | breakpage) document.InsertSectionBreak(true);
                }                   
            }
            #endregion

            countpage++;
            // The result is true on every path.
            return true;
        }
    }
}
