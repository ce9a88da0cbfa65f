using System;
using System.Linq;
using System.Globalization;
using BravoMex.Common.UnitConversion.Internal;

namespace BravoMex.Common.UnitConversion
{
    /// <summary>
    /// Klasse zum Umrechnen zwischen versch. Einheiten. Nutzt versch. Repositories, von denen die Umrechnungsinformationene abfragt werden.
    /// </summary>
    public static class UnitConvert
    {
        /// <summary>
        /// Shared static state for the whole AppDomain; every thread and caller sees the same
        /// repository, system and formatting flags.
        /// </summary>
        private static IUnitConverterRepository repository;
        /// <summary>
        /// Repository, von dem die Umrechnungsinformationene abgefragt werden. 
        /// Die Anwendung muss für entsprechende verfügbare Umrechnungen sorgen und einen Wert hier zuweisen.
        /// </summary>
        public static IUnitConverterRepository Repository{get { return repository; }set { repository = value; }}

        /// <summary>
        /// Starts as null through the static constructor, so every overload that takes a Quantity
        /// throws NullReferenceException until the application assigns a system.
        /// </summary>
        private static UnitSystem system;
        /// <summary>
        /// Einheitensystem, in dem die Anwendung / Datei arbeitet. Default ist "Internes System".
        /// Bestimmt bei der Verwendung der Methoden ohne Einheit, welche Einheit des Systems benutzt werden soll.
        /// </summary>
        public static UnitSystem CurrentSystem{get { return system; }set { system = value; }}

        /// <summary>
        /// When true, every string-returning method inserts the culture's group separator after
        /// formatting, so callers that parse the result back must allow thousands separators.
        /// </summary>
        private static bool groupSeparator;
        /// <summary>
        /// Bestimmt bei der Verwendung der Methoden die eine Zeichenkette als Rückgabe bieten, 
        /// ob ein Tausender-Trennzeichen in diese eingesetzt werden soll. Das Trennzeichen ist abhängig von der Kultur.
        /// </summary>
        public static bool WithGroupSeparator{get { return groupSeparator; }set { groupSeparator = value; }}

        /// <summary>
        /// Each Quantity-based method throws NotImplementedException while this is true, so setting
        /// it breaks those calls rather than changing the unit.
        /// </summary>
        private static bool automaticUnit;
        /// <summary>
        /// Bestimmt bei der Verwendung der Methoden, ob die Einheit automatisch gewählt werden soll. 
        /// Die der Größenordnung des Zahlenwertes kleiner Wert korreseponierende Einheit soll benutzt werden.
        /// Achtung: Dies ist noch nicht implementiert und wird auch noch nicht verwendet, daher bitte nicht benutzen!
        /// </summary>
        public static bool WithAutomaticUnit{get { return automaticUnit; }set { automaticUnit = value; }}

        /// <summary>
        /// initialisiert die statischen Felder von UnitConvert
        /// </summary>
        static UnitConvert()
        {
            // Grouping is on by default, so formatted output such as "12345.6" becomes "12,345.6"
            // under an English culture unless a caller turns it off.
            WithGroupSeparator = true;
            WithAutomaticUnit = false;
            CurrentSystem = null;
        }

