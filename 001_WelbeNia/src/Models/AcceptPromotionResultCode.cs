/*
 * Accept outcome code with fixed values 0 and 1.
 */
namespace WelbeNia.Models
{
    public enum AcceptPromotionResultCode
    {
        Success = 0,
        Failure = 1
    }
}
