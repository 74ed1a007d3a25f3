namespace Components.Properties {
	/// <summary>
	///   Třída prostředků se silnými typy pro vyhledávání lokalizovaných řetězců atd.
	/// </summary>
	// Tato třída byla automaticky vygenerována programem StronglyTypedResourceBuilder,
	// který pomocí nástroje, jako je ResGen nebo Visual Studio.
	// Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a potom znovu spusťte nástroj ResGen
	// s argumentem /str nebo znovu sestavte svůj projekt VS.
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
		///   Vrátí instanci ResourceManager s ukládáním do mezipaměti, kterou používá tato třída.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Components.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
		///   vyhledávání prostředků pomocí této třídy s pevně zadanými typy.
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
		
		internal static System.Drawing.Bitmap Add {
			get {
				object obj = ResourceManager.GetObject("Add", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Delete {
			get {
				object obj = ResourceManager.GetObject("Delete", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Edit {
			get {
				object obj = ResourceManager.GetObject("Edit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Refresh {
			get {
				object obj = ResourceManager.GetObject("Refresh", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string sqlUser {
			get {
				return ResourceManager.GetString("sqlUser", resourceCulture);
			}
		}
	}
}
