using System.Collections.Generic;
using static PrivoMex.Model.DocumentsPageModel;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Programme booklets; each DocumentName is a file among the app's assets.
    /// </summary>
    public class BookletsPageViewModel : MVVMBase.BaseViewModel
    {
        public List<DocumentItem> Items { get; } = new List<DocumentItem>
        {
            new DocumentItem { Text = "Накопичувальні програми", DocumentName = "buklet_nakopychuvalni.pdf" },
            new DocumentItem { Text = "Ризикові програми", DocumentName = "buklet_ryzykovi.pdf" },
            new DocumentItem { Text = "Програма для дітей", DocumentName = "buklet_dlia_ditei.pdf" },
        };
    }
}
