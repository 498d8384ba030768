/*
 * Bundles one F_1_1 with three ListTables of six, six and seven columns, all created by the
 * constructor so no member is null.
 */
namespace norviVo
{
    public class Form_F
    {
        public F_1_1 Form_F11;
        public ListTable Form_F11C;
        public ListTable Form_F12;
        public ListTable Form_F13;
        
        public Form_F()
        {
            Form_F11 = new F_1_1();
            Form_F11C = new ListTable(6);
            Form_F12  = new ListTable(6);
            Form_F13  = new ListTable(7);
        }
        

    }
}
