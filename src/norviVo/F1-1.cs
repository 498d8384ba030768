/*
 * Turns form field values into strings that fill fixed underline templates when printed in Times
 * New Roman 12 pt. ColTable and ListTable provide a simple grid of string cells. F_1_1 keeps one
 * underline template per field and sends each setter through GetTextL, which measures the value in
 * bold against the template in regular type and pads it to the template width. A value too wide
 * for its field is moved to the overflow table Form_F1D, and the field shows a reference to its
 * row there instead. Set_RI and Set_Adress apply the same idea to values spread over two or three
 * templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace norviVo
{
    // контейнер для элементов таблицы
    public class ColTable
    {
        /// <summary>
        /// One row of cells. Its length is fixed by the constructor, and AddRow writes into
        /// existing positions instead of appending.
        /// </summary>
        public List<String> Col;

        /// <summary>
        /// Creates ColCount empty strings; zero or a negative count gives an empty row.
        /// </summary>
        public ColTable(int ColCount)
        {
            this.Col = new List<string>();
            for (int i = 1; i <= ColCount; i++)
            {
                this.Col.Add("");
            }
        }
    }
    // контейнер для таблицы
    public class ListTable
    { 
        /// <summary>
        /// Rows in insertion order; every row holds CountCol cells.
        /// </summary>
        public List<ColTable> Row;
        public int CountCol;


        /// <summary>
        /// Fixes the column count for every row added later; the table starts with no rows.
        /// </summary>
        public ListTable (int ColCount)
        {
            this.Row = new List<ColTable>();
            this.CountCol = ColCount;

        }

        /// <summary>
        /// Adds a row of CountCol empty cells, then copies the given values into the leading cells
        /// in order. Fewer values leave the trailing cells empty. More values than columns make the
        /// list indexer throw ArgumentOutOfRangeException after the new row is already in Row.
        /// Example: with 4 columns, AddRow("1", "4") gives "1", "4", "", "".
        /// </summary>
        public void AddRow(params String[] aRowData)
        {
            this.Row.Add(new ColTable(this.CountCol));
            for (int i = 1; i <= aRowData.Length; i++)
                this.Row[this.Row.Count - 1].Col[i-1] = aRowData[i-1];
        }
    }
      
        

    /// <summary>
    /// Holds the display strings of one form. Each string field is written by its setter, so it
    /// holds either a padded value or an overflow reference.
    /// </summary>
    public class F_1_1
    {
        public string Name_Street = "";
        public string In_Kn = "";
        public string Sq_D = "";
        public string Dom = "";
        public string Name_Or = "";
        public string Name_Zu = "";
        public string Name_City = "";
        public string Osnovanie = "";
        public string Napravlenie = "";
        public string In_DKK = "";
        public string Nomer_p_p= "";
        public string Old_Kn= "";
        public string Primerno_v = "";
        public string RI_1 = "";
        public string RI_2 = "";
        public string Sq_U = "";
        public string FI = "";
        public string Kat1 = "";
        public string Kat2 = "";
        public string Kat3 = "";
        public string Kat4 = "";
        public string Kat5 = "";
        public string Kat6 = "";
        public string Kat7 = "";
        public string Kat8 = "";
        /// <summary>
        /// Pogr starts as "0" because the constructor does not call Set_Pogr. Kat1 to Kat8 likewise
        /// keep their empty initial values until their setters run.
        /// </summary>
        public string Pogr = "0";
        public bool Inside = false;
        public bool Outside = false;

        /// <summary>
        /// Each template pair holds the field number, which is copied into the second column of any
        /// overflow row, and an underline string whose rendered width is the room available for the
        /// value.
        /// </summary>
        private string[] aIn_DKK      = {"1.2", "______" };
        private string[] aIn_Kn       = {"4",   "_____________________________________"};
        private string[] aNomer_p_p   = {"4",   "___________________"};
        private string[] aOld_Kn      = {"5",   "____________________________________________________________________________________________________"};
        private string[] aName_Zu     = {"6",   "___________________________________________________________________________________________________"};
        private string[] aName_Or     = {"7.1", "________________________________________________________________________________________________"};
        private string[] aName_City   = {"7.2", "_________________________________________"};
        private string[] aName_Street = {"7.2", "________________________________________"};
        private string[] aDom         = {"7.2", "___________"};
        private string[] aPrimerno_v  = {"7.3", "________________"};
        private string[] aNapravlenie = {"7.3", "_________________________________"};
        /// <summary>
        /// All eight Kat fields share this template, so they have the same width and the same field
        /// number in overflow rows.
        /// </summary>
        private string[] aKat         = {"8.2", "_____________"};
        private string[] aRI_1        = {"9",   "_______________________________________________________________________________________________"};
        private string[] aRI_2        = {"9",   "_______________________________________________________________________"};
        private string[] aOsnovanie   = {"10",  "________________________________"};
        private string[] aFI          = {"11",  "____________________________________________________________________________"};
        private string[] aSq_D        = {"12",  "_________"};
        private string[] aSq_U        = {"13",  "________"};
        private string[] aPogr        = { "13", "__" };

        /// <summary>
        /// Overflow table with four columns: running row number, field number, full value and an
        /// empty fourth cell. Field initialisers run before the constructor body, so the table
        /// exists when the constructor's setters write to it.
        /// </summary>
        public ListTable Form_F1D = new ListTable(4);    


        /// <summary>
        /// Passes an empty value to each listed setter so every field starts as a blank underline.
        /// Set_RI("") leaves RI_1 and RI_2 empty, because Set_RI ignores empty input.
        /// </summary>
        public F_1_1()
        {
           
            Set_Name_Street("");
            Set_In_Kn("");
            Set_Sq_D("");
            Set_Dom("");
            Set_Name_Or("");
            Set_Name_Zu("");
            Set_Name_City("");
            Set_Osnovanie("");
            Set_Napravlenie("");
            Set_In_DKK("");
            Set_Nomer_p_p("");
            Set_Old_Kn("");
            Set_Primerno_v("");
            Set_RI("");
            Set_Sq_U("");
            Set_Pogr("");
            Set_FI("");
        
             
        }

        /// <summary>
        /// Returns aText fitted to the template bText[1], with the template measured in the regular
        /// font and the text in bold at the given size. If the text fits, Div is added one copy at
        /// a time for as long as the text plus one more Div still fits. Position 1 pads on the
        /// right, 2 alternates sides starting on the right, and any other value pads on the left.
        /// Text that does not fit goes to Form_F1D, and a reference to its row is returned instead.
        /// </summary>
        public string GetTextL(string[] bText, string aText, int Size, int Position, string  Div)
        // bText = {"номер поля", "подложка поля"}, aText -текст вводимый в поле, position - variant pozicuonirovaniya 
        {
            Font f1 = new Font("Times New Roman", Size, FontStyle.Regular);
            Font f2 = new Font("Times New Roman", Size, FontStyle.Bold);
            Size s1;
            Size s2;
            s1 = TextRenderer.MeasureText(bText[1], f1);
            string s = aText;
            s2 = TextRenderer.MeasureText(aText, f2);
            // Equal width counts as fitting.
            if (s2.Width <= s1.Width)
            {
                int i = 0;
                // The width is tested with one more Div before that copy is added, so padding
                // stops once another copy would exceed the template width.
                while (TextRenderer.MeasureText(s + Div, f2).Width <= s1.Width)
                {
                    i++;
                    switch (Position)
                    {
                        case (1):
                            s = s + Div;
                            break;
                        case (2):
                            // i counts the copies added, so copies 1, 3 and 5 go on the right and
                            // copies 2, 4 and 6 on the left, which roughly centres the text.
                            if (i % 2 == 0)
                                s = Div + s;
                            else
                                s = s + Div;
                            break;
                        default:
                            s = Div + s;
                            break;
                    }
                }
            }
            else
            {
                // The row number is the row count before adding, plus one, so the first overflow
                // row gets 1 and the next gets 2.
                Form_F1D.AddRow(new String[4] { Convert.ToString(this.Form_F1D.Row.Count + 1), bText[0], aText, "" });

                // After the add, Row.Count equals the new row's number, so the reference points at
                // that row, for example "стр.1" for the first overflow.
                string sRef = "стр." + Convert.ToString(this.Form_F1D.Row.Count);
                // A reference that fits is padded through a recursive call, which takes the
                // fitting branch and adds no row. A reference that does not fit is returned bare.
                if (TextRenderer.MeasureText(sRef, f2).Width <= s1.Width)
                    s = GetTextL(bText, sRef, Size, Position, Div);
                else
                    s = sRef;
            }

            return s;
        }

        /// <summary>
        /// Pads the value on the right with underscores, or moves it to the overflow table.
        /// </summary>
        public void Set_Name_Zu(string _Name_Zu)
        {
            Name_Zu = GetTextL(aName_Zu, _Name_Zu, 12, 1, "_");
        }

        public void Set_Name_Or(string _Name_Or)
        {
            Name_Or = GetTextL(aName_Or, _Name_Or,12,1, "_");
        }

        /// <summary>
        /// Private, so callers outside the class set the city, street and house together through
        /// Set_Adress.
        /// </summary>
        private void Set_Name_City(string _Name_City)
        {
            Name_City = GetTextL(aName_City, _Name_City, 12, 1, "_");
        }

        private void Set_Name_Street(string _Name_Street)
        {
            Name_Street =GetTextL(aName_Street, _Name_Street, 12, 1, "_");
        }

        private void Set_Dom(string _Dom)
        {
            Dom = GetTextL(aDom, _Dom, 12, 1, "_");
        }

        public void Set_In_Kn(string _In_Kn)
        {
            In_Kn = GetTextL(aIn_Kn, _In_Kn, 12, 1, "_");
        }

        public void Set_Sq_D(string _Sq_D)
        {
            // Position 3 falls to the default branch, so padding goes on the left and the value
            // ends up right-aligned in its field.
            Sq_D = GetTextL(aSq_D, _Sq_D, 12, 3, "_");
        }

        public void Set_Sq_U(string _Sq_U)
        {
            Sq_U = GetTextL(aSq_U, _Sq_U, 12, 3, "_");
        }

        /// <summary>
        /// Position 2 centres the value between underscores.
        /// </summary>
        public void Set_Osnovanie(string _Osnovanie)
        {
            Osnovanie = GetTextL(aOsnovanie, _Osnovanie, 12, 2, "_");
        }

        public void Set_Primerno_v(string _Primerno_v)
        {
            Primerno_v = GetTextL(aPrimerno_v, _Primerno_v, 12, 2, "_");
        }

        public void Set_Napravlenie(string _Napravlenie)
        {
            Napravlenie = GetTextL(aNapravlenie, _Napravlenie, 12, 2, "_");
        }

        public void Set_In_DKK(string _In_DKK)
        {
            In_DKK = GetTextL(aIn_DKK, _In_DKK, 12, 2, "_");
        }

        public void Set_Nomer_p_p(string _Nomer_p_p)
        {
            Nomer_p_p = GetTextL(aNomer_p_p, _Nomer_p_p, 12, 2, "_");
        }

        public void Set_Old_Kn(string _Old_Kn)
        {
            Old_Kn = GetTextL(aOld_Kn, _Old_Kn, 12, 1, "_");
        }

        public void Set_FI(string _FI)
        {
            FI = GetTextL(aFI, _FI, 12, 1, "_");
        }

        /// <summary>
        /// Pads with spaces instead of underscores and centres the value; every Kat setter uses the
        /// shared aKat template.
        /// </summary>
        public void Set_Kat1(string _Kat)
        {
            Kat1 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat2(string _Kat)
        {
            Kat2 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat3(string _Kat)
        {
            Kat3 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat4(string _Kat)
        {
            Kat4 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat5(string _Kat)
        {
            Kat5 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat6(string _Kat)
        {
            Kat6 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat7(string _Kat)
        {
            Kat7 = GetTextL(aKat, _Kat, 12, 2, " ");
        }
        public void Set_Kat8(string _Kat)
        {
            Kat8 = GetTextL(aKat, _Kat, 12, 2, " ");
        }

        /// <summary>
        /// Overwrites the initial "0"; like the Kat setters, it centres the value with spaces.
        /// </summary>
        public void Set_Pogr(string _Pogr)
        {
            Pogr = GetTextL(aPogr, _Pogr, 12, 2, " ");
        }
                
        public void Set_Inside(bool _Value)
        {
            Inside = _Value;
        }

        public void Set_OutSide(bool _Value)
        {
            Outside = _Value;
        }

        /// <summary>
        /// Spreads one value over two templates, aRI_1 and then aRI_2, and does nothing for empty
        /// input. If the whole value fits their combined width, it is cut where the first template
        /// runs out, and neither part is padded. Otherwise one overflow row is added under aRI_1's
        /// field number, RI_2 becomes a blank underline and RI_1 carries the reference.
        /// </summary>
        public void Set_RI(string _RI)
        {
            int Size = 12;
            Font f = new Font("Times New Roman", Size, FontStyle.Regular);
            Font fb = new Font("Times New Roman", Size, FontStyle.Bold);
            Size s1 = TextRenderer.MeasureText(aRI_1[1]+aRI_2[1], f);
            Size s2 = TextRenderer.MeasureText(_RI, fb);
            if (_RI.Length >0)  {
            if (s2.Width <= s1.Width) {
                int i  = 1;
                    // Stops with i at the first prefix length that is too wide for the first
                    // template, or at the full length of the value.
                    while ((TextRenderer.MeasureText(_RI.Substring(0, i), fb).Width <= TextRenderer.MeasureText(aRI_1[1], f).Width)&(i<_RI.Length))
                     {
                        i++;
                      }
            // Reaching the full length puts the whole value on the first line.
            if (i == _RI.Length)
                      {
                          RI_1 = _RI;
                          RI_2 = "";
                      }
                     else
                      {
                          // i - 1 characters is the longest prefix that fit. Example: if prefixes
                          // of 1 to 4 characters fit and 5 does not, i is 5, so RI_1 gets
                          // characters 0 to 3 and RI_2 gets the rest from index 4.
                          RI_1 = _RI.Substring(0, i - 1);
                          RI_2 = _RI.Substring(i - 1, _RI.Length - i+1);
                      }
                }
            else
                {
                    Form_F1D.AddRow(new String[4] { Convert.ToString(this.Form_F1D.Row.Count+1), aRI_1[0], _RI, "" });

                    // RI_2 is filled first, with an empty value, so Row.Count still names the
                    // overflow row when RI_1's reference is built.
                    RI_2 = GetTextL(aRI_2, "",Size, 1, "_");
                    RI_1 = GetTextL(aRI_1, "стр."  + Convert.ToString(this.Form_F1D.Row.Count), Size, 1, "_");
                }
            }
        }



        /// <summary>
        /// Fills the city, street and house fields from three parts that together must fit the
        /// three templates placed side by side. If all three parts are empty, the fields are left
        /// unchanged. In every branch that writes them, city and street end with a comma and house
        /// does not.
        /// </summary>
        public void Set_Adress(string _aCity, string _aStreet, string _aDom)
        {
            int Size = 12;
            Font f = new Font("Times New Roman", Size, FontStyle.Regular);
            Font fb = new Font("Times New Roman", Size, FontStyle.Bold);
            Size s1 = TextRenderer.MeasureText(aName_City[1] + aName_Street[1] + aDom[1], f);
            Size s2 = TextRenderer.MeasureText(_aCity + _aStreet + _aDom, fb);
            if (_aCity.Length + _aStreet.Length + _aDom.Length > 0)
            {
                if (s2.Width <= s1.Width)
                {
                    // Each part is also checked against its own template, because the total can
                    // fit while one part is too wide for its slot.
                    bool cityFits = TextRenderer.MeasureText(_aCity, fb).Width <= TextRenderer.MeasureText(aName_City[1], f).Width;
                    bool streetFits = TextRenderer.MeasureText(_aStreet, fb).Width <= TextRenderer.MeasureText(aName_Street[1], f).Width;
                    bool houseFits = TextRenderer.MeasureText(_aDom, fb).Width <= TextRenderer.MeasureText(aDom[1], f).Width;
                    // All three parts fit, so each is padded on the right with underscores.
                    if (cityFits & streetFits & houseFits)
                    {
                        Name_City = GetTextL(aName_City, _aCity, 12, 1, "_") + ",";
                        Name_Street = GetTextL(aName_Street, _aStreet, 12, 1, "_") + ",";
                        Dom = GetTextL(aDom, _aDom, 12, 1, "_");
                    }
                    else
                    {
                        // A too-wide street borrows room from the city slot. The city is padded
                        // with underscores only while the whole line stays under the combined
                        // width and the city stays under its own template width. Street and house
                        // are written unpadded.
                        if (!streetFits)
                            {
                            Name_City = _aCity;
                            while ((TextRenderer.MeasureText(Name_City + _aStreet + _aDom, fb).Width < s1.Width) & (TextRenderer.MeasureText(Name_City, fb).Width < TextRenderer.MeasureText(aName_City[1], f).Width)) { Name_City = Name_City + "_"; }
                            Name_City = Name_City + ",";
                            Name_Street = _aStreet + ",";
                            Dom = _aDom;
                            }
                        else
                        {
                            // Otherwise the city or the house is too wide, and all three parts are
                            // written unpadded with their commas.
                            Name_City = _aCity + ",";
                            Name_Street = _aStreet + ",";
                            Dom = _aDom;
                        }

                    }
                }
                else
                {
                    // A single overflow row carries the full address joined by comma and space,
                    // under the city template's field number, which is the same as the street and
                    // house field numbers.
                    Form_F1D.AddRow(new String[4] { Convert.ToString(this.Form_F1D.Row.Count+1), aName_City[0], _aCity + ", " + _aStreet + ", " + _aDom, "" });

                    // All three fields point at the same row number, which is read after the row
                    // is added.
                    Name_City = GetTextL(aName_City, "стр." + Convert.ToString(this.Form_F1D.Row.Count), Size, 1, "_") + ",";
                    Name_Street = GetTextL(aName_Street, "стр." + Convert.ToString(this.Form_F1D.Row.Count), Size, 1, "_") + ",";
                    Dom = GetTextL(aDom, "стр." + Convert.ToString(this.Form_F1D.Row.Count), Size, 1, "_");
                }
            }
        }

    }
}
