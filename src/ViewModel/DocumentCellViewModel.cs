/*
 * Backs one document list cell with a single Text property; its setter raises a change
 * notification on every assignment, even when the value is unchanged.
 */
using MVVMBase;

namespace PrivoMex.ViewModel
{
    public class DocumentCellViewModel : BaseViewModel
    {
        #region Приватные переменные

        private string text;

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

        #endregion
    }
}
