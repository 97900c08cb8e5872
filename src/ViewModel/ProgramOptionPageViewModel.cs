/*
 * Copies an option's title, subtitle, type and description once, at construction, into read-only
 * properties. Later changes to the ProgramOptionModel do not reach the page.
 */
using PrivoMex.Model;
using MVVMBase;

namespace PrivoMex.ViewModel
{
    public class ProgramOptionPageViewModel : BaseViewModel
    {
        public ProgramOptionPageViewModel(ProgramOptionModel option)
        {
            Title = option.Title;
            Subtitle = option.Subtitle;
            Type = option.Type;
            Description = option.Description;
        }

        public string Title { get; }
        public string Subtitle { get; }
        public string Type { get; }
        public string Description { get; }
    }
}
