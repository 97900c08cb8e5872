#pragma warning disable 1591

namespace PrivoMex.Droid.owa.kd_life.com.ua {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.7.4.38")]
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.7.4.38")]
    public delegate void GetPasswordCompletedEventHandler(object sender, GetPasswordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.7.4.38")]
    public delegate void GetHeadEmailCompletedEventHandler(object sender, GetHeadEmailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.7.4.38")]
    public delegate void GetListContractNumbersCompletedEventHandler(object sender, GetListContractNumbersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.7.4.38")]
    public delegate void GetMasterDataCompletedEventHandler(object sender, GetMasterDataCompletedEventArgs e);
}

#pragma warning restore 1591
