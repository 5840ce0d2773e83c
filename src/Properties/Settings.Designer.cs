namespace MP3Tool.Properties {
    
    
    /// <summary>
    ///    Strongly-typed application settings.
    /// </summary>
    // This class is generated automatically via a power tools extension from Microsoft.
    // See http://visualstudiogallery.msdn.microsoft.com/e174c4a8-e865-443b-ac19-96ac8b3fa5f9
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualBasic.MyTemplate", "14.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
    }
}
