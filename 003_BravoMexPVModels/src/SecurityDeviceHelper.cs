/*
 * Translates security devices between their cable-mounted and inverter-integrated kinds by mapping
 * DeviceType through two mirrored switch tables. Each of the twelve cable types maps to exactly
 * one WRUe type and the reverse method maps it back, so a round trip restores the type, for
 * example KSFISpd to WRUeKeineNennungSpd and back to KSFISpd. Types absent from a table pass
 * through as the same instance; mapped ones yield a new SecurityDevice.
 */
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public class SecurityDeviceHelper
    {
        /// <summary>
        /// Converts the cable safety device to an inverter-integrated safety device
        /// </summary>
        /// <param name="securityDevice"></param>
        /// <returns></returns>
        public static SecurityDevice ConvertCableToInverterIntegrated(SecurityDevice securityDevice)
        {
            // Stays null when the switch has no case for the type; HasValue below is the only
            // signal that a mapping was found.
            PlanElementType? securityDeviceType = null;

            // securityDevice must be non-null, since reading DeviceType on null throws
            // NullReferenceException. Inverter-integrated types have no case here, so converting
            // an already integrated device returns it unchanged.
            switch (securityDevice.DeviceType)
            {
                case PlanElementType.FISecurityDriven:
                    securityDeviceType = PlanElementType.WRUeHofschutzschalter;
                    break;
                case PlanElementType.FISecurityDrivenSpd:
                    securityDeviceType = PlanElementType.WRUeHofschutzschalterSpd;
                    break;
                case PlanElementType.KSFI:
                    securityDeviceType = PlanElementType.WRUeKeineNennung;
                    break;
                case PlanElementType.KSFISpd:
                    securityDeviceType = PlanElementType.WRUeKeineNennungSpd;
                    break;
                case PlanElementType.KSFISpdRejection:
                    securityDeviceType = PlanElementType.WRUeKeineNennungSpdRejection;
                    break;
                case PlanElementType.KsFiSpdSpd:
                    securityDeviceType = PlanElementType.WRUeKeineNennungSpdSpd;
                    break;
                case PlanElementType.Lsi:
                    securityDeviceType = PlanElementType.WRUeLochinvertierender;
                    break;
                case PlanElementType.LsiSpd:
                    securityDeviceType = PlanElementType.WRUeLochinvertierenderSpd;
                    break;
                case PlanElementType.NallSec1:
                    securityDeviceType = PlanElementType.WRUeNallstromsensitivitaet;
                    break;
                case PlanElementType.NallSpd:
                    securityDeviceType = PlanElementType.WRUeNallstromsensitivitaetSpd;
                    break;
                // Both the plain and the Spd variant of Nsui are mapped here, mirroring the
                // reverse method.
                case PlanElementType.Nsui:
                    securityDeviceType = PlanElementType.WRUeNurLeitungsschutzkonform;
                    break;
                case PlanElementType.NsuiSpd:
                    securityDeviceType = PlanElementType.WRUeNurLeitungsschutzkonformSpd;
                    break;
            }

            if (!securityDeviceType.HasValue)
            {
                // The input object itself is returned, not a copy, so callers can tell that
                // nothing changed by reference comparison and must not expect an independent
                // object.
                return securityDevice;
            }

            // Only AmountDevices and InfoText are taken over; any other state on the new object
            // comes from the SecurityDevice constructor for the new type. When adding a pair, add
            // it to both switches, or the round trip loses it.
            return new SecurityDevice(securityDeviceType.Value)
                {
                    AmountDevices = securityDevice.AmountDevices,
                    InfoText = securityDevice.InfoText
                };
        }

        /// <summary>
        /// Converts the inverter-integrated safety device back to a cable safety device
        /// </summary>
        /// <param name="securityDevice"></param>
        /// <returns></returns>
        public static SecurityDevice ConvertInverterIntegratedToCable(SecurityDevice securityDevice)
        {
            // Null means no mapping was found, exactly as in the forward method.
            PlanElementType? securityDeviceType = null;

            // Cable types have no case here, so passing a cable device returns it untouched; with
            // a null argument this line throws NullReferenceException.
            switch (securityDevice.DeviceType)
            {
                case PlanElementType.WRUeHofschutzschalter:
                    securityDeviceType = PlanElementType.FISecurityDriven;
                    break;
                case PlanElementType.WRUeHofschutzschalterSpd:
                    securityDeviceType = PlanElementType.FISecurityDrivenSpd;
                    break;
                case PlanElementType.WRUeKeineNennung:
                    securityDeviceType = PlanElementType.KSFI;
                    break;
                case PlanElementType.WRUeKeineNennungSpd:
                    securityDeviceType = PlanElementType.KSFISpd;
                    break;
                case PlanElementType.WRUeKeineNennungSpdRejection:
                    securityDeviceType = PlanElementType.KSFISpdRejection;
                    break;
                case PlanElementType.WRUeKeineNennungSpdSpd:
                    securityDeviceType = PlanElementType.KsFiSpdSpd;
                    break;
                case PlanElementType.WRUeLochinvertierender:
                    securityDeviceType = PlanElementType.Lsi;
                    break;
                case PlanElementType.WRUeLochinvertierenderSpd:
                    securityDeviceType = PlanElementType.LsiSpd;
                    break;
                case PlanElementType.WRUeNallstromsensitivitaet:
                    securityDeviceType = PlanElementType.NallSec1;
                    break;
                case PlanElementType.WRUeNallstromsensitivitaetSpd:
                    securityDeviceType = PlanElementType.NallSpd;
                    break;
                // This case mirrors the Nsui mapping in ConvertCableToInverterIntegrated.
                case PlanElementType.WRUeNurLeitungsschutzkonform:
                    securityDeviceType = PlanElementType.Nsui;
                    break;
                case PlanElementType.WRUeNurLeitungsschutzkonformSpd:
                    securityDeviceType = PlanElementType.NsuiSpd;
                    break;
            }

            if (!securityDeviceType.HasValue)
            {
                // Same pass-through as the forward method: the very instance passed in comes back.
                return securityDevice;
            }

            // A fresh instance again, carrying AmountDevices and InfoText only, so converting
            // twice gives a third object, not the original.
            return new SecurityDevice(securityDeviceType.Value)
                {
                    AmountDevices = securityDevice.AmountDevices,
                    InfoText = securityDevice.InfoText
                };
        }

    }
}
