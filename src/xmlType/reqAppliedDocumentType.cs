/*
 * Names four codes, 0 to 3; the eDoc names and Original are aliases of the in names.
 */
namespace xmlType
{
    public enum reqAppliedDocumentType
    {
        inOriginal = 0,
        inElectron = 1,
        inCopy = 2,
        inOriginalAndCopy = 3,
        Original = 0,
        eDocOriginal = 0,
        eDocElectron = 1,
        eDocCopy = 2,
        eDocOriginalAndCopy = 3
    }
}
