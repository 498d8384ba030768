/*
 * Three codes starting at 1, so the default value 0 matches no name.
 */
namespace xmlType
{
    public enum reqGKUObjectType
    {
        outNone = 1,
        outObject = 2,
        outFlat = 3
    }
}
