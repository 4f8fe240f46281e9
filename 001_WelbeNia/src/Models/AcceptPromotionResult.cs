/*
 * Holds the outcome of a patron accepting a promotion: the promotion and patron ids, a result code
 * and a reason.
 */
namespace WelbeNia.Models
{
    public class AcceptPromotionResult
    {
        public string PromotionId { get; set; }
        public string PatronId { get; set; }
        public AcceptPromotionResultCode  Result { get; set; }
        public AcceptPromotionResultReason ResultResponse { get; set; }
    }
}
