namespace ManagerPruzkumnik.Properties {
    /// <summary>
    ///   Třída prostředků se silnými typy pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována pomocí nástroje StronglyTypedResourceBuilder
    // třídy generátoru tříd prostřednictvím nástroje jako ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a pak znovu spusťte nástroj ResGen
    // s parametrem /str nebo znovu sestavte svůj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vrací instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ManagerPruzkumnik.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledání prostředků pomocí této třídy prostředků se silnými typy.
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
        
        internal static System.Drawing.Icon IconAdministrator {
            get {
                object obj = ResourceManager.GetObject("IconAdministrator", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlCheckUserInLogin {
            get {
                return ResourceManager.GetString("sqlCheckUserInLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlCheckUserInModul {
            get {
                return ResourceManager.GetString("sqlCheckUserInModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlCompany {
            get {
                return ResourceManager.GetString("sqlCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlModul {
            get {
                return ResourceManager.GetString("sqlModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlRights {
            get {
                return ResourceManager.GetString("sqlRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlRightsEmpty {
            get {
                return ResourceManager.GetString("sqlRightsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlRole {
            get {
                return ResourceManager.GetString("sqlRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlUser {
            get {
                return ResourceManager.GetString("sqlUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá přetypovaný řetězec podobný (Typ = Řetězec).
        /// </summary>
        internal static string sqlUserRole {
            get {
                return ResourceManager.GetString("sqlUserRole", resourceCulture);
            }
        }
    }
}
