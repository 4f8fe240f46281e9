// Stand-in for the app's backend: a business's code; redeeming it links the patron to the business.
using System;

namespace ApiServer
{
    public class BusinessCode
    {
        public string Code { get; set; }
        public string BusinessId { get; set; }
        public DateTime Expires { get; set; } = DateTime.MaxValue;
        public string RedeemedBy { get; set; }
    }
}
