using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Xml;

namespace kiCommonType
{
    public partial class refKLADROld : UserControl
    {

        /// <summary>
        /// Raised only from cbtb_TextChanged, after a typed edit or after a picker dialog closes
        /// with a new choice. Listeners get this control as sender and checkdata set to true.
        /// Nothing is raised while bDataChangedByUser is false.
        /// </summary>
        public event UserDataChangedEventHandler DataChangedEvent;

        /// <summary>
        /// When false, cbtb_TextChanged drops the notification. ClearAll lowers the flag only for
        /// its own resets and raises it again at its end, so later assignments run with
        /// notifications enabled, including the ones SetAddress makes right after calling ClearAll.
        /// </summary>
        bool
            bDataChangedByUser;
        /// <summary>
        /// Cached lookup lists for the five picker levels. Each list is replaced by its Fill method
        /// and passed to frmSprCODE as the choices. They stay null until loaded, and a Fill method
        /// that finds no KLADR connection returns early, leaving the previous list (possibly still
        /// null) in place.
        /// </summary>
        recArrayCODE
            recRegion = null,
            recDistrict = null,
            recCity = null,
            recLocation = null,
            recStreet = null;

        #region Инициализация

        /// <summary>
        /// Builds the child controls and turns change notification on. The address fields start
        /// with the designer values, and recRegion stays null until FillRegion runs, usually
        /// through Init.
        /// </summary>
        public refKLADROld()
        {
            InitializeComponent();
            bDataChangedByUser = true;
        }

        /// <summary>
        /// Resets every displayed value, code, name and short type to the empty string, including
        /// KLADR, OKATO and the FIAS id. The ucTextLabel of the three building-level combo boxes
        /// and the apartment box is not touched, so a chosen type such as "д" or "кв" survives and
        /// GetAddress writes it back.
        /// </summary>
        public void ClearAll()
        {
            // Lowered so these programmatic resets do not reach DataChangedEvent through
            // cbtb_TextChanged.
            bDataChangedByUser = false;

            this.tbKLADR.ucTextValue = string.Empty;
            this.tbOKATO.ucTextValue = string.Empty;

            this.tbRegion.ucTextValue = string.Empty;
            this.tbRegion.ucCODE = string.Empty;
            this.tbDistrict.ucTextValue = string.Empty;
            this.tbDistrict.ucCODE = string.Empty;
            this.tbCity.ucTextValue = string.Empty;
            this.tbCity.ucCODE = string.Empty;
            this.tbLocation.ucTextValue = string.Empty;
            this.tbLocation.ucCODE = string.Empty;
            this.tbStreet.ucTextValue = string.Empty;
            this.tbStreet.ucCODE = string.Empty;
            this.tbUrbanDistrict.ucTextValue = string.Empty;
            this.tbSoviet.ucTextValue = string.Empty;

            this.tbIndex.ucTextValue = string.Empty;

            this.tbLevel1.ucTextValue = string.Empty;
            this.tbLevel2.ucTextValue = string.Empty;
            this.tbLevel3.ucTextValue = string.Empty;
            this.tbApartment.ucTextValue = string.Empty;
            this.tbOther.ucTextValue = string.Empty;
            this.tbNote.ucTextValue = string.Empty;

            // GetAddress writes name and short type for the picker levels, not the displayed text,
            // so these must be cleared as well or the old parts would reappear in the packed
            // string.
            this.tbRegion.ucTextShort = string.Empty;
            this.tbRegion.ucTextName = string.Empty;
            this.tbDistrict.ucTextShort = string.Empty;
            this.tbDistrict.ucTextName = string.Empty;
            this.tbCity.ucTextShort = string.Empty;
            this.tbCity.ucTextName = string.Empty;
            this.tbLocation.ucTextShort = string.Empty;
            this.tbLocation.ucTextName = string.Empty;
            this.tbStreet.ucTextShort = string.Empty;
            this.tbStreet.ucTextName = string.Empty;

            this.ucFIAS.ucTextValue = string.Empty;


            // Restored here, so code that runs after ClearAll, such as the remainder of
            // SetAddress, does so with notifications enabled.
            bDataChangedByUser = true;
        }

