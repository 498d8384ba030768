/*
 * Fills template objects for a title page and a contents page from the selected objects, their
 * parent file, subjects and documents, and passes each to _template with a .dot path under
 * _basepath, which returns a Word application. Helper methods format areas, turn '\r'-separated
 * address strings into ordered value and abbreviation pairs, shorten colon-separated numbers, and
 * convert stored parameter strings into colours and integer codes. PrintSxemaZUDOCX creates a
 * .docx in the project's document directory, resets the shared _cnb, _points and _segments fields,
 * lets DOCX_SZEMAZUMP fill the document, then saves and opens it. Page numbers in the contents
 * come from the caller's page counts in _lw and the shared actcount field.
 */
using System;
using Novacode;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        #region PM
        /// <summary>
        /// Reads most values from arrObjSel[0] and its FileParent, so the array must hold at least
        /// one element. It uses the other selected objects only for their numbers and previous
        /// numbers.
        /// </summary>
        public Word.Application PrintTitulPM(ALLObjectInfoItem[] arrObjSel, ZUSostavPM _mp, int counts,
                                                itUserItem exec)
        {
            Titul_NMP _zakltyl = new Titul_NMP();
            // This value is overwritten at the end with counts plus the pages of attached
            // documents.
            _zakltyl.COUNT_PAGE = counts.ToString();

            string _kn = arrObjSel[0].zuVellenixlNumber;
            string _tpl_KN = string.Empty;
            string _split = string.Empty;
            // Joins every selected vellenixl number with ", ", e.g. three objects give "A, B, C".
            for (int n = 1; n <= arrObjSel.Length; n++)
            {
                _tpl_KN += _split + arrObjSel[n - 1].zuVellenixlNumber;
                _split = ", ";
            }

            string _target = arrObjSel.Length.ToString();
            string _task = string.Empty;
            string _taskaddr = "";
            // Walks every object of the parent file. An object goes into the task text when its
            // number matches a previous number of any selected object, and its address goes into
            // _taskaddr in the same order, both joined with ", ".
            ALLObjectInfoItem[] aoii = arrObjSel[0].FileParent.GetObjectList(true);
            _split = string.Empty;
            foreach (ALLObjectInfoItem obj in aoii)
            {
                string _kncurr = obj.zuVellenixlNumber;
                string _kncurr_addr = obj.zuAddressView;
                bool isaddr = false;
                for (int i = 0; i < arrObjSel.Length; i++)
                {
                    string[] _pr = arrObjSel[i].zuPrevNumbers.ToArray();
                    foreach (string str in _pr)
                    {
                        // Both sides are trimmed of spaces before comparing, so " 5 " and "5"
                        // match. A single match anywhere among the selected objects is enough.
                        if (str.TrimEnd(' ').TrimStart(' ') == _kncurr.TrimEnd(' ').TrimStart(' '))
                            isaddr = true;
                    }
                }

                if (isaddr)
                {
                    _task += _split + _kncurr;
                    _taskaddr += _split + _kncurr_addr;
                    _split = ", ";
                }
                else
                {
                    // For a non-matching object when the target code is "16", this assigns rather
                    // than appends, so _task becomes the last such object's number in list order.
                    if (arrObjSel[0].FileParent.flTargetCode == "16")
                        _task = _kncurr;
                }
            }
            // For these two operations the address built above is replaced by the first selected
            // object's own address view.
            if (arrObjSel[0].zuOperation == ALLZUOperation.Образование || arrObjSel[0].zuOperation == ALLZUOperation.ОбразованиеЕЗ)
            {
                _taskaddr = arrObjSel[0].zuAddressView;
            }

            //формирование шифра плана
            ALLObjPartInfoItem[] _parts = arrObjSel[0].GetPartList();
            string _zpart = string.Empty;
            foreach (ALLObjPartInfoItem _part in _parts)
            {
                _zpart += _part.partNumberRecord + ", ";
            }
            _zpart = _zpart.TrimEnd(' ').TrimEnd(',');

            _zakltyl.ZADACHA = _task;
            _zakltyl.TARGET = _target;

            int _custtype = arrObjSel[0].FileParent.dpFileCustomerType;

            string _comname = "";
            string _pdsign = "";
            // Type 1 takes the Fiz title and signature of the customer. Any other type takes the
            // Ur title and leaves _pdsign empty.
            if (_custtype == 1)
            {
                _comname = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
                _pdsign = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descPodpisFiz;
            }
            else
            {
                _comname = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;
            }
            _zakltyl.FIO_ZAK = _comname;

            string _prdtl = string.Empty;
            string _prdtlpodp = string.Empty;
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
            {
                _prdtl = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
                _prdtlpodp = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descPodpisFiz;
            }
            // The agent's signature wins when an agent id above zero gives a non-empty signature.
            // Otherwise the customer's signature is used, which is empty for a customer type other
            // than 1.
            _zakltyl.NAME_PRED = _prdtlpodp.Length == 0 ? _pdsign : _prdtlpodp;


            // Int32.MinValue is the value DBToInt gives when there is no id, and then no
            // power-of-attorney text is added.
            Int32 _vnum = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string _vname = string.Empty;
            if (_vnum != Int32.MinValue)
            {
                //добавляем доверенность
                try
                {
                    // If the document lookup or its name throws, the catch swallows it and
                    // NAME_PRED keeps its text without the suffix.
                    _vname = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, _vnum).dpFillDovName;
                    _zakltyl.NAME_PRED += _vname;
                }
                catch
                {
                }
            }

            _zakltyl.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            _zakltyl.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);   //квалификационный аттестат
            _zakltyl.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);                        //телефон исполнителя
            _zakltyl.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);  //почтовый адрес КИ
            _zakltyl.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            _zakltyl.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrName(exec.ParentSubject);
            _zakltyl.Date1 = DateTime.Now;
            _zakltyl.Date2 = DateTime.Now;
            _zakltyl.Date3 = DateTime.Now;
            _zakltyl.REG_NOM = arrObjSel[0].FileParent.flNum;
            //кол-во документов к печати
            int _docsAdd = 0;
            ALLDocInfoItem[] _alldocs = arrObjSel[0].FileParent.GetDocList();
            // Document pages are counted only when _mp.Other is set, and then only for documents
            // marked doInMPlan. For example, counts 10 and two such documents of 3 and 2 pages
            // give COUNT_PAGE "15".
            foreach (ALLDocInfoItem _doc in _alldocs)
            {
                if (_mp.Other)
                {
                    if (_doc.doInMPlan)
                    {
                        _docsAdd += _doc.doPages;
                    }
                }
            }

            _zakltyl.COUNT_PAGE = (counts + _docsAdd).ToString();
            return _template.GetTemplate_Titul_NPM(_basepath + "\\Проект межевания\\1.Титульный лист.dot", _zakltyl);
        }

        /// <summary>
        /// Builds the contents table. Each row holds a running number, the checked item's text and
        /// its page or page range. _lw is indexed by checked index plus one, so it must be longer
        /// than the largest checked index plus one.
        /// </summary>
        public Word.Application PrintOglPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp,
                                                int[] _lw)
        {
            Header_NMP _zakltyl = new Header_NMP();
            int _num = 0;
            // Items after the two fixed first pages start at page 3. _p advances by each item's
            // page count.
            int _p = 3;
            int _addpage = 0;
            string _sp = string.Empty;

            if (_cb.CheckedIndices.Count > 0)
            {
                for (int i = 1; i <= _cb.CheckedIndices.Count; i++)
                {
                    _num++;
                    // When GetMenuType is false, items 0 and 1 get their own numbered rows with
                    // pages "1" and "2". In the other branch they get no row and their number is
                    // taken back.
                    if (!GetMenuType())
                    {
                        if (_cb.CheckedIndices[i - 1] == 0)
                        {
                            _sp = "1";
                        }
                        else if (_cb.CheckedIndices[i - 1] == 1)
                        {
                            _sp = "2";
                        }
                        else if (_cb.CheckedIndices[i - 1] == 13)
                        {
                            //ничего не делать
                        }
                        else
                        {
                            // For example, with _p = 3, a count of 1 gives "3" and _p becomes 4. A
                            // following count of 3 gives "4-6" and _p becomes 7.
                            _addpage = _lw[_cb.CheckedIndices[i - 1] + 1];
                            if (_addpage == 1)
                            {
                                _sp = _p.ToString();
                            }
                            else
                            {
                                _sp = _p.ToString() + "-" + (_p + _addpage - 1).ToString();
                            }
                            _p += _addpage;
                        }

                        // Item 13 does not change _sp, so its row reuses the previous item's page
                        // text and adds pages 2 to actcount + 1. With actcount 2 the cell reads
                        // "<previous>, 2, 3".
                        if (_cb.CheckedIndices[i - 1] == 13)
                        {
                            string allapppage = string.Empty;
                            for (int j = 1; j <= actcount; j++)
                            {
                                allapppage += (j + 1).ToString() + ", ";
                            }
                            // Trimming spaces and then commas strips the trailing ", " left by the
                            // loop.
                            allapppage = allapppage.Trim(' ');
                            allapppage = allapppage.Trim(',');
                            _zakltyl.HeaderList.AddRow(new string[] { _num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                                                                      _sp + ", " + allapppage });
                        }
                        else
                        {
                            _zakltyl.HeaderList.AddRow(new string[] { _num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                                                                  _sp });
                        }
                    }
                    else
                    {
                        // Items 0 and 1 still set _sp, so if item 13 directly follows them its row
                        // shows "1" or "2" before the added pages.
                        if (_cb.CheckedIndices[i - 1] == 0)
                        {
                            _sp = "1";
                            _num--;
                        }
                        else if (_cb.CheckedIndices[i - 1] == 1)
                        {
                            _sp = "2";
                            _num--;
                        }
                        else if (_cb.CheckedIndices[i - 1] == 13)
                        {
                            //ничего не делать
                        }
                        else
                        {
                            _addpage = _lw[_cb.CheckedIndices[i - 1] + 1];
                            if (_addpage == 1)
                            {
                                _sp = _p.ToString();
                            }
                            else
                            {
                                _sp = _p.ToString() + "-" + (_p + _addpage - 1).ToString();
                            }
                            _p += _addpage;
                        }

                        if (_cb.CheckedIndices[i - 1] == 13)
                        {
                            string allapppage = string.Empty;
                            for (int j = 1; j <= actcount; j++)
                            {
                                allapppage += (j + 1).ToString() + ", ";
                            }
                            allapppage = allapppage.Trim(' ');
                            allapppage = allapppage.Trim(',');
                            _zakltyl.HeaderList.AddRow(new string[] { _num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                                                                      _sp + ", " + allapppage });
                        }

                        else if (_cb.CheckedIndices[i - 1] != 0 && _cb.CheckedIndices[i - 1] != 1)
                        {
                            _zakltyl.HeaderList.AddRow(new string[] { _num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                                                                  _sp });
                        }
                    }
                }
            }
            //получили список документов, которые в состав проекта
            ALLDocInfoItem[] _alldocs = arrObjSel[0].FileParent.GetDocList();
            // The heading row has empty number and page cells. The attached documents after it
            // continue the same running number.
            _zakltyl.HeaderList.AddRow(new string[] { "", "Приложения:", "" });
            foreach (ALLDocInfoItem _doc in _alldocs)
            {
                // Only documents flagged doInMPlan are listed, each with "-" as its page.
                if (_doc.doInMPlan)
                {
                    _num++;
                    _zakltyl.HeaderList.AddRow(new string[] { _num.ToString(), _doc.GetDocInfoOgl(),
                                                              "-" });
                }
            }
            _zakltyl.N_Page = "";
            return _template.GetTemplate_Header_NMP(_basepath + "\\Проект межевания\\2.Содержание.dot", _zakltyl);
        }

        /// <summary>
        /// Values below 1, including negatives, keep two decimals using Math.Round's default
        /// to-even rounding, e.g. 0.456 gives 0.46. Larger values round to a whole number with
        /// halves away from zero, e.g. 12.5 gives 13. ToString uses the current culture's decimal
        /// separator.
        /// </summary>
        public string GetPMSquare(double ts)
        {
            string _s = string.Empty;
            if (ts < 1)
                _s = Math.Round(ts, 2).ToString();
            else
                _s = Math.Round(ts, 0, MidpointRounding.AwayFromZero).ToString();

            return _s;
        }

        public string GetPMSquareS(string s, double ts)
        {
            string _s = string.Empty;

            if (s == "-" || s == "весь")
            {
                _s = GetPMSquare(ts);
            }
            else
            {
                _s = GetPMSquare(Convert.ToDouble(s));
            }

            return _s;
        }

        /// <summary>
        /// The address is split on '\r' into pairs (value, abbreviation) at even indexes. A pair is
        /// skipped when its value is blank. A trailing unpaired element is ignored because the loop
        /// stops before the last index.
        /// </summary>
        public string GetAddressView(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _ch = '.';
                string _fres = string.Empty;
                string _split = string.Empty;
                string[] _words = address.Split('\r');
                for (int i = 0; i < _words.Length - 1; i += 2)
                {
                    if (_words[i].Trim().Length > 0)
                        if (i <= 2)
                        {
                            // The first two pairs, at indexes 0 and 2, are written value first,
                            // e.g. "X" and "abbr" give "X abbr.". A blank abbreviation leaves just
                            // "X " with a trailing space.
                            _fres += _split + _words[i] + " " + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty);
                            _split = ", ";
                        }
                        else
                        {
                            // Later pairs put the abbreviation first, e.g. "Z" and "g" give "g.
                            // Z". A blank abbreviation leaves " Z" with a leading space.
                            _fres += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];
                            _split = ", ";
                        }

                }
                return _fres;
            }
        }

        /// <summary>
        /// Same pairing and ordering as GetAddressView, except that the pair at index 18 is left
        /// out.
        /// </summary>
        public string GetAddressViewNotOther(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _ch = '.';
                string _fres = string.Empty;
                string _split = string.Empty;
                string[] _words = address.Split('\r');
                for (int i = 0; i < _words.Length - 1; i += 2)
                {
                    if (_words[i].Trim().Length > 0)
                    {
                        if (i <= 2)
                        {
                            _fres += _split + _words[i] + " " + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty);
                            _split = ", ";
                        }
                        else
                        {
                            if (i != 18)
                            {
                                _fres += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];
                                _split = ", ";
                            }
                        }
                    }

                }
                return _fres;
            }
        }

        /// <summary>
        /// Returns only the pair at index 18, in abbreviation-first form. If the address has fewer
        /// than 20 parts, the result is empty.
        /// </summary>
        public string GetAddressViewOther(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _ch = '.';
                string _fres = string.Empty;
                string _split = string.Empty;
                string[] _words = address.Split('\r');
                for (int i = 0; i < _words.Length - 1; i += 2)
                {
                    if (_words[i].Trim().Length > 0)
                    {
                        if (i == 18)
                        {
                            _fres += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];
                            _split = ", ";
                        }
                    }

                }
                return _fres;
            }
        }

        /// <summary>
        /// Same as the one-argument GetAddressView, but the pair at index 16 is left out. The kv
        /// argument is not read.
        /// </summary>
        public string GetAddressView(string address, bool kv)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _ch = '.';
                string _fres = string.Empty;
                string _split = string.Empty;
                string[] _words = address.Split('\r');
                for (int i = 0; i < _words.Length - 1; i += 2)
                {
                    if (_words[i].Trim().Length > 0)
                    {
                        if (i <= 2)
                        {
                            _fres += _split + _words[i] + " " + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty);
                            _split = ", ";
                        }
                        else
                        {
                            if (i != 16)
                            {
                                _fres += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];
                                _split = ", ";
                            }
                        }
                    }
                }
                return _fres;
            }
        }

        /// <summary>
        /// Splits the address into fixed fields by pair position: 0 subject, 2 raion, 4 gorod, 6
        /// np, 8 street, 10 dom, 12 korp, 14 stroen, 16 kv, with the raw part 18 in inoe. The
        /// indexes are read directly, so the string needs at least 19 '\r'-separated parts, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public void GetAddressView(string address, out string subject, out string raion, out string gorod, out string np, out string street,
                                                            out string dom, out string korp, out string stroen, out string kv, out string inoe)
        {
            // Out parameters must be assigned on every path. Fields whose value is blank therefore
            // stay empty.
            subject = raion = gorod = np = street = dom = korp = stroen = kv = inoe = string.Empty;
            if (address == null)
            {
                subject = raion = gorod = np = street = dom = korp = stroen = kv = inoe = string.Empty;
            }
            else
            {
                char _ch = '.';
                string _fres = string.Empty;
                string _split = string.Empty;
                string[] _words = address.Split('\r');
                int i = 0;
                // Subject and raion use value-first order, and the remaining fields use
                // abbreviation-first order, as in GetAddressView. _split is never changed here, so
                // nothing is prepended.
                if (_words[i].Trim().Length > 0)
                    subject += _split + _words[i] + " " + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty);

                i = 2;
                if (_words[i].Trim().Length > 0)
                    raion += _split + _words[i] + " " + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty);

                i = 4;
                if (_words[i].Trim().Length > 0)
                    gorod += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 6;
                if (_words[i].Trim().Length > 0)
                    np += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 8;
                if (_words[i].Trim().Length > 0)
                    street += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 10;
                if (_words[i].Trim().Length > 0)
                    dom += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 12;
                if (_words[i].Trim().Length > 0)
                    korp += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 14;
                if (_words[i].Trim().Length > 0)
                    stroen += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                i = 16;
                if (_words[i].Trim().Length > 0)
                    kv += _split + (_words[i + 1].Trim().Length > 0 ? _words[i + 1] + _ch : string.Empty) + " " + _words[i];

                // inoe is copied as is, with no abbreviation and no trimming.
                inoe = _words[18];
            }
        }

        /// <summary>
        /// When GetFullKNParam returns true, the number is returned unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string _fres = _kn;
            bool _val = GetFullKNParam();
            if (!_val)
            {
                string[] _words = _kn.Split(":".ToCharArray());
                _fres = _kn;
                // With more than three colon-separated parts, the first three are dropped and the
                // rest are rejoined with a leading colon. For example, "A:B:C:D" gives ":D" and
                // "A:B:C:D:E" gives ":D:E". Three or fewer parts return the input.
                if (_words.Length > 3)
                {
                    _fres = string.Empty;
                    for (int i = 3; i < _words.Length; i++)
                    {
                        _fres += ":" + _words[i];
                    }
                }
            }
            return _fres;
        }
        #endregion PM

        #region Image
        /// <summary>
        /// A non-empty value is parsed as a 32-bit integer and used as packed ARGB. A null or empty
        /// value returns _default, and a non-numeric value throws FormatException.
        /// </summary>
        private System.Drawing.Color GetColorFromParam(string _color, System.Drawing.Color _default)
        {
            if (_color != string.Empty && _color != null)
                return System.Drawing.Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }
        /// <summary>
        /// A null or empty value returns _default. Otherwise the value is parsed with
        /// Convert.ToInt32.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToInt32(_param);
            else
                return _default;
        }
        /// <summary>
        /// A stored 0 maps to 1 and any other number maps to 2. A null or empty value returns
        /// _default.
        /// </summary>
        private int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 1;
                else
                    return 2;
            }
            else
                return _default;
        }
        /// <summary>
        /// A stored 0 maps to 6 and any other number maps to 9. A null or empty value returns
        /// _default.
        /// </summary>
        private int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 6;
                else
                    return 9;
            }
            else
                return _default;
        }


        /// <summary>
        /// True when any object in arrObj lists cadnum among its previous numbers. Unlike
        /// PrintTitulPM, the comparison is exact, with no trimming.
        /// </summary>
        private bool IsParentObj(string cadnum, ALLObjectInfoItem[] arrObj)
        {
            bool _fres = false;
            foreach (ALLObjectInfoItem _obj in arrObj)
            {
                string[] _pr = _obj.zuPrevNumbers.ToArray();
                foreach (string _p in _pr)
                {
                    if (_p == cadnum)
                        _fres = true;
                }
            }
            return _fres;
        }

        /// <summary>
        /// Loads the points of each object and returns false as soon as any point's method is
        /// neither of the two listed codes, though the loops still run to the end. No objects or no
        /// points give true.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool _fres = true;
            foreach (ALLObjectInfoItem _obj in objs)
            {
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(_obj.Id, true);
                foreach (geomPointItem _pnt in pnts)
                {
                    if (_pnt.pntMethod != "692006000000" && _pnt.pntMethod != "692003000000")
                    {
                        _fres = false;
                    }
                }
            }
            return _fres;
        }


        #endregion Image

        #region DOCX
        public void PrintSxemaZUDOCX(ALLObjectInfoItem[] arrObj, itUserItem exec, bool prChange)
        {
            // Checks run in order: a null array throws, then a first object without a project
            // throws, and only after that does an empty array return without creating a file.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length > 0 && arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            if (arrObj.Length == 0)
                return;

            // These shared fields are cleared before drawing, so this print starts without points,
            // segments or _cnb left from an earlier call.
            _cnb = null;
            _points.Clear();
            _segments.Clear();

            string fname = "Схема_расположения.docx";

            string _docdir = arrObj[0].Project.File.GetDocDir(false);
            ALLDocInfoItem.CheckDirectory(_docdir);
            // Create is given the full path in the project's document directory. The file is
            // written only by Save further down.
            DocX _document = DocX.Create(_docdir + "\\" + fname);

            try
            {
                //объединяем образуемые с общей схемой
                ALLObjectInfoItem[] _objall = null;
                ALLObjectInfoItem[] _objchild = null;

                // For an object named ЕЗ, the combined array holds the selected objects first and
                // then the first object's children from GetChildList(true). Otherwise it is a copy
                // of the selected array.
                if (arrObj[0].zuName == ALLZUName.ЕЗ)
                {
                    _objchild = arrObj[0].GetChildList(true);
                    _objall = new ALLObjectInfoItem[arrObj.Length + _objchild.Length];
                    int ii = -1;
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        ii += 1;
                        _objall[ii] = arrObj[i];
                    }
                    for (int i = 0; i < _objchild.Length; i++)
                    {
                        ii += 1;
                        _objall[ii] = _objchild[i];
                    }
                }
                else
                {
                    _objall = new ALLObjectInfoItem[arrObj.Length];
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        _objall[i] = arrObj[i];
                    }
                }

                _document.MarginLeft = 60.472443f;
                _document.MarginRight = 37.795277f;
                _document.MarginTop = 56.692917f;
                _document.MarginBottom = 22.677166f;
                bool _isSec = false;

                alvaVel.frmWait wf = new alvaVel.frmWait();

                if (_isSec)
                    _document.InsertSectionBreak(true, true);
                _isSec = true;
                bool _use_split_size = true;
                // If the drawing step returns false, the method leaves before saving, so no file
                // is written or opened.
                if (!DOCX_SZEMAZUMP(_document, _objall, _docdir, 0, true, true, true, _use_split_size, prChange))
                    return;

                _document.MarginLeft = 60.472443f;
                _document.MarginRight = 37.795277f;
                _document.MarginTop = 56.692917f;
                _document.MarginBottom = 22.677166f;

                // Margins are set again after drawing before the save.
                _document.Save();

                // Opens the saved file with the application the system associates with .docx.
                System.Diagnostics.Process.Start(_docdir + "\\" + fname);
            }
            catch (Exception ex)
            {
                // Any exception from building, saving or opening is shown in a message box instead
                // of propagating to the caller.
                MessageBox.Show("Ошибка при формировании межевого плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// A kn2 longer than seven characters is taken as complete. A shorter one is appended to
        /// kn1, e.g. "A:B:" and "12" give "A:B:12".
        /// </summary>
        public string GetKNSource(string kn1, string kn2)
        {
            if (kn2.Length > 7)
                return kn2;
            else
                return kn1 + kn2;
        }
        #endregion DOCX
    }
}
