/*
 * ftAll is -1, outside the 0 and 1 that OnlyArxive and OnlyActual alias.
 */
namespace xmlType
{
    public enum reqFilterType
    {
        ftAll = -1,
        ftArxive = 0,
        ftActual = 1,
        OnlyArxive = 0,
        OnlyActual = 1
    }
}
