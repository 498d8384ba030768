namespace xmlType
{
    /// <summary>
    /// Starts at 1, so an uninitialized value of zero matches no statement kind.
    /// </summary>
    public enum reqStatementType
    {
        StatementGKU = 1,
        TechnicalErrorON = 2,
        AdditionalDocument = 3,
        Termination = 4
    }
}
