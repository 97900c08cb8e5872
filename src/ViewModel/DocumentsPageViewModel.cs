using System.Collections.Generic;
using static PrivoMex.Model.DocumentsPageModel;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Application forms; each DocumentName is a file among the app's assets.
    /// </summary>
    public class DocumentsPageViewModel : MVVMBase.BaseViewModel
    {
        public List<DocumentItem> Items { get; } = new List<DocumentItem>
        {
            new DocumentItem { Text = "Заява на страхову виплату", DocumentName = "zajava_na_vyplatu.pdf" },
            new DocumentItem { Text = "Заява на зміну даних договору", DocumentName = "zajava_na_zminu.pdf" },
        };
    }
}