        /// <summary>
        /// Ermittelt des Zahlenwert, der im SI-System verwendet werden soll unter der Verwendung des Wertes "userValue" mit der Einheit "userUnit"
        /// </summary>
        /// <param name="userValue">Zahlenwert zumrechen, der Umgangssprache / im System "userUnit" verwendet wird </param>
        /// <param name="userUnit">Einheit, in der der Wert vorliegt</param>
        /// <returns>Zahlenwert ohne Einheit im SI-System </returns>
        public static double ToSIvalue(double userValue, Unit userUnit)
        {
            // Linear mapping SI = user * Factor + Offset; for degrees Celsius with Factor 1 and
            // Offset 273.15, 20 gives 293.15.
            return userValue * userUnit.Factor + userUnit.Offset;
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der im SI-System verwendet werden soll unter der Verwendung des Wertes "userValue" mit der Einheit "userUnit".
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="userValue">Zahlenwert zumrechen, der Umgangssprache / im System "userUnit" verwendet wird </param>
        /// <param name="userUnit">Einheit, in der der Wert vorliegt</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Zahlenwert ohne Einheit im SI-System </returns>
        public static double ToSIvalue(string userValue, Unit userUnit, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                // A null provider falls back to the culture of the calling thread, so the same
                // text can parse differently on machines with different regional settings.
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            // NumberStyles.Any accepts currency symbols, exponents, group separators and
            // parentheses; a single dot or comma is taken as the decimal mark when the text holds
            // no decimal separator of the culture, so "1.234" under a German culture is 1.234.
            NumberFormatInfo zahlenFormat = NumberFormatInfo.GetInstance(provider);
            string andereMarke = zahlenFormat.NumberDecimalSeparator == @"," ? @"." : @",";
            string text = userValue;
            if (text != null && !text.Contains(zahlenFormat.NumberDecimalSeparator) && text.IndexOf(andereMarke) >= 0 && text.IndexOf(andereMarke) == text.LastIndexOf(andereMarke))
            {
                text = text.Replace(andereMarke, zahlenFormat.NumberDecimalSeparator);
            }
            if (!double.TryParse(text, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}",userValue));
            }
            return ToSIvalue(ergebnis, userUnit);
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der im SI-System verwendet werden soll unter der Verwendung des Wertes "userValue" mit der Einheit "userUnit".
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="userValue">Zahlenwert zumrechen, der Umgangssprache / im System "userUnit" verwendet wird </param>
        /// <param name="userUnit">Kürzel für die Einheit, in der der Wert vorliegt</param>
        /// <returns>Zahlenwert ohne Einheit im SI-System </returns>
        public static double ToSIvalue(double userValue, string userUnit)
        {
            // The repository resolves the unit from its symbol text; an unknown symbol surfaces as
            // ArgumentOutOfRangeException rather than as a null result.
            Unit unit = Repository.GetUnit(userUnit);
            if (unit == null)
            {
                throw new ArgumentOutOfRangeException(string.Format(@"Diese Einheit ist nicht bekannt: {0}", userUnit));
            }
            return ToSIvalue(userValue,unit);
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der im SI-System verwendet werden soll unter der Verwendung des Wertes "userValue" mit der Einheit "userUnit"
        /// </summary>
        /// <param name="userValue">Zahlenwert zumrechen, der Umgangssprache / im System "userUnit" verwendet wird </param>
        /// <param name="userUnit">Kürzel für die Einheit, in der der Wert vorliegt</param>
        /// <returns>Zahlenwert ohne Einheit im SI-System </returns>
        public static double ToSIvalue(string userValue, string userUnit, IFormatProvider provider = null)
        {
            Unit unit = Repository.GetUnit(userUnit);
            if (unit == null)
            {
                throw new ArgumentOutOfRangeException(string.Format(@"Diese Einheit ist nicht bekannt: {0}", userUnit));
            }
            return ToSIvalue(userValue, unit, provider);
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der an den Benutzer weiter gegeben wird, wenn er den SI-Wert mit der Einheit "userUnit" verwendet.
        /// </summary>
        /// <param name="SIvalue">Zahlenwert zumrechen, der im SI-System verwendet wird </param>
        /// <param name="userUnit">Einheit, in der der Wert vorliegen soll</param>
        /// <returns>Zahlenwert ohne Einheit im von "userUnit" </returns>
        public static double ToUserValue(double SIvalue, Unit userUnit)
        {
            // Inverse of ToSIvalue: subtract the offset first, then divide; with Offset 273.15 and
            // Factor 1, 293.15 gives 20. A Factor of zero yields infinity or NaN and no exception.
            return (SIvalue - userUnit.Offset) / userUnit.Factor;
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der an den Benutzer weiter gegeben wird, wenn er den SI-Wert verwendet, wobei der Zahlenwert als
        /// Text spezifiert wird und angegeben wird, dass der Benutzer ihn mit der Einheit "userUnit" verwendet.
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="SIvalue">Zahlenwert zumrechen, der im SI-System verwendet wird </param>
        /// <param name="userUnit">Einheit, in der der Wert vorliegen soll</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Zahlenwert ohne Einheit im von "userUnit" </returns>
        public static double ToUserValue(string SIvalue, Unit userUnit, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            if (!double.TryParse(SIvalue, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}", SIvalue));
            }
            return ToUserValue(ergebnis, userUnit);
        }
        /// <summary>
        /// Liefert die Standard-Einheit, die im aktuellen System verwendet werden soll, um eine Größe anzugeben.
        /// </summary>
        /// <param name="quantity">Größe um deren Umrechnungsfaktor es geht</param>
        public static Unit GetStandardUnit(Quantity quantity)
        {
            // Requires both Repository and CurrentSystem to be set; the standard unit is chosen
            // per system and quantity, so changing CurrentSystem changes every later result.
            return Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID);
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der an den Benutzer weiter gegeben wird, wenn er den SI-Wert verwendet. Er soll mit der aktuellen 
        /// Standardeinheit des Systems angegeben werden, die im <see cref="UnitConvert.CurrentSystem"/> eigestellt ist. Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// </summary>
        /// <param name="SIvalue">Zahlenwert zumrechen, der im SI-System verwendet wird </param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <returns>Zahlenwert ohne Einheit im von "userUnit" </returns>
        public static double ToUserValue(double SIvalue, Quantity quantity)
        {
            if (WithAutomaticUnit)
            {
                // Checked before any lookup, so the exception occurs even when the repository or
                // system is missing.
                throw new NotImplementedException();
            }
            return ToUserValue(SIvalue, GetStandardUnit(quantity));
        }
        /// <summary>
        /// Ermittelt des Zahlenwert, der an den Benutzer weiter gegeben wird, wenn er den SI-Wert verwendet, wobei der Zahlenwert als
        /// Text spezifiert wird und angegeben wird, dass der Benutzer ihn mit der aktuellen 
        /// Standardeinheit des Systems angegeben werden soll, um die Größe zu repräsentieren, die im <see cref="UnitConvert.CurrentSystem"/> eigestellt ist. Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// </summary>
        /// <param name="SIvalue">Kürzel für die Einheit, in der der Wert vorliegt</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Zahlenwert ohne Einheit im von "userUnit" </returns>
        public static double ToUserValue(string SIvalue, Quantity quantity, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
            {
                throw new NotImplementedException();
            }
            // Resolves the standard unit directly through the repository; GetStandardUnit is not
            // used here, although the lookup is the same.
            return ToUserValue(SIvalue, Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID), provider);
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und eine angegebene Einheit um. Der Wert wird mit der
        /// angegebenen Anzahl von Dezimalstellen ausgegeben. Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="userUnit">Die Einheit des Systems, in die umgerechnet werden soll.</param>
        /// <param name="places">Anzahl der Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithDecimalPlaces(double SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            // The "f" format with places decimals rounds the value; places must not be negative or
            // the resulting format string is invalid and ToString throws FormatException.
            string ergebnisString = ToUserValue(SIvalue, userUnit).ToString(@"f" + places, provider);
            if (!WithGroupSeparator)
            {
                return ergebnisString;
            }
            else
            {
                // Grouping is applied to the already formatted string, so the decimal separator
                // must come from the same provider that was used for formatting.
                return anfuegen1000erSeparatorZeichen(ergebnisString, provider);
            }
        }
        /// <summary>
        /// Wandelt einen als Zeichenkette angegebenen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und eine angegebene Einheit um.
        /// Der Wert wird mit der angegebenen Anzahl von Dezimalstellen ausgegeben.
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="userUnit">Die Einheit des Systems, in die umgerechnet werden soll.</param>
        /// <param name="places">Anzahl der Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithDecimalPlaces(string SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            if (!double.TryParse(SIvalue, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}", SIvalue));
            }
            // The parse and the formatting use the same provider, so a caller that passes a
            // culture gets consistent input and output separators.
            return ToUserValueWithDecimalPlaces(ergebnis, userUnit, places, provider);
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Der Wert wird mit der angegebenen Anzahl von Dezimalstellen ausgegeben.
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="places">Anzahl der Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithDecimalPlaces(double SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            // The unit lookup depends on CurrentSystem at call time, so identical arguments can
            // give different strings after the system is switched.
            string ergebnisString = ToUserValue(SIvalue, quantity).ToString(@"f" + places, provider);
            if (!WithGroupSeparator)
            {
                return ergebnisString;
            }
            else
            {
                return anfuegen1000erSeparatorZeichen(ergebnisString, provider);
            }
        }
        /// <summary>
        /// Wandelt einen als Zeichenkette angegebenen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im
        /// <see cref="UnitConvert.CurrentSystem"/> eigestellt ist. Der Wert wird mit der angegebenen Anzahl von Dezimalstellen ausgegeben.
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="places">Anzahl der Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithDecimalPlaces(string SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            if (!double.TryParse(SIvalue, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}", SIvalue));
            }
            return ToUserValueWithDecimalPlaces(ergebnis, quantity, places, provider);
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und eine angegebene Einheit um. Anschließend werden signifikante Stellen (scientific)
        /// angehangen. Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="userUnit">Die Einheit des Systems, in die umgerechnet werden soll.</param>
        /// <param name="places">Anzahl signifikanter Stellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithSignificantPlaces(double SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            // Rounding to significant places happens before grouping; runden never inserts
            // separators itself.
            string ergebnisString = runden(ToUserValue(SIvalue, userUnit), places, provider);
            if (!WithGroupSeparator)
            {
                return ergebnisString;
            }
            else
            {
                return anfuegen1000erSeparatorZeichen(ergebnisString, provider);
            }
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und eine angegebene Einheit um. Anschließend werden signifikante Stellen (scientific)
        /// angehangen. Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="userUnit">Die Einheit des Systems, in die umgerechnet werden soll.</param>
        /// <param name="places">Anzahl signifikanter Stellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithSignificantPlaces(string SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            if (!double.TryParse(SIvalue, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}", SIvalue));
            }
            return ToUserValueWithSignificantPlaces(ergebnis, userUnit, places, provider);
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Das Ergebnis wird als Zeichenkette angegeben und wird verwendet, um die Größe zu repräsentieren, die im
        /// im System angegeben ist. Anschließend werden signifikante Stellen (scientific)
        /// angehangen. Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>) im System angegeben, so sind diese mehr Wert.
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="places">Anzahl signifikanter Stellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithSignificantPlaces(double SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            string ergebnisString = runden(ToUserValue(SIvalue, quantity), places, provider);
            if (!WithGroupSeparator)
            {
                return ergebnisString;
            }
            else
            {
                return anfuegen1000erSeparatorZeichen(ergebnisString, provider);
            }
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Das Ergebnis wird als Zeichenkette angegeben und wird verwendet, um die Größe zu repräsentieren, die im
        /// im System angegeben ist. Anschließend werden signifikante Stellen (scientific)
        /// angehangen. Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. Ist eine spezielle Einheit als 
        /// Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>) im System angegeben, so sind diese mehr Wert.
        /// Dabei kann sowohl ein Punkt als auch ein Komma als Nachkommastelle -Zeichen verwendet werden.
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="places">Anzahl signifikanter Stellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueWithSignificantPlaces(string SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            double ergebnis;
            if (!double.TryParse(SIvalue, NumberStyles.Any, provider, out ergebnis))
            {
                throw new ArgumentException(string.Format(@"Zahl in Textform kann nicht interpretiert werden {0}", SIvalue));
            }
            return ToUserValueWithSignificantPlaces(ergebnis, quantity, places, provider);
        }

        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Dabei wird der UserValue als Zeichenkette mit der angegebenen Anzahl von Dezimalstellen zurückgeliefert. Das Ergebnis wird in
        /// den out-Paramter "UserValue" eingestellt. Die im System verwendete Einheit wird in "userUnit" als Zeichenkette angegeben. Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="stellen">Anzahl der Dezimalstellen</param>
        /// <param name="userValue">Der vom User zu verwendende Wert, logischerweiseo hne Einheit.</param>
        /// <param name="userUnit">Die im aktuellen System verwendete Einheit für den Wert "userValue"</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        public static void ToUserValueAndUnitWithDecimalPlaces(double SIvalue, Quantity quantity, int stellen,out string userValue,out string userUnit, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
            {
                throw new NotImplementedException();
            }
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            userValue = ToUserValue(SIvalue, quantity).ToString(@"f" + stellen, provider);
            // The symbol is fetched separately from the conversion, so the repository is queried
            // twice for the same standard unit in one call.
            userUnit = Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID).Symbol;
            // Grouping runs after the symbol lookup and affects only the number, never the unit
            // text.
            userValue = WithGroupSeparator ? anfuegen1000erSeparatorZeichen(userValue,provider) : userValue;
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Dabei wird der UserValue als Zeichenkette mit der angegebenen Anzahl von signifikanten Stellen zurückgeliefert. 
        /// Das Ergebnis wird in
        /// den out-Paramter "UserValue" eingestellt. Die im System verwendete Einheit wird in "userUnit" als Zeichenkette angegeben.
        /// Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll, angegebn als Zeichenkette</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="stellen">Anzahl der signifikanten Stellen</param>
        /// <param name="userValue">Der vom User zu verwendende Wert, logischerweiseo hne Einheit.</param>
        /// <param name="userUnit">Die im aktuellen System verwendete Einheit für den Wert "userValue"</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        public static void ToUserValueAndUnitWithSignificantPlaces(double SIvalue, Quantity quantity, int stellen, out string userValue, out string userUnit, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
            {
                throw new NotImplementedException();
            }
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            userValue = runden(ToUserValue(SIvalue, quantity), stellen, provider);
            userUnit = Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID).Symbol;
            userValue = WithGroupSeparator ? anfuegen1000erSeparatorZeichen(userValue, provider) : userValue;
        }

        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem und die angegebene Einheit. Dabei wird der Wert als Zeichenkette
        /// mit der angegebenen Einheit angegeben (wird an denWert angefügt).
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="userUnit">Die Einheit des Systems, in die umgerechnet werden soll.</param>
        /// <param name="stellen">Anzahl von Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueAndUnitWithDecimalPlaces(double SIvalue, Unit userUnit, int stellen, IFormatProvider provider = null)
        {
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            string userValue = ToUserValue(SIvalue, userUnit).ToString(@"f" + stellen, provider);
            userValue = WithGroupSeparator ? anfuegen1000erSeparatorZeichen(userValue, provider) : userValue;
            // A single space always separates number and symbol, for example "1,234.50 kWh" with
            // two decimals under an English culture.
            return userValue + @" " + userUnit.Symbol;
        }

        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem mit der Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Dabei wird der Wert als Zeichenkette
        /// mit der Einheit angegeben (wird an denWert angefügt).Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="stellen">Anzahl von Dezimalstellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueAndUnitWithDecimalPlaces(double SIvalue, Quantity quantity, int stellen, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
            {
                throw new NotImplementedException();
            }
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            string userValue = ToUserValue(SIvalue, quantity).ToString(@"f" + stellen, provider);
            string userUnit = Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID).Symbol;
            userValue = WithGroupSeparator ? anfuegen1000erSeparatorZeichen(userValue, provider) : userValue;
            // The unit text comes from the standard unit of CurrentSystem, so it matches the
            // factor used in ToUserValue only as long as the system does not change between the
            // two lookups.
            return userValue + @" " + userUnit;
        }
        /// <summary>
        /// Wandelt einen Wert vom SI-System in den vom Benutzer gewünschte Einheitensystem mit der Einheit, die im <see cref="UnitConvert.CurrentSystem"/> 
        /// eigestellt ist. Dabei wird der Wert als Zeichenkette
        /// mit der Einheit angegeben (wird an denWert angefügt).Ist eine spezielle Einheit als Standard-Einheit (<see cref="UnitSystem.Systemeinheiten"/>)
        /// im System angegeben, so sind diese mehr Wert.
        /// Wird angegeben, dass ein Zwischenraums-Zeichen zur Gruppierung von dreistelligen Gruppen verwendet werden, 
        /// werden diese (abhängig von der Kultur) an der entsprechenden Stelle auch eingefügt. 
        /// </summary>
        /// <param name="SIvalue">Der Wert im SI-System (also ohne Einheit!), der übergebenw erden soll</param>
        /// <param name="quantity">Größe, deren Umrechnungsfaktor vom System zurückgeliefert werden soll</param>
        /// <param name="stellen">Anzahl von signifikanten Stellen</param>
        /// <param name="provider">Cultureinfo für die Zahlenumwandlung. Ist er null, so wird die Cultureninfo verwendet welche im Systemthread aktiv ist</param>
        /// <returns>Der Wert konvertiert in die entsprechende Einheit.</returns>
        public static string ToUserValueAndUnitWithSignificantPlaces(double SIvalue, Quantity quantity, int stellen, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
            {
                throw new NotImplementedException();
            }
            if (provider == null)
            {
                provider = CultureInfo.CurrentCulture;
            }
            string userValue = runden(ToUserValue(SIvalue, quantity), stellen, provider);
            string userUnit = Repository.GetStandardUnit(CurrentSystem.Id, quantity.ID).Symbol;
            userValue = WithGroupSeparator ? anfuegen1000erSeparatorZeichen(userValue, provider) : userValue;
            return userValue + @" " + userUnit;
        }

