using Excel = Microsoft.Office.Interop.Excel;

namespace welsaNia
{
}
