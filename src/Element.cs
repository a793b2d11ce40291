/*
 * Base of every node and region in the activity model. It stores identity, visibility and name,
 * and keeps incoming and outgoing edges in lists paired with their ids. Edges can be added as null
 * placeholders with only an id; PrepojOdkazyNaObjekty later replaces each placeholder by looking
 * up that id in the ActivityDiagram, so it must run after all edges exist. Code generation is
 * driven through four events, which callers subscribe to and then fire at the start and end of the
 * element and of each edge. The element also tracks how many inputs have arrived and whether all
 * of them are required.
 */
using System;
using System.Collections.Generic;

namespace DiplomovaPraca {

    public class Element {

        protected string id;
        private string name;
        protected Visibility visibility;
        /// <summary>
        /// Parallel to outgoingId: index i of both lists describes the same edge, and
        /// PrepojOdkazyNaObjekty depends on that pairing.
        /// </summary>
        public List<ActivityEdge> outgoing;
        protected List<string> outgoingId;
        /// <summary>
        /// Parallel to incomingId in the same way as outgoing and outgoingId.
        /// </summary>
        public List<ActivityEdge> incoming;
        protected List<string> incomingId;
        protected List<ExceptionHandler> exceptionHandlers;
        protected List<InterruptibleActivityRegion> interruptibleActivityRegions;
        private event GenerujKod generujKodZaciatokEvent;
        private event GenerujKod generujKodKoniecEvent;
        private event GenerujKodHranaZElementu generujKodZaciatokHranaEvent;
        private event GenerujKodHranaZElementu generujKodKoniecHranaEvent;
        /// <summary>
        /// Count of inputs already received, read and written by callers through the two methods
        /// below; it starts at 0.
        /// </summary>
        private int pocetUskutocnenychVstupov;
        /// <summary>
        /// Starts as true. ForkNode and MergeNode set it to false, and JoinNode sets it to true.
        /// </summary>
        private bool nutneVsetkyVstupy;
        private Behavior nadradeneSpravanie;

        public Element(string id) {
            this.id = id;
            incoming = new List<ActivityEdge>();
            incomingId = new List<string>();
            outgoing = new List<ActivityEdge>();
            outgoingId = new List<string>();
            interruptibleActivityRegions = new List<InterruptibleActivityRegion>();
            exceptionHandlers = new List<ExceptionHandler>();
            generujKodZaciatokEvent = null;
            generujKodKoniecEvent = null;
            generujKodZaciatokHranaEvent = null;
            generujKodKoniecHranaEvent = null;
            visibility = Visibility.PUBLIC;
            nutneVsetkyVstupy = true;
            pocetUskutocnenychVstupov = 0;
            name = "";
            nadradeneSpravanie=null;
        }

        public Element(string id, string visibility) : this(id) {
            NastavVisibility(visibility);
        }

        /// <summary>
        /// When a unique name is requested, the name is first adjusted by UpravNazov, registered
        /// for this element, and only then stored. Otherwise it is stored unchanged.
        /// </summary>
        public virtual void NastavName(string name, bool jednoznacnyNazov) {
            if (jednoznacnyNazov) {
                name = PomocneTriedy.Nazvy.UpravNazov(name);
                PomocneTriedy.Nazvy.PridajNazov(name, this);
            }
            this.name = name;
        }

        public string VratName() {
            return name;
        }

        public string VratId() {
            return id;
        }

        public string VratVisibility() {

            // Produces the lower-case enum name, for example PRIVATE becomes "private".
            return visibility.ToString().ToLower();
        }

        public void NastavVisibility(string visibility) {
            // Matching is exact and case-sensitive. "Private", null or any unknown value all fall
            // to PUBLIC.
            switch (visibility) {
                case "private":
                    this.visibility = Visibility.PRIVATE;
                    break;

                case "protected":
                    this.visibility = Visibility.PROTECTED;
                    break;

                case "public":
                    this.visibility = Visibility.PUBLIC;
                    break;

                default:
                    this.visibility = Visibility.PUBLIC;
                    break;
            }
        }

        /// <summary>
        /// The Pridaj methods accumulate handlers, so adding the same delegate twice makes it run
        /// twice.
        /// </summary>
        public void PridajGenerujKodZaciatok(GenerujKod delegat) {
            generujKodZaciatokEvent += delegat;
        }

        public void PridajGenerujKodKoniec(GenerujKod delegat) {
            generujKodKoniecEvent += delegat;
        }

        public void PridajGenerujKodZaciatokHrana(GenerujKodHranaZElementu delegat) {
            generujKodZaciatokHranaEvent += delegat;
        }

        public void PridajGenerujKodKoniecHrana(GenerujKodHranaZElementu delegat) {
            generujKodKoniecHranaEvent += delegat;
        }

