using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Частичный состав группы совмещенного план+профиль для Менеджера проекта
    /// </summary>
    public class ZUSostavMP
    {
        private bool _Tabl1;
        private bool _Tabl2;
        private bool _Tabl3;
        private bool _Tabl4;
        private bool _Tabl5;
        private bool _Tabl6;
        private bool _Tabl7;
        private bool _Tabl8;
        private bool _Tabl9;
        private bool _Tabl10;
        private bool _Tabl11;
        private bool _Tabl12;
        private bool _Tabl13;
        private bool _Tabl14;
        private bool _Tabl15;
        private bool _Tabl16;
        private bool _Other;
        private bool _XY;
        private bool _Group;
        private bool _ZuOther;
        private bool _AllPage;
        private bool _EZP;
        private bool _UO;
        private bool _AllSrc;
        private bool _Target;
        private bool _SmallName;
        public string[] Pages = null;
        /// <summary>
        /// The PageTab fields start at 0 and this constructor never assigns them. Any other value
        /// must be written by the code that holds this object.
        /// </summary>
        public int PageTab1 = 0;
        public int PageTab2 = 0;
        public int PageTab3 = 0;
        public int PageTab4 = 0;
        public int PageTab5 = 0;
        public int PageTab6 = 0;
        public int PageTab7 = 0;
        public int PageTab8 = 0;
        public int PageTab9 = 0;
        public int PageTab10 = 0;
        public int PageTab11 = 0;
        public int PageTab12 = 0;
        public int PageTab13 = 0;
        public int PageTab14 = 0;
        public int PageTab15 = 0;
        public int PageTab16 = 0;

        /// <summary>
        /// Records the tables and options chosen for the combined plan and profile. The list box is
        /// read once here, so checking or unchecking items later does not change this object. Every
        /// switch is read-only after construction.
        /// </summary>
        public ZUSostavMP(CheckedListBox _cbListBox, 
                                    bool _other,
                                    bool _xy,
                                    bool _group,
                                    bool _zuother,
                                    bool _allPage,
                                    bool _ezp,
                                    bool _uo,
                                    bool _allsrc,
                                    bool _target,
                                    bool _smallname)
        {
            // SmallName and Target are available only in this variant. Both are copied straight
            // from the caller.
            _SmallName = _smallname;
            _XY = _xy;
            // Pages always has 16 slots, one per possible table, and each slot starts as an empty
            // string rather than null. Code that reads a slot can then check its length without
            // first testing for null.
            Pages = new string[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] = Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = string.Empty;
            // All sixteen table switches start false, so only items found checked below turn on.
            // _Other is also cleared here but is then overwritten by the caller's flag after the
            // loop.
            _Tabl1 = 
                _Tabl2 =
                _Tabl3 =
                _Tabl4 =
                _Tabl5 = 
                _Tabl6 = 
                _Tabl7 = 
                _Tabl8 = 
                _Tabl9 = 
                _Tabl10 = 
                _Tabl11 = 
                _Tabl12 = 
                _Tabl13 = 
                _Tabl14 = 
                _Tabl15 = 
                _Tabl16 =
                _Other = false;
            // CheckedIndices holds only the positions that are checked. When nothing is checked,
            // every table switch keeps the false set above. The list box must not be null, because
            // reading CheckedIndices on a null reference throws.
            if (_cbListBox.CheckedIndices.Count > 0)
            {
                // The counter runs from 1 to Count and reads position i - 1, so every checked
                // position from 0 to Count - 1 is visited exactly once.
                for (int i = 1; i <= _cbListBox.CheckedIndices.Count; i++)
                {
                    // Each checked index n from 0 to 15 sets Tabl(n+1), so index 0 sets Tabl1 and
                    // index 15 sets Tabl16. Any index above 15 matches no branch and is ignored. A
                    // repeated index only sets the same switch to true again.
                    if (_cbListBox.CheckedIndices[i - 1] == 0) _Tabl1 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 1) _Tabl2 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 2) _Tabl3 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 3) _Tabl4 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 4) _Tabl5 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 5) _Tabl6 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 6) _Tabl7 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 7) _Tabl8 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 8) _Tabl9 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 9) _Tabl10 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 10) _Tabl11 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 11) _Tabl12 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 12) _Tabl13 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 13) _Tabl14 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 14) _Tabl15 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 15) _Tabl16 = true;
                }
            }

            // This assignment comes after the loop, so Other always equals the caller's flag and
            // never depends on the list.
            _Other = _other;
            _Group = _group;
            _ZuOther = _zuother;
            _AllPage = _allPage;
            _EZP = _ezp;
            _UO = _uo;
            _AllSrc = _allsrc;
            _Target = _target;
        }

        /// <summary>
        /// Ведомость дефектов и повреждений
        /// </summary>
        public bool Tabl1 { get { return _Tabl1; } }
        /// <summary>
        /// Таблица изменений отметок
        /// </summary>
        public bool Tabl2 { get { return _Tabl2; } }
        /// <summary>
        /// Абрис с привязкой к реперу
        /// </summary>
        public bool Tabl3 { get { return _Tabl3; } }
        /// <summary>
        /// Таблица пройденных трасс
        /// </summary>
        public bool Tabl4 { get { return _Tabl4; } }
        /// <summary>
        /// Ведомость переходов подземных коммуникаций КТП
        /// </summary>
        public bool Tabl6 { get { return _Tabl6; } }
        /// <summary>
        /// Каталог координат характерных точек трассы и опорных точек измерений
        /// </summary>
        public bool Tabl7 { get { return _Tabl7; } }
        /// <summary>
        /// Ведомость однотипных поворотных колодцев и однотипных проявлений
        /// </summary>
        public bool Tabl5 { get { return _Tabl5; } }
        /// <summary>
        /// Таблица структурных данных проявлений
        /// </summary>
        public bool Tabl8 { get { return _Tabl8; } }
        /// <summary>
        /// Таблица структурных данных КТС
        /// </summary>
        public bool Tabl9 { get { return _Tabl9; } }
        /// <summary>
        /// Таблица структурных данных колодцев
        /// </summary>
        public bool Tabl10 { get { return _Tabl10; } }
        /// <summary>
        /// Ведомость проявлений
        /// </summary>
        public bool Tabl12 { get { return _Tabl12; } }
        /// <summary>
        /// Таблица отметок труб, выходящих из колодцев
        /// </summary>
        public bool Tabl13 { get { return _Tabl13; } }
        /// <summary>
        /// Принятые материалы
        /// </summary>
        public bool Tabl14 { get { return _Tabl14; } }
        /// <summary>
        /// Другое
        /// </summary>
        public bool Tabl16 { get { return _Tabl16; } }

        /// <summary>
        /// Таблица дополнительных точек съемки
        /// </summary>
        public bool Tabl11 { get { return _Tabl11; } }
        /// <summary>
        /// Ведомость всех пронумерованных сварных крлодцевых фасонов
        /// </summary>
        public bool Tabl15 { get { return _Tabl15; } }

        /// <summary>
        /// Holds the caller's flag unchanged. Nothing in this class derives or checks it.
        /// </summary>
        public bool SmallName { get { return _SmallName; } }
        /// <summary>
        /// Генерировать прочие отчеты
        /// </summary>
        public bool Other { get { return _Other; } }
        /// <summary>
        /// Генерировать координаты проявлений
        /// </summary>
        public bool XY { get { return _XY; } }
        /// <summary>
        /// Генерировать отчет по группе
        /// </summary>
        public bool Group { get { return _Group; } }
        /// <summary>
        /// Генерировать прочие отчеты группы
        /// </summary>
        public bool ZuOther { get { return _ZuOther; } }
        /// <summary>
        /// Генерировать отчет для всех трубопроводов
        /// </summary>
        public bool AllPage { get { return _AllPage; } }
        /// <summary>
        /// Для ЕЗП
        /// </summary>
        public bool EZP { get { return _EZP; } }
        /// <summary>
        /// Для УО
        /// </summary>
        public bool UO { get { return _UO; } }
        /// <summary>
        /// Сгенерировать все трубопроводы вне зависимости от привязки
        /// </summary>
        public bool AllSrc { get { return _AllSrc; } }
        /// <summary>
        /// Генерировать из таргета
        /// </summary>
        public bool Target { get { return _Target; } }
    }

    /// <summary>
    /// Частичный состав группы совмещенного план+профиль для Менеджера проекта
    /// </summary>
    public class ZUSostavPM
    {
        private bool _Tabl1;
        private bool _Tabl2;
        private bool _Tabl3;
        private bool _Tabl4;
        private bool _Tabl5;
        private bool _Tabl6;
        private bool _Tabl7;
        private bool _Tabl8;
        private bool _Tabl9;
        private bool _Tabl10;
        private bool _Tabl11;
        private bool _Tabl12;
        private bool _Tabl13;
        private bool _Tabl14;
        private bool _Tabl15;
        private bool _Tabl16;
        private bool _Other;
        private bool _XY;
        private bool _Group;
        private bool _ZuOther;
        private bool _AllPage;
        private bool _EZP;
        private bool _UO;
        private bool _AllSrc;
        public string[] Pages = null;

        /// <summary>
        /// Records the chosen tables and options for this role. The list box is read once at
        /// construction, and every switch is read-only afterwards. This variant has no Target or
        /// SmallName options.
        /// </summary>
        public ZUSostavPM(CheckedListBox _cbListBox,
                                    bool _other,
                                    bool _xy,
                                    bool _group,
                                    bool _zuother,
                                    bool _allPage,
                                    bool _ezp,
                                    bool _uo,
                                    bool _allsrc)
        {
            _XY = _xy;
            // Pages keeps 16 slots even though this variant exposes only Tabl1 through Tabl16
            // through a 15-item list. Every slot starts as an empty string rather than null.
            Pages = new string[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] = Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = string.Empty;
            // All table switches start false, and only items checked below turn on. _Other is
            // reset here and then replaced by the caller's flag after the loop.
            _Tabl1 = _Tabl2 = _Tabl3 = _Tabl4 = _Tabl5 = _Tabl6 = _Tabl7 = _Tabl8 = _Tabl9 = _Tabl10 = _Tabl11 = _Tabl12 = _Tabl13 = _Tabl14 = _Tabl15 = _Tabl16 = _Other = false;
            // When nothing is checked, all table switches stay false. A null list box throws here.
            if (_cbListBox.CheckedIndices.Count > 0)
            {
                // The counter runs from 1 to Count and reads position i - 1, so each checked
                // position is visited once.
                for (int i = 1; i <= _cbListBox.CheckedIndices.Count; i++)
                {
                    if (_cbListBox.CheckedIndices[i - 1] == 0) _Tabl1 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 1) _Tabl2 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 2) _Tabl3 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 3) _Tabl4 = true;
                    // Every checked index after 3 lands one property later than its position:
                    // index 4 sets Tabl6 and index 14 sets Tabl16. Tabl5 is cleared on every pass
                    // and never set, so this variant always reports it as false whatever the list
                    // holds. A list built for this variant therefore has 15 items, and reordering
                    // them means updating this mapping.
                    _Tabl5 = false;
                    // From here the index-to-property offset is one: checked index n sets
                    // Tabl(n+2). For example, index 9 sets Tabl11 and index 13 sets Tabl15.
                    if (_cbListBox.CheckedIndices[i - 1] == 4) _Tabl6 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 5) _Tabl7 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 6) _Tabl8 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 7) _Tabl9 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 8) _Tabl10 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 9) _Tabl11 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 10) _Tabl12 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 11) _Tabl13 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 12) _Tabl14 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 13) _Tabl15 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 14) _Tabl16 = true;
                }
            }

            // Other is taken from the caller's flag after the loop, so the list never affects it.
            _Other = _other;
            _Group = _group;
            _ZuOther = _zuother;
            _AllPage = _allPage;
            _EZP = _ezp;
            _UO = _uo;
            _AllSrc = _allsrc;
        }

        /// <summary>
        /// Ведомость дефектов и повреждений
        /// </summary>
        public bool Tabl1 { get { return _Tabl1; } }
        /// <summary>
        /// Таблица изменений отметок
        /// </summary>
        public bool Tabl2 { get { return _Tabl2; } }
        /// <summary>
        /// Абрис с привязкой к реперу
        /// </summary>
        public bool Tabl3 { get { return _Tabl3; } }
        /// <summary>
        /// Таблица пройденных трасс
        /// </summary>
        public bool Tabl4 { get { return _Tabl4; } }
        /// <summary>
        /// Ведомость переходов подземных коммуникаций КТП
        /// </summary>
        public bool Tabl6 { get { return _Tabl6; } }
        /// <summary>
        /// Каталог координат характерных точек трассы и опорных точек измерений
        /// </summary>
        public bool Tabl7 { get { return _Tabl7; } }
        /// <summary>
        /// Ведомость однотипных поворотных колодцев и однотипных проявлений
        /// </summary>
        public bool Tabl5 { get { return _Tabl5; } }
        /// <summary>
        /// Таблица структурных данных проявлений
        /// </summary>
        public bool Tabl8 { get { return _Tabl8; } }
        /// <summary>
        /// Таблица структурных данных КТС
        /// </summary>
        public bool Tabl9 { get { return _Tabl9; } }
        /// <summary>
        /// Таблица структурных данных колодцев
        /// </summary>
        public bool Tabl10 { get { return _Tabl10; } }
        /// <summary>
        /// Ведомость проявлений
        /// </summary>
        public bool Tabl12 { get { return _Tabl12; } }
        /// <summary>
        /// Таблица отметок труб, выходящих из колодцев
        /// </summary>
        public bool Tabl13 { get { return _Tabl13; } }
        /// <summary>
        /// Принятые материалы
        /// </summary>
        public bool Tabl14 { get { return _Tabl14; } }
        /// <summary>
        /// Другое
        /// </summary>
        public bool Tabl16 { get { return _Tabl16; } }

        /// <summary>
        /// Таблица дополнительных точек съемки
        /// </summary>
        public bool Tabl11 { get { return _Tabl11; } }
        /// <summary>
        /// Ведомость всех пронумерованных сварных крлодцевых фасонов
        /// </summary>
        public bool Tabl15 { get { return _Tabl15; } }

        /// <summary>
        /// Генерировать прочие отчеты
        /// </summary>
        public bool Other { get { return _Other; } }
        /// <summary>
        /// Генерировать координаты проявлений
        /// </summary>
        public bool XY { get { return _XY; } }
        /// <summary>
        /// Генерировать отчет по группе
        /// </summary>
        public bool Group { get { return _Group; } }
        /// <summary>
        /// Генерировать прочие отчеты группы
        /// </summary>
        public bool ZuOther { get { return _ZuOther; } }
        /// <summary>
        /// Генерировать отчет для всех трубопроводов
        /// </summary>
        public bool AllPage { get { return _AllPage; } }
        /// <summary>
        /// Для ЕЗП
        /// </summary>
        public bool EZP { get { return _EZP; } }
        /// <summary>
        /// Для УО
        /// </summary>
        public bool UO { get { return _UO; } }
        /// <summary>
        /// Сгенерировать все трубопроводы вне зависимости от привязки
        /// </summary>
        public bool AllSrc { get { return _AllSrc; } }
    }
    /// <summary>
    /// Частичный состав группы обрезанного план+профиль для Мастера КТП
    /// </summary>
    public class OKSSostavKTP
    {
        private bool _Tabl1;
        private bool _Tabl2;
        private bool _Tabl3;
        private bool _Tabl4;
        private bool _Tabl5;
        private bool _Tabl6;
        private bool _Tabl7;
        private bool _Tabl8;
        private bool _Tabl9;
        private bool _Tabl10;
        private bool _Tabl11;
        private bool _Tabl12;
        private bool _Tabl13;
        private bool _Tabl14;
        private bool _Other;
        private bool _XY;
        private bool _Group;
        private bool _ZuOther;
        private bool _AllPage;
        private bool _EZP;
        private bool _UO;
        private bool _AllSrc;
        public string[] Pages = null;

        /// <summary>
        /// Unlike the other variants, this one takes no CheckedListBox. The table switches are
        /// fixed here, and only the option flags come from the caller.
        /// </summary>
        public OKSSostavKTP(bool _other,
                                    bool _xy,
                                    bool _group,
                                    bool _zuother,
                                    bool _allPage,
                                    bool _ezp,
                                    bool _uo,
                                    bool _allsrc)
        {
            _XY = _xy;
            // Pages keeps 16 slots even though this variant has only 14 table switches. The slots
            // start as empty strings, not null.
            Pages = new string[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] = Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = string.Empty;
            // All switches start false before Tabl1 is turned on below. _Other is reset here and
            // then replaced by the caller's flag.
            _Tabl1 = _Tabl2 = _Tabl3 = _Tabl4 = _Tabl5 = _Tabl6 = _Tabl7 = _Tabl8 = _Tabl9 = _Tabl10 = _Tabl11 = _Tabl12 = _Tabl13 = _Tabl14 = _Other = false;
            // This variant has no list to read. Tabl1 is the only table it ever switches on, and
            // Tabl2 through Tabl14 always stay false.
            _Tabl1 = true;

            // Other is taken only from the caller's flag.
            _Other = _other;
            _Group = _group;
            _ZuOther = _zuother;
            _AllPage = _allPage;
            _EZP = _ezp;
            _UO = _uo;
            _AllSrc = _allsrc;
        }

        /// <summary>
        /// Ведомость дефектов и повреждений
        /// </summary>
        public bool Tabl1 { get { return _Tabl1; } }
        /// <summary>
        /// Таблица изменений отметок
        /// </summary>
        public bool Tabl2 { get { return _Tabl2; } }
        /// <summary>
        /// Абрис с привязкой к реперу
        /// </summary>
        public bool Tabl3 { get { return _Tabl3; } }
        /// <summary>
        /// Таблица пройденных трасс
        /// </summary>
        public bool Tabl4 { get { return _Tabl4; } }
        /// <summary>
        /// Ведомость переходов подземных коммуникаций КТП
        /// </summary>
        public bool Tabl6 { get { return _Tabl6; } }
        /// <summary>
        /// Каталог координат характерных точек трассы и опорных точек измерений
        /// </summary>
        public bool Tabl7 { get { return _Tabl7; } }
        /// <summary>
        /// Ведомость однотипных поворотных колодцев и однотипных проявлений
        /// </summary>
        public bool Tabl5 { get { return _Tabl5; } }
        /// <summary>
        /// Таблица структурных данных проявлений
        /// </summary>
        public bool Tabl8 { get { return _Tabl8; } }
        /// <summary>
        /// Таблица структурных данных КТС
        /// </summary>
        public bool Tabl9 { get { return _Tabl9; } }
        /// <summary>
        /// Таблица структурных данных колодцев
        /// </summary>
        public bool Tabl10 { get { return _Tabl10; } }
        /// <summary>
        /// Ведомость проявлений
        /// </summary>
        public bool Tabl12 { get { return _Tabl12; } }
        /// <summary>
        /// Таблица отметок труб, выходящих из колодцев
        /// </summary>
        public bool Tabl13 { get { return _Tabl13; } }
        /// <summary>
        /// Принятые материалы
        /// </summary>
        public bool Tabl14 { get { return _Tabl14; } }

        /// <summary>
        /// Таблица дополнительных точек съемки
        /// </summary>
        public bool Tabl11 { get { return _Tabl11; } }

        /// <summary>
        /// Прочие
        /// </summary>
        public bool Other { get { return _Other; } }
        /// <summary>
        /// Генерировать координаты проявлений
        /// </summary>
        public bool XY { get { return _XY; } }
        /// <summary>
        /// Генерировать отчет по группе
        /// </summary>
        public bool Group { get { return _Group; } }
        /// <summary>
        /// Генерировать прочие отчеты группы
        /// </summary>
        public bool ZuOther { get { return _ZuOther; } }
        /// <summary>
        /// Генерировать отчет для всех трубопроводов
        /// </summary>
        public bool AllPage { get { return _AllPage; } }
        /// <summary>
        /// Для ЕЗП
        /// </summary>
        public bool EZP { get { return _EZP; } }
        /// <summary>
        /// Для УО
        /// </summary>
        public bool UO { get { return _UO; } }
        /// <summary>
        /// Сгенерировать все трубопроводы вне зависимости от привязки
        /// </summary>
        public bool AllSrc { get { return _AllSrc; } }
    }
    /// <summary>
    /// Частичный состав группы обрезанного план+профиль для Мастера ОКС
    /// </summary>
    public class OKSSostavTP
    {
        private bool _Tabl1;
        private bool _Tabl2;
        private bool _Tabl3;
        private bool _Tabl4;
        private bool _Tabl5;
        private bool _Tabl6;
        private bool _Tabl7;
        private bool _Tabl8;
        private bool _Tabl9;
        private bool _Tabl10;
        private bool _Tabl11;
        private bool _Tabl12;
        private bool _Tabl13;
        private bool _Tabl14;
        private bool _Other;
        private bool _XY;
        private bool _Group;
        private bool _ZuOther;
        private bool _AllPage;
        private bool _EZP;
        private bool _UO;
        private bool _AllSrc;
        public string[] Pages = null;

        /// <summary>
        /// Records the chosen tables and options for this role. There are 14 table switches, with
        /// no Tabl15 or Tabl16. The list box is read once at construction.
        /// </summary>
        public OKSSostavTP(CheckedListBox _cbListBox,
                                    bool _other,
                                    bool _xy,
                                    bool _group,
                                    bool _zuother,
                                    bool _allPage,
                                    bool _ezp,
                                    bool _uo,
                                    bool _allsrc)
        {
            _XY = _xy;
            // Pages keeps 16 slots even though this variant has only 14 table switches. The slots
            // start as empty strings, not null.
            Pages = new string[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] = Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = string.Empty;
            // All fourteen table switches start false, and only checked items turn on. _Other is
            // reset here and then replaced by the caller's flag after the loop.
            _Tabl1 = _Tabl2 = _Tabl3 = _Tabl4 = _Tabl5 = _Tabl6 = _Tabl7 = _Tabl8 = _Tabl9 = _Tabl10 = _Tabl11 = _Tabl12 = _Tabl13 = _Tabl14 = _Other = false;
            // When nothing is checked, all table switches stay false. A null list box throws here.
            if (_cbListBox.CheckedIndices.Count > 0)
            {
                // The counter runs from 1 to Count and reads position i - 1, so each checked
                // position is visited once.
                for (int i = 1; i <= _cbListBox.CheckedIndices.Count; i++)
                {
                    // Each checked index n from 0 to 13 sets Tabl(n+1). An index of 14 or more
                    // matches no branch and is dropped, so the list given here should not hold
                    // more than 14 relevant items.
                    if (_cbListBox.CheckedIndices[i - 1] == 0) _Tabl1 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 1) _Tabl2 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 2) _Tabl3 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 3) _Tabl4 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 4) _Tabl5 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 5) _Tabl6 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 6) _Tabl7 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 7) _Tabl8 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 8) _Tabl9 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 9) _Tabl10 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 10) _Tabl11 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 11) _Tabl12 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 12) _Tabl13 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 13) _Tabl14 = true;
                }
            }

            // Other is taken from the caller's flag after the loop, so the list never affects it.
            _Other = _other;
            _Group = _group;
            _ZuOther = _zuother;
            _AllPage = _allPage;
            _EZP = _ezp;
            _UO = _uo;
            _AllSrc = _allsrc;
        }

        /// <summary>
        /// Ведомость дефектов и повреждений
        /// </summary>
        public bool Tabl1 { get { return _Tabl1; } }
        /// <summary>
        /// Таблица изменений отметок
        /// </summary>
        public bool Tabl2 { get { return _Tabl2; } }
        /// <summary>
        /// Абрис с привязкой к реперу
        /// </summary>
        public bool Tabl3 { get { return _Tabl3; } }
        /// <summary>
        /// Таблица пройденных трасс
        /// </summary>
        public bool Tabl4 { get { return _Tabl4; } }
        /// <summary>
        /// Ведомость переходов подземных коммуникаций КТП
        /// </summary>
        public bool Tabl6 { get { return _Tabl6; } }
        /// <summary>
        /// Каталог координат характерных точек трассы и опорных точек измерений
        /// </summary>
        public bool Tabl7 { get { return _Tabl7; } }
        /// <summary>
        /// Ведомость однотипных поворотных колодцев и однотипных проявлений
        /// </summary>
        public bool Tabl5 { get { return _Tabl5; } }
        /// <summary>
        /// Таблица структурных данных проявлений
        /// </summary>
        public bool Tabl8 { get { return _Tabl8; } }
        /// <summary>
        /// Таблица структурных данных КТС
        /// </summary>
        public bool Tabl9 { get { return _Tabl9; } }
        /// <summary>
        /// Таблица структурных данных колодцев
        /// </summary>
        public bool Tabl10 { get { return _Tabl10; } }
        /// <summary>
        /// Ведомость проявлений
        /// </summary>
        public bool Tabl12 { get { return _Tabl12; } }
        /// <summary>
        /// Таблица отметок труб, выходящих из колодцев
        /// </summary>
        public bool Tabl13 { get { return _Tabl13; } }
        /// <summary>
        /// Принятые материалы
        /// </summary>
        public bool Tabl14 { get { return _Tabl14; } }

        /// <summary>
        /// Таблица дополнительных точек съемки
        /// </summary>
        public bool Tabl11 { get { return _Tabl11; } }

        /// <summary>
        /// Прочие
        /// </summary>
        public bool Other { get { return _Other; } }
        /// <summary>
        /// Генерировать координаты проявлений
        /// </summary>
        public bool XY { get { return _XY; } }
        /// <summary>
        /// Генерировать отчет по группе
        /// </summary>
        public bool Group { get { return _Group; } }
        /// <summary>
        /// Генерировать прочие отчеты группы
        /// </summary>
        public bool ZuOther { get { return _ZuOther; } }
        /// <summary>
        /// Генерировать отчет для всех трубопроводов
        /// </summary>
        public bool AllPage { get { return _AllPage; } }
        /// <summary>
        /// Для ЕЗП
        /// </summary>
        public bool EZP { get { return _EZP; } }
        /// <summary>
        /// Для УО
        /// </summary>
        public bool UO { get { return _UO; } }
        /// <summary>
        /// Сгенерировать все трубопроводы вне зависимости от привязки
        /// </summary>
        public bool AllSrc { get { return _AllSrc; } }
    }
}
