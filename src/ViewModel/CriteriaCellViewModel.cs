/*
 * Backs one criteria list cell that holds its text and background colour; each setter stores the
 * value and raises a change notification so bound views update.
 */
using MVVMBase;

using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class CriteriaCellViewModel : BaseViewModel
    {
        #region Приватные переменные

        /// <summary>
        /// A new cell uses the app-wide cell colour until CellColor is assigned.
        /// </summary>
        private Color cellColor = App.CellColor;

        private string text;

        #endregion

        #region Открытые свойства

        public Color CellColor
        {
            get => this.cellColor;
            set
            {
                this.cellColor = value;

                OnPropertyChanged(() => CellColor);
            }
        }

        public string Text
        {
            get => this.text;
            set
            {
                this.text = value;

                OnPropertyChanged(() => Text);
            }
        }

        #endregion
    }
}
