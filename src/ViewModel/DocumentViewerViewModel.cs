/*
 * Holds the shown document's source, file name and address. PrintDocument passes DocumentUri, not
 * DocumentSource, to the platform IPrintDocument obtained from DependencyService.
 */
using MVVMBase;
using MVVMBase.Commands;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class DocumentViewerViewModel : BaseViewModel
    {
        public string DocumentSource { get; set; }
        public string DocumentFileName { get; set; }
        public string DocumentUri { get; set; }

        public MvvmCommand PrintDocument => new MvvmCommand(
            executedParam => DependencyService.Get<App.IPrintDocument>().Print(DocumentUri),
            canExecutedParam => true);
    }
}
