/*
 * Shows one subject's contact and passport details in a user control. InitData is the entry point:
 * it keeps the subject, loads its contact record by the subject's ID, and fills the address view
 * and the contact label rows. It then passes the subject's PassportReal to InitPassport to fill
 * the passport rows. SetEnable switches only the address view between editable and not.
 */
using System;
using System.Windows.Forms;


namespace soltaRix
{
    //Контактное лицо Кредитной Консультации
    public partial class ucContactPersonLK : UserControl
    {
        /// <summary>
        /// Contact record loaded by InitData; null until InitData runs.
        /// </summary>
        objSUBJECT_CONT curContact = null;
        objSUBJECT curSUBJECT = null;

        /// <summary>
        /// Holds the last value passed to SetEnable.
        /// </summary>
        bool bEdit = false;

        public ucMain curMain = null;


        public ucContactPersonLK()
        {
            InitializeComponent();
        }

        //---Инициализация данных по паспорту
        public void InitPassport(objSUBJECT_PASSPORT passport)
        {
            // passport must be non-null; its two date fields are turned into text by
            // NullConvertor.DTtoSTR before display.
            this.ucPassSerNum.ucTextValue = passport.NUM_PASS;
            this.ucPassDayOut.ucTextValue = NullConvertor.DTtoSTR(passport.DATE_PASS);
            this.ucPassOrg.ucTextValue = passport.ORG_PASS;
            this.ucPassCode.ucTextValue = passport.CODE_PASS;
            this.ucPassDateBird.ucTextValue = NullConvertor.DTtoSTR(passport.BIRD_DAY);
            this.ucPassPlaceBird.ucTextValue = passport.ADRES_BIRD;
            this.ucPassPlace.ucTextValue = passport.ADRES;
        }

        //---Управление доступом к элементам управления
        public void SetEnable(bool bEnable)
        {
            // Only the address view changes state; the label rows are left as they are.
            this.ucTextAdres1.SetEnable(bEnable);
            bEdit = bEnable;
        }

        //---Инициализация данных
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            // obj must be non-null, and the returned record is read below without a null check.
            this.curContact = objSUBJECT_CONT.GetContBySub(obj.ID);
            this.ucTextAdres1.InitData(curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP);

            this.ucContINN.ucTextValue = curContact.CONT_INN;
            this.ucContSNILS.ucTextValue = curContact.CONT_STR;
            this.ucContTel1.ucTextValue = curContact.CONT_TEL_M_O;
            this.ucContTel2.ucTextValue = curContact.CONT_TEL_M_D;
            this.ucContTel3.ucTextValue = curContact.CONT_TEL_D_O;
            this.ucContEmail1.ucTextValue = curContact.CONT_EMAIL_O;
            this.ucContEmail2.ucTextValue = curContact.CONT_EMAIL_D1;

            // Passport rows come from the subject itself, not from the contact record.
            this.InitPassport(curSUBJECT.PassportReal);
        }

        //---Обработчик события изменения адреса
        private void ucTextAdres1_TextAdrChangedEvent(object sender, long fo, long sb, string home, string korp)
        {
        }

        //--- обработчик события справочника
        private void lstOther_SprActionEvent(xmlControl.euActionType action)
        {
        }

        private void lstPass_Load(object sender, EventArgs e)
        {

        }
    }
}
