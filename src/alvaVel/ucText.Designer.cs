using System;
using xmlControl;

namespace alvaVel {
    public class ucText : System.Windows.Forms.UserControl, IDataChange {
        bool _ucNullable = false;
        bool _ucOK = false;
        bool _checkOK = true;
        bool _ucChanged = false;
        euDataType _dataType = euDataType.dtText;
        
        public System.Windows.Forms.Label lbText;

        public int ucWidthLabel
        { 
          get { return lbText.Width; } 
          set { lbText.Width = value; }
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MaskedTextBox tbText;
        private ucToolTip toolTip1;
        private System.Windows.Forms.Panel panel2;
        private IDataParent _parentControl = null;
        bool _passmask = false;
        bool _image = false;


        public string ucMask
        {
            get { return tbText.Mask; }
            set { tbText.Mask = value; }
        }

        public string ucTextLabel {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }



        public string ucTextValue {
            get { return tbText.Text; }
            set {
                tbText.Text = value;
                CheckData();
            }
        }

        public bool ucReadOnly {
            get { return tbText.ReadOnly; }
            set { tbText.ReadOnly = value; }
        }

        public bool ucNullable {
            get { return _ucNullable; }
            set 
            { 
                _ucNullable = value;
                CheckData();
            }
        }

        public bool ucOK {
            get { return _ucOK; }
            set { _ucOK = value; }
        }

        public System.Drawing.ContentAlignment ucLabelAlign {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }


        public System.Drawing.Font ucTextFont {
            get { return tbText.Font; }
            set { tbText.Font = value; }
        }

        public System.Drawing.Font ucLabelFont {
            get { return lbText.Font; }
            set { lbText.Font = value; }
        }
        private System.Windows.Forms.Panel plImage;

        public bool ucImageView {
            get { return _image; }
            set 
            {
                _image = value;
                plImage.Visible = _image; 
            }
        }


        public bool ucCheckOK {
            get { return _checkOK; }
            set { 
                _checkOK = value;
                CheckData();
            }
        }

        private bool _valOK = true;
        public bool ucValOK {
            get { return _valOK; }
            set { _valOK = value; CheckData(); }
        }

        private string _hint = string.Empty;
        public string ucHintValue {
            get { return _hint; }
            set {
                _hint = value;
                toolTip1.SetToolTip(lbText, _hint);
            }
        }

        public bool ucChanged {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }

        public bool ucPassMask {
            get { return _passmask; }
            set { 
                _passmask = value;
                if (_passmask)
                    tbText.PasswordChar = '*';
                else
                    tbText.PasswordChar = '\0';
                
            }
        }

        public bool ucClearButton
        {
            get { return panel2.Visible; }
            set { panel2.Visible = value; }
        }


        public euDataType ucDataType {
            get { return _dataType; }
            set {
                _dataType = value;
            }
        }

        public int ucIntValue {
            get { 
                int v;
                if ((_dataType == euDataType.dtInt) && (tbText.Text != string.Empty) && int.TryParse(ucTextValue, out v))
                    return v;
                else
                    return int.MinValue;
            }
            set { 
                if (_dataType == euDataType.dtInt)
                    tbText.Text = value.ToString();
                CheckData();
            }
        }

        public int ucProcentValue {
            get {
                if ((_dataType == euDataType.dtProcent) && (tbText.Text!=string.Empty))
                    return Convert.ToInt32(ucTextValue);
                else
                    return int.MinValue;
            }
            set { 
                if (_dataType == euDataType.dtProcent)
                    tbText.Text = value.ToString();
                CheckData();
            }
        }

        public double ucDoubleValue {
            get {
                if (_dataType == euDataType.dtDouble && (tbText.Text != string.Empty))
                    return Convert.ToDouble(tbText.Text);
                else
                    return double.MinValue;
            }
            set {
                if (_dataType == euDataType.dtDouble)
                { 
                    if (value != double.MinValue)
                        tbText.Text = value.ToString();
                    else
	                    tbText.Text = string.Empty;
                    CheckData();
                }
            }
        }

        public DateTime ucDateValue {
            get {
                DateTime t;
                DateTime.TryParse ( tbText.Text, out t);
                if (t <= Convert.ToDateTime("01.01.1901"))
                    return Convert.ToDateTime("01.01.1901");
               else
                  return t;
            }
            set { 
                SetDateTime(value);
                CheckData();
            }
        }

        private void SetDateTime(DateTime value)
        {
            if (value <= Convert.ToDateTime("01.01.1901"))
                tbText.Text = "";
            else
                tbText.Text = value.ToString("dd.MM.yyyy");
        }


        public ucText() {
            InitializeComponent();

            plImage.Visible = _image;
        }

        private void tbText_ModifiedChanged(object sender, EventArgs e) {
            System.Windows.Forms.MaskedTextBox c = (System.Windows.Forms.MaskedTextBox)sender;
            
            _ucChanged = false;
            if (c.Modified) {
                _ucOK = CheckData();
                c.Modified = false;
                _ucChanged = true;
            }
            OnTextChangedEvent(this, _ucChanged, ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
            
        }

        bool CheckData() {
            bool ret = true;

            if (!ucNullable) {
                if (tbText.Text.Trim().Length > 0) {
                    if (_dataType == euDataType.dtDate)
                    { 
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime t;
                            DateTime.TryParse(tbText.Text, out t);
                            if (t > Convert.ToDateTime("01.01.1901"))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string t = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (t != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                { 
                                      if (tbText.Text[4] != ' ')
                                      {
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                          ret = false;
                                          toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                      }
                                      else
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                    ret = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }

                    if (_dataType == euDataType.dtCodePassport) {
                        if (tbText.Text.Length != 7) {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else {
                            string t = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (t != "-") {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else {
                                if (tbText.Text.Length > 3) {
                                    if (tbText.Text[3] != '-') {
                                        lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                        ret = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                        lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                                }
                                else {
                                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                    ret = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }

                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool _result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string _t = tbText.Text;
                                      _t =  _t.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                _result = false;
                            }
                            else
                            {

                                char[] _s = tbText.Text.ToCharArray();
                                int _count1 = 0;
                                int _count2 = 0;
                                int _count3 = 0;

                                foreach (char _item in _s)
                                {
                                    if (_item == '+') _count1 += 1;
                                    if (_item == '(') _count2 += 1;
                                    if (_item == ')') _count3 += 1;
                                }

                                if ((_count1 == 1) && (_count2 == 1) && (_count3 == 1))
                                {
                                    if (tbText.Text[0] != '+') _result = false;
                                    if (tbText.Text[1] != '7') _result = false;
                                    if (tbText.Text[2] != '(') _result = false;
                                }
                                else
                                {
                                    _result = false;
                                }
                 
                            }
                        }
                        else
                        {
                            _result = false;
                        }

                        if (_result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                               
                    }
                               
                
                    if (_dataType == euDataType.dtText){
                        if (ucMask.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ","").Length)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                            }
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                    }

                    if (_dataType == euDataType.dtTextRus)
                    {
                       string t = tbText.Text.ToUpper();
                              t = t.Replace("А", "").Replace("Б", "").Replace("В", "").Replace("Г", "").Replace("Д", "").Replace("Е", "").Replace("Ё", "").Replace("Ж", "").Replace("З", "").Replace("И", "").Replace("Й", "").Replace("К", "").Replace("Л", "").Replace("М", "").Replace("Н", "").Replace("О", "").Replace("П", "").Replace("Р", "").Replace("С", "").Replace("Т", "").Replace("У", "").Replace("Ф", "").Replace("Х", "").Replace("Ц", "").Replace("Ч", "").Replace("Ш", "").Replace("Щ", "").Replace("Ь", "").Replace("Ы", "").Replace("Ъ", "").Replace("Э", "").Replace("Ю", "").Replace("Я", "").Replace(" ", "").Replace("-", "");
                       if (t.Length > 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;

                    }

                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double d = double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text[12] != ':' & tbText.Text[13] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 4) result = false;

                            }
                        }
                        else
                            if (tbText.Text.Length >= 7) {
                                string _t = tbText.Text;
                                _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                                if (_t != string.Empty) {
                                    result = false;
                                }
                                else {
                                    if (tbText.Text[1] != ':') result = false;
                                    if (tbText.Text[3] != ':') result = false;
                                    if (tbText.Text[5] != ':') result = false;
                                    if (tbText.Text[0] != '0') result = false;
                                    if (tbText.Text[2] != '0') result = false;
                                    if (tbText.Text[4] != '0') result = false;
                                    if (tbText.Text.Split(':').Length != 4) result = false;

                                }
                            }
                            else
                            {
                                result = false;
                            }

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3) result = false;

                            }
                        }
                        else
                            result = false;

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtVellenixl)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3 &  tbText.Text.Split(':').Length != 4) result = false;

                            }
                        }
                        else
                            result = false;

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ или XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtYear)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            if (tbText.Text.Length == 4)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtProcent)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            if (d > 0 & d < 100)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtEmail)
                    {
                        string txt = tbText.Text;
                        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\b[^_+.+][-\w.]+@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        System.Text.RegularExpressions.MatchCollection err = reg.Matches(txt);
                        if (err.Count == 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }

                    if (_dataType == euDataType.dtINN)
                    {
                        try
                        {
                            long _s;
                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 12))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtSNILS)
                    {
                        try
                        {
                            long _s;

                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 11))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                        }
                    };

                    if (_dataType == euDataType.dtINNUr)
                    {
                        try
                        {
                            long _s;
                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 10))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtOGRN)
                    {
                        try
                        {
                            long _s;
                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 13))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                    };

                    if (_dataType == euDataType.dtOGRNIP)
                    {
                        try
                        {
                            long _s;
                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 15))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtZone)
                    {
                        bool result = false;
                        string txt = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9","");
                        if (txt == ".")
                        {
                            if (tbText.Text.Length > 3)
                            {
                                if (tbText.Text[2] == '.') 
                                {
                                    result = true;
                                }
                            }
                        }

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является номером зоны." + Environment.NewLine + "Необходимо указание: кадастровый_округ.зона в формате XX.X", tbText, 3000);
                        }
	                    
                    }


                }
                else {
                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                    ret = false;
                }

            }
            else {
                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;

                if (tbText.Text.Trim().Length > 0) {
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime t;
                            DateTime.TryParse(tbText.Text, out t);
                            if (t > Convert.ToDateTime("01.01.1901"))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string t = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (t != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                { 
                                      if (tbText.Text[4] != ' ')
                                      {
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                          ret = false;
                                          toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                      }
                                      else
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                    ret = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }

                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if (tbText.Text.Length != 7)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string t = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (t != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                { 
                                      if (tbText.Text[3] != '-')
                                      {
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                          ret = false;
                                          toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                      }
                                      else
                                          lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                    ret = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }

                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool _result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                _result = false;
                            }
                            else
                            {

                                char[] _s = tbText.Text.ToCharArray();
                                int _count1 = 0;
                                int _count2 = 0;
                                int _count3 = 0;

                                foreach (char _item in _s)
                                {
                                    if (_item == '+') _count1 += 1;
                                    if (_item == '(') _count2 += 1;
                                    if (_item == ')') _count3 += 1;
                                }

                                if ((_count1 == 1) && (_count2 == 1) && (_count3 == 1))
                                {
                                    if (tbText.Text[0] != '+') _result = false;
                                    if (tbText.Text[1] != '7') _result = false;
                                    if (tbText.Text[2] != '(') _result = false;
                                }
                                else
                                {
                                    _result = false;
                                }
                 
                            }
                        }
                        else
                        {
                            _result = false;
                        }

                        if (_result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                        
                    }

                    if (_dataType == euDataType.dtText){
                        if ((ucMask.Length > 0) & (tbText.Text.Length > 0))
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ","").Length)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                            }
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                    }

                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double d = double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text[12] != ':' & tbText.Text[13] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 4) result = false;

                            }
                        }
                        else
                            if (tbText.Text.Length >= 7) {
                                string _t = tbText.Text;
                                _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                                if (_t != string.Empty) {
                                    result = false;
                                }
                                else {
                                    if (tbText.Text[1] != ':') result = false;
                                    if (tbText.Text[3] != ':') result = false;
                                    if (tbText.Text[5] != ':') result = false;
                                    if (tbText.Text[0] != '0') result = false;
                                    if (tbText.Text[2] != '0') result = false;
                                    if (tbText.Text[4] != '0') result = false;
                                    if (tbText.Text.Split(':').Length != 4) result = false;

                                }
                            }
                            else
                            {
                                result = false;
                            }

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3) result = false;

                            }
                        }
                        else
                            result = false;

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtVellenixl)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string _t = tbText.Text;
                                      _t = _t.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (_t != string.Empty)
                            {
                                result = false;
                            }
                            else
                            { 
                                if (tbText.Text[2] != ':') result = false;
	                            if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3 &  tbText.Text.Split(':').Length != 4) result = false;

                            }
                        }
                        else
                            result = false;

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ или XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtYear)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            if (tbText.Text.Length == 4)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtProcent)
                    {
                        try
                        {
                            Int64 d = Int64.Parse(tbText.Text);
                            if (d > 0 & d < 100)
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtEmail)
                    {
                        string txt = tbText.Text;
                        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\b[^_+.+][-\w.]+@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        System.Text.RegularExpressions.MatchCollection err = reg.Matches(txt);
                        if (err.Count == 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtINN)
                    {
                        try
                        {
                            long _s;

                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 12))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtSNILS)
                    {
                        try
                        {
                            long _s;

                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 11))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                        }
                    };

                    if (_dataType == euDataType.dtINNUr)
                    {
                        try
                        {
                            long _s;

                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 10))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ИНН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtOGRN)
                    {
                        try
                        {
                            long _s;

                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 13))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                    };

                    if (_dataType == euDataType.dtOGRNIP)
                    {
                        try
                        {
                            long _s;
                            if (long.TryParse(tbText.Text, out _s) & (tbText.Text.Length == 15))
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                                ret = false;
                                toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                            }

                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                    }

                    if (_dataType == euDataType.dtZone)
                    {
                        bool result = false;
                        string txt = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9","");
                        if (txt == ".")
                        {
                            if (tbText.Text.Length > 3)
                            {
                                if (tbText.Text[2] == '.') 
                                {
                                    result = true;
                                }
                            }
                        }

                        if (result)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                            toolTip1.Show("Введенное значение не является номером зоны." + Environment.NewLine + "Необходимо указание: кадастровый_округ.зона в формате XX.X", tbText, 3000);
                        }
	                    
                    }

                    if (_dataType == euDataType.dtTextRus)
                    {
                       string t = tbText.Text.ToUpper();
                              t = t.Replace("А", "").Replace("Б", "").Replace("В", "").Replace("Г", "").Replace("Д", "").Replace("Е", "").Replace("Ё", "").Replace("Ж", "").Replace("З", "").Replace("И", "").Replace("Й", "").Replace("К", "").Replace("Л", "").Replace("М", "").Replace("Н", "").Replace("О", "").Replace("П", "").Replace("Р", "").Replace("С", "").Replace("Т", "").Replace("У", "").Replace("Ф", "").Replace("Х", "").Replace("Ц", "").Replace("Ч", "").Replace("Ш", "").Replace("Щ", "").Replace("Ь", "").Replace("Ы", "").Replace("Ъ", "").Replace("Э", "").Replace("Ю", "").Replace("Я", "").Replace(" ", "").Replace("-", "");
                       if (t.Length > 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            ret = false;
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.SystemColors.ControlText;

                    }

                }

            }
            if (!ucCheckOK) {
                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                ret = false;
                toolTip1.Show("Введенное значение уже существует", tbText, 3000);
            }
            if (!ucValOK) {
                lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                ret = false;
                toolTip1.Show("Введенное значение должно быть больше предыдущего", tbText, 3000);
            }
            return ret;
        }

        public bool GetOK() {
            return CheckData();
        }

        /// <summary>
        /// Turns the hint and the format warnings of the field on or off.
        /// </summary>
        public void ToolTipActive(bool active) {
            toolTip1.Active = active;
        }

        private void btnSelect_Click(object sender, EventArgs e) 
        {
        }

        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            panel2.BackgroundImage = global::alvaVel.Properties.Resources.cl_gray_dark;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            panel2.BackgroundImage = global::alvaVel.Properties.Resources.cl_gray;
        }

        private void panel2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ucTextValue = string.Empty;
            this._ucChanged = true;
        }

        private void tbText_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
        }

        private void tbText_MaskChanged(object sender, EventArgs e)
        {
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (ucDataType == euDataType.dtDate)
            {
                if (tbText.Text.Length > 10)
                {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 10);
                    tbText.SelectionStart = pos;
                }


                int sstart = tbText.SelectionStart;

                string txt = tbText.Text;
                txt = txt.Replace(".", "");
                if (txt.Length > 1)
                {
                    txt = txt.Insert(2, ".");
                    if (txt.Length > 4)
                    {
                        txt = txt.Insert(5, ".");
                    }
                }
                tbText.Text = txt;

                if (sstart == 2) sstart = 3;
                if (sstart == 5) sstart = 6;

                tbText.SelectionStart = sstart;
            }

            if (ucDataType == euDataType.dtINN)
            {
                if (tbText.Text.Length > 12)
                {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 12);
                    tbText.SelectionStart = pos;
                }

            }

            if (ucDataType ==euDataType.dtINNUr)
            {
                if (tbText.Text.Length > 10)
                {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 10);
                    tbText.SelectionStart = pos;
                }

            }

            if (ucDataType == euDataType.dtSNILS)
            {
                if (tbText.Text.Length > 11)
                {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 11);
                    tbText.SelectionStart = pos;
                }

            }

            if (ucDataType == euDataType.dtOGRN)
            {
                if (tbText.Text.Length > 13)
                {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 13);
                    tbText.SelectionStart = pos;
                }

            }

            if (ucDataType == euDataType.dtOGRNIP) {
                if (tbText.Text.Length > 15) {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 15);
                    tbText.SelectionStart = pos;
                }

            }
            if (ucDataType == euDataType.dtVellenixlBlock) {
                if (tbText.Text.Length > 13) {
                    int pos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 13);
                    tbText.SelectionStart = pos;
                }

            }

            System.Windows.Forms.MaskedTextBox c = (System.Windows.Forms.MaskedTextBox)sender;

            _ucChanged = false;
            _ucOK = CheckData();
            c.Modified = false;
            _ucChanged = true;

            OnTextChangedEvent(this, _ucChanged, ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        private void tbText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnTextKeyEnterEvent(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                OnTextEnterEvent(this, true, true);
        }

        public event gkoTextKeyEnterEvent TextKeyEnterEvent;
        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextChangedEvent TextEnterEvent;

        protected virtual void OnTextEnterEvent(object sender, bool chahged, bool ok)
        {
            if (TextEnterEvent != null) TextEnterEvent(sender, chahged, ok);
        }

        protected virtual void OnTextKeyEnterEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (TextKeyEnterEvent != null) TextKeyEnterEvent(sender,e);
        }

        protected virtual void OnTextChangedEvent(object sender, System.Boolean chahged, System.Boolean ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }


        #region IDataChanged
        bool IDataChange.IsDataChanged() {
            return _ucChanged;
        }

        bool IDataChange.IsDataValid() {
            return GetOK();
        }

        bool IDataChange.isParent(IDataParent parent) {
            return ParentControl == parent;
        }

        public IDataParent ParentControl {
            get { return _parentControl; }
            set { _parentControl = value; }
        }

        #endregion


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lbText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbText = new System.Windows.Forms.MaskedTextBox();
            this.toolTip1 = new ucToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.plImage = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbText.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbText.Location = new System.Drawing.Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(83, 24);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Подпись";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(107, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(202, 24);
            this.panel1.TabIndex = 2;
            // 
            // tbText
            // 
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Location = new System.Drawing.Point(2, 2);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(198, 20);
            this.tbText.TabIndex = 0;
            this.tbText.ValidatingType = typeof(System.DateTime);
            this.tbText.MaskChanged += new System.EventHandler(this.tbText_MaskChanged);
            this.tbText.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.tbText_MaskInputRejected);
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BackgroundImage = global::alvaVel.Properties.Resources.cl_gray;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Location = new System.Drawing.Point(177, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(21, 18);
            this.panel2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel2, "Очистить");
            this.panel2.Visible = false;
            this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
            this.panel2.MouseEnter += new System.EventHandler(this.panel2_MouseEnter);
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            // 
            // plImage
            // 
            this.plImage.BackgroundImage = global::alvaVel.Properties.Resources.att2;
            this.plImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.plImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.plImage.Location = new System.Drawing.Point(83, 0);
            this.plImage.Name = "plImage";
            this.plImage.Size = new System.Drawing.Size(24, 24);
            this.plImage.TabIndex = 3;
            this.toolTip1.SetToolTip(this.plImage, "Проверьте правильность заполнения поля");
            // 
            // ucText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.plImage);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 24);
            this.MinimumSize = new System.Drawing.Size(150, 24);
            this.Name = "ucText";
            this.Size = new System.Drawing.Size(309, 24);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
