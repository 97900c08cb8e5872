/*
 * A nested item type that pairs display text with a document name.
 */
namespace PrivoMex.Model
{
    public class DocumentsPageModel
    {
        public class DocumentItem
        {
            public string Text { get; set; }
            public string DocumentName { get; set; }
        }
    }
}
