/*
 * Backs one menu cell with text and an icon value; each setter stores its value and raises a
 * change notification so bound labels and images refresh.
 */
using MVVMBase;

namespace PrivoMex.ViewModel
{
    public class MenuCellViewModel : BaseViewModel
    {
        #region Приватные переменные

        private string text;
        private string icon;

        #endregion

        #region Открытые свойства

        public string Text
        {
            get => this.text;
            set
            {
                this.text = value;

                OnPropertyChanged(() => Text);
            }
        }

        /// <summary>
        /// Icon holds whatever string the view binds as the image source; the setter does not check
        /// it.
        /// </summary>
        public string Icon
        {
            get => this.icon;
            set
            {
                this.icon = value;

                OnPropertyChanged(() => Icon);
            }
        }

        #endregion
    }
}
