/*
 * Codes 1 to 6, where IN_PUBLIC aliases inNone and InPerson aliases inOKU.
 */
namespace xmlType
{
    public enum reqDeliveryTypeIn
    {
        inNone = 1,
        inLinkEmail = 2,
        inWebService = 3,
        inOKU = 4,
        inMFC = 5,
        inPost = 6,
        IN_PUBLIC = 1,
        InPerson = 4
    }
}
