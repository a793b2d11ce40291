using System;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda, ktora reprezentuje akciu poslania spravy.
    /// </summary>
    public class SendSignalAction : Action
    {
        /// <summary>
        /// Signal, ktoreho sa bude vytvaranie tykat.
        /// </summary>
        protected Signal signal;

        /// <summary>
        /// Konstruktor triedy SendSignalAction.
        /// </summary>
        /// <param name="id">Id objektu.</param>
        public SendSignalAction(string id)
            : base(id)
        {
        }
        /// <summary>
        /// Metoda ktora nastavi signal, ktory sa ma poslat suvisiaci aj s touto akciou.
        /// </summary>
        /// <param name="signal">Signal, ktory bude poslany.</param>
        public void NastavSignal(Signal signal)
        {
            // No signal is set by the constructor, so VratSignal returns null until this is
            // called.
            this.signal = signal;
        }
        /// <summary>
        /// Metoda ktora vrati signal, ktory sa ma poslat.
        /// </summary>
        /// <returns>Signal, ktory sa ma poslat.</returns>
        public Signal VratSignal()
        {
            return signal;
        }
    }
}
