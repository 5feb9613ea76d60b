namespace Calrinix.Data.AbsenceSafe.Websvc {
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetAbsenceSafeDataCompletedEventHandler(object sender, GetAbsenceSafeDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetInvalidCredentialsTextCompletedEventHandler(object sender, GetInvalidCredentialsTextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetTextCompletedEventHandler(object sender, GetTextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void TextIDsCompletedEventHandler(object sender, TextIDsCompletedEventArgs e);
}
