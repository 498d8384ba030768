/*
 * Calc_SQ holds seven blank-initialised strings. List_Calc_SQ bundles one Calc_SQ with a
 * seven-column ListTable, and its constructor creates both.
 */
namespace norviVo
{
    public class Calc_SQ
    {
        public string NOMER_ZU = "";
        public string SQ = "";
        public string POGR = "";
        public string PERIMETR = "";
        public string DOLGNOST = "";
        public string FIO_ISP = "";
        public string DATE = "";

    }
    

    public class List_Calc_SQ
    {
        public Calc_SQ DataSQ;

        public ListTable ListSQ;

        public List_Calc_SQ()
        { 
            DataSQ = new Calc_SQ();
            ListSQ = new ListTable(7);
        }

}
}
