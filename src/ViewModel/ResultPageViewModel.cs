namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Nothing opens ResultPage; its view model holds nothing.
    /// </summary>
    public class ResultPageViewModel : MVVMBase.BaseViewModel
    {
    }
}
