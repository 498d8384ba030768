/*
 * Declares a two-member int enum whose names point to DER and Base64 encodings.
 */
namespace ellaLix
{
    public enum TypeCoder : int
    {
        /// <summary>
        /// Members start at 1, so default(TypeCoder), which is 0, matches no named member.
        /// </summary>
        tcDER = 1,
        tcBASE64 = 2,
    }
}