        public void PridajIncomingHranu(ActivityEdge incoming, string incomingId) {

            // An entry is rejected only when the edge is null and the id is empty. A null edge
            // with an id is kept as a placeholder for PrepojOdkazyNaObjekty.
            if (incoming != null || incomingId != "") {
                // An id already present is skipped, so each id appears once. Adding an edge with
                // the same id later does not replace an earlier null placeholder.
                if (!this.incomingId.Contains(incomingId)) {
                    this.incoming.Add(incoming);
                    this.incomingId.Add(incomingId);
                }
            }
        }

        public void PridajOutgoingHranu(ActivityEdge outgoing, string outgoingId) {

            if (outgoing != null || outgoingId != "") {
                if (!this.outgoingId.Contains(outgoingId)) {
                    this.outgoing.Add(outgoing);
                    this.outgoingId.Add(outgoingId);
                }
            }
        }

        public void PridajInterruptibleActivityRegion(InterruptibleActivityRegion region) {
            if (!interruptibleActivityRegions.Contains(region)) {
                interruptibleActivityRegions.Add(region);
            }
        }

        public void PridajExceptionHandler(ExceptionHandler exceptionHandler) {
            exceptionHandlers.Add(exceptionHandler);
        }

        public List<ExceptionHandler> VratExceptionHandlers() {
            return exceptionHandlers;
        }

        public List<InterruptibleActivityRegion> VratInterruptibleActivityRegions()
        {
            return interruptibleActivityRegions;
        }

        public int VratPocetUskutocnenychVstupov() {
            return pocetUskutocnenychVstupov;
        }

        public void NastavPocetUskutocnenychVstupov(int pocetUskutocnenychVstupov) {
            this.pocetUskutocnenychVstupov = pocetUskutocnenychVstupov;
        }

        public void NastavNutneVsetkyVstupy(bool nutneVsetkyVstupy) {
            this.nutneVsetkyVstupy = nutneVsetkyVstupy;
        }

        public bool VratNutneVsetkyVstupy() {
            return nutneVsetkyVstupy;
        }

        /// <summary>
        /// Fills only the null slots, so already set references are kept and calling it again is
        /// harmless. The lookup uses the id stored at the same index.
        /// </summary>
        public virtual void PrepojOdkazyNaObjekty(ActivityDiagram ad) {
            for (int i = 0; i < incoming.Count; i++) {
                if (incoming[i] == null) {
                    incoming[i] = ad.NajdiHranu(incomingId[i]);
                }
            }
            for (int i = 0; i < outgoing.Count; i++) {
                if (outgoing[i] == null) {
                    outgoing[i] = ad.NajdiHranu(outgoingId[i]);
                }
            }
        }

        /// <summary>
        /// Handlers run in the order they were added, and the call does nothing when none were
        /// added.
        /// </summary>
        public void GenerujKodZaciatok() {
            if (generujKodZaciatokEvent != null) {
                generujKodZaciatokEvent(this);
            }
        }

        public void GenerujKodKoniec() {
            if (generujKodKoniecEvent != null) {
                generujKodKoniecEvent(this);
            }
        }

        public void GenerujKodZaciatokHrany(ActivityEdge hrana) {
            if (generujKodZaciatokHranaEvent != null) {
                generujKodZaciatokHranaEvent(this, hrana);
            }
        }

        public void GenerujKodKoniecHrany(ActivityEdge hrana) {
            if (generujKodKoniecHranaEvent != null) {
                generujKodKoniecHranaEvent(this, hrana);
            }
        }

        public void NastavNadradeneSpravanie(Behavior nadradeneSpravanie) {
            this.nadradeneSpravanie = nadradeneSpravanie;
            // Each call with a non-null behavior adds one to that behavior's count, so calling it
            // twice counts the element twice.
            if (!(this is ActivityParameterNode) && nadradeneSpravanie != null) {
                nadradeneSpravanie.NastavPocetObsiahnutychElementov(nadradeneSpravanie.VratPocetObsiahnutychElementov() + 1);       
            }
        }
        
        public Behavior VratNadradeneSpravanie() {
            return nadradeneSpravanie;
        }

        /// <summary>
        /// Only ControlFlow edges are counted; unresolved null entries fail the type test and are
        /// not counted. Example: two ControlFlow edges and one other edge give 2.
        /// </summary>
        public virtual int VratPocetPotrebnychVstupov() {
            int pocet = 0;
            foreach (ActivityEdge hrana in incoming) {
                if (hrana is ControlFlow) {
                    pocet++;
                }
            }
            
            return pocet;
        }

        /// <summary>
        /// The base answer is true; subclasses can override it.
        /// </summary>
        public virtual bool SuNaplneneVsetkyDatoveVstupy() {
            return true;
        }
    }
}
