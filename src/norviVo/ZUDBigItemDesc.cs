/*
 * Turns a subject record loaded by id through itSubjectItem.GetSubject into XML text fragments,
 * XmlNode trees owned by a caller's XmlDocument, or separate out strings. Each public method loads
 * the subject on its own, and the class keeps no fields, so calls share no state and can run in
 * any order. The string builders share one pattern: name parts and the identity-document fragment
 * are filled only for subject type 1, and a non-empty fizSNILS chooses a short names-plus-SNILS
 * form over a longer names-plus-address-plus-document form. The variants differ in which address
 * formatter they call and in which optional elements they add after that choice.
 */
using System;
using kiCommonType;
using System.Xml;
using alvaVel;
using xmlControl;

namespace norviVo
{
    public class ZUDBigItemDesc
    {
        /// <summary>
        /// Maps a database-style value to a DateTime, using DateTime.MinValue as the "no date"
        /// sentinel.
        /// </summary>
        private static DateTime GetDateTime(object obj)
        {
            DateTime result;
            // Both DBNull.Value and null collapse to DateTime.MinValue, the same sentinel the
            // builders below compare fizDocDate against before writing a Date element.
            if ((obj == DBNull.Value) || (obj == null))
            {
                result = DateTime.MinValue;
            }
            else
            {
                // Unboxing cast: any object that is not a boxed DateTime throws
                // InvalidCastException here rather than being converted.
                result = (DateTime)obj;
            }
            return result;
        }

        /// <summary>
        /// Returns XML element text with no enclosing root, so the caller must place it inside a
        /// parent element. The address is formatted by refKLADR.XMLAdress. Returns string.Empty
        /// when no subject exists for the id.
        /// </summary>
        public static string GetSubjectDescDECFIZTitulDocAdresSnils(long id, bool close)
        {
            #region *** Переменные для хранения данных

            // The single-space defaults survive when the subject's type is not 1, giving for
            // example "<FamilyName> </FamilyName>" and, in the branch without SNILS, "<Document>
            // </Document>".
            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";
            string _p_NAME_FULL = " ";

            #endregion *** Переменные для хранения данных

            // This default is always replaced by fizSNILS whenever a subject is found.
            string _p_FL_SNILS = "";

            string result = string.Empty;
            // A null subject skips everything below, and the method returns the initial
            // string.Empty.
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                // Only type 1 fills the name parts and the document fragment; any other type keeps
                // the placeholders above.
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                    // CodeDocument, Series and Number are always written, even when the values are
                    // empty; Date and IssueOrgan below are optional.
                    _p_NAME_FULL =
                    "<CodeDocument>" + readerSubject.fizDocType + "</CodeDocument>" +
                    "<Series>" + readerSubject.fizDocSeries + "</Series>"
                    + "<Number>" + readerSubject.fizDocNum + "</Number>";

                    // DateTime.MinValue means no issue date, so the Date element is left out. Any
                    // other date is written as a four-digit year, month and day joined by hyphens.
                    if (readerSubject.fizDocDate != DateTime.MinValue)
                    {
                        _p_NAME_FULL += "<Date>" + readerSubject.fizDocDate.ToString("yyyy-MM-dd") + "</Date>";
                    }

                    // Compared with string.Empty only, so an empty issuer name drops the element
                    // while a whitespace-only name still produces one.
                    if (readerSubject.fizDocIssueName != string.Empty)
                    {
                        _p_NAME_FULL += "<IssueOrgan>" + readerSubject.fizDocIssueName + "</IssueOrgan>";
                    }
                }

                // Read for every subject type, so a subject whose type is not 1 can still take the
                // SNILS branch, with placeholder names.
                _p_FL_SNILS = readerSubject.fizSNILS;
                // A non-empty SNILS chooses the short form with names and SNILS only. Otherwise
                // the address and the document fragment identify the person.
                if (_p_FL_SNILS != "")
                {
                    // The Patronymic element is optional, but the test is against string.Empty
                    // only. The single-space placeholder therefore still yields "<Patronymic>
                    // </Patronymic>".
                    string strP_O =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;

                    // Hyphens and spaces are removed from the SNILS, so "123-456-789 00" becomes
                    // "12345678900" inside the SNILS element.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP_O +
                        "<SNILS>" + _p_FL_SNILS.Replace("-", "").Replace(" ", "") + "</SNILS>";


                }
                else
                {
                    string strP =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;


                    // The element order is FamilyName, FirstName, optional Patronymic, Address,
                    // then Document. The address text comes from refKLADR.XMLAdress.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP +
                        "<Address>" + refKLADR.XMLAdress(readerSubject.Adres) + "</Address>" +
                        "<Document>" + _p_NAME_FULL + "</Document>";

                }



            }

