namespace Velrirel.Steam.My.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen
    // com a opção /str, ou recrie seu projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velrirel.Steam.Resources", global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(Resources)).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ErrNeedMessage {
            get {
                return ResourceManager.GetString("ErrNeedMessage", resourceCulture);
            }
        }
        
        internal static string ErrNoRegion {
            get {
                return ResourceManager.GetString("ErrNoRegion", resourceCulture);
            }
        }
        
        internal static string ErrNullArgument {
            get {
                return ResourceManager.GetString("ErrNullArgument", resourceCulture);
            }
        }
        
        internal static string ErrSteamConstraintInvalid {
            get {
                return ResourceManager.GetString("ErrSteamConstraintInvalid", resourceCulture);
            }
        }
        
        internal static string ErrSteamCoreException {
            get {
                return ResourceManager.GetString("ErrSteamCoreException", resourceCulture);
            }
        }
        
        internal static string ErrSteamFinalStateInvalid {
            get {
                return ResourceManager.GetString("ErrSteamFinalStateInvalid", resourceCulture);
            }
        }
        
        internal static string ErrSteamInitialStateInvalid {
            get {
                return ResourceManager.GetString("ErrSteamInitialStateInvalid", resourceCulture);
            }
        }
        
        internal static string ErrSteamInvalidPressure {
            get {
                return ResourceManager.GetString("ErrSteamInvalidPressure", resourceCulture);
            }
        }
        
        internal static string ErrSteamInvalidQuality {
            get {
                return ResourceManager.GetString("ErrSteamInvalidQuality", resourceCulture);
            }
        }
        
        internal static string ErrSteamInvalidTemperature {
            get {
                return ResourceManager.GetString("ErrSteamInvalidTemperature", resourceCulture);
            }
        }
        
        internal static string ErrSteamNotSaturated {
            get {
                return ResourceManager.GetString("ErrSteamNotSaturated", resourceCulture);
            }
        }
        
        internal static string ErrSteamPhaseInvalid {
            get {
                return ResourceManager.GetString("ErrSteamPhaseInvalid", resourceCulture);
            }
        }
        
        internal static string ErrSteamPhaseUnknown {
            get {
                return ResourceManager.GetString("ErrSteamPhaseUnknown", resourceCulture);
            }
        }
        
        internal static string ErrUnknown {
            get {
                return ResourceManager.GetString("ErrUnknown", resourceCulture);
            }
        }
    }
}
