/*
 * Bundles a contribution record with its subject, a company name and an optional company, and
 * orders such items by displayed name, then by address.
 */
using System;
using System.Collections.Generic;

namespace soltaRix
{
    public class objPdfSchetItem : IComparer<objPdfSchetItem>
    {
        public objSUBJECT_VZNOS vznos;
        public objSUBJECT subject;
        public string compname;
        public objCOMPANY comp;
        public objPdfSchetItem( objSUBJECT_VZNOS _vznos, objSUBJECT _subject, string _compname ,objCOMPANY _comp)
        {
            vznos=_vznos;
            subject=_subject;
            compname=_compname;
            comp = _comp;
        }

        /// <summary>
        /// Uses the company's NAME and ADRES when comp is set, otherwise the subject's
        /// ToString(false) and its contact's CONT_ADRKORP, and falls back to address order when the
        /// names are equal. Each call looks up the contacts of both subjects even when company
        /// values replace them, and compname plays no part in the ordering.
        /// </summary>
        int IComparer<objPdfSchetItem>.Compare(objPdfSchetItem oii1, objPdfSchetItem oii2)
        {
            String fio = oii1.subject.ToString(false);
            objSUBJECT_CONT curcont = objSUBJECT_CONT.GetContBySub( oii1.subject.ID );
            String addr = curcont.CONT_ADRKORP;

            if (oii1.comp != null) 
                fio = oii1.comp.NAME;

            if (oii1.comp != null)
                addr = oii1.comp.ADRES;

            String fio1 = oii2.subject.ToString(false);
            objSUBJECT_CONT curcont1 = objSUBJECT_CONT.GetContBySub(oii2.subject.ID);
            String addr1 = curcont1.CONT_ADRKORP;

            if (oii2.comp != null)
                fio1 = oii2.comp.NAME;

            if (oii2.comp != null)
                addr1 = oii2.comp.ADRES;

            if(fio == fio1)
                return addr.CompareTo(addr1);
            else
                return fio.CompareTo(fio1);

        }
    }



}
