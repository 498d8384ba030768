/*
 * Holds a text value and a long identifier together as one struct that is copied by value.
 */
namespace xmlType
{
    public struct TResultType
    {
        public string TextResult;
        public long IdResult;
    }
}
