/*
 * Accept reason code, numbered explicitly from 0 to 3.
 */
namespace WelbeNia.Models
{
    public enum AcceptPromotionResultReason
    {
        Valid = 0,
        Expired = 1,
        NotFound = 2,
        Invalid = 3
    }
}
