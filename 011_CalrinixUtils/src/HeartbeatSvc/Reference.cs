#pragma warning disable 1591

namespace Calrinix.Utils.HeartbeatSvc {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void RecordHeartbeatCompletedEventHandler(object sender, RecordHeartbeatCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void RecordHeartbeatWithPayloadCompletedEventHandler(object sender, RecordHeartbeatWithPayloadCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
}

#pragma warning restore 1591
