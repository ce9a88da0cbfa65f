using System;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Deklarationen
{
    public class StatusMessageProvider
    {
        public List<StatusMessage> Fehler {get; private set;}
        public List<StatusMessage> Warnungen { get; private set; }
        public List<StatusMessage> Information { get; private set; }
        public List<StatusMessage> Debug { get; private set; }

        public void AddMessage(StatusMessage message)
        {
            switch(message.Category)
            {
                case MessageCategory.Fehler:
                        Fehler.Add(message);
                    break;
                case MessageCategory.Warnung:
                        Warnungen.Add(message);
                    break;
                case MessageCategory.Information:
                        Information.Add(message);
                    break;
                case MessageCategory.Debug:
                        if (DebugMode)
                            Debug.Add(message);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(message), "MessageCategory des Parameters ist keinem Typ zugeordnet");
            }
        }

        public void Clear()
        {
            Fehler.Clear();
            Warnungen.Clear();
            Information.Clear();
            Debug.Clear();
        }

        //Singleton Pattern
        private static StatusMessageProvider instance = new StatusMessageProvider();
        public static StatusMessageProvider Instance {get{ return instance;}}

        //checks for debug mode
        #if (DEBUG)
        private readonly bool DebugMode = true;
        #else
        private readonly bool DebugMode = false;
        #endif

        private StatusMessageProvider() {
            Fehler = new List<StatusMessage>();
            Warnungen = new List<StatusMessage>();
            Information = new List<StatusMessage>();
            Debug = new List<StatusMessage>();
        }
    }
}
