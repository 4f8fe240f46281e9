/*
 * Reports whether a code check succeeded and, through a second enum, why. The message values start
 * at 1, so a default-valued ResultResponse of 0 matches no named value.
 */
namespace WelbeNia.Models
{
    public class CheckCodeResult
    {
        public CheckCodeResult() { }

        public ResultStatus Result { get; set; }

        public ResultCodeMessage ResultResponse { get; set; }

        public enum ResultStatus
        {
            Success = 0,
            Failure = 1
        }

        public enum ResultCodeMessage
        {
            Valid = 1,
            Expired = 2,
            NotFound = 3,
            Redeemed = 4,
            Invalid = 5
        }
    }
}
