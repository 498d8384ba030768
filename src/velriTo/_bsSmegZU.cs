/*
 * Declares an empty internal class with no members or behavior.
 */
namespace velriTo
{
    class _bsSmegZU
    {
    }
}
