/*
 * Codes 1 to 4; OUT_PUBLIC and ToEMail share value 1 with outNone.
 */
namespace xmlType
{
    public enum reqDeliveryTypeOut
    {
        outNone = 1,
        outOKU = 2,
        outMFC = 3,
        outPost = 4,
        OUT_PUBLIC = 1,
        ToEMail = 1
    }
}
