using System.Windows;
using System.Windows.Controls;

namespace DiplomovaPraca
{
    /// <summary>
    /// Named signal that a SignalEvent waits for.
    /// </summary>
    public class Signal
    {
        protected string name;              // nazov signalu

        public Signal(string name)
        {
            this.name = name;
        }

        // metoda vrati nazov eventu
        public string VratName()
        {
            return this.name;
        }
    }

    // pri obdrzani signalu vsetky paralelne hranz ostanu zablokovane az kym sa obdrzi pozadovany signal, potom sa aktivita bez dalsich akcii vrati do svojho povodneho stavu
    public class SignalEvent : Element
    {
        protected Signal signal;                // signal ktory ocakava tento event

        /// <summary>
        /// Without a signal, VratSignalName returns an empty string.
        /// </summary>
        public SignalEvent(string id) 
            : base(id)
        {
            signal = null;
        }

        public SignalEvent(string id, string visibility) 
            : base(id, visibility)
        {
            signal = null;
        }
        
        public SignalEvent(string id, string visibility, Signal signal)
            : base(id, visibility)
        {
            this.signal = signal;
        }

        // metoda vrati nazov signalu ktory ocakava tento event
        public string VratSignalName()
        {
            if (signal != null)
            {
                return signal.VratName();
            }

            // Empty string, never null, when no signal is set.
            return "";
        }
    }
}
