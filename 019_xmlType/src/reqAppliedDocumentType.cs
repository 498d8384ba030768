namespace xmlType
{
    /// <summary>
    /// Starts at zero, so a default or uninitialized value reads as inOriginal.
    /// </summary>
    public enum reqAppliedDocumentType
    {
        inOriginal = 0,
        inElectron = 1,
        inCopy = 2,
        inOriginalAndCopy = 3
    }
}
