/*
 * Lists three vCard versions. V2_1 is first, so it is the zero default.
 */
namespace PrinoVex.Excel2vCard
{
    public enum VCardVersion
    {
        V2_1,
        V3,
        V4
    }
}
