/*
 * Codes 1 to 10; CreateObject, ChangeObject and NumberReg alias 1 and 2, so switch cases on them
 * would clash.
 */
namespace xmlType
{
    public enum reqStatementType
    {
        StatementGKU = 1,
        TechnicalErrorON = 2,
        AdditionalDocument = 3,
        Termination = 4,
        CreateObject = 1,
        ChangeObject = 2,
        NumberReg = 1,
        Duplicate = 5,
        Report = 6,
        KP = 7,
        Registration = 8,
        Request = 9,
        Transfert = 10
    }
}
