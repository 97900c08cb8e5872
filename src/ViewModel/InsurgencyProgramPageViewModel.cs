using System.Collections.Generic;
using PrivoMex.Model;
using PrivoMex.View;
using MVVMBase;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// A programme and its options; choosing an option opens its page.
    /// </summary>
    public class InsurgencyProgramPageViewModel : BaseViewModel
    {
        public InsurgencyProgramPageViewModel(ProgramModel program)
        {
            Name = program.Name;
            OptionsList = program.OptionsList;
        }

        public string Name { get; }

        public List<ProgramOptionModel> OptionsList { get; }

        /// <summary>
        /// Cleared after the push, so the same option can be chosen again.
        /// </summary>
        public ProgramOptionModel SelectedOption
        {
            get => null;
            set
            {
                if (value == null)
                    return;

                App.Navigation.PushAsync(new ProgramOptionPage(value));
                OnPropertyChanged(() => SelectedOption);
            }
        }
    }
}
