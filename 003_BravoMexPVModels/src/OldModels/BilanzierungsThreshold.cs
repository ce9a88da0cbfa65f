/*
 * Holds a balancing threshold as a kind from ThreshholdType plus a numeric value, and maps the
 * kind to a localized label. Each constructor sets both properties, and any part it is not given
 * falls back to ThreshholdType.none or 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.OldModels
{
    public class BilanzierungsThreshold
    {
        private ThreshholdType type;
        private double val;

        public BilanzierungsThreshold()
        {
            this.Type = ThreshholdType.none;
            this.Value = 0;
        }

        public BilanzierungsThreshold(ThreshholdType type)
        {
            this.Type = type;
            this.Value = 0;
        }

        public BilanzierungsThreshold(ThreshholdType type, double value)
        {
            this.Type = type;
            this.Value = value;
        }

        /// <summary>
        /// Accepts the kind as text, and a null or empty string yields none instead of a parse
        /// error.
        /// </summary>
        public BilanzierungsThreshold(string type, double value)
        {
            if (type == null || type.Equals(string.Empty))
            {
                this.Type = ThreshholdType.none;
            }
            else
            {
                // Enum.Parse matches member names case-insensitively and throws ArgumentException
                // for text that names no member, including whitespace-only text, so callers must
                // pass a valid name.
                this.Type = (ThreshholdType)Enum.Parse(typeof(ThreshholdType), type, true);
            }
            this.Value = value;
        }

        public ThreshholdType Type
        {
            get { return type; }
            set { type = value; }
        }

        public double Value
        {
            get { return val; }
            set { val = value; }
        }

        public string Description
        {
            get
            {
                switch (Type)
                {
                    case ThreshholdType.KwhKumuliert:
                        return Resources.RS_KwhKumuliert;
                    case ThreshholdType.ProzentDerLast:
                        return Resources.RS_ProzentDerLast;
                    case ThreshholdType.ProzentDerErzeugtenEnergie:
                        return Resources.RS_ProzentDerErzeugtenEnergie;
                    // The default branch serves none as well as any cast value outside the three
                    // named kinds.
                    default:
                        return Resources.RS_Keine;
                }
            }
        }
    }
}
