/*
 * Two states, 0 and 1, so the default value is Arxive.
 */
namespace xmlType
{
    public enum reqStatusReq
    {
        Arxive = 0,
        Actual = 1
    }
}
