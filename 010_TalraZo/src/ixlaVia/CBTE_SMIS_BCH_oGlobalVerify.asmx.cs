namespace ixlaVia {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void doGlobalAddressCompletedEventHandler(object sender, doGlobalAddressCompletedEventArgs e);
}
