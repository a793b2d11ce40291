using DiplomovaPraca.PomocneTriedy;
namespace DiplomovaPraca
{
    /// <summary>
    /// Edge between two diagram elements, first known only by id; PrepojOdkazyNaObjekty resolves
    /// the ids to objects once the whole diagram is loaded.
    /// </summary>
    public class ActivityEdge
    {
        /// <summary>
        /// Zdrojová ActivityNode v ActivityEdge
        /// </summary>
        protected Element source;
        /// <summary>
        /// Cieľova ActivityNode v ActivityEdge
        /// </summary>
        protected Element target;
        /// <summary>
        /// ID zdrojovej ActivityNode
        /// </summary>
        protected string sourceId;
        /// <summary>
        /// ID cieľovej ActivityNode
        /// </summary>
        protected string targetId;
        /// <summary>
        /// ID scievajucej hrany.
        /// </summary>
        protected string id;
        /// <summary>
        /// Nazov hrany.
        /// </summary>
        protected string name;
        /// <summary>
        /// Podmienka guarada.
        /// </summary>
        protected string guard;
        /// <summary>
        /// Urcuje, ci sa hrana nachadza na nejakej cykle
        /// </summary>
        protected bool leziNaCykle;
        
        /// <summary>
        /// Vytvorenie noveho delegata event GenerujKodHrana.
        /// </summary>
        private event GenerujKodHrana generujKodHranaEvent;

        /// <summary>
        /// Konstruktor triedy ActivityEdge.
        /// </summary>
        public ActivityEdge()
        {
            source = null;
            target = null;
            sourceId = "";
            targetId = "";
            id = "";
            guard = null;
            this.leziNaCykle = false;
            this.name = "";
        }
        /// <summary>
        /// Konstruktor triedy ActivityEdge.
        /// </summary>
        /// <param name="id">ID scievajucej hrany.</param>
        /// <param name="sourceId">Zdrojova ActivityNode.</param>
        /// <param name="targetId">Cielova ActivityNode.</param>
        public ActivityEdge(string id, string sourceId, string targetId)
        {
            this.id = id;
            this.sourceId = sourceId;
            this.targetId = targetId;
            // This constructor leaves name null, unlike the parameterless one, which sets an empty
            // string.
            guard = null;
        }
        /// <summary>
        /// Dátová metóda, ktorá vráti id hrany
        /// </summary>
        /// <returns>ID hrany</returns>
        public string VratId()
        {
            return id;
        }
        /// <summary>
        /// Metoda, ktora primarne nastavi nazov hrany.
        /// </summary>
        /// <param name="name">Novy nazov pre hranu.</param>
        public void NastavNazov(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// Metoda ktora vrati nazov daneho elementu.
        /// </summary>
        /// <returns>Vrati nazov daneho elementu.</returns>
        public string VratNazov()
        {
            return name;
        }
        /// <summary>
        /// Metoda ktora prida podmienku do guarada.
        /// </summary>
        /// <param name="guard">Nova podmienka.</param>
        public void PridajPodmienku(string guard)
        {
            this.guard = guard;
        }
        /// <summary>
        /// Metoda ktora vrati podmienku pod akou sa prechadza na dalsi element.
        /// </summary>
        /// <returns>Podmienka pre prechod na dalsi element.</returns>
        public string VratPodmienku()
        {
            return guard;
        }
        /// <summary>
        /// Metoda kotra sluzi na zistenie či sa hrana nachadza na aktuálne analyzovanom cykle
        /// </summary>
        /// <returns>TRUE, ak sa hrana nachadza na aktuálne analyzovanom cykle, FALSE ak nie</returns>
        public bool LeziNaCykle()
        {
            return leziNaCykle;
        }
        /// <summary>
        /// Metoda sluzi na oznacenie, ci sa hrana nachadza na aktualne analyzovanom cykle
        /// </summary>
        /// <param name="leziNaCykle">TRUE ak sa hrana nachadza na aktualne analyzovanom cykle, FALSE ak sa nachadza</param>
        public void NastavLeziNaCykle(bool leziNaCykle)
        {
            this.leziNaCykle = leziNaCykle;
        }
        /// <summary>
        /// Prepoji hranu so zdrojovym a cielovym elementom podla ich ID.
        /// </summary>
        public virtual void PrepojOdkazyNaObjekty(ActivityDiagram ad)
        {
            // An unresolved id leaves source or target null and registers nothing on that side, so
            // later code must check for null.
            source = ad.NajdiElement(sourceId);
            if (source != null)
            {
                source.PridajOutgoingHranu(this, id);
            }
            target = ad.NajdiElement(targetId);
            if (target != null)
            {
                target.PridajIncomingHranu(this, id);
            }
        }
        /// <summary>
        /// Dátová metóda, ktorá vráti zdrojovú aktivitu
        /// </summary>
        /// <returns>Zdrojová aktivita</returns>
        public Element VratSource()
        {
            return source;
        }
        /// <summary>
        /// Metóda, ktorá nastaví zdrojovú aktivitu
        /// </summary>
        /// <param name="source">Aktivita, ktorá bude nastavená ako zdrojová</param>
        public void NastavSource(Element source)
        {
            this.source = source;
        }
        
        /// <summary>
        /// Dátová metóda, ktorá vráti cieľovú aktivitu
        /// </summary>
        /// <returns>Cieľová aktivita</returns>
        public Element VratTarget()
        {
            return target;
        }
        /// <summary>
        /// Metóda, ktorá nastaví cieľovú aktivitu Daného dátového toku.
        /// </summary>
        /// <param name="target">Aktivita, ktorá bude nastavená ako cieľová</param>
        public void NastavTarget(Element target)
        {
            this.target = target;
        }
        /// <summary>
        /// Metóda, služí k pridaniu konkrétnej metódy do evetu.
        /// </summary>
        /// <param name="delegat">Metóda, ktorá sa pridá do eventu.</param>
        public void PridajGenerujKodHrana(GenerujKodHrana delegat)
        {
            generujKodHranaEvent += delegat;
        }
        /// <summary>
        /// Metóda, ktorá vyvolá event, ktorý sa zaregistroval a vyvolá to, čo bolo požadované.
        /// </summary>
        public void GenerujKodHrany()
        {
            // Without registered handlers nothing is generated for the edge.
            if (generujKodHranaEvent != null)
                generujKodHranaEvent(this);
        }
    }
}
