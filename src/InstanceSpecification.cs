using System;
using System.Collections.Generic;

namespace DiplomovaPraca
{
    /// <summary>
    /// Object instance in the diagram; its type and initial values are resolved after reading,
    /// through PrepojOdkazyNaObjekty.
    /// </summary>
    public class InstanceSpecification : ObjectNode
    {
        protected string classifier;                                    // typ objektu

        protected string classifierId;                                  // id(jednoznacny identifikator) typu objektu

        /// <summary>
        /// Initial values keyed by attribute name; filled directly or translated from the id-keyed
        /// table.
        /// </summary>
        public Dictionary<string, string> inicializacneHodnoty;         // zoznam inicializacnych hodnot

        /// <summary>
        /// Initial values keyed by attribute id, kept until the class is known and the ids can be
        /// turned into names.
        /// </summary>
        private Dictionary<string, string> inicializacneHodnotyId;      // zoznam inicializacnych hodnot(nazvy atributov su ulozene pomocou svojho id - jednoznacneho identifikatora)

        public InstanceSpecification(string id)
            : base(id)
        {
            // The one- and two-argument constructors start with an empty type and null
            // classifierId, so linking skips type resolution.
            this.classifier = "";

            this.inicializacneHodnoty = new Dictionary<string, string>();
            this.inicializacneHodnotyId = new Dictionary<string, string>();
        }

        public InstanceSpecification(string id, string name)
            : base(id)
        {
            this.NastavName(name, true);

            this.classifier = "";

            this.inicializacneHodnoty = new Dictionary<string, string>();
            this.inicializacneHodnotyId = new Dictionary<string, string>();
        }

        public InstanceSpecification(string id, string name, string classifierId)
            : base(id)
        {
            this.NastavName(name, true);

            // Only the id is stored here; classifier stays null until PrepojOdkazyNaObjekty finds
            // the matching class.
            this.classifierId = classifierId;

            this.inicializacneHodnoty = new Dictionary<string, string>();
            this.inicializacneHodnotyId = new Dictionary<string, string>();
        }

        public InstanceSpecification(string id, string name, string classifierId, string visibility)
            : base(id, visibility)
        {
            this.NastavName(name, true);

            this.classifierId = classifierId;

            this.inicializacneHodnoty = new Dictionary<string, string>();
            this.inicializacneHodnotyId = new Dictionary<string, string>();
        }

        // metoda nastavi typ objektu
        public override void NastavTyp(string classifier)
        {
            this.classifier = classifier;
        }

        // metoda vrati typ objektu
        public override string VratTyp()
        {
            return classifier;
        }

        // metoda vrati id(jednoznacny identifikator) typu objektu
        public string VratTypId()
        {
            return classifierId;
        }

        // metoda vykona prepojenie odkazov na objekty
        // 1) typ objektu
        // 2) inicializacne hodnoty
        // 3) ak instancia objektu ma jeden vstupny atribut a jeden vystupny atribut tak ako target pre vstupny atribut je nastavem svoj vystupny atribut a pre vystupny atribut je ako
        //    source nastaveny svoj vstupny atribut
        //
        //    POZNAMKA: instancia objektu skor ako je tento objekt extrahovany nemusi byt znamy - mozne je ze v kode nie je vyuzity takze ho nemozno priradit ziadny typ,
        //              ci inicializacnu hondutu alebo kladenie na ulzta ci z ulozta - preto musi byt odstranen z diagramu tym ze sa ziskaju jeho odkazy a nahradia sa novy odkazmi
        public override void PrepojOdkazyNaObjekty(ActivityDiagram ad)
        {
            // Vhodne Id
            if ((classifierId != null) && (!classifierId.Equals("")))
            {
                Class typ = null;
                // Loop does not stop at the first match, so with duplicate class ids the last one
                // wins.
                foreach (Class trieda in ad.VratTriedy())
                {
                    if (trieda.VratId() == classifierId)
                    {
                        classifier = trieda.VratName();
                        typ = trieda;
                    }
                }

                if (typ != null)
                {
                    // Runs only when the class was found; ids with no class leave
                    // inicializacneHodnoty untouched.
                    foreach (string atributId in inicializacneHodnotyId.Keys)
                    {
                        Attribute atribut = typ.VratPublicAtributPodlaId(atributId);
                        if (atribut != null)
                        {
                            // A value set by attribute name is overwritten when an id maps to the
                            // same name.
                            inicializacneHodnoty[atribut.VratName()] = inicializacneHodnotyId[atributId];
                        }
                        else
                        {
                            // Non-public and unknown ids both land here and are reported, not
                            // thrown.
                            Vystup.ZobrazChybovyRetazec("Atribut s id(" + atributId + ") je private a teda nie je mu mozne priradit hodnotu");
                        }
                    }
                }
            }

            // odstranenie InstanceSpecification z diagramu
            if ((incoming.Count == 1) && (outgoing.Count == 1) && (outgoing[0].VratTarget() is ObjectNode) && (incoming[0].VratSource() is ObjectNode))
            {
                // Reconnects a pass-through instance: the incoming edge now points to the next
                // object node and the outgoing edge starts at the previous one.
                incoming[0].NastavTarget(outgoing[0].VratTarget());
                // Both edges are rewired so neither still refers to this instance; this only
                // happens with exactly one edge in and one out, both to object nodes.
                outgoing[0].NastavSource(incoming[0].VratSource());
            }
        }

        // metoda nastavi inicializacnu hodnotu atributu
        public void NastavInicializacnuHodnotu(string atribut, string hodnota)
        {
            // Overwrites any earlier value for the same attribute name.
            this.inicializacneHodnoty[atribut] = hodnota;
        }

        // metoda nastavi inicializacnu hodnotu atributu pomocou id atributu
        public void NastavInicializacnuHodnotuId(string atributId, string hodnota)
        {
            this.inicializacneHodnotyId[atributId] = hodnota;
        }

        // metoda vrati hodnotu pozadovaneho atributu
        public string VratHodnotuAtributu(string atribut)
        {
            if (inicializacneHodnoty.ContainsKey(atribut))
            {
                return inicializacneHodnoty[atribut];
            }

            // Null marks an attribute that has no initial value.
            return null;
        }
    }
}
