namespace BravoMex.PV.Desktop.WinForms
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Images
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Images()
        {
            RuntimeSupport.ConstructorInitializer.Run();
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.PV.Desktop.WinForms.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _3d
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1975994733 ^ -1975929007), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap anlage_entfernen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1408972433 ^ -1881929033 ^ -600949270), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap anlage_hinzufuegen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1408972433 ^ -1881929033 ^ -600949290), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_turn_left
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-712698281 ^ -712764337), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_turn_right
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1473519591 ^ 1473584605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_turn_right_poweroptimizer
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1026658889 ^ -361678341 ^ -683562516), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowListBottom16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1082035678 - -1762821881) ^ 680721339), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowListDown16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(225539615)) ^ -225473753), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowListTop16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1082035678 - -1762821881) ^ 680721395), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowListUp16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~-1038574621 ^ 1038509844), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Aufgestaendert_Dach
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-2061623281 - 1185556232) ^ 1047722529), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Aufgestaendert_Floating
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1719550806 + 1967858912) ^ 248373978), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Aufgestaendert_Freiflaeche
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(395642432 >> 2 ^ 98845202), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap auswahl
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-225565882 ^ -225500932), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap auswahl_hinzufuegen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(220468269 ^ 220534753), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap auswahl_loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-62473106 ^ -62406760), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap batterie
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1252692319 - 607551609) ^ -1860179406), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap batteriesystem
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(959667804 ^ 959601266), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap batteriewechelrichterFuerAlleUebernehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(64179681 ^ 64113071), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap batterieWechselrichter
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(568596445 ^ 568660863), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bearbeiten
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1480337011 ^ 1480401569), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap calendar
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1408972433 ^ -1881929033 ^ -600950580), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chart_line
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(785117332 ^ 785052778), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxChecked_16x
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1793374358 ^ -1793441156), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckboxMix_16x
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1408972433 ^ -1881929033 ^ -600950426), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckboxUncheck_16x
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1796540691 ^ -1796476017), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapse
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1395755970 ^ -1395691086), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CollapseAll16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1169300207 ^ 1853371096 ^ -734735767), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dachintegriert_hinterlueftet
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-2032933463 - 1756486756) ^ 505613563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dachintegriert_nicht_hinterlueftet
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(965731973 ^ -1767489696 ^ -1356276705), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dachparallel_gut_hinterlueftet
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1831806690 ^ -1831739556), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap database_add
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(220468269 ^ 220533423), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap datenabgleich
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1187606825 - -14042283) ^ 1201582922), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DegradationFuerAlleUebernehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1793374358 ^ -1793441322), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EAutoFuerAlleUebernehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(225539615)) ^ -225472739), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap einfuegen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1140321740 ^ -1140255484), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ElektroAuto16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(296031604 << 2 ^ 1184191126), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_32x32
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(1903328478)) ^ -1903393722), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expand
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1082195443 ^ -1082260109), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExpandAll16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1082195443 ^ -1082260093), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Export
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1082195443 ^ -1082260059), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap favoriten
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1413496007 ^ 1413561215), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap favoriten_hinzufuegen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1750711392 ^ 1750645678), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap favoriten_loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1750711392 ^ 1750645660), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GelberHaken
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(225539615)) ^ -225476155), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap grafik
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1643014241 << 6 ^ 2073759870), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap grafik_edit
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(198399529 ^ 198336103), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GruenerHaken
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(2001364105 ^ 2001431777), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(1928631434)) ^ -1928698894), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalBoiler
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1257637047 ^ 1257704487), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalHeating
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~588514470 ^ -588581905), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalHeatingRod
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-61940561 ^ -61877135), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalHeatpump
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1474616245 ^ 1474679481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalStorage
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-2133579381 ^ -2133516099), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iconThermalWarmwater
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1519767990 ^ -1519704300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Import
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-61940561 ^ -61931625), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap kabel
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(2001364105 ^ 2001431811), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap kopieren
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1975994733 ^ -1975927029), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap laender
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1643014241 << 6 ^ 2073760236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Leer
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~669719519 ^ -669651554), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap locked
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1785563011 + 1066991855) ^ -718638938), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1395755970 ^ -1395687964), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mal
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1023278512 ^ -1023210562), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap meldungen_info
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-808432319 + -894623141) ^ -1703123356), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap meldungen_infoDisabled
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1719550806 + 1967858912) ^ 248376210), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap meldungen_warnung
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(4899064 ^ 4967088), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap meteosyn
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1893411750 ^ 1893343688), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modulflaeche
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-132991846 ^ -132923880), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ModulFuerAlleUebernehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(591688021 ^ 591756235), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap netz_strommast
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1796540691 ^ -1796473793), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap neu
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1395755970 ^ -1395687732), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NotDefined
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~588514470 ^ -588582491), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white_acrobat
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~5962238 ^ -6025963), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white_excel
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-72492242 ^ -72560622), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white_word
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1785563011 + 1066991855) ^ -718638580), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pageLandscape
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(959667804 ^ 959600094), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pagePortrait
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(8429603 >> 4 ^ 590242), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap photo
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1395755970 ^ -1395687550), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pictureBoxCSV_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-963302478 ^ -963370888), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pin_klein
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1185853347 ^ -267229018 ^ 1229075215), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plus
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1082035678 - -1762821881) ^ 680719633), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1750711392 ^ 1750642806), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap projekt_oeffnen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-212295186 << 3 ^ -1698430120), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap projektbericht
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1458173639 - -447358304) ^ 1905594477), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegistrierungPVSOLpremium
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1480337011 ^ 1480403481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RotesX
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(582973769 ^ 582907369), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap simulation
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1330722804 ^ 1330658116), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap spalten_auswaehlen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-935059480 + -473102983) ^ -1408226903), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap speichern
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1325125997 + 1836743531) ^ -1133035480), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap start
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-2029510388 + -991443145) ^ 1273947461), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap suche
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(395642432 >> 2 ^ 98847876), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tabelle
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1480337011 ^ 1480403793), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Undo
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1408972433 ^ -1881929033 ^ -600952558), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unternehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(2111146647 << 5 ^ -1162846304), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap verschattung
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1744574624 ^ 1665632807 ^ 79339485), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WechselrichterFuerAlleUebernehmen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(785117332 ^ 785055202), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WizModernImage_IS
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-808432319 + -894623141) ^ -1703124448), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zeile_entfernen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1252692319 - 607551609) ^ -1860181046), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zeile_hinzufuegen
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-1059408003 ^ -1059341959), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Zoom_In
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1793352596 ^ 1793420734), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Zoom_Out
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1473519591 ^ 1473581531), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap ZoomIn
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(991333682)) ^ -991396706), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZusatzGenerator16
        {
            get
            {
                object obj = ResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(-2125059482 ^ -2124995578), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
