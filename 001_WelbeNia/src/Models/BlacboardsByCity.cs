/*
 * Plain holder that pairs a page number with a city name.
 */
using Xamarin.Forms;

namespace WelbeNia.Models
{
    public class BlacboardsByCity
    {
		public int Page { get; set; }
        public string City { get; set; }
    }
}
