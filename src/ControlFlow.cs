using System.Collections.Generic;

namespace DiplomovaPraca
{
    public class ControlFlow : ActivityEdge
    {
        /// <summary>
        /// Naznacuje, ci ide o interrupting edge, ktora nasledne prruši vykonávanie aktivity.
        /// </summary>
        private bool interruptingEdge;

        //premenné, ktoré sa používajú pri hľadaní cyklov
        ////////////
        /// <summary>
        /// Zoznam unikalnych uzlov, ktore tvoria cyklus, na ktorom sa nachadza tato hrana
        /// </summary>
        public List<Element> zoznamUzlovNaCykle;
        /// <summary>
        /// Zoznam unikalnych hran, ktore tvoria cyklus, na ktorom sa nachadza tato hrana
        /// </summary>
        public List<ActivityEdge> zoznamHranNaCykle;
        /// <summary>
        /// Urcuje, ci sme na tejto hrane uz vynulovali cyklus, ktory na nej bol
        /// </summary>
        private bool nulovanyCyklus;

        /// <summary>
        /// Prázdny konštruktor ControlFlow
        /// </summary>
        public ControlFlow()
        {
            // Interrupting is also false by default in the other constructor, since a bool field
            // starts as false.
            interruptingEdge = false;
            zoznamUzlovNaCykle = new List<Element>();
            zoznamHranNaCykle = new List<ActivityEdge>();
            nulovanyCyklus = false;
        }
        /// <summary>
        /// Konštruktor ControlFlow
        /// </summary>
        /// <param name="id">ID hrany</param>
        /// <param name="sourceId">ID úvodnej aktivity</param>
        /// <param name="targetId">ID konečnej aktivity</param>
        public ControlFlow(string id, string sourceId, string targetId)
            : base(id, sourceId, targetId)
        {
            zoznamUzlovNaCykle = new List<Element>();
            zoznamHranNaCykle = new List<ActivityEdge>();
            nulovanyCyklus = false;
        }
        /// <summary>
        /// Metoda ktora nastavi ci ide o interruptingEdge.
        /// </summary>
        /// <param name="novaHodnotaPriznaku">Nova hodnota priznaku.</param>
        public void NastavInterruptingEdge(bool novaHodnotaPriznaku)
        {
            interruptingEdge = novaHodnotaPriznaku;
        }
        /// <summary>
        /// Metoda, ktora urci ci sa jedna o InterruptingEdge.
        /// </summary>
        /// <returns>Priznak ci ide o interuptingEdge.</returns>
        public bool VratInterruptingEdge()
        {
            return interruptingEdge;
        }
        /// <summary>
        /// Metódaa slúži k nastaveniu poslednej hodnoty R zoznamu uzlov na cykle
        /// V prípade, že cyklus zaberie celý activity diagram, tak pri čítaní XMI
        /// nie je známe kedy sa zoznam na aktuálnom cykle nastaví, preto sa nastavuje
        /// po uložení všetkých elementov v Activity diagrame.
        /// </summary>
        /// <param name="zoznamUzlovNaCykle">Aktualny zoznam uzlov na ktorych sa cyklus, na ktorom sa hrana nachadza.</param>
        public void NastavZoznamUzlovNaCykle(List<Element> zoznamUzlovNaCykle)
        {
            // Copies the elements into this edge's own list, so later changes to the passed list
            // do not affect it; passing this edge's own list would clear it before the copy.
            this.zoznamUzlovNaCykle.Clear();

            foreach (Element e in zoznamUzlovNaCykle)
            {
                this.zoznamUzlovNaCykle.Add(e);
            }
        }
        /// <summary>
        /// Metódaa slúži k nastaveniu poslednej hodnoty R zoznamu hran na cykle
        /// V prípade, že cyklus zaberie celý activity diagram, tak pri čítaní XMI
        /// nie je známe kedy sa zoznam na aktuálnom cykle nastaví, preto sa nastavuje
        /// po uložení všetkých elementov v Activity diagrame.
        /// </summary>
        /// <param name="zoznamHranNaCykle">Aktualny zoznam hran na ktorych sa cyklus, na ktorom sa hrana nachadza.</param>
        public void NastavZoznamHranNaCykle(List<ActivityEdge> zoznamHranNaCykle)
        {
            this.zoznamHranNaCykle.Clear();

            // The copy keeps order and any duplicates present in the argument.
            foreach (ActivityEdge cf in zoznamHranNaCykle)
            {
                this.zoznamHranNaCykle.Add(cf);
            }
        }
        /// <summary>
        /// Metoda ktora nam urci, ci bol uz preverovany typ hrany.
        /// </summary>
        /// <returns>Priznak o tom ci bol uz hrany cyklus preverovany.</returns>
        public bool VratNulovanyCyklus() { return nulovanyCyklus; }
        /// <summary>
        /// Metoda, ktora nastavi priznak o tom ze uz bol hrany cyklus prevereny.
        /// </summary>
        /// <param name="nulovanyCyklus">Priznak preverovania.</param>
        public void NastavNulovanyCyklus(bool nulovanyCyklus) { this.nulovanyCyklus = nulovanyCyklus; }

    }
}
