namespace My {
    
    
    /// <summary>Represents the application main thread, providing members to work with the application's primary event loop. </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase {
        public MyApplication() : 
                base() {
        }
    }
}
