/*
 * A Frame subclass that adds no behavior; its constructor is empty.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class CouponFrame : Frame
	{
		public CouponFrame()
		{
		}
	}
}