            return result;
        }




        /// <summary>
        /// Для выписок ТП
        /// </summary>
        public static string GetSubjectDescDECFIZTitulDocAdresSnilsTP_v7(long id, bool close)
        {
            #region *** Переменные для хранения данных

            // Same steps and output shape as GetSubjectDescDECFIZTitulDocAdresSnils, except for
            // the address formatter in the branch without SNILS.
            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";
            string _p_NAME_FULL = " ";

            #endregion *** Переменные для хранения данных

            string _p_FL_SNILS = "";

            string result = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                    _p_NAME_FULL =
                    "<CodeDocument>" + readerSubject.fizDocType + "</CodeDocument>" +
                    "<Series>" + readerSubject.fizDocSeries + "</Series>"
                    + "<Number>" + readerSubject.fizDocNum + "</Number>";

                    if (readerSubject.fizDocDate != DateTime.MinValue)
                    {
                        _p_NAME_FULL += "<Date>" + readerSubject.fizDocDate.ToString("yyyy-MM-dd") + "</Date>";
                    }

                    if (readerSubject.fizDocIssueName != string.Empty)
                    {
                        _p_NAME_FULL += "<IssueOrgan>" + readerSubject.fizDocIssueName + "</IssueOrgan>";
                    }
                }

                _p_FL_SNILS = readerSubject.fizSNILS;
                if (_p_FL_SNILS != "")
                {
                    string strP_O =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;

                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP_O +
                        "<SNILS>" + _p_FL_SNILS.Replace("-", "").Replace(" ", "") + "</SNILS>";


                }
                else
                {
                    string strP =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;


                    // This variant fills Address with refKLADR.GetAdressView instead of XMLAdress.
                    // Nothing else in the output differs.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP +
                        "<Address>" + refKLADR.GetAdressView(readerSubject.Adres) + "</Address>" +
                        "<Document>" + _p_NAME_FULL + "</Document>";

                }



            }

            return result;
        }


        /// <summary>
        /// Same as GetSubjectDescDECFIZTitulDocAdresSnils except that the Address element is
        /// produced by refKLADR.XMLAdress_v6.
        /// </summary>
        public static string GetSubjectDescDECFIZTitulDocAdresSnils_v6(long id, bool close)
        {
            #region *** Переменные для хранения данных

            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";
            string _p_NAME_FULL = " ";

            #endregion *** Переменные для хранения данных

            string _p_FL_SNILS = "";

            string result = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                    _p_NAME_FULL =
                    "<CodeDocument>" + readerSubject.fizDocType + "</CodeDocument>" +
                    "<Series>" + readerSubject.fizDocSeries + "</Series>"
                    + "<Number>" + readerSubject.fizDocNum + "</Number>";

                    if (readerSubject.fizDocDate != DateTime.MinValue)
                    {
                        _p_NAME_FULL += "<Date>" + readerSubject.fizDocDate.ToString("yyyy-MM-dd") + "</Date>";
                    }

                    if (readerSubject.fizDocIssueName != string.Empty)
                    {
                        _p_NAME_FULL += "<IssueOrgan>" + readerSubject.fizDocIssueName + "</IssueOrgan>";
                    }
                }

                _p_FL_SNILS = readerSubject.fizSNILS;
                if (_p_FL_SNILS != "")
                {
                    string strP_O =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;

                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP_O +
                        "<SNILS>" + _p_FL_SNILS.Replace("-", "").Replace(" ", "") + "</SNILS>";


                }
                else
                {
                    string strP =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;


                    // Only the address call differs from the other variants: refKLADR.XMLAdress_v6
                    // formats readerSubject.Adres here.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP +
                        "<Address>" + refKLADR.XMLAdress_v6(readerSubject.Adres) + "</Address>" +
                        "<Document>" + _p_NAME_FULL + "</Document>";

                }



            }

            return result;
        }

        /// <summary>
        /// Variant with no Address element that appends INN and OGRNIP elements after whichever
        /// name form was chosen. Returns string.Empty when no subject exists for the id.
        /// </summary>
        public static string GetSubjectDescDECFIZTitulDocAdresSnils_v9(long id, bool close)
        {
            #region *** Переменные для хранения данных

            // The placeholder is always overwritten by fizINN once a subject is found, so only the
            // IsNullOrEmpty test below decides whether INN is written.
            string _p_FL_INN = " ";
            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";
            string _p_NAME_FULL = " ";

            #endregion *** Переменные для хранения данных

            string _p_FL_SNILS = "";

            string result = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                    _p_NAME_FULL =
                    "<CodeDocument>" + readerSubject.fizDocType + "</CodeDocument>" +
                    "<Series>" + readerSubject.fizDocSeries + "</Series>"
                    + "<Number>" + readerSubject.fizDocNum + "</Number>";

                    if (readerSubject.fizDocDate != DateTime.MinValue)
                    {
                        _p_NAME_FULL += "<Date>" + readerSubject.fizDocDate.ToString("yyyy-MM-dd") + "</Date>";
                    }

                    if (readerSubject.fizDocIssueName != string.Empty)
                    {
                        _p_NAME_FULL += "<IssueOrgan>" + readerSubject.fizDocIssueName + "</IssueOrgan>";
                    }
                }

                // fizINN is read for every subject type, not only for type 1.
                _p_FL_INN = readerSubject.fizINN;
                _p_FL_SNILS = readerSubject.fizSNILS;
                if (_p_FL_SNILS != "")
                {
                    string strP_O =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;

                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP_O +
                        "<SNILS>" + _p_FL_SNILS.Replace("-", "").Replace(" ", "") + "</SNILS>";


                }
                else
                {
                    string strP =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;


                    // Unlike the other string variants, the form without SNILS has no Address
                    // element: just names, optional Patronymic and Document.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP +
                        "<Document>" + _p_NAME_FULL + "</Document>";

                }

                // Appended after either branch, so INN follows SNILS in the short form and follows
                // Document in the long form. Null and empty both suppress it.
                if (!string.IsNullOrEmpty(_p_FL_INN))
                {
                    result += "<INN>" + _p_FL_INN + "</INN>";
                }

                // The OGRNIP element takes its value from urOGRN and does not depend on the
                // subject type; it always comes last.
                if (!string.IsNullOrEmpty(readerSubject.urOGRN))
                {
                    result += "<OGRNIP>" + readerSubject.urOGRN + "</OGRNIP>";
                }

            }

            return result;
        }

        /// <summary>
        /// Для выписок ТП
        /// </summary>
        public static string GetSubjectDescDECFIZTitulDocAdresSnils_v2(long id, bool close)
        {
            #region *** Переменные для хранения данных

            // Names-only variant with no document fragment or address. Without a SNILS it returns
            // just FamilyName, FirstName and an optional Patronymic.
            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";

            #endregion *** Переменные для хранения данных

            string _p_FL_SNILS = "";

            string result = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                }

                _p_FL_SNILS = readerSubject.fizSNILS;
                if (_p_FL_SNILS != "")
                {
                    string strP_O =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;

                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP_O +
                        "<SNILS>" + _p_FL_SNILS.Replace("-", "").Replace(" ", "") + "</SNILS>";


                }
                else
                {
                    string strP =
                        (_p_FL_O != string.Empty)
                        ? "<Patronymic>" + _p_FL_O + "</Patronymic>"
                        : string.Empty;


                    // With no SNILS, this variant returns only the name elements.
                    result =
                        "<FamilyName>" + _p_FL_F + "</FamilyName>" +
                        "<FirstName>" + _p_FL_I + "</FirstName>" +
                        strP;
                }



            }

            return result;
        }

        /// <summary>
        /// Для выписок Акта
        /// </summary>
        public static XmlNode GetSubjectDescDECFIZTitulDocAdresSnilsAct(XmlDocument Doc, long id, bool close)
        {
            #region *** Переменные для хранения данных

            // Builds a Person XmlNode in the caller's document instead of a string. It returns
            // null when no subject is found, so callers must check before appending the result.
            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";

            #endregion *** Переменные для хранения данных

            string _p_FL_SNILS = "";

            // Stays null only when GetSubject finds nothing. Otherwise both branches assign a
            // Person element.
            XmlNode result = null;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
          
                }

                _p_FL_SNILS = readerSubject.fizSNILS;
                if (_p_FL_SNILS != "")
                {
                    // Person is created with no namespace. The node belongs to Doc but is not
                    // attached anywhere, so the caller must insert it into the tree.
                    result = Doc.CreateElement("Person");

                    // The name elements use prefix "tns" with the namespace URI passed here.
                    // Person and SNILS use no namespace, so the result mixes a namespaced and a
                    // non-namespaced element.
                    XmlNode nFamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nFamilyName.InnerText = _p_FL_F;
                    XmlNode nFirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nFirstName.InnerText = _p_FL_I;
                    XmlNode nPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nPatronymic.InnerText = _p_FL_O;
                    result.AppendChild(nFamilyName);
                    result.AppendChild(nFirstName);
                    // Patronymic is always created but appended only when its trimmed text is
                    // non-empty. Unlike the string builders, the single-space placeholder is
                    // dropped here.
                    if (_p_FL_O.Trim() != string.Empty) result.AppendChild(nPatronymic);

                    // The SNILS element is normalized like the string variants, with hyphens and
                    // spaces removed, and is appended after the name elements.
                    XmlNode nSNILS = Doc.CreateElement("SNILS");
                    nSNILS.InnerText = _p_FL_SNILS.Replace("-", "").Replace(" ", "");
                    result.AppendChild(nSNILS); 

                }
                else
                {
                    // Same Person structure as the SNILS branch, minus the SNILS element.
                    result = Doc.CreateElement("Person");

                    XmlNode nFamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nFamilyName.InnerText = _p_FL_F;
                    XmlNode nFirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nFirstName.InnerText = _p_FL_I;
                    XmlNode nPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                    nPatronymic.InnerText = _p_FL_O;
                    result.AppendChild(nFamilyName);
                    result.AppendChild(nFirstName);
                    if (_p_FL_O.Trim() != string.Empty) result.AppendChild(nPatronymic);
                }
            }

            return result;
        }


        /// <summary>
        /// Returns a Person node for any found subject, or null when none is found. The name
        /// elements use prefix "Alsim3" and a different namespace URI from the variant above, and
        /// no SNILS element is ever written.
        /// </summary>
        public static XmlNode GetSubjectDescDECFIZTitulDocAdresSnilsAct3(XmlDocument Doc, long id, bool close)
        {
            #region *** Переменные для хранения данных

            string _p_FL_F = " ";
            string _p_FL_I = " ";
            string _p_FL_O = " ";

            #endregion *** Переменные для хранения данных

            XmlNode result = null;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;

                }
                // Person is built for every subject type. For types other than 1 the name elements
                // carry the single-space placeholders, and Patronymic is left out by the trim
                // check.
                result = Doc.CreateElement("Person");

                // Changing this prefix or URI changes the qualified names in the caller's
                // document. All three name elements share them.
                XmlNode nFamilyName = Doc.CreateElement("Alsim3", "FamilyName", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
                nFamilyName.InnerText = _p_FL_F;
                XmlNode nFirstName = Doc.CreateElement("Alsim3", "FirstName", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
                nFirstName.InnerText = _p_FL_I;
                XmlNode nPatronymic = Doc.CreateElement("Alsim3", "Patronymic", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
                nPatronymic.InnerText = _p_FL_O;
                result.AppendChild(nFamilyName);
                result.AppendChild(nFirstName);
                if (_p_FL_O.Trim() != string.Empty) result.AppendChild(nPatronymic);

            }

            return result;
        }


        /// <summary>
        /// Joins two strings with a separator, skipping null or empty parts. For example
        /// ("a","b","/") gives "a/b", ("a","","/") gives "a/", ("","b","/") gives "b", and two
        /// empty parts give "".
        /// </summary>
        public static string GetSH(string one, string two, string div)
        {
            string read = string.Empty;

            // The non-short-circuit & evaluates both comparisons, which works for null because
            // string's != operator does not dereference its operands. A null part is skipped just
            // like an empty one.
            if ((one != string.Empty) & (one != null))
            {
                // The separator is attached to the first part, not placed between parts, so it
                // appears even when the second part is missing.
                read = read + one + div;
            }

            if ((two != string.Empty) & (two != null))
            {
                read += two;
            }

            return read;
        }




        /// <summary>
        /// Splits a subject into separate out strings for the name, identity document, address
        /// parts, email, INN and SNILS. Every out value is string.Empty unless the subject exists
        /// and has type 1.
        /// </summary>
        public static void GetSubjectDescDECFIZ(long id, out string _p_FL_F, out string _p_FL_I, out string _p_FL_O, out string _p_FL_PASSPORT, out string _p_FL_PASS_VIDAN, out string _p_FL_ADR_INDEX, out string _p_FL_ADR_SUBJECT, out string _p_FL_ADR_GOROD, out string _p_FL_ADR_RAION, out string _p_FL_ADR_NP, out string _p_FL_ADR_STREET, out string _p_FL_ADR_DOM, out string _p_FL_ADR_KORP, out string _p_FL_ADR_KV, out string _p_FL_ADR_EMAIL, out string _p_FL_INN, out string _p_FL_SNILS)
        {



            // These locals take address parts from GetAdressViewOut that this method does not
            // return to its caller.
            string _p_ADR_STATUS = string.Empty;
            string _p_ADR_TREE = string.Empty;
            string _p_ADR_KORP = string.Empty;
            // Every out parameter is cleared first. C# requires this before any return path, and
            // it gives callers empty strings for a missing subject or for other types.
            _p_FL_SNILS = _p_FL_INN = _p_FL_ADR_EMAIL = _p_FL_ADR_KV = _p_FL_ADR_KORP = _p_FL_ADR_DOM = _p_FL_ADR_STREET = _p_FL_ADR_NP = _p_FL_ADR_RAION = _p_FL_ADR_GOROD = _p_FL_ADR_SUBJECT = _p_FL_ADR_INDEX = _p_FL_PASS_VIDAN = _p_FL_PASSPORT = _p_FL_O = _p_FL_I = _p_FL_F = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 1)
                {
                    _p_FL_F = readerSubject.fizLastName;
                    _p_FL_I = readerSubject.fizFirstName;
                    _p_FL_O = readerSubject.fizPatronymic;
                    // The passport text is the document name, series and number separated by
                    // single spaces. Empty parts still leave their spaces, so empty series and
                    // number give "Name  ".
                    _p_FL_PASSPORT = readerSubject.fizDocName + " " + readerSubject.fizDocSeries + " " + readerSubject.fizDocNum;
                    // The date string from NullConvertorMS.DTtoSTR comes first, then a space and
                    // the issuing body.
                    _p_FL_PASS_VIDAN = NullConvertorMS.DTtoSTR(readerSubject.fizDocDate) + " " + readerSubject.fizDocIssueName;
                    // GetAdressViewOut takes district before city, while this method's own
                    // parameter list puts city before district. Keep the argument order matched to
                    // the callee, not to the signature above.
                    refKLADR.GetAdressViewOut(readerSubject.Adres, out _p_FL_ADR_INDEX, out _p_FL_ADR_SUBJECT, out _p_FL_ADR_RAION, out _p_FL_ADR_GOROD, out _p_FL_ADR_NP, out _p_FL_ADR_STREET, out _p_FL_ADR_DOM, out _p_FL_ADR_KORP, out _p_ADR_STATUS, out _p_FL_ADR_KV, out _p_ADR_TREE, out _p_ADR_KORP);
                    _p_FL_ADR_EMAIL = readerSubject.fizEmail;
                    _p_FL_INN = readerSubject.fizINN;
                    _p_FL_SNILS = readerSubject.fizSNILS;
                }
            }
        }

        /// <summary>
        /// Fills the out strings for a type 2 subject: name, OGRN, INN, registration dates, the
        /// urEGRUL value, country, email and address parts. Every value is string.Empty otherwise.
        /// </summary>
        public static void GetSubjectDescDECUR(long id, out string _p_UR_NAME, out string _p_UR_OGRN, out string _p_UR_INN, out string _p_UR_DATE_REG, out string _p_UR_DATE_REGC, out string _p_UR_REGC, out string _p_UR_COUNTRY, out string _p_UR_ADR_IND, out string _p_UR_ADR_SUBJECT, out string _p_UR_ADR_GOROD, out string _p_UR_ADR_RAION, out string _p_UR_ADR_NP, out string _p_UR_ADR_STREET, out string _p_UR_ADR_KORP, out string _p_UR_ADR_DOM, out string _p_UR_ADR_EMAIL)
        {



            string _p_ADR_STATUS = string.Empty;
            string _p_ADR_TREE = string.Empty;
            string _p_ADR_KORP = string.Empty;
            // The apartment part goes to a local here, because this method has no out parameter
            // for it.
            string _p_ADR_KV = string.Empty;
            _p_UR_ADR_EMAIL = _p_UR_ADR_DOM = _p_UR_ADR_KORP = _p_UR_ADR_STREET = _p_UR_ADR_NP = _p_UR_ADR_RAION = _p_UR_ADR_GOROD = _p_UR_ADR_SUBJECT = _p_UR_ADR_IND = _p_UR_COUNTRY = _p_UR_REGC = _p_UR_DATE_REGC = _p_UR_DATE_REG = _p_UR_INN = _p_UR_OGRN = _p_UR_NAME = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 2)
                {
                    _p_UR_NAME = readerSubject.urFullName;
                    _p_UR_OGRN = readerSubject.urOGRN;
                    _p_UR_INN = readerSubject.urINN;
                    // The two registration dates are turned into text by NullConvertorMS.DTtoSTR
                    // rather than formatted here.
                    _p_UR_DATE_REG = NullConvertorMS.DTtoSTR(readerSubject.urOGRNDate);
                    _p_UR_DATE_REGC = NullConvertorMS.DTtoSTR(readerSubject.urEGRULDate);
                    _p_UR_REGC = readerSubject.urEGRUL;
                    _p_UR_COUNTRY = readerSubject.urCountry;
                    _p_UR_ADR_EMAIL = readerSubject.urEmail;
                    
                    // Address parts come from refKLADR.GetAdressViewOut, with status, apartment,
                    // tree and the second corpus value discarded into locals.
                    refKLADR.GetAdressViewOut(
               readerSubject.Adres, out _p_UR_ADR_IND, out _p_UR_ADR_SUBJECT,
               out _p_UR_ADR_RAION, out _p_UR_ADR_GOROD, out _p_UR_ADR_NP, out _p_UR_ADR_STREET, out _p_UR_ADR_DOM,
               out _p_UR_ADR_KORP, out _p_ADR_STATUS, out _p_ADR_KV, out _p_ADR_TREE, out _p_ADR_KORP);
                }
            }
        }



        /// <summary>
        /// Returns a type 4 subject's full name and the text that the dictionary lookup finds for
        /// its organization code. Both out values stay string.Empty for a missing subject or any
        /// other type.
        /// </summary>
        public static void GetSubjectDescDECSub(long id, out string _p_NAME, out string _p_Type)
        {
            _p_NAME = string.Empty;
            _p_Type = string.Empty;
            itSubjectItem readerSubject = itSubjectItem.GetSubject(id);
            if (readerSubject != null)
            {
                int ntypeSubject = readerSubject.nTypeSubject;
                if (ntypeSubject == 4)
                {
                    _p_NAME = readerSubject.urFullName;
                    // Builds a new dictGovernanceCode on every call, casts it to recArrayCODE and
                    // asks GetValueByCode for the entry matching urTypeOrg.
                    _p_Type = ((recArrayCODE)new dictGovernanceCode()).GetValueByCode(readerSubject.urTypeOrg);
                }
            }
        }
    }
}
