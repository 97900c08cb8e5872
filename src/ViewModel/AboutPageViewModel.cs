namespace PrivoMex.ViewModel
{
    public class AboutPageViewModel : MVVMBase.BaseViewModel
    {
        public string AppName => App.AppName;

        /// <summary>
        /// The version MainPage reports to analytics.
        /// </summary>
        public string Version => "1.21";
    }
}
