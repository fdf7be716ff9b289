/*
 * User-scoped settings reached through one shared instance, Default: each property reads or writes
 * the ApplicationSettingsBase indexer under its own name and casts the stored object back to the
 * property's type. When nothing has been saved yet, the DefaultSettingValue attribute string is
 * converted to that type and used instead. Setters change only the in-memory values, which reach
 * the per-user file once Save is called on the instance.
 */
namespace BPM2014.Properties {
    
    
    /// <summary>
    ///   User settings of the program (saved per user in user.config). The defaults below match
    ///   the userSettings entries of app.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized. Every
        /// caller goes through this one object, so a value set on one screen is seen by all the
        /// others.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Stored as a CultureInfo: the default string is turned into a culture by that type's
        /// converter, so the getter's cast already works before anything is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public global::System.Globalization.CultureInfo paramCurrentUICulture {
            get {
                // The cast throws InvalidCastException if the indexer ever holds an object of
                // another type under this name.
                return ((global::System.Globalization.CultureInfo)(this["paramCurrentUICulture"]));
            }
            set {
                this["paramCurrentUICulture"] = value;
            }
        }
        
        /// <summary>
        /// The default of 0 holds here and in Resolution_largeur. The class stores any int,
        /// including zero or negative values, without checking it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Resolution_hauteur {
            get {
                return ((int)(this["Resolution_hauteur"]));
            }
            set {
                this["Resolution_hauteur"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Resolution_largeur {
            get {
                return ((int)(this["Resolution_largeur"]));
            }
            set {
                this["Resolution_largeur"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Resolution_Auto {
            get {
                return ((bool)(this["Resolution_Auto"]));
            }
            set {
                this["Resolution_Auto"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Fenetre {
            get {
                return ((bool)(this["Fenetre"]));
            }
            set {
                this["Fenetre"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool rapport_erreur {
            get {
                return ((bool)(this["rapport_erreur"]));
            }
            set {
                this["rapport_erreur"] = value;
            }
        }
        
        /// <summary>
        /// Kept as a plain int. Adding one means reading Default, writing back the sum and calling
        /// Save for the new count to outlast the run.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int nb_lancement {
            get {
                return ((int)(this["nb_lancement"]));
            }
            set {
                this["nb_lancement"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Design {
            get {
                return ((int)(this["Design"]));
            }
            set {
                this["Design"] = value;
            }
        }
        
        /// <summary>
        /// Kept as a plain string. The class neither parses nor checks it as an address.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IPServeur {
            get {
                return ((string)(this["IPServeur"]));
            }
            set {
                this["IPServeur"] = value;
            }
        }
    }
}
