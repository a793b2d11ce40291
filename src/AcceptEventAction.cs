using System;
using System.Collections.Generic;
using System.Linq;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda, ktora reprezentuje akceptovanie udalosti.
    /// </summary>
    public class AcceptEventAction : Action
    {
        /// <summary>
        /// Zoznam vsetkych triggerov pre danu udalost.
        /// </summary>
        protected List<Element> triggers;
        /// <summary>
        /// Konstruktor triedy AcceptEventAction.
        /// </summary>
        /// <param name="id">Id akcie.</param>
        public AcceptEventAction(string id)
            : base(id)
        {
            triggers = new List<Element>();
        }
        /// <summary>
        /// Metoda ktora prida novy trigger do zoznamu.
        /// </summary>
        /// <param name="trigger">Trigger, ktory chceme pridat.</param>
        public void PridajTrigger(Element trigger)
        {
            // Adding an already present trigger does nothing, so the list holds each trigger once,
            // compared by List equality.
            if (!triggers.Contains(trigger))
                triggers.Add(trigger);
        }
        /// <summary>
        /// Metoda, ktora daje do prehladu vsetky triggery danej akcie.
        /// </summary>
        /// <returns>Zoznam vsetkych triggerov danej akcie.</returns>
        public List<Element> VratTriggers()
        {
            return triggers;
        }

        /// <summary>
        /// Metoda zistuje, ci je daná acceptEventAction napojená na hranu, ktora ma
        /// priznak interruptingEdge nastaveny na TRUE.
        /// </summary>
        /// <returns>Priznak, ci je napojená na hranu s TRUE hodnotou interruptingEdge.</returns>
        public bool JeNapojenaNaInterruptingEdge()
        {
            for (int i = 0; i < outgoing.Count; i++)
            {
                // Only ControlFlow edges are checked; an object flow never counts as interrupting.
                if (outgoing[i] is ControlFlow && (outgoing[i] as ControlFlow).VratInterruptingEdge() == true)
                    return true;
            }
            return false;
        }

    }
}