        /// <summary>
        /// Formats value to places significant digits with fixed notation. Example: 12345.678 with
        /// 3 places gives magnitude 5 and decimals -2, so the value is rounded to 12300 and shown
        /// as "12300"; 0.012345 with 3 places gives magnitude -1 and decimals 4, so the result is
        /// "0.0123".
        /// </summary>
        private static string runden(double value, int places, IFormatProvider provider)
        {
            int decimals, magnitude;
            //Dezimalstellen
            string format = @"f";

            // Log10 of zero is negative infinity, so zero is handled separately and shown with
            // places-1 decimals, for example "0.00" for 3 places; places of zero gives "f-1" and
            // ToString throws.
            if (value == 0)
            {
                format += (places - 1).ToString();
                return value.ToString(format, provider);
            }
            else
            {
                // Number of digits before the decimal point: 999 gives 3 and 1000 gives 4; for
                // values below 1 the result is zero or negative, so decimals grows past places.
                magnitude = (int)System.Math.Round(System.Math.Floor(System.Math.Log10(System.Math.Abs(value)))) + 1;
                decimals = places - magnitude;

                // When more integer digits exist than significant places, the value is rounded at
                // the tens or hundreds position and printed without decimals, because "f" cannot
                // take a negative count.
                if (decimals < 0)
                {
                    // Math.Round defaults to banker's rounding, so 12500 with 2 places becomes
                    // 12000, not 13000.
                    value =  System.Math.Round(value / zehenPotenzierer(-decimals)) * zehenPotenzierer(-decimals);
                    format += "0";
                }
                else
                {
                    // A rounding carry can add a digit; 9.96 with 2 places gives "f1" and prints
                    // "10.0", which is three significant digits.
                    format += decimals;
                }
                return value.ToString(format, provider);
            }
        }
        /// <summary>
        /// Integer power of ten built by repeated multiplication; a negative exponent returns the
        /// reciprocal, for example -2 gives 0.01.
        /// </summary>
        private static double zehenPotenzierer(int exponent)
        {
            bool negative = false;
            if (exponent < 0)
            {
                negative = true;
                exponent *= -1;
            }
            double result = 1;
            while (exponent-- > 0)
            {
                result *= 10;
            }
            if (negative)
            {
                return 1 / result;
            }
            return result;
        }
        /// <summary>
        /// Inserts groupSeparator every three digits to the left of the decimal separator, working
        /// from right to left so earlier insert positions stay valid: "1234567.89" becomes
        /// "1,234,567.89".
        /// </summary>
        private static string anfuegen1000erSeparatorZeichen(string value, IFormatProvider provider)
        {
            // An empty or whitespace-only input makes text[0] throw IndexOutOfRangeException.
            string text = value.Trim();
            bool negative = false;
            string  decimalSeparator, groupSeparator;
            // Any provider that is not a CultureInfo takes its separators from the number format
            // it supplies, or from the current culture if it supplies none.
            if (provider is System.Globalization.CultureInfo)
            {
                decimalSeparator = ((CultureInfo)provider).NumberFormat.NumberDecimalSeparator;
                groupSeparator = ((CultureInfo)provider).NumberFormat.NumberGroupSeparator;
            }
            else
            {
                decimalSeparator = NumberFormatInfo.GetInstance(provider).NumberDecimalSeparator;
                groupSeparator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
            }
            // The sign is removed before the position is counted so that "-123" does not become
            // "-,123"; it is put back at the end.
            if (text[0] == '-')
            {
                negative = true;
                text = text.Substring(1);
            }
            
            // Ordinal position of the culture's decimal separator; without one, for example with
            // "f0", grouping counts from the end of the string.
            int decimalIndex = text.IndexOf(decimalSeparator);
            int position;
            if (decimalIndex >= 0)
            {
                position = decimalIndex - 3;
            }
            else
            {
                position = text.Length - 3;
            }
            // The condition is strictly greater than zero, so no separator is placed before the
            // first digit: "123456" becomes "123,456", not ",123,456".
            while (position > 0)
            {
                text = text.Insert(position, groupSeparator);
                position -= 3;
            }
            if (negative)
            {
                text = text.Insert(0, "-");
            }
            return text;
        }
    }
}