        /// <summary>
        /// Loads the region list into recRegion. The region picker uses this list and never reloads
        /// it, so FillRegion must run before the user opens that picker. Init takes care of this.
        /// </summary>
        public void FillRegion()
        {
            // Without a KLADR connection the method returns before changing the cursor or the
            // cached list.
            if (MSSQLConnections.KLADR == null) return;
            // The wait cursor covers only the query and is set back to the default as soon as the
            // call returns.
            this.Cursor = Cursors.WaitCursor;
            recRegion = MSSQLConnections.KLADR.FillRegionRec();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the districts of one region into recDistrict. code is the integer form of
        /// tbRegion.ucCODE; the district picker passes 0 when no region is chosen.
        /// </summary>
        public void FillDistrict(int code)
        {
            if (MSSQLConnections.KLADR == null) return;
            this.Cursor = Cursors.WaitCursor;
            recDistrict = MSSQLConnections.KLADR.FillArea(code);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the cities for a region and district pair into recCity. Each argument is the
        /// integer form of the parent level's ucCODE, or 0 when that level is empty.
        /// </summary>
        public void FillCity(int coder, int coded)
        {
            if (MSSQLConnections.KLADR == null) return;
            this.Cursor = Cursors.WaitCursor;
            recCity = MSSQLConnections.KLADR.FillCity(coder, coded);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the settlements under a region, district and city into recLocation. The settlement
        /// picker passes 0 for any parent level that has no code.
        /// </summary>
        public void FillLocation(int coder, int coded, int codec)
        {
            if (MSSQLConnections.KLADR == null) return;
            this.Cursor = Cursors.WaitCursor;
            recLocation = MSSQLConnections.KLADR.FillTownRec(coder, coded, codec);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the streets for the full four-level parent path into recStreet. The street picker
        /// calls this each time it opens, so whenever a connection exists the list follows the
        /// parents currently selected.
        /// </summary>
        public void FillStreet(int coder, int coded, int codec, int codel)
        {
            if (MSSQLConnections.KLADR == null) return;
            this.Cursor = Cursors.WaitCursor;
            recStreet = MSSQLConnections.KLADR.FillStreetRec(coder, coded, codec, codel);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unpacks the address before loading regions. If SetAddress throws on a malformed string,
        /// FillRegion is skipped and recRegion keeps its previous value.
        /// </summary>
        public void Init(string Address)
        {
            SetAddress(Address);
            FillRegion();
        }

        /// <summary>
        /// Every handler in this class reports a change through here. The incoming sender and e are
        /// not forwarded: listeners receive this control and a new EventArgs, and checkdata is
        /// passed through unchanged.
        /// </summary>
        private void cbtb_TextChanged(object sender, bool checkdata, EventArgs e)
        {
            // Two checks are needed: the flag mutes programmatic updates, and the null check
            // covers a control that has no subscribers.
            if (bDataChangedByUser)
                if (DataChangedEvent != null)
                    DataChangedEvent(this, checkdata, new EventArgs());
        }
        #endregion
        /// <summary>
        /// Packs the controls into seventeen '#'-separated fields in the order listed below. The
        /// picker levels write ucTextName and ucTextShort joined by '%', not the displayed text.
        /// The building levels and apartment write their number, then '%', then the combo box's
        /// ucTextLabel as the type. For example, street name "Лесная" with short type "ул" and
        /// house "5" labelled "д" produce "...#Лесная%ул#5%д#..." in positions 8 and 9.
        /// </summary>
        public string GetAddress()
        {
            string st = string.Empty;
                                                   // внутренний формат адреса:
                                                   // 0 KLADR#1 OKATO#2 Регион_Имя%Регион_Тип#3 Район_Имя%Район_Тип#4 Город_Имя%Город_Тип#5 Махра_вверх#6 Совет_вверх#7 НасПункт_Имя%НасПункт_Тип#8 Улица_Имя%Улица_Тип
                                                   // 9 Уровень1_Номер%Уровень1_Тип#10 Уровень2_Номер%Уровень2_Тип#11 Уровень3_Номер%Уровень3_Тип#12 Квартира_Номер%Квартира_Тип
                                                   // 13 Местонахождение_строка_в_документах#14 Комментарии#15 Индекс#16 Идентификатор ФИАС
            st = tbKLADR.ucTextValue + "#" + tbOKATO.ucTextValue + "#" + tbRegion.ucTextName + "%" + tbRegion.ucTextShort + "#" + tbDistrict.ucTextName + "%" + tbDistrict.ucTextShort + "#" + tbCity.ucTextName + "%" + tbCity.ucTextShort + "#" + tbUrbanDistrict.ucTextValue + "#" +
                 tbSoviet.ucTextValue + "#" + tbLocation.ucTextName + "%" + tbLocation.ucTextShort + "#" + tbStreet.ucTextName + "%" + tbStreet.ucTextShort + "#" + tbLevel1.ucTextValue + "%" + tbLevel1.ucTextLabel +
                 "#" + tbLevel2.ucTextValue + "%" + tbLevel2.ucTextLabel + "#" + tbLevel3.ucTextValue + "%" + tbLevel3.ucTextLabel + "#" + tbApartment.ucTextValue + "%" + tbApartment.ucTextLabel + "#" + tbOther.ucTextValue + "#" +
                 tbNote.ucTextValue + "#" + tbIndex.ucTextValue + "#" + ucFIAS.ucTextValue;
            // The result is never empty: with every control cleared it still holds sixteen '#' and
            // nine '%' separators.
            return st;
        }

        /// <summary>
        /// Fills every field from an internal string. An empty string, or one with fewer than 16
        /// '#'-separated fields, is replaced by the default template. The template has 16 fields
        /// and no FIAS field. Fields 2–4 and 7–12 must each contain '%', otherwise indexing [1]
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void SetAddress(string Address)
        {
            // Starts from a clean state, so fields the string does not carry end up empty instead
            // of keeping earlier values. The main example is the FIAS id when only sixteen fields
            // arrive.
            ClearAll();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";

            // Split keeps empty entries, so consecutive '#' still take up positions and each index
            // always maps to the same field.
            string[] vAddress = Address.Split('#');
            // A string with more than sixteen fields is accepted as it is. Beyond the first
            // sixteen, only index 16 is read.
            if (vAddress.Length < 16)
            {
                Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
                vAddress = Address.Split('#');
            }
            this.tbKLADR.ucTextValue = vAddress[0];
            this.tbOKATO.ucTextValue = vAddress[1];

            // Splitting on '%' gives the name first and the short type second. If a part holds
            // more than one '%', only the first two pieces reach ucTextName and ucTextShort, while
            // the displayed value turns every '%' into a space.
            string[] vAddress1 = vAddress[2].Split('%');
            this.tbRegion.ucTextName = vAddress1[0];
            this.tbRegion.ucTextShort = vAddress1[1];
            // The displayed text is name and type joined by a space and right-trimmed. "Лесная%ул"
            // shows as "Лесная ул", and a bare "%" from the template shows as an empty string.
            this.tbRegion.ucTextValue = vAddress[2].Replace("%", " ").TrimEnd();

            vAddress1 = vAddress[3].Split('%');
            this.tbDistrict.ucTextName = vAddress1[0];
            this.tbDistrict.ucTextShort = vAddress1[1];
            this.tbDistrict.ucTextValue = vAddress[3].Replace("%", " ").TrimEnd();

            vAddress1 = vAddress[4].Split('%');
            this.tbCity.ucTextName = vAddress1[0];
            this.tbCity.ucTextShort = vAddress1[1];
            this.tbCity.ucTextValue = vAddress[4].Replace("%", " ").TrimEnd();

            // Urban district and soviet are single free-text fields: they have no '%' part and no
            // code.
            this.tbUrbanDistrict.ucTextValue = vAddress[5];
            this.tbSoviet.ucTextValue = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            this.tbLocation.ucTextName = vAddress1[0];
            this.tbLocation.ucTextShort = vAddress1[1];
            this.tbLocation.ucTextValue = vAddress[7].Replace("%", " ").TrimEnd();

            vAddress1 = vAddress[8].Split('%');
            this.tbStreet.ucTextName = vAddress1[0];
            this.tbStreet.ucTextShort = vAddress1[1];
            this.tbStreet.ucTextValue = vAddress[8].Replace("%", " ").TrimEnd();

            // For the building levels and the apartment, the second piece goes to ucTextLabel,
            // which is the caption GetAddress reads back as the type, so a round trip keeps the
            // chosen type.
            vAddress1 = vAddress[9].Split('%');
            this.tbLevel1.ucTextValue = vAddress1[0];
            this.tbLevel1.ucTextLabel = vAddress1[1];

            vAddress1 = vAddress[10].Split('%');
            this.tbLevel2.ucTextValue = vAddress1[0];
            this.tbLevel2.ucTextLabel = vAddress1[1];

            vAddress1 = vAddress[11].Split('%');
            this.tbLevel3.ucTextValue = vAddress1[0];
            this.tbLevel3.ucTextLabel = vAddress1[1];

            vAddress1 = vAddress[12].Split('%');
            this.tbApartment.ucTextValue = vAddress1[0];
            this.tbApartment.ucTextLabel = vAddress1[1];

            this.tbOther.ucTextValue = vAddress[13];
            this.tbNote.ucTextValue = vAddress[14];
            this.tbIndex.ucTextValue = vAddress[15];
            // Only a string with a seventeenth field sets the FIAS id. A sixteen-field string
            // leaves the empty value that ClearAll set.
            if (vAddress.Length>16)
              this.ucFIAS.ucTextValue = vAddress[16];

            // The codes of the picker levels are not stored in the packed address. They are
            // rebuilt here from the KLADR field.
            string s = vAddress[0];
            // All codes are reset first, so a KLADR field of any length other than 13, 14 or 17,
            // including the empty one, leaves every level without a code.
            this.tbRegion.ucCODE = string.Empty;
            this.tbDistrict.ucCODE = string.Empty;
            this.tbCity.ucCODE = string.Empty;
            this.tbLocation.ucCODE = string.Empty;
            this.tbStreet.ucCODE = string.Empty;


            // A 13-character code splits into 2 digits of region, then 3 each of district, city
            // and settlement. The last two characters are not read and no street code is set. Each
            // piece is parsed as an integer, which drops leading zeros: "7700100000000" gives
            // region "77", district "1", city "0" and settlement "0". A piece that is not digits
            // makes Convert.ToInt32 throw FormatException.
            if (s.Length == 13)
            {
                this.tbRegion.ucCODE = Convert.ToInt32(s.Substring(0, 2)).ToString();
                this.tbDistrict.ucCODE = Convert.ToInt32(s.Substring(2, 3)).ToString();
                this.tbCity.ucCODE = Convert.ToInt32(s.Substring(5, 3)).ToString();
                this.tbLocation.ucCODE = Convert.ToInt32(s.Substring(8, 3)).ToString();
            }
            else if (s.Length == 17)
            {
                // A 17-character code adds a 4-digit street code starting at offset 11; the final
                // two characters are ignored. GetKLADR produces this form when a street is chosen.
                this.tbRegion.ucCODE = Convert.ToInt32(s.Substring(0, 2)).ToString();
                this.tbDistrict.ucCODE = Convert.ToInt32(s.Substring(2, 3)).ToString();
                this.tbCity.ucCODE = Convert.ToInt32(s.Substring(5, 3)).ToString();
                this.tbLocation.ucCODE = Convert.ToInt32(s.Substring(8, 3)).ToString();
                this.tbStreet.ucCODE = Convert.ToInt32(s.Substring(11, 4)).ToString();
            }
            else if (s.Length == 14)
            {
                // A 14-character code reads a 3-digit street code at offset 11 instead of four
                // digits.
                this.tbRegion.ucCODE = Convert.ToInt32(s.Substring(0, 2)).ToString();
                this.tbDistrict.ucCODE = Convert.ToInt32(s.Substring(2, 3)).ToString();
                this.tbCity.ucCODE = Convert.ToInt32(s.Substring(5, 3)).ToString();
                this.tbLocation.ucCODE = Convert.ToInt32(s.Substring(8, 3)).ToString();
                this.tbStreet.ucCODE = Convert.ToInt32(s.Substring(11, 3)).ToString();
            }
        }

        /// <summary>
        /// Turns a packed address into one comma-separated display line, running from region
        /// through district, city, urban district, soviet, settlement, street, building levels and
        /// apartment to the free-text description and the note. Empty parts are skipped. Region and
        /// district print as "name type", for example "Name%обл" becomes "Name обл"; the lower
        /// levels print as "type.name", for example "Лесная%ул" becomes "ул.Лесная".
        /// </summary>
        public static string GetAdressView(string Address)
        {
            string st = string.Empty;
            // An empty string is replaced by the template. Every name in the template is empty, so
            // the method returns an empty string.
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            // Text with no '#' at all is kept as field 0, and the template is appended with "-" in
            // the note position. Input "abc" therefore splits into sixteen fields, with "abc" in
            // field 0 and "-" in field 14, and because the note wins below, the method returns
            // "-".
            if (Address.Split('#').Length == 1) Address = Address + "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            // A part counts as present only when its name is non-empty, so a type without a name
            // is dropped. A non-empty part with no '%' has no index 1, and the lookup throws
            // IndexOutOfRangeException.
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            // City, settlement, street and the building levels put the type first and join it with
            // a dot and no space: "Name%г" becomes "г.Name".
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            // Only level 1 checks that a '%' piece exists. A bare number in field 9 with no type
            // is dropped here instead of throwing.
            if (vLevel1.Length > 1)
                if (vLevel1[0] != string.Empty)
                    Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            // Fields 13 to 15 fall back to "" when the string is shorter, but fields 0 to 12 are
            // still read directly above, so the string needs at least thirteen fields.
            string Other = vAddress.Length > 13 ? vAddress[13] : "";
            string Note = vAddress.Length > 14 ? vAddress[14] : ""; 
            string Index = vAddress.Length > 15 ? vAddress[15] : "";

            // Every present part is followed by ", ", and the trailing separator is removed once
            // the line is complete. Parts made only of spaces are left out.
            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            if (Other.Trim() != string.Empty) st = st + Other + ", ";
            if (Note.Trim() != string.Empty) st = st + Note + ", ";

            // TrimEnd(' ') followed by TrimEnd(',') removes the final ", ": "ул.Лесная, д.5, "
            // becomes "ул.Лесная, д.5".
            st = st.TrimEnd(' ').TrimEnd(',');
            // A non-empty note replaces everything built above, so the note alone is shown as the
            // address. A note made only of spaces was skipped by the Trim check above, but it
            // still wins here because this test does not trim.
            if (Note != string.Empty)
                st = Note;

            return st;
        }

        /// <summary>
        /// Follows the display rules of GetAdressView but puts the postal index (field 15) first,
        /// giving for example "123456, Name обл, г.Name, ...". It has no special case for text
        /// without '#' and reads fields 13 to 15 directly, so the string needs all sixteen fields.
        /// A non-empty note still replaces the result.
        /// </summary>
        public static string GetAdressViewKPT(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1.Length > 1)
                if (vLevel1[0] != string.Empty)
                    Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            // The index leads the line here. The other display methods in this class do not print
            // it.
            if (Index.Trim() != string.Empty) st = st + Index + ", ";
            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            if (Other.Trim() != string.Empty) st = st + Other + ", ";
            if (Note.Trim() != string.Empty) st = st + Note + ", ";

            st = st.TrimEnd(' ').TrimEnd(',');
            if (Note != string.Empty)
                st = Note;

            return st;
        }

        /// <summary>
        /// Builds a display line without the free-text description (field 13) and without the note
        /// override. When a note is present it is simply appended after the apartment as the last
        /// part. Fields 0 to 15 must all exist.
        /// </summary>
        public static string GetAdressViewOnly(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1.Length > 1)
                if (vLevel1[0] != string.Empty)
                    Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            // The note is the final part here; Other is not included.
            if (Note.Trim() != string.Empty) st = st + Note + ", ";

            st = st.TrimEnd(' ').TrimEnd(',');

            return st;
        }

        /// <summary>
        /// Builds the same parts as GetAdressViewOnly, but a non-empty note replaces everything
        /// gathered before it, so the result is either the hierarchy text or the note alone.
        /// Neither Other nor the index is printed.
        /// </summary>
        public static string GetAdressViewOnlyKPT(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1.Length > 1)
                if (vLevel1[0] != string.Empty)
                    Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            // This is an assignment, not an append: hierarchy "г.Name, ул.Лесная, " with note
            // "Text" becomes "Text, ", which the trim below turns into "Text".
            if (Note.Trim() != string.Empty) st = Note + ", ";

            st = st.TrimEnd(' ').TrimEnd(',');
            return st;
        }

        /// <summary>
        /// Returns only the free-text description from field 13, with trailing spaces and commas
        /// trimmed. An empty or whitespace-only description gives an empty string. The string must
        /// still contain the '%' parts up to field 12 that the shared parsing reads.
        /// </summary>
        public static string GetAdressViewOther(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1.Length > 1)
                if (vLevel1[0] != string.Empty)
                    Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";

            st = string.Empty;
            // A description that is only whitespace fails the Trim check, so the result stays "".
            if (Other.Trim() != string.Empty) st = Other;
            st = st.TrimEnd(' ').TrimEnd(',');

            return st;
        }

        /// <summary>
        /// Returns the FIAS id from field 16, or an empty string when there are sixteen fields or
        /// fewer, which includes the template used for empty input. No '%' parsing takes place, so
        /// any string is accepted.
        /// </summary>
        public static string GetAdressViewFIAS(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = string.Empty;
            if (vAddress.Length > 16)
                st = vAddress[16];
            st = st.TrimEnd(' ').TrimEnd(',');
            return st;
        }

        /// <summary>
        /// Builds the display line without the note and without the note override, ending with
        /// Other, and also returns the formatted parts through out parameters. subject receives the
        /// region as "name type", gorod the city as "type.name", kv the formatted apartment, and
        /// inoe and note the raw free-text fields. Level 1 has no length check here, so a non-empty
        /// field 9 without '%' throws.
        /// </summary>
        public static string GetAdressViewNotNote(string Address, out string subject, out string raion, out string gorod,
           out string np, out string street, out string dom, out string korp, out string stroen, out string kv, out string inoe, out string note)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1[0] != string.Empty)
                Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            // Other is appended without a following ", ", so the trim leaves it intact:
            // "ул.Лесная, д.5, " plus "рядом" gives "ул.Лесная, д.5, рядом".
            if (Other.Trim() != string.Empty) st += Other;

