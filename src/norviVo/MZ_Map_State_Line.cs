/*
 * Map_State_Line holds seven blank-initialised strings. List_Coor pairs an MZ_Sys_Coor record with
 * a five-column ListTable, and its constructor creates both, so neither is null.
 */
namespace norviVo
{
    public class Map_State_Line
    {
        public string KN = "";
        public string SQ = "";
        public string SCALE = "";
        public string STATELINE = "";
        public string DOLGNOST = "";
        public string FIO_ISP = "";
        public string DATE = "";


    }

    public class List_Coor
    {
        public MZ_Sys_Coor DataCoor;

        public ListTable ListCoor;

        public List_Coor()
        { 
            DataCoor = new MZ_Sys_Coor();
            ListCoor = new ListTable(5);
        }

        


    }

}
