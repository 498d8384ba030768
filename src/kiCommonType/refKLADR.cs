/*
 * A user control that edits one address as a set of labelled fields and converts it to and from a
 * single delimited string, plus static helpers that read that string for display and XML export.
 * The string holds fields separated by '#' in the order GetAddress writes them: KLADR code, OKATO
 * code, region, district, city, urban district, soviet, locality, street, three building levels,
 * apartment, other, note, index and an optional FIAS value at position 16, with most place parts
 * stored as "name%type" pairs. SetAddress fills the child controls from such a string and
 * GetAddress rebuilds it, while bDataChangedByUser mutes DataChangedEvent whenever code rather
 * than the user writes the fields. The static methods split the string again on every call and
 * share no state, so they work without a control instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    public partial class refKLADR : UserControl
    {
        /// <summary>
        /// Lists returned by the MSSQLConnections.KLADR lookups; each Fill method replaces exactly
        /// one of them, and each stays null until its Fill method runs while a KLADR connection
        /// exists.
        /// </summary>
        recArrayCODE recRegion = null;
        recArrayCODE recDistrict = null;
        recArrayCODE recCity = null;
        recArrayCODE recLocation = null;
        recArrayCODE recStreet = null;

        /// <summary>
        /// When false, fields still change but cbtb_TextChanged does not raise DataChangedEvent;
        /// ClearAll and SetAddress turn it off around their bulk writes so that listeners only hear
        /// about edits made after loading.
        /// </summary>
        private bool bDataChangedByUser;
        /// <summary>
        /// Raised with this control as sender and a flag taken from tbKLADR.GetOK(), both when any
        /// child field reports a text change while bDataChangedByUser is true and after a FIAS pick
        /// is confirmed.
        /// </summary>
        public event UserDataChangedEventHandler DataChangedEvent;

        public refKLADR()
        {
            InitializeComponent();
            // Set only after InitializeComponent, so while the designer code assigns initial
            // values the field still holds its default false and any change events from those
            // assignments are not passed on to DataChangedEvent.
            bDataChangedByUser = true;
        }

        /// <summary>
        /// Empties every field, including both the name and the type half of each pair and the FIAS
        /// box, without notifying listeners. Afterwards GetAddress returns
        /// "##%#%#%###%#%#%#%#%#%####": 17 fields, with "%" in every pair position and no default
        /// type labels, because the type halves are emptied as well.
        /// </summary>
        public void ClearAll()
        {
            // Turned off first so that the many writes below do not each raise DataChangedEvent.
            bDataChangedByUser = false;
            tbKLADR.ucTextValue = String.Empty;
            tbOKATO.ucTextValue = String.Empty;
            tbRegion.ucTextName = String.Empty;
            tbRegion.ucTextShort = String.Empty;
            tbDistrict.ucTextName = String.Empty;
            tbDistrict.ucTextShort = String.Empty;
            tbCity.ucTextName = String.Empty;
            tbCity.ucTextShort = String.Empty;
            tbLocation.ucTextName = String.Empty;
            tbLocation.ucTextShort = String.Empty;
            tbStreet.ucTextName = String.Empty;
            tbStreet.ucTextName = String.Empty;
            tbUrbanDistrict.ucTextValue = String.Empty;
            tbSoviet.ucTextValue = String.Empty;
            tbIndex.ucTextValue = String.Empty;
            tbLevel1.ucTextShort = tbLevel1.ucTextName = String.Empty;
            tbLevel2.ucTextShort = tbLevel2.ucTextName = String.Empty;
            tbLevel3.ucTextShort = tbLevel3.ucTextName = String.Empty;
            tbApartment.ucTextShort = tbApartment.ucTextName = String.Empty;
            tbOther.ucTextValue = String.Empty;
            tbNote.ucTextValue = String.Empty;
            tbRegion.ucTextShort = string.Empty;
            tbRegion.ucTextName = string.Empty;
            tbDistrict.ucTextShort = string.Empty;
            tbDistrict.ucTextName = string.Empty;
            tbCity.ucTextShort = string.Empty;
            tbCity.ucTextName = string.Empty;
            tbLocation.ucTextShort = string.Empty;
            tbLocation.ucTextName = string.Empty;
            tbStreet.ucTextShort = string.Empty;
            tbStreet.ucTextName = string.Empty;
            ucFIAS.ucTextValue = string.Empty;
            // Set back to true unconditionally, even if it was false when ClearAll began;
            // SetAddress relies on this by switching it off again right after calling ClearAll.
            bDataChangedByUser = true;
        }

        /// <summary>
        /// Loads the region list into recRegion and shows the wait cursor for the duration of the
        /// query; with no KLADR connection it returns at once and leaves the previous list in
        /// place.
        /// </summary>
        public void FillRegion()
        {
            if (MSSQLConnections.KLADR == null)
                return;
            Cursor = Cursors.WaitCursor;
            recRegion = MSSQLConnections.KLADR.FillRegionRec();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes code unchanged to FillArea and stores the returned list in recDistrict; like the
        /// other Fill methods it does nothing when MSSQLConnections.KLADR is null.
        /// </summary>
        public void FillDistrict(int code)
        {
            if (MSSQLConnections.KLADR == null)
                return;
            Cursor = Cursors.WaitCursor;
            recDistrict = MSSQLConnections.KLADR.FillArea(code);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes coder and coded unchanged to the connection's FillCity and keeps the result in
        /// recCity; each Fill method in this group takes one more code than the one before it,
        /// matching the depth of the list it loads.
        /// </summary>
        public void FillCity(int coder, int coded)
        {
            if (MSSQLConnections.KLADR == null)
                return;
            Cursor = Cursors.WaitCursor;
            recCity = MSSQLConnections.KLADR.FillCity(coder,coded);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern with three codes, filling recLocation through FillTownRec.
        /// </summary>
        public void FillLocation(int coder, int coded,int codec)
        {
            if (MSSQLConnections.KLADR == null)
                return;
            Cursor = Cursors.WaitCursor;
            recLocation = MSSQLConnections.KLADR.FillTownRec(coder, coded, codec);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern with four codes, filling recStreet through FillStreetRec.
        /// </summary>
        public void FillStreet(int coder, int coded,int codec,int codel)
        {
            if (MSSQLConnections.KLADR == null)
                return;
            Cursor = Cursors.WaitCursor;
            recStreet = MSSQLConnections.KLADR.FillStreetRec(coder, coded, codec,codel);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The address is shown first and the region list is loaded afterwards; SetAddress does not
        /// read recRegion, so the fields show the address even when FillRegion returns early
        /// because no connection exists.
        /// </summary>
        public void Init(string Address)
        {
            SetAddress(Address);
            FillRegion();
        }

        /// <summary>
        /// Single gate through which every notification passes: it forwards checkdata unchanged,
        /// sends this control as sender whatever sender it was given, and creates a fresh EventArgs
        /// instead of passing on e, which its callers supply as null. The null test on the delegate
        /// stops an invocation when nobody has subscribed.
        /// </summary>
        private void cbtb_TextChanged(object sender, bool checkdata, EventArgs e)
        {
            if (bDataChangedByUser && DataChangedEvent != null)
                DataChangedEvent(this, checkdata, new EventArgs());
        }

        #region СТАТИЧЕСКИЙ ИНТЕРФЕЙС для работы со строковым адресом
        /// <summary>
        /// Exposes the group box caption in the designer's Appearance category, so a host form can
        /// replace the default caption assigned in InitializeComponent without reaching into
        /// gbAddr.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Заголовок")]
        public string TitleText
        {
            get
            {return gbAddr.Text;}
            set
            {gbAddr.Text = value;}
        }
        /// <summary>
        /// Forwards to gbAddr.Font; every child control sets its own Font explicitly in
        /// InitializeComponent, so those explicit values stay in place and the change mainly
        /// affects the caption.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Шрифт заголовока")]
        public Font TitleFont
        {
            get
            { return gbAddr.Font; }
            set
            { gbAddr.Font = value; }
        }
        /// <summary>
        /// Forwards to gbAddr.ForeColor and is listed with the other title properties in the
        /// designer's Appearance category.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Цвет заголовока")]
        public Color TitleColor
        {
            get
            { return gbAddr.ForeColor; }
            set
            {  gbAddr.ForeColor = value; }
        }
        /// <summary>
        /// Собирает полный адрес из полей объекта refKLADR
        /// </summary>
        /// <returns>Полный адрес</returns>
        public string GetAddress()
        {
            string result = string.Empty;
            // Joins the fields in the fixed positional order that SetAddress and every static
            // reader expect, writing each pair as name, '%', type. All fields are always written,
            // so the result has 17 fields with the FIAS value last at index 16; for example, a
            // street named Central of type "ул" becomes "Central%ул" at index 8. Field texts are
            // joined as they are, so a '#' or '%' typed into a field would add a separator and
            // shift every later field when the string is split again.
            result = tbKLADR.ucTextValue + "#" + tbOKATO.ucTextValue + "#"
                + tbRegion.ucTextName + "%" + tbRegion.ucTextShort + "#"
                + tbDistrict.ucTextName + "%" + tbDistrict.ucTextShort + "#"
                + tbCity.ucTextName + "%" + tbCity.ucTextShort + "#"
                + tbUrbanDistrict.ucTextValue + "#" + tbSoviet.ucTextValue + "#"
                + tbLocation.ucTextName + "%" + tbLocation.ucTextShort + "#"
                + tbStreet.ucTextName + "%" + tbStreet.ucTextShort + "#"
                + tbLevel1.ucTextName + "%" + tbLevel1.ucTextShort + "#"
                + tbLevel2.ucTextName + "%" + tbLevel2.ucTextShort + "#"
                + tbLevel3.ucTextName + "%" + tbLevel3.ucTextShort + "#"
                + tbApartment.ucTextName + "%" + tbApartment.ucTextShort + "#"
                + tbOther.ucTextValue + "#" + tbNote.ucTextValue + "#"
                + tbIndex.ucTextValue + "#" + ucFIAS.ucTextValue;
            return result;
        }
        // Разобрать полный адрес
        /// <summary>
        /// Разбирает полный адрес и заполняет этот адрес в объекте refKLADR
        /// </summary>
        /// <param name="Address">Полный адрес</param>
        public void SetAddress(String Address)
        {
            // ClearAll runs first so a 16-field string leaves ucFIAS empty instead of holding the
            // previous address's value. ClearAll sets bDataChangedByUser back to true before it
            // returns, so it is set to false again here and restored after the assignments below.
            ClearAll();
            bDataChangedByUser = false;
            // An empty string is replaced by the 16-field template, in which each pair holds only
            // '%' and the four building and apartment pairs carry default type labels, so after
            // loading, for example, tbLevel1 has an empty name and the short text "д". A null
            // Address is not replaced and fails at Split.
            if (Address == String.Empty)
                Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            // Split keeps empty entries, so "##" at the start yields empty KLADR and OKATO fields
            // rather than dropping them; every index below depends on these empty positions being
            // kept.
            String[] rec = Address.Split(new Char[] { '#' });
            // A string of fewer than 16 fields is swapped for the template, since fields 0 to 15
            // are read unconditionally below. Each pair field must contain '%', or the index
            // lookups throw.
            if (rec.Length < 16)
            {
                Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
                rec = Address.Split(new Char[] { '#' });
            }
            // Fields 0 to 15 are assigned by position, in the same order that GetAddress writes
            // them, so any change to the layout must be made in both methods and in all the static
            // readers.
            tbKLADR.ucTextValue = rec[0];
            tbOKATO.ucTextValue = rec[1];
            // Each pair is split on '%', with lv[0] used as the name and lv[1] as the type, so
            // "Central%ул" gives name "Central" and short text "ул"; any pieces after a second '%'
            // are ignored.
            string[] lv = rec[2].Split(new Char[] {'%'});
            tbRegion.ucTextName = lv[0];
            tbRegion.ucTextShort = lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            tbDistrict.ucTextName = lv[0];
            tbDistrict.ucTextShort = lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            tbCity.ucTextName = lv[0];
            tbCity.ucTextShort = lv[1];
            // Urban district and soviet are plain single-value fields with no type half, so they
            // are copied without splitting.
            tbUrbanDistrict.ucTextValue=rec[5];
            tbSoviet.ucTextValue=rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            tbLocation.ucTextName = lv[0];
            tbLocation.ucTextShort = lv[1];
            lv = rec[8].Split(new Char[] { '%' });
            tbStreet.ucTextName = lv[0];
            tbStreet.ucTextShort = lv[1];
            lv = rec[9].Split(new Char[] { '%' });
            tbLevel1.ucTextName = lv[0];
            tbLevel1.ucTextShort = lv[1];
            lv = rec[10].Split(new Char[] { '%' });
            tbLevel2.ucTextName = lv[0];
            tbLevel2.ucTextShort = lv[1];
            lv = rec[11].Split(new Char[] { '%' });
            tbLevel3.ucTextName = lv[0];
            tbLevel3.ucTextShort = lv[1];
            lv = rec[12].Split(new Char[] { '%' });
            tbApartment.ucTextName = lv[0];
            tbApartment.ucTextShort = lv[1];
            tbOther.ucTextValue=rec[13];
            tbNote.ucTextValue=rec[14];
            tbIndex.ucTextValue = rec[15];
            // Field 16 is read only when it is present, so both 16-field strings without FIAS and
            // the 17-field strings from GetAddress load; any fields after index 16 are ignored.
            if (rec.Length > 16) ucFIAS.ucTextValue = rec[16];
            // Restored only after every field has been written, so SetAddress raises no
            // DataChangedEvent for its own writes and only later edits are reported.
            bDataChangedByUser = true;
        }
        /// <summary>
        /// Корректное представление в ячейках таблиц
        /// </summary>
        public static string GetAdressView(string Address)
        {
            string result = string.Empty;

            // An empty address becomes the template, which formats to an empty result because
            // every name half is empty; a null address is not replaced and fails at Split.
            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            // A string with no '#' at all gets a suffix that puts the whole original text into the
            // KLADR field and "-" into the note field. Because a non-empty note replaces the final
            // result, such input is shown as "-".
            if (Address.Split(new Char[] { '#' }).Length == 1)
                Address = Address+@"##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
            // The parsing below indexes fields 2 to 12 directly, so apart from the no-'#' case
            // above, input needs at least 13 fields or an IndexOutOfRangeException is thrown.
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            // Region and district are shown as name, space and type ("North%р-н" gives "North
            // р-н"), while city, locality, street, levels and apartment are shown as type, dot and
            // name ("Central%ул" gives "ул.Central"). A part with an empty name is left out
            // whatever its type, and a part with a non-empty name must contain '%' or reading
            // lv[1] throws.
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            // Only level 1 checks that its pair has a type half, so a level-1 value written
            // without '%' is skipped instead of throwing.
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1.Length > 1)
                if (lv1[0] != string.Empty)
                    Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            // The apartment type "машино-место" is joined to the number with a space rather than a
            // dot: "7%машино-место" gives "машино-место 7", while "12%кв" gives "кв.12".
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            // Fields 13 to 15 are optional only in this method; the other view methods index them
            // directly and therefore need all 16 fields.
            string Other = rec.Length > 13 ? rec[13] : "";
            string Note = rec.Length > 14 ? rec[14] : "";
            string Index = rec.Length > 15 ? rec[15] : "";

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            if (Other.Trim() != string.Empty) result += Other + ", ";
            if (Note.Trim() != string.Empty) result += Note + ", ";
            // Removes the trailing separator: "A, B, " becomes "A, B," after trimming spaces and
            // then "A, B" after trimming commas. An address with no non-empty parts stays an empty
            // string.
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });
            //если есть поле Примечание (если есть, то выдаем ИМЕННО его)
            if (Note != string.Empty) result = Note;

            return result;
        }
        /// <summary>
        /// Same formatting as GetAdressView but with the postal index placed first, for example
        /// "123456, North р-н, ул.Central". It has no no-'#' fallback and no length guards, so
        /// input must split into at least 16 fields, and a non-empty note still replaces the whole
        /// text, index included.
        /// </summary>
        public static string GetAdressViewKPT(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1.Length > 1)
                if (lv1[0] != string.Empty)
                    Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            // The index field is copied as stored, without any check, and comes before the region.
            if (Index.Trim() != string.Empty) result += Index + ", ";
            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            if (Other.Trim() != string.Empty) result += Other + ", ";
            if (Note.Trim() != string.Empty) result += Note + ", ";
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });
            //если есть поле Примечание (если есть, то выдаем ИМЕННО его)
            if (Note != string.Empty) result = Note;

            return result;
        }
        /// <summary>
        /// Корректное представление в ячейках - но без индекса (для грида там пойдет в колонку следующую)
        /// </summary>
        public static string GetAdressViewOnly(string Address)
        {
            // Each Address is split fresh and parsed with the same rules as GetAdressView; fields
            // 13 to 15 are indexed directly, so fewer than 16 fields throws.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1.Length > 1)
                if (lv1[0] != string.Empty)
                    Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            // Here the note is appended as the last part instead of replacing the text, and the
            // Other field is not included; for example, a street "Central%ул" and the note "N"
            // give "ул.Central, N".
            if (Note.Trim() != string.Empty) result += Note + ", ";
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            return result;
        }
        /// <summary>
        /// Formats the same parts as GetAdressViewOnly, without Other or the index, but a note that
        /// is not blank replaces the assembled text entirely.
        /// </summary>
        public static string GetAdressViewOnlyKPT(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1.Length > 1)
                if (lv1[0] != string.Empty)
                    Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            //если есть поле Примечание (если есть, то выдаем ИМЕННО его)
            if (Note.Trim() != string.Empty) result = Note + ", ";
            // When the note replaced the text just above, it was stored as "Note, ", so this trim
            // leaves exactly the note text. A note of only spaces fails the Trim test and does not
            // replace anything, unlike GetAdressView, which compares the untrimmed note with the
            // empty string.
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            return result;
        }
        /// <summary>
        /// Представление - но только по документам!!!
        /// </summary>
        public static string GetAdressViewOther(string Address)
        {
            string result = string.Empty;

            // Even though only the Other field is returned, every pair below is still parsed, so
            // input must meet the same field count and '%' rules as the other view methods or it
            // throws.
            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1.Length > 1)
                if (lv1[0] != string.Empty)
                    Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";

            result = string.Empty;
            // The return value is the Other field alone, with trailing spaces and commas removed;
            // an Other field of only spaces yields an empty string.
            if (Other.Trim() != string.Empty) result = Other;

            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            return result;
        }

        /// <summary>
        /// Returns field 16 when the string has more than 16 fields and an empty string otherwise,
        /// so the 16-field template gives ""; trailing spaces and then commas are removed from the
        /// value.
        /// </summary>
        public static string GetAdressViewFIAS(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
           
            result = string.Empty;
            if (rec.Length > 16) result = rec[16];
            
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });
            return result;
        }
        /// <summary>
        /// Представление в рамках только регистрации
        /// </summary>
        public static string GetAdressViewNotNote(string Address,
            out string subject, out string raion, out string gorod, out string np, out string street,
            out string dom, out string korp, out string stroen, out string kv, out string inoe, out string note)
        {
            // Builds the region-to-apartment text like GetAdressView but ends it with Other and
            // never lets the note replace it; the note is returned only through the note out
            // parameter. Unlike GetAdressView, level 1 has no '%' guard and fields 13 to 15 are
            // required.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1[0] != string.Empty)
                Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            // Other is appended without a separator; when it is blank the ", " left by the last
            // part is removed by the trim on the next line.
            if (Other.Trim() != string.Empty) result += Other;
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });
            // The out parameters receive the display-formatted pieces, such as "ул.Central" or
            // "д.5", not the raw name and type halves; a part with an empty name comes back as an
            // empty string.
            subject = Region; raion = District; gorod = City; np = Location; street = Street;
            dom = Level1; korp = Level2; stroen = Level3; kv = Apartment;
            inoe = Other; note = Note;

            return result;
        }
        /// <summary>
        /// Представление в рамках только регистрации
        /// </summary>
        public static string GetAdressViewNotNoteOther(string Address,
           out string inoe, out string note)
        {
            // Same region-to-apartment text as GetAdressViewNotNote but without Other in the
            // result; Other and the note are returned only through the out parameters.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1[0] != string.Empty)
                Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            inoe = Other; note = Note;

            return result;
        }
        /// <summary>
        /// Представление в рамках только регистрации
        /// </summary>
        public static string GetAdressViewNotNoteOtherGar(string Address,
           out string inoe, out string note)
        {
            // Same as GetAdressViewNotNoteOther, except that the FIAS field, when present, is
            // appended after the apartment.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1[0] != string.Empty)
                Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            // Field 16 is appended as stored, directly after the ", " of the last part; with a
            // 16-field string nothing is added and the trailing separator is trimmed on the next
            // line.
            if (rec.Length > 16) result += rec[16];
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            inoe = Other; note = Note;

            return result;
        }
        /// <summary>
        /// Представление в рамках только регистрации
        /// </summary>
        public static string GetAdressViewOut(string Address,
            out string index,
            out string subject, out string raion, out string gorod, out string np, out string street,
            out string dom, out string korp, out string stroen, out string kv, out string inoe, out string note)
        {
            // Same result text as GetAdressViewNotNote, with the postal index as an additional out
            // parameter; all fields up to index 15 must be present.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            string[] lv = rec[2].Split(new Char[] { '%' });
            string Region = string.Empty;
            if (lv[0] != string.Empty)
                Region = lv[0] + " " + lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            string District = string.Empty;
            if (lv[0] != string.Empty)
                District = lv[0] + " " + lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            string City = string.Empty;
            if (lv[0] != string.Empty)
                City = lv[1] + "." + lv[0];
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            lv = rec[7].Split(new Char[] { '%' });
            string Location = string.Empty;
            if (lv[0] != string.Empty)
                Location = lv[1] + "." + lv[0];
            lv = rec[8].Split(new Char[] { '%' });
            string Street = string.Empty;
            if (lv[0] != string.Empty)
                Street = lv[1] + "." + lv[0];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            if (lv1[0] != string.Empty)
                Level1 = lv1[1] + "." + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + "." + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + "." + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + (lv4[1] == "машино-место" ? " " : ".") + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            if (Other.Trim() != string.Empty) result += Other;
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });

            // The formatted pieces are copied out unchanged, and index receives field 15 as
            // stored.
            subject = Region; raion = District; gorod = City; np = Location; street = Street;
            dom = Level1; korp = Level2; stroen = Level3; kv = Apartment;
            inoe = Other; note = Note; index = Index;

            return result;
        }
        public static string GetAdressViewOutFull(string Address,
            out string subject, out string tsubject, out string raion, out string traion, out string gorod, out string tgorod,
            out string np, out string tnp, out string street, out string tstreet,
            out string dom, out string tdom, out string korp, out string tkorp,
            out string stroen, out string tstroen, out string kv, out string tkv, out string inoe)
        {
            
            // Returns the raw name half and type half of each pair separately (street "Central"
            // and tstreet "ул" for "Central%ул"), plus the Other field; the return value itself is
            // always an empty string, so callers read the data only from the out parameters.
            subject = string.Empty;tsubject = string.Empty;
            raion = string.Empty;traion = string.Empty; 
            gorod = string.Empty;tgorod = string.Empty;
            np = string.Empty;tnp = string.Empty;
            street = string.Empty;tstreet = string.Empty;
            dom = string.Empty;tdom = string.Empty;
            korp = string.Empty;tkorp = string.Empty;
            stroen = string.Empty;tstroen = string.Empty;
            kv = string.Empty;tkv = string.Empty;
            inoe = string.Empty;
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
           
            // There is no empty-name check here, so lv[1] is read for every pair: each of these
            // fields must contain '%', and an empty field without it throws.
            string[] lv = rec[2].Split(new Char[] { '%' });
            subject = lv[0]; tsubject = lv[1];
            lv = rec[3].Split(new Char[] { '%' });
            raion = lv[0]; traion = lv[1];
            lv = rec[4].Split(new Char[] { '%' });
            gorod = lv[0]; tgorod = lv[1];
            lv = rec[7].Split(new Char[] { '%' });
            np = lv[0]; tnp = lv[1];
            lv = rec[8].Split(new Char[] { '%' });
            street = lv[0]; tstreet = lv[1];
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            dom = lv1[0]; tdom = lv1[1];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            korp = lv2[0]; tkorp = lv2[1];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            stroen = lv3[0]; tstroen = lv3[1];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            kv = lv4[0]; tkv = lv4[1];
            // Urban district, soviet, note and index are not returned by this method.
            inoe = rec[13];
            
            return result;
        }
        /// <summary>
        /// Получить адрес старого образца
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом старого образца</returns>
        public static string GetAdressViewOLD(string Address)
        {
            // Formats the address in a different style from GetAdressView and, like GetAdressView,
            // lets a non-empty note replace everything; fields up to index 15 must be present.
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string KLADR = rec[0];
            string OKATO = rec[1];
            // Replacing '%' with a space gives "name type" for these five parts, and TrimEnd with
            // an empty array trims trailing whitespace, so "Central%" becomes "Central". A part
            // with an empty name but a type, such as "%ул", still appears, as " ул" with a leading
            // space.
            string Region = rec[2].Replace("%", " ").TrimEnd(new Char[] { });
            string District = rec[3].Replace("%", " ").TrimEnd(new Char[] { });
            string City = rec[4].Replace("%", " ").TrimEnd(new Char[] { });
            string UrbanDistrict = rec[5];
            string Soviet = rec[6];
            string Location = rec[7].Replace("%", " ").TrimEnd(new Char[] { });
            string Street = rec[8].Replace("%", " ").TrimEnd(new Char[] { });
            string[] lv1 = rec[9].Split(new Char[] { '%' });
            string Level1 = string.Empty;
            // Levels and apartment are written as type, space and name ("5%д" gives "д 5"), and
            // the apartment has no special case for the parking-space type.
            if (lv1[0] != string.Empty)
                Level1 = lv1[1] + " " + lv1[0];
            string[] lv2 = rec[10].Split(new Char[] { '%' });
            string Level2 = string.Empty;
            if (lv2[0] != string.Empty)
                Level2 = lv2[1] + " " + lv2[0];
            string[] lv3 = rec[11].Split(new Char[] { '%' });
            string Level3 = string.Empty;
            if (lv3[0] != string.Empty)
                Level3 = lv3[1] + " " + lv3[0];
            string[] lv4 = rec[12].Split(new Char[] { '%' });
            string Apartment = string.Empty;
            if (lv4[0] != string.Empty)
                Apartment = lv4[1] + " " + lv4[0];
            string Other = rec[13];
            string Note = rec[14];
            string Index = rec[15];

            if (Region.Trim() != string.Empty) result += Region + ", ";
            if (District.Trim() != string.Empty) result += District + ", ";
            if (City.Trim() != string.Empty) result += City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) result += UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) result += Soviet + ", ";
            if (Location.Trim() != string.Empty) result += Location + ", ";
            if (Street.Trim() != string.Empty) result += Street + ", ";
            if (Level1.Trim() != string.Empty) result += Level1 + ", ";
            if (Level2.Trim() != string.Empty) result += Level2 + ", ";
            if (Level3.Trim() != string.Empty) result += Level3 + ", ";
            if (Apartment.Trim() != string.Empty) result += Apartment + ", ";
            if (Other.Trim() != string.Empty) result += Other + ", ";
            if (Note.Trim() != string.Empty) result += Note + ", ";
            result = result.TrimEnd(new Char[] { ' ' }).TrimEnd(new Char[] { ',' });
            //если есть поле Примечание (если есть, то выдаем ИМЕННО его)
            if (Note != string.Empty) result = Note;

            return result;
        }

        /// <summary>
        /// Returns the first two characters of the KLADR field, for example "77" from
        /// "7700000000000#...", or an empty string when that field is shorter than two characters.
        /// </summary>
        public static string XMLRegionCodeKPT2(string Address, string defstr)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Split always returns at least one element, so rec[0] exists for any non-null input.
            if (rec[0].Length > 1)
            {
                result = rec[0].Substring(0, 2);                
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Takes the first two characters of the KLADR field; when that field is shorter, it falls
        /// back to the first two characters of defstr, and when defstr is also shorter than two
        /// characters, to the literal "98". For example, KLADR "" with defstr "50" returns "50".
        /// </summary>
        public static string XMLRegionCode(string Address, string defstr)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            if (rec[0].Length > 1)
            {
                result = rec[0].Substring(0, 2);
            }
            else
            {
                if (defstr.Length > 1)
                {
                    result = defstr.Substring(0, 2);
                }
                else
                    result = "98";
            }

            return result;
        }

        /// <summary>
        /// Same fallback chain as XMLRegionCode, but a code taken from the KLADR field is remapped
        /// afterwards; codes taken from defstr or the literal fallback are returned unchanged.
        /// </summary>
        public static string XMLRegionCodeMP9(string Address, string defstr)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            if (rec[0].Length > 1)
            {
                result = rec[0].Substring(0, 2);
                // "90" becomes "96", and "94" and "95" are swapped; the else-if stops a freshly
                // swapped "95" from being turned back into "94", and a "96" produced from "90"
                // matches neither test.
                if (result == "90") result = "96";
                if (result == "94") result = "95";
                else if (result == "95") result = "94";
            }
            else
            {
                if (defstr.Length > 1)
                {
                    result = defstr.Substring(0, 2);
                }
                else
                    result = "98";
            }

            return result;
        }
        
        /// <summary>
        /// Получить КЛАДР по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом КЛАДР</returns>
        public static string XMLKLADR(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Field 0 as stored, possibly empty; no minimum field count applies, because Split
            // always returns at least one element.
            result = rec[0];

            return result;
        }
        public static string XMLFIAS(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            result = string.Empty;
            // Empty for any string with 16 fields or fewer, including the template used for empty
            // input.
            if (rec.Length > 16) result = rec[16];

            return result;
        }
        /// <summary>
        /// Получить ОКАТО по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом ОКАТО</returns>
        public static string XMLOKATO(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Needs at least two fields; a non-empty string with no '#' throws here.
            result = rec[1];

            return result;
        }
        /// <summary>
        /// Получить адрес регион по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом регион</returns>
        public static KLADRLevel XMLRegion(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[2].Split(new Char[] { '%' });
            // The type comes from the part after '%' and the name from the part before it; the
            // field must contain '%', or reading lv[1] throws even when the field is empty.
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес район по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом район</returns>
        public static KLADRLevel XMLDistrict(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[3].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес город по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом город</returns>
        public static KLADRLevel XMLCity(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[4].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес- район гор. по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом адрес- район гор.</returns>
        public static KLADRLevel XMLUrbanDistrict(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // The urban district is stored without a type, so the fixed type "р-н" is attached
            // here, and the name is field 5 as stored; GetElementXMLName later skips it when the
            // name is empty.
            result.TypeLevel = "р-н";
            result.NameLevel = rec[5];

            return result;
        }
        /// <summary>
        /// Получить сельский совет по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом сельский совет</returns>
        public static KLADRLevel XMLSoviet(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // The soviet field likewise has no stored type, so the fixed type "с/с" is attached to
            // field 6.
            result.TypeLevel = "с/с";
            result.NameLevel = rec[6];

            return result;
        }
        /// <summary>
        /// Получить адрес населенный пункт по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом насел. пункт</returns>
        public static KLADRLevel XMLLocation(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[7].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес улица по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом улица</returns>
        public static KLADRLevel XMLStreet(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[8].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес уровня1(дом) по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (дом)</returns>
        public static KLADRLevel XMLLevel1(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[9].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес уровня2(корп) по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (корп)</returns>
        public static KLADRLevel XMLLevel2(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[10].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес уровня3(строение) по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (строение)</returns>
        public static KLADRLevel XMLLevel3(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[11].Split(new Char[] { '%' });
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес (дом) по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (дом)</returns>
        public static KLADRLevel XMLLevel1KP5(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[9].Split(new Char[] { '%' });
            // The KP5 variants shorten "корп" to "к" inside the type by substring replacement, so
            // "корп" anywhere in the type text is shortened; names are left untouched.
            result.TypeLevel = lv[1].Replace("корп","к");
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес  по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (корп)</returns>
        public static KLADRLevel XMLLevel2KP5(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[10].Split(new Char[] { '%' });
            result.TypeLevel = lv[1].Replace("корп", "к");
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес  по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (строение)</returns>
        public static KLADRLevel XMLLevel3KP5(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[11].Split(new Char[] { '%' });
            result.TypeLevel = lv[1].Replace("корп", "к");
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить адрес уровня4(квартира) по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес текстом (квартира)</returns>
        public static KLADRLevel XMLApartment(string Address)
        {
            KLADRLevel result = new KLADRLevel();

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            string[] lv = rec[12].Split(new Char[] { '%' });
            // Reads field 12, the apartment pair, with the same '%' requirement as the other level
            // readers.
            result.TypeLevel = lv[1];
            result.NameLevel = lv[0];

            return result;
        }
        /// <summary>
        /// Получить доп информацию по адресу
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Доп информация</returns>
        public static string XMLOther(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Field 13; input needs at least 14 fields.
            result = rec[13];

            return result;
        }
        /// <summary>
        /// Получить доп информацию по адресу, добавляет рф по необходимости
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Доп информация</returns>
        public static string XMLOtherRF(string Address, bool place)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            result = rec[13];

            // When place is true, the country name is prefixed: an empty Other gives the country
            // name alone, and "X" gives the country name, a comma and "X"; when place is false,
            // field 13 is returned unchanged.
            if (place)
            {
                if (string.IsNullOrEmpty(result))
                    result = "Российская Федерация";
                else
                    result = "Российская Федерация, " + result;
            }

            return result;
        }
        public static string XMLNote(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Field 14, the note; input needs at least 15 fields.
            result = rec[14];

            return result;
        }
        public static string XMLIndex(string Address)
        {
            string result = string.Empty;

            if (Address == string.Empty) Address = @"##%#%#%###%#%#%д#%корп#%строен#%кв###";
            String[] rec = Address.Split(new Char[] { '#' });
            // Field 15, the postal index; input needs all 16 fields.
            result = rec[15];

            return result;
        }
        /// <summary>
        /// XML выдачи адреса в формате 4.02 (5.0.2)
        /// </summary>
        public static string GetElementXMLName(KLADRLevel element, string name)
        {
            // Builds a self-closing element with Name and Type attributes, escaping both values
            // with SecurityElement.Escape, which replaces <, >, &, quotes and apostrophes; the
            // element name is inserted as given. For example, the street pair "Central%ул" with
            // name "Street" gives <Street Name="Central" Type="ул"/>. It returns "" when the level
            // reports isEmptyName, so callers can concatenate the result without a check.
            string result = string.Empty;
            if (!element.isEmptyName)
            {
                result="<"+name+" Name=\""+System.Security.SecurityElement.Escape(element.NameLevel)+"\" Type=\""+System.Security.SecurityElement.Escape(element.TypeLevel)+"\"/>";
            }
            return result;
        }
        /// <summary>
        /// XML выдачи адреса в формате 4.02 (5.0.2)
        /// </summary>
        public static string GetElementXMLValue(KLADRLevel element, string name)
        {
            // Same as GetElementXMLName but with the attributes Type and then Value, the form used
            // for building levels and the apartment: level 1 "5%д" gives <Level1 Type="д"
            // Value="5"/>.
            string result = string.Empty;
            if (!element.isEmptyName)
            {
                result = "<" + name + " Type=\"" + System.Security.SecurityElement.Escape(element.TypeLevel) + "\" Value=\"" + System.Security.SecurityElement.Escape(element.NameLevel) + "\"/>";
            }
            return result;
        }
        public static void AddAttribute(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode xn, String name, String value, Boolean notnull)
        {
            // The attribute is created by xmlFile and appended to xn, so xn must belong to the
            // same XmlDocument; an attribute with the same name already on xn is replaced by the
            // append.
            System.Xml.XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }
        public static void AddAttributeIfNotEmpty(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode xn, String name, String value)
        {
            // Adds the attribute only when value is neither null nor empty; the single & evaluates
            // both comparisons, but neither of them throws for null.
            if (value != null & value != string.Empty)
            {
                System.Xml.XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                xa.Value = value;
            }
        }
        public static void GetElementXMLName(KLADRLevel element, string name, ref System.Xml.XmlNode nLocation, System.Xml.XmlDocument xmlFile)
        {
            if (!element.isEmptyName)
            {
                // Creates the element with the adrInp6 prefix in the address namespace, writes
                // Name and then Type, and appends it to nLocation; nothing is added when the
                // level's name is empty. XmlDocument escapes attribute values when it is saved, so
                // no manual escaping is needed here.
                System.Xml.XmlNode nsld1 = xmlFile.CreateElement("adrInp6", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(xmlFile, nsld1, "Name", element.NameLevel, true);
                AddAttribute(xmlFile, nsld1, "Type", element.TypeLevel, true);
                nLocation.AppendChild(nsld1);
            }
        }
        public static void GetElementXMLValue(KLADRLevel element, string name, ref System.Xml.XmlNode nLocation, System.Xml.XmlDocument xmlFile)
        {
            if (!element.isEmptyName)
            {
                // Same as the overload above but with Type then Value attributes, matching the
                // string version of GetElementXMLValue.
                System.Xml.XmlNode nsld1 = xmlFile.CreateElement("adrInp6", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(xmlFile, nsld1, "Type", element.TypeLevel, true);
                AddAttribute(xmlFile, nsld1, "Value", element.NameLevel, true);
                nLocation.AppendChild(nsld1);
            }
        }
        /// <summary>
        /// Получить адрес по адресу в формате XML
        /// </summary>
        /// <param name="Address">Адрес</param>
        /// <returns>Адрес по адресу в формате XML</returns>
        public static string XMLAdress(string Address)
        {
            // Emits a flat run of sibling elements with no wrapping root, in a fixed order: OKATO,
            // KLADR, PostalCode, Region, the place levels, the building levels, apartment, Other
            // and Note. Empty values produce no element; codes and index are inserted unescaped,
            // while Other and Note are escaped. Each helper call splits the address again, so the
            // input must have all 16 fields.
            string result = string.Empty;

            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            // Because the default is empty, a KLADR field shorter than two characters makes
            // XMLRegionCode return its literal fallback, so the Region element is written for
            // every address.
            string Region = XMLRegionCode(Address, "");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);

            if (OKATO != string.Empty) result += "<OKATO>" + OKATO + "</OKATO>";
            if (KLADR != string.Empty) result += "<KLADR>" + KLADR + "</KLADR>";
            if (Index != string.Empty) result += "<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty) result += "<Region>" + Region + "</Region>";
            result += GetElementXMLName(XMLDistrict(Address), "District");
            result += GetElementXMLName(XMLCity(Address), "City");
            result += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            result += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            result += GetElementXMLName(XMLLocation(Address), "Locality");
            result += GetElementXMLName(XMLStreet(Address), "Street");
            result += GetElementXMLValue(XMLLevel1(Address), "Level1");
            result += GetElementXMLValue(XMLLevel2(Address), "Level2");
            result += GetElementXMLValue(XMLLevel3(Address), "Level3");
            result += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other != string.Empty) result += "<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";
            if (Note != string.Empty) result += "<Note>" + System.Security.SecurityElement.Escape(Note) + "</Note>";

            return result;
        }
        /// <summary>
        /// Emits the same element sequence as XMLAdress, minus the OKATO and KLADR elements; it
        /// starts at PostalCode.
        /// </summary>
        public static string XMLAdressTP_v7(string Address)
        {
            string result = string.Empty;

            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address, "");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);

            if (Index != string.Empty) result += "<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty) result += "<Region>" + Region + "</Region>";
            result += GetElementXMLName(XMLDistrict(Address), "District");
            result += GetElementXMLName(XMLCity(Address), "City");
            result += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            result += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            result += GetElementXMLName(XMLLocation(Address), "Locality");
            result += GetElementXMLName(XMLStreet(Address), "Street");
            result += GetElementXMLValue(XMLLevel1(Address), "Level1");
            result += GetElementXMLValue(XMLLevel2(Address), "Level2");
            result += GetElementXMLValue(XMLLevel3(Address), "Level3");
            result += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other != string.Empty) result += "<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";
            if (Note != string.Empty) result += "<Note>" + System.Security.SecurityElement.Escape(Note) + "</Note>";

            return result;
        }
        /// <summary>
        /// Emits the same element sequence as XMLAdress, minus the Note element; it ends at Other.
        /// </summary>
        public static string XMLAdress_v6(string Address)
        {
            string result = string.Empty;

            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address, "");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);

            if (OKATO != string.Empty) result += "<OKATO>" + OKATO + "</OKATO>";
            if (KLADR != string.Empty) result += "<KLADR>" + KLADR + "</KLADR>";
            if (Index != string.Empty) result += "<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty) result += "<Region>" + Region + "</Region>";
            result += GetElementXMLName(XMLDistrict(Address), "District");
            result += GetElementXMLName(XMLCity(Address), "City");
            result += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            result += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            result += GetElementXMLName(XMLLocation(Address), "Locality");
            result += GetElementXMLName(XMLStreet(Address), "Street");
            result += GetElementXMLValue(XMLLevel1(Address), "Level1");
            result += GetElementXMLValue(XMLLevel2(Address), "Level2");
            result += GetElementXMLValue(XMLLevel3(Address), "Level3");
            result += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other != string.Empty) result += "<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";

            return result;
        }
        /// <summary>
        /// Builds the same elements as DOM nodes, appending them directly to nLocation, with every
        /// node in the adrInp6 namespace. Each simple node is created first and appended only when
        /// its text is non-empty, and no Note element is produced. InnerText is escaped by
        /// XmlDocument when the document is saved.
        /// </summary>
        public static void XMLAdress_vKP5(string Address, ref System.Xml.XmlNode nLocation, System.Xml.XmlDocument xmlFile)
        {
            string result = string.Empty;

            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address, "");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);

            System.Xml.XmlNode nsld = xmlFile.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nsld.InnerText = OKATO;
            if (OKATO != string.Empty) nLocation.AppendChild(nsld);
            System.Xml.XmlNode nsld1 = xmlFile.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nsld1.InnerText = KLADR;
            if (KLADR != string.Empty) nLocation.AppendChild(nsld1);
            System.Xml.XmlNode nsld2 = xmlFile.CreateElement("adrInp6", "PostalCode", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nsld2.InnerText = Index;
            if (Index != string.Empty) nLocation.AppendChild(nsld2);
            System.Xml.XmlNode nsld3 = xmlFile.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nsld3.InnerText = Region;
            if (Region != string.Empty) nLocation.AppendChild(nsld3);
            GetElementXMLName(XMLDistrict(Address), "District", ref nLocation, xmlFile);
            GetElementXMLName(XMLCity(Address), "City", ref nLocation, xmlFile);
            GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict", ref nLocation, xmlFile);
            GetElementXMLName(XMLSoviet(Address), "SovietVillage", ref nLocation, xmlFile);
            GetElementXMLName(XMLLocation(Address), "Locality", ref nLocation, xmlFile);
            GetElementXMLName(XMLStreet(Address), "Street", ref nLocation, xmlFile);
            // Levels 1 to 3 read from a copy of the address in which "%корп#" becomes "%к#";
            // because the pattern includes the closing '#', only a type that is exactly "корп" is
            // shortened, so "3%корп" gives Type "к".
            GetElementXMLValue(XMLLevel1(Address.Replace("%корп#", "%к#")), "Level1", ref nLocation, xmlFile);
            GetElementXMLValue(XMLLevel2(Address.Replace("%корп#", "%к#")), "Level2", ref nLocation, xmlFile);
            GetElementXMLValue(XMLLevel3(Address.Replace("%корп#", "%к#")), "Level3", ref nLocation, xmlFile);
            GetElementXMLValue(XMLApartment(Address), "Apartment", ref nLocation, xmlFile);
            System.Xml.XmlNode nsld4 = xmlFile.CreateElement("adrInp6", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
            nsld4.InnerText = Other;
            if (Other != string.Empty) nLocation.AppendChild(nsld4);
        }

        #endregion

        private void tbRegion_TextSprCODEChangedEvent(object sender, string code, string text)
        {
        }

        private void tbRegion_TextSprClearEvent(object sender)
        {
        }

        private void tbDistrict_TextSprClearEvent(object sender)
        {
        }

        private void tbDistrict_TextSprCODEChangedEvent(object sender, string code, string text)
        {
        }

        /// <summary>
        /// Shared handler for every child field's TextChangedEvent, wired in InitializeComponent;
        /// it reports tbKLADR.GetOK() rather than the status of the field that changed, so
        /// listeners always receive the KLADR field's result.
        /// </summary>
        private void tb_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            cbtb_TextChanged(sender, tbKLADR.GetOK(), null);
        }

        /// <summary>
        /// Reduces the control to the upper address levels: it hides and empties street, building
        /// levels, apartment, other and note, then takes panel5, panel6 and the two text rows out
        /// of the group box. GetAddress still writes every field afterwards, with those parts
        /// empty, for example "%" for the street pair.
        /// </summary>
        public void SetKartaPlan()
        {
            // AutoSize is switched off while rows are removed and switched on again at the end, so
            // the group's size is worked out again from the rows that remain.
            gbAddr.AutoSize = false;
            tbNote.Visible = false;
            tbOther.Visible = false;
            tbStreet.Visible = false;
            tbLevel1.Visible = false;
            tbLevel2.Visible = false;
            tbLevel3.Visible = false;
            tbApartment.Visible = false;
            tbNote.ucTextValue = String.Empty;
            tbOther.ucTextValue = String.Empty;
            tbStreet.ucTextName = string.Empty;
            tbStreet.ucTextShort = string.Empty;
            tbLevel1.ucTextShort = tbLevel1.ucTextName = String.Empty;
            tbLevel2.ucTextShort = tbLevel2.ucTextName = String.Empty;
            tbLevel3.ucTextShort = tbLevel3.ucTextName = String.Empty;
            tbApartment.ucTextShort = tbApartment.ucTextName = String.Empty;
            // tbSoviet is moved out of panel5 before panel5 is removed, which keeps it visible on
            // the urban-district row in panel4, still docked right as set in InitializeComponent;
            // tbUrbanDistrict then fills the rest of that row.
            tbSoviet.Parent = panel4;
            tbUrbanDistrict.Dock = DockStyle.Fill;
            // 60 matches the label width used by tbRegion, tbCity, tbStreet and tbKLADR in the
            // left column.
            tbUrbanDistrict.ucWidthLabel= 60;
            panel5.Visible = false;
            panel6.Visible = false;
            panel5.BringToFront();
            gbAddr.Controls.Remove(panel5);
            gbAddr.Controls.Remove(panel6);
            gbAddr.Controls.Remove(tbNote);
            gbAddr.Controls.Remove(tbOther);
            gbAddr.AutoSize = true;
        }

        /// <summary>
        /// Opens the frmFIAS picker and, only when it closes with OK, overwrites the fields from
        /// the picked data: stead goes to level 1, house to level 2, block to level 3, flat to the
        /// apartment, and city_district_with_type to the plain urban district field. Soviet, other
        /// and note are not touched and keep their earlier values.
        /// </summary>
        private void ucFIAS_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // The picker receives the current address formatted by GetAdressView, so when a note
            // is present it receives the note text instead of the assembled address; the second
            // argument is true when an apartment name is filled in.
            frmFIAS frm = new frmFIAS(GetAdressView(this.GetAddress()), !string.IsNullOrEmpty(tbApartment.ucTextName));
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ucFIAS.ucTextValue = frm.FIAS.data.fias_id;
                this.tbKLADR.ucTextValue = frm.FIAS.data.getKLADR();
                this.tbOKATO.ucTextValue = frm.FIAS.data.okato;
                this.tbRegion.ucTextName = frm.FIAS.data.region;
                this.tbRegion.ucTextShort = frm.FIAS.data.region_type;
                this.tbDistrict.ucTextName = frm.FIAS.data.area;
                this.tbDistrict.ucTextShort = frm.FIAS.data.area_type;
                this.tbCity.ucTextName = frm.FIAS.data.city;
                this.tbCity.ucTextShort = frm.FIAS.data.city_type;
                this.tbLocation.ucTextName = frm.FIAS.data.settlement;
                this.tbLocation.ucTextShort = frm.FIAS.data.settlement_type;
                this.tbStreet.ucTextName = frm.FIAS.data.street;
                this.tbStreet.ucTextShort = frm.FIAS.data.street_type;
                this.tbUrbanDistrict.ucTextValue = frm.FIAS.data.city_district_with_type;
                this.tbIndex.ucTextValue = frm.FIAS.data.postal_code;
                this.tbLevel1.ucTextName = frm.FIAS.data.stead;
                this.tbLevel1.ucTextShort = frm.FIAS.data.stead_type;
                this.tbLevel2.ucTextName = frm.FIAS.data.house;
                this.tbLevel2.ucTextShort = frm.FIAS.data.house_type;
                this.tbLevel3.ucTextName = frm.FIAS.data.block;
                this.tbLevel3.ucTextShort = frm.FIAS.data.block_type;
                this.tbApartment.ucTextName = frm.FIAS.data.flat;
                this.tbApartment.ucTextShort = frm.FIAS.data.flat_type;
                // After all fields are set, one explicit notification is raised; like any other,
                // it is dropped while bDataChangedByUser is false.
                cbtb_TextChanged(sender, tbKLADR.GetOK(), null);
            }
        }

        private void ucFIAS_TextKeyEnterEvent(object sender, KeyEventArgs e)
        {
            // Enter in the FIAS box opens the same picker; passing a null sender does no harm,
            // because cbtb_TextChanged always raises the event with this control as sender.
            if (e.KeyCode == Keys.Return)
                ucFIAS_TextSprCODEChangedEvent(null, string.Empty, string.Empty);
        }
    }
}
