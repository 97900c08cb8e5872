/*
 * Label subclass with an empty constructor; adds no members here.
 */
using Xamarin.Forms;

namespace PrivoMex.CustomViews
{
    public class SingleLineLabel : Label
    {
        public SingleLineLabel()
        {
        }
    }
}
