/*
 * Combines two dropdowns and two free-text fields into one address editor. The constructor fills
 * ucAdrFO from FO's records. Picking an item there refills ucAdrSB with the SB records found for
 * that item's Id. ID_FO and ID_SB turn the displayed texts back into Ids, and changes in every
 * child field are forwarded through one TextChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    public partial class ucTextAdres : UserControl
    {
        dictFederalOkrug FO;
        dictSubjectRF SB;
        public ucTextAdres()
        {
            InitializeComponent();
            FO = new dictFederalOkrug();
            SB = new dictSubjectRF();
            List<string> lst = new List<string>();
            // Column 0 of each FO record is its display text, and the list keeps the order of
            // FO.Records.
            foreach (recRecord dr in FO.Records)
            {
                lst.Add(dr.Value[0] as string);
            }
            ucAdrFO.Items = lst.ToArray();
        }

        /// <summary>
        /// Raised for edits in any of the four child fields. Sender is the child that changed, not
        /// this control.
        /// </summary>
        public event gkoTextChangedEvent TextChangedEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        public void InitData(long fo, long sb, string home, string korp)
        {
            ucAdrHome.ucTextValue = home;
            ucAdrKorp.ucTextValue = korp;
            ucAdrFO.ucTextValue = FO.GetRecById(fo).Value[0] as string;

            // The ucAdrSB items are rebuilt for fo before its text is set, so sb is picked from a
            // list that matches fo. For fo=3 the lookup key is the string "3", and column 1 of
            // each SB record gives the item text.
            recRecord[] recs =  SB.GetRecByValueArr( fo.ToString());
            List<string> lst = new List<string>();
            foreach (recRecord drv in recs)
            {
                lst.Add(drv.Value[1] as string);
            }
            ucAdrSB.Items = lst.ToArray();
            ucAdrSB.ucTextValue = SB.GetRecById(sb).Value[1] as string;
        }

        /// <summary>
        /// Region only: district and region, home and building left empty.
        /// </summary>
        public void InitData(long fo, long sb)
        {
            InitData(fo, sb, string.Empty, string.Empty);
        }

        private void ucAdrFO_TextSprChangedEvent(object sender, long id, string text)
        {
        }

        private void ucAdrFO_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // The Id is recovered from the displayed text, and ucAdrSB is refilled for it before
            // the change is passed on.
            long id = FO.GetRecByValue(ucAdrFO.ucTextValue).Id;
            recRecord[] recs = SB.GetRecByValueArr(id.ToString());
            List<string> lst = new List<string>();
            foreach (recRecord drv in recs)
            {
                lst.Add(drv.Value[1] as string);
            }
            ucAdrSB.Items = lst.ToArray();
            OnTextChangedEvent(sender, chahged, ok);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        public string ADRHOME
        {
            get
            {
                return ucAdrHome.ucTextValue;
            }
        }

        public string ADRKORP
        {
            get
            {
                return ucAdrKorp.ucTextValue;
            }
        }

        public string ADRFO
        {
            get
            {
                return ucAdrFO.ucTextValue;
            }
        }

        public string ADRSB
        {
            get
            {
                return ucAdrSB.ucTextValue;
            }
        }

        /// <summary>
        /// Looked up again from the displayed text on every read; nothing is stored.
        /// </summary>
        public long ID_FO
        {
            get
            {
                return FO.GetRecByValue(ucAdrFO.ucTextValue).Id;
            }
        }

        public long ID_SB
        {
            get
            {
                return SB.GetRecByValue1(ucAdrSB.ucTextValue).Id;
            }
        }


        /// <summary>
        /// Shared by ucAdrHome, ucAdrKorp and ucAdrSB.
        /// </summary>
        private void ucAdrKorp_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            OnTextChangedEvent(sender, chahged, ok);
        }

    }
}
