// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// The enumerations the callers name, with the members they use.
namespace Novacode
{
    public enum Alignment { left, center, right, both }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum TableCellBorderType { Top, Bottom, Left, Right }
    public enum BorderStyle { Tcbs_none, Tcbs_single, Tcbs_double, Tcbs_dashDotStroked }
    public enum BorderSize { zero, Zero = zero, one, none }
    public enum UnderlineStyle { singleLine }
    public enum PageNumberFormat { normal }
    public enum Orientation { Portrait, Landscape }
    public enum TableDesign { TableNormal, TableGrid }
    public enum AutoFit { ColumnWidth, Window }
    public enum LineSpacingType { Line }
}
