/*
 * Codes run from -1 to 16, and the values 1 to 6 each carry several names. Those names compare
 * equal, so turning a value back into a name may give any of its aliases.
 */
namespace xmlType
{
    public enum reqStatementGKUType
    {
        /// <summary>
        /// None is -1 and no member is 0, so the default value matches no name.
        /// </summary>
        None = -1,
        GKU = 1,
        GKUPreviouslyAccounted = 2,
        GKUIS = 3,
        GKUAddressOwner = 4,
        FixVellenixlError = 5,
        GKUArchive = 6,
        ObjectRealty = 1,
        ObjectRealtyBuilding = 2,
        Ounc = 3,
        Gel_Num = 4,
        Gel_Cadnum = 5,
        BreathEstate = 6,
        NumberReg = 1,
        NoObject = 1,
        KN = 3,
        КуВД = 7,
        КуИзмЗУ = 8,
        ЗаявлПФиИзмО = 9,
        АктОбслед = 10,
        DocumentIssuance = 11,
        KPTransperPostman = 12,
        CadastrRecordCard = 13,
        SimpleNedvighFromZU = 14,
        CadastrRegistrationWithRights = 15,
        CadastrRegistration = 16
    }
}
