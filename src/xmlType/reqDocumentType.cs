/*
 * Codes 1 to 5; All is the same value as dtAll.
 */
namespace xmlType
{
    public enum reqDocumentType
    {
        dtAll = 1,
        dtPerson = 2,
        dtApplied = 3,
        dtDeclarant = 4,
        All = 1,
        rtContent = 5
    }
}
