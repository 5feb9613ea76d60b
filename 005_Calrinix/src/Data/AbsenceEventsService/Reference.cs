namespace Calrinix.Data.AbsenceEventsService {
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CreateEventCompletedEventHandler(object sender, CreateEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DeleteEventCompletedEventHandler(object sender, DeleteEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EditEventCompletedEventHandler(object sender, EditEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventCompletedEventHandler(object sender, GetEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventTypesCompletedEventHandler(object sender, GetEventTypesCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventUpdateCompletedEventHandler(object sender, GetEventUpdateCompletedEventArgs e);
}
