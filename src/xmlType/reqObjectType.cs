/*
 * Five distinct codes starting at 0, so the default value is outObject.
 */
namespace xmlType
{
    public enum reqObjectType
    {
        outObject = 0,
        outFlat = 1,
        outParentFlat = 2,
        land = 3,
        EZ_ZU = 4
    }
}
