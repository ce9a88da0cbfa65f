namespace BravoMex.PV.GUI.Compositors.Properties {
    [ global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [ global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [ global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [ global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [ global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.PV.GUI.Compositors.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [ global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CircuitSymbols {
            get {
                return ResourceManager.GetString("CircuitSymbols", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] ReportCustomerExtended {
            get {
                object obj = ResourceManager.GetObject("ReportCustomerExtended", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] ReportStyles {
            get {
                object obj = ResourceManager.GetObject("ReportStyles", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] ReportSystemPlanner {
            get {
                object obj = ResourceManager.GetObject("ReportSystemPlanner", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_circuitBreaker {
            get {
                object obj = ResourceManager.GetObject("securityDevice_circuitBreaker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_one {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_one", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_one_neutral {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_one_neutral", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_one_protective {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_one_protective", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_one_protective_neutral {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_one_protective_neutral", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_three {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_three", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_conductor_two {
            get {
                object obj = ResourceManager.GetObject("securityDevice_conductor_two", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyFlowSensor_bi {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyFlowSensor_bi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyFlowSensor_uniLeft {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyFlowSensor_uniLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyFlowSensor_uniRight {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyFlowSensor_uniRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyMeter_bi {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyMeter_bi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyMeter_dynamic {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyMeter_dynamic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_energyMeter_Uni {
            get {
                object obj = ResourceManager.GetObject("securityDevice_energyMeter_Uni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_fuse {
            get {
                object obj = ResourceManager.GetObject("securityDevice_fuse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_gridAndSystemProtection_double {
            get {
                object obj = ResourceManager.GetObject("securityDevice_gridAndSystemProtection_double", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_gridAndSystemProtection_simple_deu {
            get {
                object obj = ResourceManager.GetObject("securityDevice_gridAndSystemProtection_simple_deu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_gridAndSystemProtection_simple_en {
            get {
                object obj = ResourceManager.GetObject("securityDevice_gridAndSystemProtection_simple_en", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_gridAndSystemProtection_single {
            get {
                object obj = ResourceManager.GetObject("securityDevice_gridAndSystemProtection_single", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_ground {
            get {
                object obj = ResourceManager.GetObject("securityDevice_ground", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_houseConnection {
            get {
                object obj = ResourceManager.GetObject("securityDevice_houseConnection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_loadBreakSwitch {
            get {
                object obj = ResourceManager.GetObject("securityDevice_loadBreakSwitch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_nhFuse {
            get {
                object obj = ResourceManager.GetObject("securityDevice_nhFuse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver_externAntenna {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver_externAntenna", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver_externAntenna_inverter {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver_externAntenna_inverter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver_internAntenna {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver_internAntenna", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver_simple_deu {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver_simple_deu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_radioRippleControlReceiver_simple_en {
            get {
                object obj = ResourceManager.GetObject("securityDevice_radioRippleControlReceiver_simple_en", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_residualCurrentDevice {
            get {
                object obj = ResourceManager.GetObject("securityDevice_residualCurrentDevice", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_rippleControlReceiver_simple_deu {
            get {
                object obj = ResourceManager.GetObject("securityDevice_rippleControlReceiver_simple_deu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_rippleControlReceiver_simple_en {
            get {
                object obj = ResourceManager.GetObject("securityDevice_rippleControlReceiver_simple_en", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_surgeProtectionDevice {
            get {
                object obj = ResourceManager.GetObject("securityDevice_surgeProtectionDevice", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_surgeProtectionDevice_ground {
            get {
                object obj = ResourceManager.GetObject("securityDevice_surgeProtectionDevice_ground", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_transformer {
            get {
                object obj = ResourceManager.GetObject("securityDevice_transformer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_userDefined_circle {
            get {
                object obj = ResourceManager.GetObject("securityDevice_userDefined_circle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap securityDevice_userDefined_rectangle {
            get {
                object obj = ResourceManager.GetObject("securityDevice_userDefined_rectangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