            st = st.TrimEnd(' ').TrimEnd(',');

            // The out values are the formatted parts, each empty when its name was empty. Urban
            // district, soviet and the index have no out parameter.
            subject = Region;
            raion = District;
            gorod = City;
            np = Location;
            street = Street;
            dom = Level1;
            korp = Level2;
            stroen = Level3;
            kv = Apartment;
            inoe = Other;
            note = Note;

            return st;
        }

        /// <summary>
        /// Builds a hierarchy-only display line that contains neither Other nor the note. Both are
        /// returned raw through inoe and note so the caller can place them separately. Level 1
        /// reads its type without a length check, as in GetAdressViewNotNote.
        /// </summary>
        public static string GetAdressViewNotNoteOther(string Address, out string inoe, out string note)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1[0] != string.Empty)
                Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";

            st = st.TrimEnd(' ').TrimEnd(',');

            inoe = Other;
            note = Note;

            return st;
        }

        /// <summary>
        /// Returns the same string as GetAdressViewNotNote, the hierarchy plus Other without the
        /// note, and also returns field 15 as stored through an extra out parameter, index.
        /// </summary>
        public static string GetAdressViewOut(string Address, out string index, out string subject, out string raion, out string gorod,
                   out string np, out string street, out string dom, out string korp, out string stroen, out string kv, out string inoe, out string note)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];

            string[] vAddress1 = vAddress[2].Split('%');
            string Region = string.Empty;
            if (vAddress1[0] != string.Empty)
                Region = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            string District = string.Empty;
            if (vAddress1[0] != string.Empty)
                District = vAddress1[0] + " " + vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            string City = string.Empty;
            if (vAddress1[0] != string.Empty)
                City = vAddress1[1] + "." + vAddress1[0];

            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];

            vAddress1 = vAddress[7].Split('%');
            string Location = string.Empty;
            if (vAddress1[0] != string.Empty)
                Location = vAddress1[1] + "." + vAddress1[0];

            vAddress1 = vAddress[8].Split('%');
            string Street = string.Empty;
            if (vAddress1[0] != string.Empty)
                Street = vAddress1[1] + "." + vAddress1[0];

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1[0] != string.Empty)
                Level1 = vLevel1[1] + "." + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + "." + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + "." + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + (vApartment[1] == "машино-место" ? " " : ".") + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            if (Other.Trim() != string.Empty) st = st + Other;

            st = st.TrimEnd(' ').TrimEnd(',');

            subject = Region;
            raion = District;
            gorod = City;
            np = Location;
            street = Street;
            dom = Level1;
            korp = Level2;
            stroen = Level3;
            kv = Apartment;
            inoe = Other;
            note = Note;
            index = Index;

            return st;
        }

        /// <summary>
        /// Splits the packed string into raw name and type pairs for region, district, city,
        /// settlement, street, the three building levels and the apartment, with no formatting or
        /// trimming: "Лесная%ул" gives street "Лесная" and tstreet "ул". Urban district, soviet,
        /// note and index are not returned. The method always returns an empty string; the results
        /// come back only through the out parameters.
        /// </summary>
        public static string GetAdressViewOutFull(string Address, 
            out string subject,out string tsubject,
            out string raion, out string traion,
            out string gorod, out string tgorod,
            out string np, out string tnp,
            out string street, out string tstreet,
            out string dom, out string tdom,
            out string korp, out string tkorp,
            out string stroen,out string tstroen,
            out string kv, out string tkv, out string inoe)
        {
            subject = string.Empty;
            tsubject = string.Empty;
            raion = string.Empty;
            traion = string.Empty;
            gorod = string.Empty;
            tgorod= string.Empty;
            np= string.Empty;
            tnp= string.Empty;
            street= string.Empty;
            tstreet= string.Empty;
            dom = string.Empty;
            tdom= string.Empty;
            korp= string.Empty;
            tkorp= string.Empty;
            stroen= string.Empty;
            tstroen= string.Empty;
            kv= string.Empty;
            tkv= string.Empty;
            inoe = string.Empty;

            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            // Fields 0, 1, 5, 6, 14 and 15 are not read; every '%' part from field 2 to 12 must
            // contain the separator.
            string[] vAddress = Address.Split('#');


            string[] vAddress1 = vAddress[2].Split('%');
            subject = vAddress1[0];
            tsubject = vAddress1[1];

            vAddress1 = vAddress[3].Split('%');
            raion = vAddress1[0];
            traion = vAddress1[1];

            vAddress1 = vAddress[4].Split('%');
            gorod = vAddress1[0];
            tgorod = vAddress1[1];

            vAddress1 = vAddress[7].Split('%');
            np = vAddress1[0];
            tnp = vAddress1[1];

            vAddress1 = vAddress[8].Split('%');
            street = vAddress1[0];
            tstreet = vAddress1[1];

            string[] vLevel1 = vAddress[9].Split('%');
            dom = vLevel1[0];
            tdom = vLevel1[1];

            string[] vLevel2 = vAddress[10].Split('%');
            korp = vLevel2[0];
            tkorp = vLevel2[1];

            string[] vLevel3 = vAddress[11].Split('%');
            stroen = vLevel3[0];
            tstroen = vLevel3[1];

            string[] vApartment = vAddress[12].Split('%');
            kv = vApartment[0];
            tkv = vApartment[1];

            inoe = vAddress[13];

            return "";
        }

        /// <summary>
        /// A display line variant that keeps the stored order of each part. Region to street print
        /// as "name type" by replacing '%' with a space, and the building levels and apartment
        /// print as "type number" joined by a space, so "Лесная%ул" shows as "Лесная ул" and "5%д"
        /// as "д 5". Other and the note are appended, and a non-empty note again replaces the whole
        /// result.
        /// </summary>
        public static string GetAdressViewOLD(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string KLADR = vAddress[0];
            string OKATO = vAddress[1];
            // Replace followed by TrimEnd turns an empty "%" into "", so an unset level is skipped
            // when the line is built.
            string Region = vAddress[2].Replace("%", " ").TrimEnd();
            string District = vAddress[3].Replace("%", " ").TrimEnd();
            string City = vAddress[4].Replace("%", " ").TrimEnd();
            string UrbanDistrict = vAddress[5];
            string Soviet = vAddress[6];
            string Location = vAddress[7].Replace("%", " ").TrimEnd();
            string Street = vAddress[8].Replace("%", " ").TrimEnd();

            string[] vLevel1 = vAddress[9].Split('%');
            string Level1 = string.Empty;
            if (vLevel1[0] != string.Empty)
                Level1 = vLevel1[1] + " " + vLevel1[0];

            string[] vLevel2 = vAddress[10].Split('%');
            string Level2 = string.Empty;
            if (vLevel2[0] != string.Empty)
                Level2 = vLevel2[1] + " " + vLevel2[0];

            string[] vLevel3 = vAddress[11].Split('%');
            string Level3 = string.Empty;
            if (vLevel3[0] != string.Empty)
                Level3 = vLevel3[1] + " " + vLevel3[0];

            string[] vApartment = vAddress[12].Split('%');
            string Apartment = string.Empty;
            // The apartment has no special case for "машино-место" here; every type is followed by
            // a space.
            if (vApartment[0] != string.Empty)
                Apartment = vApartment[1] + " " + vApartment[0];

            string Other = vAddress[13];
            string Note = vAddress[14];
            string Index = vAddress[15];

            if (Region.Trim() != string.Empty) st = st + Region + ", ";
            if (District.Trim() != string.Empty) st = st + District + ", ";
            if (City.Trim() != string.Empty) st = st + City + ", ";
            if (UrbanDistrict.Trim() != string.Empty) st = st + UrbanDistrict + ", ";
            if (Soviet.Trim() != string.Empty) st = st + Soviet + ", ";
            if (Location.Trim() != string.Empty) st = st + Location + ", ";
            if (Street.Trim() != string.Empty) st = st + Street + ", ";
            if (Level1.Trim() != string.Empty) st = st + Level1 + ", ";
            if (Level2.Trim() != string.Empty) st = st + Level2 + ", ";
            if (Level3.Trim() != string.Empty) st = st + Level3 + ", ";
            if (Apartment.Trim() != string.Empty) st = st + Apartment + ", ";
            if (Other.Trim() != string.Empty) st = st + Other + ", ";
            if (Note.Trim() != string.Empty) st = st + Note + ", ";

            st = st.TrimEnd(' ').TrimEnd(',');
            if (Note != string.Empty)
                st = Note;

            return st;
        }

        /// <summary>
        /// Returns the first two characters of the KLADR field, so "7700100000000" gives "77". When
        /// that field is shorter than two characters, the first two characters of defstr are used,
        /// and when defstr is also too short the literal "98" is returned. The result is therefore
        /// never empty.
        /// </summary>
        public static string XMLRegionCode(string Address,string defstr)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            if (vAddress[0].Length > 1)
            {
                st = vAddress[0].Substring(0, 2);
            }
            else
            {
                if (defstr.Length > 1)
                {
                    st = defstr.Substring(0, 2);
                }
                else
                    st = "98";
            }
                return st;
        }

        /// <summary>
        /// Performs the same lookup as XMLRegionCode, then remaps three values taken from the KLADR
        /// field: "90" becomes "96", "94" becomes "95", and "95" becomes "94". A value taken from
        /// defstr, or the "98" fallback, is returned without remapping.
        /// </summary>
        public static string XMLRegionCodeMP9(string Address, string defstr)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            if (vAddress[0].Length > 1)
            {
                st = vAddress[0].Substring(0, 2);
                if (st == "90")
                    st = "96";
                // The else makes this a swap. Without it, "94" would become "95" and then
                // immediately turn back into "94".
                if (st == "94")
                    st = "95";
                else if (st == "95")
                    st = "94";
            }
            else
            {
                if (defstr.Length > 1)
                {
                    st = defstr.Substring(0, 2);
                }
                else
                    st = "98";
            }
            return st;
        }

        /// <summary>
        /// Returns field 0 as stored; for an empty address the template makes it an empty string.
        /// </summary>
        public static string XMLKLADR(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[0];
            return st;
        }

        /// <summary>
        /// Same as GetAdressViewFIAS without the trimming: field 16, or an empty string when there
        /// are sixteen fields or fewer.
        /// </summary>
        public static string XMLFIAS(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = string.Empty;
            if (vAddress.Length > 16)
                st = vAddress[16];
            return st;
        }

        /// <summary>
        /// Returns field 1 unchanged; it is empty for the template.
        /// </summary>
        public static string XMLOKATO(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[1];
            return st;
        }

        /// <summary>
        /// Wraps the region part as a KLADRLevel, with the text before '%' as NameLevel and the
        /// text after it as TypeLevel. The template gives both as empty. The level readers below
        /// follow the same pattern and differ mainly in the field index they read.
        /// </summary>
        public static KLADRLevel XMLRegion(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[2].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 3, the district part; a non-empty field without '%' throws when index 1 is
        /// read.
        /// </summary>
        public static KLADRLevel XMLDistrict(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[3].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 4, the city part, as name and type.
        /// </summary>
        public static KLADRLevel XMLCity(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[4].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Urban district is stored as plain text with no type, so the fixed "р-н" is supplied as
        /// TypeLevel and field 5 becomes the name.
        /// </summary>
        public static KLADRLevel XMLUrbanDistrict(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            lvl.TypeLevel = "р-н";
            lvl.NameLevel = vAddress[5];
            return lvl;
        }

        /// <summary>
        /// Uses field 6 as the name and the fixed type "с/с".
        /// </summary>
        public static KLADRLevel XMLSoviet(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            lvl.TypeLevel = "с/с";
            lvl.NameLevel = vAddress[6];
            return lvl;
        }

        /// <summary>
        /// Reads field 7, the settlement part, as name and type.
        /// </summary>
        public static KLADRLevel XMLLocation(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[7].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 8, so "Лесная%ул" gives NameLevel "Лесная" and TypeLevel "ул".
        /// </summary>
        public static KLADRLevel XMLStreet(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[8].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 9, where the name is the number and the type is the caption: "5%д" gives
        /// NameLevel "5" and TypeLevel "д".
        /// </summary>
        public static KLADRLevel XMLLevel1(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[9].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 10 the same way; the template holds "%корп", which gives an empty name and
        /// type "корп".
        /// </summary>
        public static KLADRLevel XMLLevel2(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[10].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Reads field 11; the template gives an empty name and type "строен".
        /// </summary>
        public static KLADRLevel XMLLevel3(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[11].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Like XMLLevel1, except that every "корп" inside the type is replaced by "к". Replace
        /// matches substrings, so any type containing that text is shortened, and types without it
        /// are returned unchanged.
        /// </summary>
        public static KLADRLevel XMLLevel1KP5(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[9].Split('%');
            lvl.TypeLevel = vAddress1[1].Replace("корп","к");
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// The field 10 counterpart of XMLLevel1KP5, with the same "корп" to "к" substring
        /// replacement on the type.
        /// </summary>
        public static KLADRLevel XMLLevel2KP5(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[10].Split('%');
            lvl.TypeLevel = vAddress1[1].Replace("корп", "к");
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// The field 11 counterpart, with the same "корп" to "к" replacement on the type.
        /// </summary>
        public static KLADRLevel XMLLevel3KP5(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[11].Split('%');
            lvl.TypeLevel = vAddress1[1].Replace("корп", "к");
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Splits field 12 into number and type: "12%кв" gives NameLevel "12" and TypeLevel "кв".
        /// </summary>
        public static KLADRLevel XMLApartment(string Address)
        {
            KLADRLevel lvl;
            lvl = new KLADRLevel();
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            string[] vAddress1 = vAddress[12].Split('%');
            lvl.TypeLevel = vAddress1[1];
            lvl.NameLevel = vAddress1[0];
            return lvl;
        }

        /// <summary>
        /// Returns field 13, the free-text description, without any escaping.
        /// </summary>
        public static string XMLOther(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[13];
            return st;
        }

        /// <summary>
        /// When place is true, prefixes "Российская Федерация" to the description and adds ", "
        /// only when the description is non-empty. When place is false, the result matches
        /// XMLOther.
        /// </summary>
        public static string XMLOtherRF(string Address,bool place)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[13];
            if (place)
            {
                if (string.IsNullOrEmpty(st))
                    st = "Российская Федерация";
                else
                    st = "Российская Федерация, " + st;
            }
            return st;
        }

        /// <summary>
        /// Returns field 14, the note, as stored.
        /// </summary>
        public static string XMLNote(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[14];
            return st;
        }

        /// <summary>
        /// Returns field 15, the postal index, as stored.
        /// </summary>
        public static string XMLIndex(string Address)
        {
            string st = string.Empty;
            if (Address == string.Empty) Address = "##%#%#%###%#%#%д#%корп#%строен#%кв###";
            string[] vAddress = Address.Split('#');
            st = vAddress[15];
            return st;
        }

        /// <summary>
        /// Returns a self-closing element "&lt;name Name=.. Type=../&gt;", or an empty string when
        /// the level has no name. The name and type are inserted with XML special characters escaped.
        /// </summary>
        public static string GetElementXMLName(KLADRLevel element, string name)
        {
            string st = string.Empty;
            if (!element.isEmptyName)
            {
                st = "<" + name + " Name=\"" + System.Security.SecurityElement.Escape(element.NameLevel) + "\" Type=\"" + System.Security.SecurityElement.Escape(element.TypeLevel) + "\"/>";
            }
            return st;
        }

        /// <summary>
        /// The building-level counterpart of GetElementXMLName. It writes the Type attribute before
        /// Value, and NameLevel goes into Value. Both attribute values pass through
        /// SecurityElement.Escape.
        /// </summary>
        public static string GetElementXMLValue(KLADRLevel element, string name)
        {
            string st = string.Empty;
            if (!element.isEmptyName)
            {
                st = "<" + name + " Type=\"" + System.Security.SecurityElement.Escape(element.TypeLevel) + "\" Value=\"" + System.Security.SecurityElement.Escape(element.NameLevel) + "\"/>";
            }
            return st;
        }

        /// <summary>
        /// Creates an attribute in xmlFile, appends it to the attributes of xn and then sets its
        /// value. The attribute is written even when value is empty.
        /// </summary>
        public static void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull)
        {
            XmlAttribute att = xn.Attributes.Append(xmlFile.CreateAttribute(name));

            att.Value = value;
        }

        /// <summary>
        /// Adds the attribute only when value is neither null nor empty; a value made only of
        /// spaces is still written.
        /// </summary>
        public static void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            if (value != null && value != string.Empty)
            {
                XmlAttribute att = xn.Attributes.Append(xmlFile.CreateAttribute(name));

                att.Value = value;
            }

        }

        /// <summary>
        /// The DOM counterpart of the string overload. When the level has a name, it appends to
        /// nLocation an element with prefix adrInp6 in the fixed namespace, carrying a Name and
        /// then a Type attribute. Both attributes are written even when the type is empty, because
        /// AddAttribute does not check for empty values.
        /// </summary>
        public static void GetElementXMLName(KLADRLevel element, string name, ref XmlNode nLocation, XmlDocument xmlFile)
        {
            if (!element.isEmptyName)
            {
                XmlNode value = xmlFile.CreateElement("adrInp6", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(xmlFile, value, "Name", element.NameLevel,true);
                AddAttribute(xmlFile, value, "Type", element.TypeLevel, true);

                nLocation.AppendChild(value);
            }
        }
        /// <summary>
        /// Same as the DOM GetElementXMLName but with Type first and NameLevel written as Value,
        /// mirroring the string overload.
        /// </summary>
        public static void GetElementXMLValue(KLADRLevel element, string name, ref XmlNode nLocation, XmlDocument xmlFile)
        {
            if (!element.isEmptyName)
            {
                XmlNode value = xmlFile.CreateElement("adrInp6", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");
                AddAttribute(xmlFile, value, "Type", element.TypeLevel, true);
                AddAttribute(xmlFile, value, "Value", element.NameLevel, true);

                nLocation.AppendChild(value);
            }
        }

        /// <summary>
        /// Concatenates XML fragments for a packed address in a fixed order: OKATO, KLADR,
        /// PostalCode and Region text elements; District to Street as Name/Type elements; Level1 to
        /// Apartment as Type/Value elements; then Other and Note. Each helper parses the string
        /// again, and any empty part is left out. The result has no enclosing element of its own.
        /// </summary>
        public static string XMLAdress(string Address)
        {
            string st = string.Empty;
            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            // With an empty default, XMLRegionCode returns "98" when the KLADR field is shorter
            // than two characters, so the Region check below passes for every address.
            string Region = XMLRegionCode(Address,"");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);
            if (OKATO!=string.Empty)
                st += "<OKATO>" + OKATO + "</OKATO>";
            if (KLADR!=string.Empty)
                st += "<KLADR>" + KLADR + "</KLADR>";
            if (Index!=string.Empty)
                st +="<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty)
                st +="<Region>" + Region + "</Region>";

            st += GetElementXMLName(XMLDistrict(Address),"District");
            st += GetElementXMLName(XMLCity(Address), "City");
            st += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            st += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            st += GetElementXMLName(XMLLocation(Address), "Locality");
            st += GetElementXMLName(XMLStreet(Address), "Street");

            st += GetElementXMLValue(XMLLevel1(Address), "Level1");
            st += GetElementXMLValue(XMLLevel2(Address), "Level2");
            st += GetElementXMLValue(XMLLevel3(Address), "Level3");
            st += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other!=string.Empty)
                st +="<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";
            if(Note!=string.Empty)
                st +="<Note>" + System.Security.SecurityElement.Escape(Note) + "</Note>";

            return st;
        }

        /// <summary>
        /// Produces the same fragments as XMLAdress without the OKATO and KLADR elements, so
        /// PostalCode, when present, comes first.
        /// </summary>
        public static string XMLAdressTP_v7(string Address)
        {
            string st = string.Empty;
            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address,"");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);
            if (Index != string.Empty)
                st += "<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty)
                st += "<Region>" + Region + "</Region>";

            st += GetElementXMLName(XMLDistrict(Address), "District");
            st += GetElementXMLName(XMLCity(Address), "City");
            st += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            st += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            st += GetElementXMLName(XMLLocation(Address), "Locality");
            st += GetElementXMLName(XMLStreet(Address), "Street");

            st += GetElementXMLValue(XMLLevel1(Address), "Level1");
            st += GetElementXMLValue(XMLLevel2(Address), "Level2");
            st += GetElementXMLValue(XMLLevel3(Address), "Level3");
            st += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other != string.Empty)
                st += "<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";
            if (Note != string.Empty)
                st += "<Note>" + System.Security.SecurityElement.Escape(Note) + "</Note>";

            return st;
        }

        /// <summary>
        /// Produces the same fragments as XMLAdress without the Note element; the string ends with
        /// Other when it is non-empty.
        /// </summary>
        public static string XMLAdress_v6(string Address)
        {
            string st = string.Empty;
            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address,"");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);
            if (OKATO != string.Empty)
                st += "<OKATO>" + OKATO + "</OKATO>";
            if (KLADR != string.Empty)
                st += "<KLADR>" + KLADR + "</KLADR>";
            if (Index != string.Empty)
                st += "<PostalCode>" + Index + "</PostalCode>";
            if (Region != string.Empty)
                st += "<Region>" + Region + "</Region>";

            st += GetElementXMLName(XMLDistrict(Address), "District");
            st += GetElementXMLName(XMLCity(Address), "City");
            st += GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict");
            st += GetElementXMLName(XMLSoviet(Address), "SovietVillage");
            st += GetElementXMLName(XMLLocation(Address), "Locality");
            st += GetElementXMLName(XMLStreet(Address), "Street");

            st += GetElementXMLValue(XMLLevel1(Address), "Level1");
            st += GetElementXMLValue(XMLLevel2(Address), "Level2");
            st += GetElementXMLValue(XMLLevel3(Address), "Level3");
            st += GetElementXMLValue(XMLApartment(Address), "Apartment");
            if (Other != string.Empty)
                st += "<Other>" + System.Security.SecurityElement.Escape(Other) + "</Other>";
            return st;
        }

        /// <summary>
        /// Appends the elements of XMLAdress_v6 to nLocation as DOM nodes in the adrInp6 namespace
        /// instead of returning text. Each text element is created first and appended only when its
        /// value is non-empty, so an empty OKATO, KLADR, index or Other leaves no node.
        /// </summary>
        public static void XMLAdress_vKP5(string Address, ref XmlNode nLocation, XmlDocument xmlFile)
        {
            string st = string.Empty;
            string OKATO = XMLOKATO(Address);
            string KLADR = XMLKLADR(Address);
            string Index = XMLIndex(Address);
            string Region = XMLRegionCode(Address,"");
            string Other = XMLOther(Address);
            string Note = XMLNote(Address);

            XmlNode nOKATO = xmlFile.CreateElement("adrInp6", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");

            // InnerText stores plain text, and markup characters are escaped when the document is
            // written, so no manual escaping is needed here.
            nOKATO.InnerText = OKATO;

            if (OKATO != string.Empty)
                nLocation.AppendChild(nOKATO);

            XmlNode nKLADR = xmlFile.CreateElement("adrInp6", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");

            nKLADR.InnerText = KLADR;

            if (KLADR != string.Empty)
                nLocation.AppendChild(nKLADR);

            XmlNode nIndex = xmlFile.CreateElement("adrInp6", "PostalCode", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");

            nIndex.InnerText = Index;

            if (Index != string.Empty)
                nLocation.AppendChild(nIndex);

            XmlNode nRegion = xmlFile.CreateElement("adrInp6", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");

            nRegion.InnerText = Region;

            if (Region != string.Empty)
                nLocation.AppendChild(nRegion);

            GetElementXMLName(XMLDistrict(Address), "District", ref nLocation, xmlFile);
            GetElementXMLName(XMLCity(Address), "City", ref nLocation, xmlFile);
            GetElementXMLName(XMLUrbanDistrict(Address), "UrbanDistrict", ref nLocation, xmlFile);
            GetElementXMLName(XMLSoviet(Address), "SovietVillage", ref nLocation, xmlFile);
            GetElementXMLName(XMLLocation(Address), "Locality", ref nLocation, xmlFile);
            GetElementXMLName(XMLStreet(Address), "Street", ref nLocation, xmlFile);

            // The building levels are read from a copy in which "%корп#" becomes "%к#", so only a
            // type exactly equal to "корп" followed by a field separator changes: "2%корп#" gives
            // Type "к". The apartment is read from the unchanged string.
            GetElementXMLValue(XMLLevel1(Address.Replace("%корп#","%к#")), "Level1", ref nLocation, xmlFile);
            GetElementXMLValue(XMLLevel2(Address.Replace("%корп#", "%к#")), "Level2", ref nLocation, xmlFile);
            GetElementXMLValue(XMLLevel3(Address.Replace("%корп#", "%к#")), "Level3", ref nLocation, xmlFile);
            GetElementXMLValue(XMLApartment(Address), "Apartment", ref nLocation, xmlFile);

            XmlNode nOther = xmlFile.CreateElement("adrInp6", "Other", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1");

            nOther.InnerText = Other;

            if (Other != string.Empty)
                nLocation.AppendChild(nOther);
        }

        /// <summary>
        /// A designer-visible caption for the surrounding group box; reading and writing go
        /// straight to gbAddr.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Заголовок")]
        public string TitleText
        {
            get { return gbAddr.Text; }
            set { gbAddr.Text = value; }
        }

        /// <summary>
        /// Font of the group box. The child controls set their own font in the designer, so this
        /// changes the caption font.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Шрифт заголовока")]
        public Font TitleFont
        {
            get { return gbAddr.Font; }
            set { gbAddr.Font = value; }
        }

        /// <summary>
        /// Sets gbAddr.ForeColor; child controls that do not set their own ForeColor inherit it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Цвет заголовока")]
        public Color TitleColor
        {
            get { return gbAddr.ForeColor; }
            set { gbAddr.ForeColor = value; }
        }

        /// <summary>
        /// Rebuilds the KLADR code from the level codes. Region is zero-padded to 2 digits,
        /// district, city and settlement to 3, street to 4, and "00" is appended. Region "77",
        /// district "1", empty city and settlement and no street give "7700100000000" (13
        /// characters); street "12" inserts "0012", giving "77001000000001200" (17 characters).
        /// These are the lengths SetAddress splits back into codes. Without a region code the
        /// result is an empty string.
        /// </summary>
        public string GetKLADR()
        {
            string sRegion = tbRegion.ucCODE;
            // Empty codes become "0" so that Convert.ToInt32 can format them; a code that is not
            // numeric throws FormatException.
            if (sRegion == string.Empty) sRegion = "0";
            string sDistrict = tbDistrict.ucCODE;
            if (sDistrict == string.Empty) sDistrict = "0";
            string sCity = tbCity.ucCODE;
            if (sCity == string.Empty) sCity = "0";
            string sLocation = tbLocation.ucCODE;
            if (sLocation == string.Empty) sLocation = "0";
            string sStreet = tbStreet.ucCODE;
            if (sStreet == string.Empty) sStreet = "0";

            // "0" covers both an empty region code and a region stored as 0, which SetAddress
            // produces from a "00" prefix.
            if (sRegion == "0")
                return string.Empty;
            else
            {
                string st = Convert.ToInt32(sRegion).ToString("00") + Convert.ToInt32(sDistrict).ToString("000") + Convert.ToInt32(sCity).ToString("000") +
                            Convert.ToInt32(sLocation).ToString("000") + Convert.ToInt32(sStreet).ToString("0000") + "00";
                // sStreet can no longer be empty at this point; the "0" test selects the
                // 13-character form without street digits.
                if (sStreet == string.Empty || sStreet == "0")
                    st = Convert.ToInt32(sRegion).ToString("00") + Convert.ToInt32(sDistrict).ToString("000") + Convert.ToInt32(sCity).ToString("000") +
                         Convert.ToInt32(sLocation).ToString("000") + "00";
                return st;
            }
        }

        /// <summary>
        /// Builds the code for the settlement level only, with the same padding as GetKLADR and no
        /// street digits, which gives 13 characters when each code fits its width. Unlike GetKLADR
        /// it does not return empty when the region is missing; an unset region is formatted as
        /// "00".
        /// </summary>
        public string GetKLADROKATO()
        {
            string sRegion = tbRegion.ucCODE;
            if (sRegion == string.Empty) sRegion = "0";
            string sDistrict = tbDistrict.ucCODE;
            if (sDistrict == string.Empty) sDistrict = "0";
            string sCity = tbCity.ucCODE;
            if (sCity == string.Empty) sCity = "0";
            string sLocation = tbLocation.ucCODE;
            if (sLocation == string.Empty) sLocation = "0";

            string st = Convert.ToInt32(sRegion).ToString("00") + Convert.ToInt32(sDistrict).ToString("000") + Convert.ToInt32(sCity).ToString("000") +
                        Convert.ToInt32(sLocation).ToString("000") + "00";
            return st;
        }

        /// <summary>
        /// Looks up the current code path through MSSQLConnections.KLADR.GetOKATO and copies KLADR,
        /// OKATO and index from the returned item into the display. The clear handlers call it
        /// after emptying the lower levels, so the lookup uses the code of the levels that remain.
        /// </summary>
        private void SetOKATOFromKLADR()
        {
            itKLADRItem item = MSSQLConnections.KLADR.GetOKATO(GetKLADR());
            tbKLADR.ucTextValue = item.KLADR;
            tbOKATO.ucTextValue = item.OKATO;
            tbIndex.ucTextValue = item.Index;
        }

        /// <summary>
        /// Opens the picker over recRegion with the current code preselected. On OK with a
        /// different code, it stores the choice and empties every lower picker level, urban
        /// district, soviet, the building numbers and the apartment number. It then copies short
        /// type, name, KLADR, OKATO and index from the chosen item and notifies listeners.
        /// recRegion is not reloaded here, so FillRegion must already have run.
        /// </summary>
        private void tbRegion_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            frm.InitData(recRegion, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Comparing codes means that picking the current region again, or cancelling,
                // leaves the lower levels intact and raises no event.
                if (code != frm.Current.Code)
                {
                    tbRegion.ucTextValue = frm.Current.Value;
                    tbRegion.ucCODE = frm.Current.Code;
                    tbDistrict.ucTextValue = string.Empty;
                    tbDistrict.ucCODE = string.Empty;
                    tbCity.ucTextValue = string.Empty;
                    tbCity.ucCODE = string.Empty;
                    tbLocation.ucTextValue = string.Empty;
                    tbLocation.ucCODE = string.Empty;
                    tbStreet.ucTextValue = string.Empty;
                    tbStreet.ucCODE = string.Empty;
                    tbUrbanDistrict.ucTextValue = string.Empty;
                    tbSoviet.ucTextValue = string.Empty;
                    tbIndex.ucTextValue = string.Empty;
                    tbLevel1.ucTextValue = string.Empty;
                    tbLevel2.ucTextValue = string.Empty;
                    tbLevel3.ucTextValue = string.Empty;
                    tbApartment.ucTextValue = string.Empty;

                    // The chosen row's payload is read as an itKLADRItem to obtain the short type,
                    // the name and the codes copied below.
                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    tbRegion.ucTextShort = item.Short;
                    tbRegion.ucTextName = item.Name;
                    tbDistrict.ucTextShort = string.Empty;
                    tbDistrict.ucTextName = string.Empty;
                    tbCity.ucTextShort = string.Empty;
                    tbCity.ucTextName = string.Empty;
                    tbLocation.ucTextShort = string.Empty;
                    tbLocation.ucTextName = string.Empty;
                    tbStreet.ucTextShort = string.Empty;
                    tbStreet.ucTextName = string.Empty;

                    tbKLADR.ucTextValue = item.KLADR;
                    tbOKATO.ucTextValue = item.OKATO;
                    // The index cleared above is refilled from the chosen item, so after a pick
                    // the index is the item's own value, which may be empty.
                    tbIndex.ucTextValue = item.Index;
                    // Reported once, after all fields are set. The sender is the control that
                    // raised the picker event.
                    cbtb_TextChanged(sender, true, null);
                }
            }
        }

        /// <summary>
        /// Empties the region and everything below it, the same set the region pick clears, then
        /// recomputes KLADR, OKATO and index through SetOKATOFromKLADR. Unlike the pick handlers,
        /// it does not call cbtb_TextChanged itself.
        /// </summary>
        private void tbRegion_TextSprClearEvent(object sender)
        {
            tbRegion.ucTextValue = string.Empty;
            tbRegion.ucCODE = string.Empty;
            tbDistrict.ucTextValue = string.Empty;
            tbDistrict.ucCODE = string.Empty;
            tbCity.ucTextValue = string.Empty;
            tbCity.ucCODE = string.Empty;
            tbLocation.ucTextValue = string.Empty;
            tbLocation.ucCODE = string.Empty;
            tbStreet.ucTextValue = string.Empty;
            tbStreet.ucCODE = string.Empty;
            tbUrbanDistrict.ucTextValue = string.Empty;
            tbSoviet.ucTextValue = string.Empty;
            tbIndex.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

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

            // With no region code left, GetKLADR returns an empty string, and that is what
            // GetOKATO receives here.
            SetOKATOFromKLADR();
        }

        /// <summary>
        /// Keeps the region, empties the district and everything below it, and refreshes the codes
        /// from the region-only path: region "77" leads to the lookup code "7700000000000".
        /// </summary>
        private void tbDistrict_TextSprClearEvent(object sender)
        {
            tbDistrict.ucTextValue = string.Empty;
            tbDistrict.ucCODE = string.Empty;
            tbCity.ucTextValue = string.Empty;
            tbCity.ucCODE = string.Empty;
            tbLocation.ucTextValue = string.Empty;
            tbLocation.ucCODE = string.Empty;
            tbStreet.ucTextValue = string.Empty;
            tbStreet.ucCODE = string.Empty;
            tbUrbanDistrict.ucTextValue = string.Empty;
            tbSoviet.ucTextValue = string.Empty;
            tbIndex.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

            tbDistrict.ucTextShort = string.Empty;
            tbDistrict.ucTextName = string.Empty;
            tbCity.ucTextShort = string.Empty;
            tbCity.ucTextName = string.Empty;
            tbLocation.ucTextShort = string.Empty;
            tbLocation.ucTextName = string.Empty;
            tbStreet.ucTextShort = string.Empty;
            tbStreet.ucTextName = string.Empty;

            SetOKATOFromKLADR();
        }

        /// <summary>
        /// Reloads recDistrict for the current region before opening the picker, passing 0 when no
        /// region is chosen. A new pick clears city, settlement, street, urban district, soviet and
        /// the building numbers, and takes KLADR, OKATO and index from the district item.
        /// </summary>
        private void tbDistrict_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            string sRegion = tbRegion.ucCODE;
            if (sRegion == string.Empty) sRegion = "0";
            // Reloading on every open keeps the list tied to the region currently selected.
            // Without a connection, the previous contents of recDistrict are shown.
            FillDistrict(Convert.ToInt32(sRegion));
            frm.InitData(recDistrict, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (code != frm.Current.Code)
                {
                    tbDistrict.ucTextValue = frm.Current.Value;
                    tbDistrict.ucCODE = frm.Current.Code;
                    tbCity.ucTextValue = string.Empty;
                    tbCity.ucCODE = string.Empty;
                    tbLocation.ucTextValue = string.Empty;
                    tbLocation.ucCODE = string.Empty;
                    tbStreet.ucTextValue = string.Empty;
                    tbStreet.ucCODE = string.Empty;
                    tbUrbanDistrict.ucTextValue = string.Empty;
                    tbSoviet.ucTextValue = string.Empty;
                    tbIndex.ucTextValue = string.Empty;
                    tbLevel1.ucTextValue = string.Empty;
                    tbLevel2.ucTextValue = string.Empty;
                    tbLevel3.ucTextValue = string.Empty;
                    tbApartment.ucTextValue = string.Empty;

                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    tbDistrict.ucTextShort = item.Short;
                    tbDistrict.ucTextName = item.Name;
                    tbCity.ucTextShort = string.Empty;
                    tbCity.ucTextName = string.Empty;
                    tbLocation.ucTextShort = string.Empty;
                    tbLocation.ucTextName = string.Empty;
                    tbStreet.ucTextShort = string.Empty;
                    tbStreet.ucTextName = string.Empty;

                    tbKLADR.ucTextValue = item.KLADR;
                    tbOKATO.ucTextValue = item.OKATO;
                    tbIndex.ucTextValue = item.Index;
                    cbtb_TextChanged(sender, true, null);
                }
            }
        }

        /// <summary>
        /// Keeps region and district, empties the city and everything below it, then refreshes the
        /// codes from the remaining two-level path.
        /// </summary>
        private void tbCity_TextSprClearEvent(object sender)
        {
            tbCity.ucTextValue = string.Empty;
            tbCity.ucCODE = string.Empty;
            tbLocation.ucTextValue = string.Empty;
            tbLocation.ucCODE = string.Empty;
            tbStreet.ucTextValue = string.Empty;
            tbStreet.ucCODE = string.Empty;
            tbUrbanDistrict.ucTextValue = string.Empty;
            tbSoviet.ucTextValue = string.Empty;
            tbIndex.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

            tbCity.ucTextShort = string.Empty;
            tbCity.ucTextName = string.Empty;
            tbLocation.ucTextShort = string.Empty;
            tbLocation.ucTextName = string.Empty;
            tbStreet.ucTextShort = string.Empty;
            tbStreet.ucTextName = string.Empty;

            SetOKATOFromKLADR();
        }

        /// <summary>
        /// The same flow as the district picker, one level down: the list is reloaded for the
        /// current region and district codes, with 0 for either one that is unset, and a new pick
        /// clears everything below the city.
        /// </summary>
        private void tbCity_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            string sRegion = tbRegion.ucCODE;
            if (sRegion == string.Empty) sRegion = "0";
            string sDistrict = tbDistrict.ucCODE;
            if (sDistrict == string.Empty) sDistrict = "0";
            FillCity(Convert.ToInt32(sRegion), Convert.ToInt32(sDistrict));
            frm.InitData(recCity, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (code != frm.Current.Code)
                {
                    tbCity.ucTextValue = frm.Current.Value;
                    tbCity.ucCODE = frm.Current.Code;
                    tbLocation.ucTextValue = string.Empty;
                    tbLocation.ucCODE = string.Empty;
                    tbStreet.ucTextValue = string.Empty;
                    tbStreet.ucCODE = string.Empty;
                    tbUrbanDistrict.ucTextValue = string.Empty;
                    tbSoviet.ucTextValue = string.Empty;
                    tbIndex.ucTextValue = string.Empty;
                    tbLevel1.ucTextValue = string.Empty;
                    tbLevel2.ucTextValue = string.Empty;
                    tbLevel3.ucTextValue = string.Empty;
                    tbApartment.ucTextValue = string.Empty;

                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    tbCity.ucTextShort = item.Short;
                    tbCity.ucTextName = item.Name;
                    tbLocation.ucTextShort = string.Empty;
                    tbLocation.ucTextName = string.Empty;
                    tbStreet.ucTextShort = string.Empty;
                    tbStreet.ucTextName = string.Empty;

                    tbKLADR.ucTextValue = item.KLADR;
                    tbOKATO.ucTextValue = item.OKATO;
                    tbIndex.ucTextValue = item.Index;
                    cbtb_TextChanged(sender, true, null);
                }
            }
        }

        /// <summary>
        /// Keeps the levels down to the city, empties the settlement and everything below it, and
        /// recomputes the codes from the remaining path.
        /// </summary>
        private void tbLocation_TextSprClearEvent(object sender)
        {
            tbLocation.ucTextValue = string.Empty;
            tbLocation.ucCODE = string.Empty;
            tbStreet.ucTextValue = string.Empty;
            tbStreet.ucCODE = string.Empty;
            tbUrbanDistrict.ucTextValue = string.Empty;
            tbSoviet.ucTextValue = string.Empty;
            tbIndex.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

            tbLocation.ucTextShort = string.Empty;
            tbLocation.ucTextName = string.Empty;
            tbStreet.ucTextShort = string.Empty;
            tbStreet.ucTextName = string.Empty;

            SetOKATOFromKLADR();
        }

        /// <summary>
        /// Reloads the settlements for the region, district and city codes, with 0 for unset ones.
        /// A new pick clears the street, urban district, soviet and building numbers, and takes
        /// KLADR, OKATO and index from the settlement item.
        /// </summary>
        private void tbLocation_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            string sRegion = tbRegion.ucCODE;
            if (sRegion == string.Empty) sRegion = "0";
            string sDistrict = tbDistrict.ucCODE;
            if (sDistrict == string.Empty) sDistrict = "0";
            string sCity = tbCity.ucCODE;
            if (sCity == string.Empty) sCity = "0";
            FillLocation(Convert.ToInt32(sRegion), Convert.ToInt32(sDistrict), Convert.ToInt32(sCity));
            frm.InitData(recLocation, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (code != frm.Current.Code)
                {
                    tbLocation.ucTextValue = frm.Current.Value;
                    tbLocation.ucCODE = frm.Current.Code;
                    tbStreet.ucTextValue = string.Empty;
                    tbStreet.ucCODE = string.Empty;
                    tbUrbanDistrict.ucTextValue = string.Empty;
                    tbSoviet.ucTextValue = string.Empty;
                    tbIndex.ucTextValue = string.Empty;
                    tbLevel1.ucTextValue = string.Empty;
                    tbLevel2.ucTextValue = string.Empty;
                    tbLevel3.ucTextValue = string.Empty;
                    tbApartment.ucTextValue = string.Empty;

                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    tbLocation.ucTextShort = item.Short;
                    tbLocation.ucTextName = item.Name;
                    tbStreet.ucTextShort = string.Empty;
                    tbStreet.ucTextName = string.Empty;

                    tbKLADR.ucTextValue = item.KLADR;
                    tbOKATO.ucTextValue = item.OKATO;
                    tbIndex.ucTextValue = item.Index;
                    cbtb_TextChanged(sender, true, null);
                }
            }
        }

        /// <summary>
        /// Clears only the street, the index and the building and apartment numbers; urban district
        /// and soviet stay. The codes are then recomputed from the settlement-level path.
        /// </summary>
        private void tbStreet_TextSprClearEvent(object sender)
        {
            tbStreet.ucTextValue = string.Empty;
            tbStreet.ucCODE = string.Empty;
            tbIndex.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

            tbStreet.ucTextShort = string.Empty;
            tbStreet.ucTextName = string.Empty;

            SetOKATOFromKLADR();
        }

        /// <summary>
        /// Reloads the streets for the full parent path. On a new pick, it clears the index and the
        /// building numbers, stores the street and takes KLADR from the street item. OKATO and
        /// index fall back to the settlement-level record when the street item carries none.
        /// </summary>
        private void tbStreet_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            string sRegion = tbRegion.ucCODE;
            if (sRegion == string.Empty) sRegion = "0";
            string sDistrict = tbDistrict.ucCODE;
            if (sDistrict == string.Empty) sDistrict = "0";
            string sCity = tbCity.ucCODE;
            if (sCity == string.Empty) sCity = "0";
            string sLocation = tbLocation.ucCODE;
            if (sLocation == string.Empty) sLocation = "0";
            FillStreet(Convert.ToInt32(sRegion), Convert.ToInt32(sDistrict), Convert.ToInt32(sCity), Convert.ToInt32(sLocation));
            frm.InitData(recStreet, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (code != frm.Current.Code)
                {
                    tbStreet.ucTextValue = frm.Current.Value;
                    tbStreet.ucCODE = frm.Current.Code;
                    tbIndex.ucTextValue = string.Empty;
                    tbLevel1.ucTextValue = string.Empty;
                    tbLevel2.ucTextValue = string.Empty;
                    tbLevel3.ucTextValue = string.Empty;
                    tbApartment.ucTextValue = string.Empty;

                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    tbStreet.ucTextShort = item.Short;
                    tbStreet.ucTextName = item.Name;

                    // The settlement-level record is looked up through GetKLADROKATO, which pads
                    // region to settlement and leaves out the street. The query runs even when the
                    // street item already has both values.
                    itKLADRItem itemOKATO = MSSQLConnections.KLADR.GetOKATO(GetKLADROKATO());
                    tbKLADR.ucTextValue = item.KLADR;
                    // For example, a street item with an empty OKATO and index "123456" takes
                    // OKATO from itemOKATO and keeps its own index.
                    if (item.OKATO != string.Empty)
                        tbOKATO.ucTextValue = item.OKATO;
                    else
                        tbOKATO.ucTextValue = itemOKATO.OKATO;
                    if (item.Index != string.Empty)
                        tbIndex.ucTextValue = item.Index;
                    else
                        tbIndex.ucTextValue = itemOKATO.Index;
                    cbtb_TextChanged(sender, true, null);
                }
            }
        }

        /// <summary>
        /// Every typed edit in the child controls arrives here. The control's changed and ok flags
        /// are ignored, and listeners always receive checkdata as true.
        /// </summary>
        private void tb_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            cbtb_TextChanged(sender, true, null);
        }

        /// <summary>
        /// Reduces the form to the region-to-settlement rows. It hides the street, the building
        /// levels, the apartment, Other and the note, and clears their displayed values. It moves
        /// the soviet field next to the urban district and removes the emptied rows from the group
        /// box. AutoSize is off while the controls move and is switched back on at the end.
        /// GetAddress still reads these controls; for the street it reads ucTextName and
        /// ucTextShort, which this method does not change.
        /// </summary>
        public void SetKartaPlan()
        {
            gbAddr.AutoSize = false;
            tbNote.Visible = false;
            tbOther.Visible = false;
            tbStreet.Visible = false;
            tbLevel1.Visible = false;
            tbLevel2.Visible = false;
            tbLevel3.Visible = false;
            tbApartment.Visible = false;

            tbNote.ucTextValue = string.Empty;
            tbOther.ucTextValue = string.Empty;
            tbStreet.ucTextValue = string.Empty;
            tbLevel1.ucTextValue = string.Empty;
            tbLevel2.ucTextValue = string.Empty;
            tbLevel3.ucTextValue = string.Empty;
            tbApartment.ucTextValue = string.Empty;

            // The soviet field must move into panel4 before panel5 is removed below, or it would
            // leave the form together with its old row.
            tbSoviet.Parent = panel4;
            // With the soviet docked to the right in panel4, the urban district fills the rest of
            // the row, and its label width matches the 60 used by the other left-hand fields.
            tbUrbanDistrict.Dock = DockStyle.Fill;
            tbUrbanDistrict.ucWidthLabel = 60;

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
        /// Opens frmFIAS with the current display text, which is GetAdressView of the packed
        /// controls and so the note alone when a note is set. On OK it stores the selected fias_id
        /// in ucFIAS and notifies listeners. Cancel leaves the id unchanged, and no other address
        /// field is updated from the choice.
        /// </summary>
        private void ucFIAS_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmFIAS frm = new frmFIAS(GetAdressView(GetAddress()), false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucFIAS.ucTextValue = frm.FIAS.data.fias_id;
                cbtb_TextChanged(sender, true, null);
            }
        }
    }
}
