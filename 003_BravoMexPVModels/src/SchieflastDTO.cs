/*
 * Holds the unbalanced-load settings: a three-phase grid flag, a flag for whether unbalanced load
 * applies, the allowed amount, and a per-inverter list. The constructor sets both flags to true.
 * AllowedSchieflast stays 0 and the list stays null until assigned. AutomaticVsDTO carries one of
 * these in its Schieflast field.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class SchieflastDTO
    {
        public SchieflastDTO()
        {
            DreiPhasigesNetz = true;
            HasSchieflast = true;
        }

        private bool _dreiPhasigesNetz;
        public bool DreiPhasigesNetz
        {
            get
            {
                return _dreiPhasigesNetz;
            }
            set
            {
                _dreiPhasigesNetz = value;
            }
        }

        private bool _hasSchieflast;
        public bool HasSchieflast
        {
            get
            {
                return _hasSchieflast;
            }
            set
            {
                _hasSchieflast = value;
            }
        }

        private double _allowedSchieflast;
        public double AllowedSchieflast
        {
            get
            {
                return _allowedSchieflast;
            }
            set
            {
                _allowedSchieflast = value;
            }
        }

        /// <summary>
        /// No list is created in the constructor, so one must be assigned before entries can be
        /// added.
        /// </summary>
        private List<WrSchieflast> _wrSchieflastList;
        public List<WrSchieflast> WrSchieflastList
        {
            get
            {
                return _wrSchieflastList;
            }
            set
            {
                _wrSchieflastList = value;
            }
        }
    }
}
