/*
 * Entry subclass with an empty constructor; adds no members here.
 */
using Xamarin.Forms;

namespace PrivoMex.CustomControls
{
    public class OtpEntry : Entry
    {
        public OtpEntry()
        {
        }
    }
}
