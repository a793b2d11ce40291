using System;
using System.Collections.Generic;
using System.Linq;
using DiplomovaPraca.PomocneTriedy;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda reprezentujuca Activity Diagram
    /// </summary>
    public class ActivityDiagram
    {
        /// <summary>
        /// Akcie, ktore patria do Repository
        /// </summary>
        private List<Action> akcie;

        /// <summary>
        /// Hrany, ktore patria do Repository
        /// </summary>
        private List<ActivityEdge> hrany;

        /// <summary>
        /// Uzly, ktore patria do Repository
        /// </summary>
        private List<Element> uzly;

        /// <summary>
        /// Spravania, ktore patria do Repository
        /// </summary>
        private List<Behavior> spravania;

        /// <summary>
        /// Triedy, ktore patria do Repository
        /// </summary>
        private List<Class> triedy;

        /// <summary>
        /// Udalost vyvolana sa na zaciatku generovania kodu
        /// </summary>
        private event GenerujKodActivityDiagram generujKodZaciatokEvent;

        /// <summary>
        /// Udalost vyvolana sa na konci generovania kodu
        /// </summary>
        private event GenerujKodActivityDiagram generujKodKoniecEvent;

        /// <summary>
        /// Udalost vyvolana sa na zaciatku generovania kodu pocitocneho uzla
        /// </summary>
        private event GenerujKodPociatocnyUzol generujKodPociatocnyUzolEvent;

        /// <summary>
        /// Udalost vyvolana sa na zaciatku generovania kodu koncoveho uzla
        /// </summary>
        private event GenerujKodKoncovyUzol generujKodKoncovyUzolEvent;

        /// <summary>
        /// Udalost vyvolana v ktoromkolvek uzle v priebehu generovania kodu
        /// </summary>
        /// <remarks>Pouziva sa, ak je v profile zadane true pre vlastne generovanie kodu</remarks>
        private event VlastneGenerovanieKodu vlastneGenerovanieKodu;

        /// <summary>
        /// Zoznam vlakien pouzity na vymedzenie oblasti paralelnych uzlov (Fork, Join)
        /// </summary>
        private List<string> vlakna;

        /// <summary>
        /// Konstruktor triedy <see cref="ActivityDiagram">ActivityDiagram</see>, ktory inicializuje vytvorenie objektov
        /// a vymaze zoznam identifikatorov aktivit
        /// </summary>
        public ActivityDiagram()
        {
            akcie = new List<Action>();
            hrany = new List<ActivityEdge>();
            uzly = new List<Element>();
            spravania = new List<Behavior>();
            prejdeneUzly = new List<Element>();
            lokalnePrejdeneUzly = new List<Element>();
            prejdeneUzlyHladanieCyklu = new List<Element>();
            prejdeneHranyHladanieCyklu = new List<ActivityEdge>();
            uzlyCakajuceNaVsetkyVstupy = new List<GenerovanieElementu>();
            triedy = new List<Class>();
            vlakna = new List<string>();
            // A new diagram resets the shared Nazvy state before anything is added.
            Nazvy.ZmazNazvy();
        }

        
        /// <summary>
        /// Prida akciu do zoznamu akcii
        /// </summary>
        /// <param name="akcia">Prislusna akcia</param>
        public void PridajAkciu(Action akcia)
        {
            akcie.Add(akcia);
        }

        /// <summary>
        /// Prida hranu do zoznamu hran
        /// </summary>
        /// <param name="hrana">Prislusna hrana</param>
        public void PridajHranu(ActivityEdge hrana)
        {
            hrany.Add(hrana);
        }

        /// <summary>
        /// Prida uzol do zoznamu uzlov
        /// </summary>
        /// <param name="uzol">Prislusny uzol</param>
        public void PridajUzol(Element uzol)
        {
            uzly.Add(uzol);
        }

        /// <summary>
        /// Prida spravanie do zoznamu spravani
        /// </summary>
        /// <param name="spravanie">Prislusne spravanie</param>
        public void PridajSpravanie(Behavior spravanie)
        {
            spravania.Add(spravanie);
        }

        /// <summary>
        /// Prida triedu do zoznamu tried
        /// </summary>
        /// <param name="trieda">Prislusna trieda</param>
        public void PridajTriedu(Class trieda)
        {
            triedy.Add(trieda);
        }
        
        /// <summary>
        /// Vracia zoznam vsetkych spravani
        /// </summary>
        /// <returns>Vsetky spravania</returns>
        public List<Behavior> VratSpravania()
        {
            // Returns the internal list itself, so changes made by the caller affect this diagram.
            return spravania;
        }
        
        /// <summary>
        /// Vracia zoznam vsetkych akcii
        /// </summary>
        /// <returns>Vsetky akcie</returns>
        public List<Action> VratAkcie()
        {
            return akcie;
        }

        /// <summary>
        /// Vracia zoznam vsetkych uzlov
        /// </summary>
        /// <returns>Vsetky uzly</returns>
        public List<Element> VratUzly()
        {
            return uzly;
        }

        /// <summary>
        /// Vracia zoznam vsetkych hran
        /// </summary>
        /// <returns>Vsetky hrany</returns>
        public List<ActivityEdge> VratHrany()
        {
            return hrany;
        }

        /// <summary>
        /// Vracia zoznam vsetkych tried
        /// </summary>
        /// <returns>Vsetky triedy</returns>
        public List<Class> VratTriedy()
        {
            return triedy;
        }

        /// <summary>
        /// Najde hranu v zozname hran na zaklade predaneho identifikatora
        /// </summary>
        /// <param name="id">Predany identifikator</param>
        /// <returns>Najdenu hranu, ak hrana neexistuje <c>null</c></returns>
        public ActivityEdge NajdiHranu(string id)
        {
            // Linear search that returns the first edge with a matching id, or null if none
            // matches.
            for (int i = 0; i < hrany.Count; i++)
            {
                if (hrany[i].VratId() == id)
                {
                    return hrany[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Najde element na zaklade predaneho identifikatora
        /// </summary>
        /// <remarks>Prehlada zoznam akcii, zoznam uzlov a zoznam spravani s ich parametrami</remarks>
        /// <param name="id">Predany identifikator</param>
        /// <returns>Najdeny uzol, ak uzol neexistuje <c>null</c></returns>
        public Element NajdiElement(string id)
        {
            // Searches actions, then other nodes, then behaviors together with their parameters.
            // If an id appears more than once, the first match in this order wins. Returns null
            // when nothing matches.
            for (int i = 0; i < akcie.Count; i++)
            {
                if (akcie[i].VratId() == id)
                {
                    return akcie[i];
                }
            }
            for (int i = 0; i < uzly.Count; i++)
            {
                if (uzly[i].VratId() == id)
                {
                    return uzly[i];
                }
            }
            for (int i = 0; i < spravania.Count; i++)
            {
                if (spravania[i].VratId() == id)
                {
                    return spravania[i];
                }
                for (int j = 0; j < spravania[i].VratParametre().Count; j++)
                {
                    if (spravania[i].VratParametre()[j].VratId() == id)
                    {
                        return spravania[i].VratParametre()[j];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Prepoji jednotlive elementy v Activity Diagrame
        /// </summary>
        public void PrepojOdkazyNaObjekty()
        {
            // Every element resolves its references using this diagram as the lookup. Parameters
            // of expansion regions and of behaviors are not kept in the diagram's own lists, so
            // they are linked here separately.
            for (int i = 0; i < hrany.Count; i++)
            {
                hrany[i].PrepojOdkazyNaObjekty(this);
            }
            for (int i = 0; i < uzly.Count; i++)
            {
                uzly[i].PrepojOdkazyNaObjekty(this);
                if (uzly[i] is ExpansionRegion)
                {
                    for (int j = 0; j < (uzly[i] as ExpansionRegion).VratParametre().Count; j++)
                    {
                        (uzly[i] as ExpansionRegion).VratParametre()[j].PrepojOdkazyNaObjekty(this);
                    }
                }
            }
            for (int i = 0; i < akcie.Count; i++)
            {
                akcie[i].PrepojOdkazyNaObjekty(this);
            }
            for (int i = 0; i < spravania.Count; i++)
            {
                spravania[i].PrepojOdkazyNaObjekty(this);
                for (int j = 0; j < spravania[i].VratParametre().Count; j++)
                {
                    spravania[i].VratParametre()[j].PrepojOdkazyNaObjekty(this);
                }
            }
        }

        /// <summary>
        /// Zoznam uzlov, ktore boli navstivene pri hladani cyklov
        /// </summary>
        private List<Element> prejdeneUzlyHladanieCyklu;
        /// <summary>
        /// Zoznam hran, ktore boli navstivene pri hladani cyklov
        /// </summary>
        private List<ActivityEdge> prejdeneHranyHladanieCyklu;
        /// <summary>
        /// Prehladava Activity Diagram za ucelom najdenia cyklu
        /// </summary>
        /// <remarks>Rekurzivne prechadza Activity Diagram a snazi sa najst 
        /// uzol, ktory je zaciatocnym uzlom pri spusteni algoritmu (uzol nalezi 
        /// na vymedzenu cyklu)</remarks>
        /// <param name="pociatocnyElement">Elelemt z ktoreho bolo zacate prehladavanie</param>
        /// <param name="element">Element, ktory sa prave prehladava</param>
        /// <param name="leziNaCykle">Urcuje ci prislusna hrana a cielovy uzol leži na cykle</param>
        private void NajdiCyklus(Element pociatocnyElement, Element element, ref bool leziNaCykle)
        {
            // Each node is expanded at most once per search, which keeps the recursion finite on
            // cyclic graphs. The lists end up holding every node and edge reached from the target,
            // not only those on the cycle.
            if (!prejdeneUzlyHladanieCyklu.Contains(element))
            {
                prejdeneUzlyHladanieCyklu.Add(element);
                for (int i = 0; i < element.outgoing.Count; i++)
                {
                    // Edges with no target are skipped, because they cannot continue a path.
                    if (element.outgoing[i] != null && element.outgoing[i].VratTarget() != null)
                    {
                        prejdeneHranyHladanieCyklu.Add(element.outgoing[i]);
                        NajdiCyklus(pociatocnyElement, element.outgoing[i].VratTarget(), ref leziNaCykle);
                    }
                }
            }
            else
            {
                // Nodes are compared by id, not by reference. Revisiting any other node just ends
                // this branch without setting the flag.
                if (element.VratId() == pociatocnyElement.VratId())
                {
                    leziNaCykle = true;
                }
            }
        }

        /// <summary>
        /// Prehladava Activity Dagram za ucelom najdenia cyklov
        /// </summary>
        /// <remarks>Pri kazdej najdenej hrane v Activity Diagrame spusta algoritmus
        /// na najdenia cyklu. Ak je hrana sucastou cyklu, ulozi tuto informaciu aj
        /// s prislusnymi uzlami a hranami. V pripade najdenia Decision Node uspoiada
        /// hrany outgoing do striktneho poradia podla leziNaCykle.</remarks>
        public void VypocitajCykly()
        {
            bool leziNaCykle = false;

            Vystup.ZobrazZnak('>', System.Windows.Media.Brushes.White, System.Windows.Media.Brushes.Black);
            Vystup.ZobrazRetazec(" Analyza cyklov v repository");
            for (int i = 0; i < hrany.Count; i++)
            {
                if (hrany[i] is ControlFlow)
                {
                    // The visited lists are shared fields, so they are emptied before each edge's
                    // search.
                    prejdeneUzlyHladanieCyklu.Clear();
                    prejdeneHranyHladanieCyklu.Clear();
                    leziNaCykle = false;
                    if (hrany[i].VratSource() != null && hrany[i].VratTarget() != null)
                    {
                        prejdeneUzlyHladanieCyklu.Add(hrany[i].VratSource());
                        prejdeneHranyHladanieCyklu.Add(hrany[i]);

                        // The source is already marked as visited, so the search reaches the
                        // source again only if a path leads from the edge's target back to it.
                        // That is exactly when the edge lies on a cycle.
                        NajdiCyklus(hrany[i].VratSource(), hrany[i].VratTarget(), ref leziNaCykle);

                        hrany[i].NastavLeziNaCykle(leziNaCykle);
                        Console.WriteLine("CF lezi na cykle : {0}", leziNaCykle);

                        if (leziNaCykle)
                        {
                            (hrany[i] as ControlFlow).NastavZoznamUzlovNaCykle(prejdeneUzlyHladanieCyklu);
                            (hrany[i] as ControlFlow).NastavZoznamHranNaCykle(prejdeneHranyHladanieCyklu);
                        }
                    }
                }
            }
            // Decision nodes are reordered only after every ControlFlow has its flag set, because
            // the reordering depends on those flags. The node's references are then linked again
            // because the order of its edges has changed.
            foreach (Element uzol in uzly)
            {
                if (uzol is DecisionNode)
                {
                    (uzol as DecisionNode).PreusporiadajHrany();
                    (uzol as DecisionNode).PrepojOdkazyNaObjekty(this);
                }
            }
        }

        #region Pomocne premenne pri generovani kodu
        /// <summary>
        /// Trieda reprezentujuca dodatocne informacie pri generovani kodu
        /// </summary>
        private class GenerovanieElementu
        {
            /// <summary>
            /// Element ktory ma byt vygenerovany
            /// </summary>
            private Element element;
            /// <summary>
            /// Urcuje ci sa na dany element vztahuje lokalne pravidlo JOIN uzla
            /// </summary>
            private bool lokalne;
            /// <summary>
            /// Spravanie v ktorom sa element nachadza
            /// </summary>
            private Behavior spravanie;
            /// <summary>
            /// Konstruktor triedy <see cref="GenerovanieElementu">GenerovanieElementu</see>, ktory
            /// vytvori objekt a inicializuje jeho vnutorne polozky
            /// </summary>
            /// <param name="element">Prislusny element</param>
            /// <param name="lokalne">Prislusna hodnota</param>
            /// <param name="spravanie">Prislusne spravanie</param>
            public GenerovanieElementu(Element element, bool lokalne, Behavior spravanie)
            {
                this.element = element;
                this.lokalne = lokalne;
                this.spravanie = spravanie;
            }
            /// <summary>
            /// Vracia element
            /// </summary>
            /// <returns>Element</returns>
            public Element VratElement()
            {
                return element;
            }
            /// <summary>
            /// Vracia lokalne
            /// </summary>
            /// <returns>Lokalne</returns>
            public bool VratLokalne()
            {
                return lokalne;
            }
            /// <summary>
            /// Vracia spravanie
            /// </summary>
            /// <returns>Spravanie</returns>
            public Behavior VratSpravanie()
            {
                return spravanie;
            }
        }
        /// <summary>
        /// Zoznam uzlov cakajucich na vygenerovanie, z dovodu toho, ze maju viac ako 1 vstup
        /// </summary>
        private List<GenerovanieElementu> uzlyCakajuceNaVsetkyVstupy;
        /// <summary>
        /// Zoznam uzlov, ktore boli lokalne navstivene (cela vetva, pri JOIN uzloch)
        /// </summary>
        private List<Element> lokalnePrejdeneUzly;
        /// <summary>
        /// Zoznam uzlov, ktore boli navstivene pri generovani kodu (hlavna vetva)
        /// </summary>
        private List<Element> prejdeneUzly;
        #endregion

        #region methods generovanie
        /// <summary>
        /// Generuje obsah delegata generujKodZaciatokEvent
        /// </summary>
        public void GenerujKod()
        {
            Vystup.ZobrazZnak('>', System.Windows.Media.Brushes.White, System.Windows.Media.Brushes.Black);
            Vystup.ZobrazRetazec(" Zaciatok generovania kodu");
            // Cleared only once per run, so a node generated from one initial node is not
            // generated again from a later one.
            prejdeneUzly.Clear();
            GenerujKodZaciatok();
            for (int i = 0; i < uzly.Count; i++)
            {
                if (uzly[i] is InitialNode)
                {
                    GenerujKodPociatocnyUzol(uzly[i] as InitialNode);
                    Generuj(uzly[i], false, (uzly[i] as InitialNode).VratSpravanie());
                    // After each initial node, the waiting queue is drained once, bounded by its
                    // length at that moment. This happens before the end-node delegate runs, so
                    // the queued nodes' code comes before that delegate's output.
                    for (int j = uzlyCakajuceNaVsetkyVstupy.Count; j > 0 && uzlyCakajuceNaVsetkyVstupy.Count > 0; j--)
                    {
                        GenerovanieElementu cakajuciElement = uzlyCakajuceNaVsetkyVstupy[0];
                        uzlyCakajuceNaVsetkyVstupy.RemoveAt(0);
                        Generuj(cakajuciElement.VratElement(), cakajuciElement.VratLokalne(), cakajuciElement.VratSpravanie());
                    }
                    GenerujKodKoncovyUzol(uzly[i] as InitialNode);
                }
            }
            GenerujKodKoniec();
            Vystup.ZobrazZnak('>', System.Windows.Media.Brushes.White, System.Windows.Media.Brushes.Black);
            Vystup.ZobrazRetazec(" Koniec generovania kodu");
        }
        /// <summary>
        /// Vynuluje navstevnost a zoznam lokalne prejdenych uzlov
        /// </summary>
        public void VynulujLokalnePrejdeneUzly()
        {
            // Resets the arrival counters of locally visited nodes, so their joins count inputs
            // from zero in the next local pass.
            for (int i = 0; i < lokalnePrejdeneUzly.Count; i++)
            {
                lokalnePrejdeneUzly[i].NastavPocetUskutocnenychVstupov(0);
            }
            lokalnePrejdeneUzly.Clear();
        }
        /// <summary>
        /// Odoberie uzol z prejdenych uzlov a vynuluje jeho pocet uskutocnenych vstupov
        /// </summary>
        /// <param name="mazanyUzol">Uzol, ktory ma byt odobrany</param>
        public void VynulujUzol(Element mazanyUzol)
        {
            // The counter is reset even when the node is not in the visited list.
            mazanyUzol.NastavPocetUskutocnenychVstupov(0);
            foreach (Element uzol in prejdeneUzly)
            {
                if (uzol.VratId() == mazanyUzol.VratId())
                {
                    // Only the first node with a matching id is removed. The loop must stop right
                    // after Remove, because continuing a foreach over a list that was modified
                    // throws an exception.
                    prejdeneUzly.Remove(uzol);
                    break;
                }
            }
        }
        /// <summary>
        /// Rekurzivne prechadza Activity Diagram a generuje vyplnal delegaty
        /// </summary>
        /// <param name="element">Element, ktory ma byt vygenerovany</param>
        /// <param name="lokalne">Urcuje ci sa pre nasledujuce uzly pouzije len lokalne pravidlo pri JOIN uzloch</param>
        /// <param name="spravanie">Spravanie, v ktorom sa nachadza dany uzol</param>
        public void Generuj(Element element, bool lokalne, Behavior spravanie)
        {
            // The bound is the queue length taken before draining starts. An element that queues
            // itself again is therefore retried at most once per pass and cannot loop forever.
            // Draining happens before the current element, so waiting nodes are generated first.
            for (int i = uzlyCakajuceNaVsetkyVstupy.Count; i > 0 && uzlyCakajuceNaVsetkyVstupy.Count > 0; i--)
            {
                GenerovanieElementu cakajuciElement = uzlyCakajuceNaVsetkyVstupy[0];
                uzlyCakajuceNaVsetkyVstupy.RemoveAt(0);
                Generuj(cakajuciElement.VratElement(), cakajuciElement.VratLokalne(), cakajuciElement.VratSpravanie());
            }
            if (element is ActivityParameterNode)
            {
                // The error is only reported. Generation of this element still continues below.
                Vystup.ZobrazChybovyRetazec("Uzol s id (" + element.VratId()+") nemoze byt priamo napojeny na ActivityParameterNode");
            }
            // Elements that belong to a different behavior than the one being generated are
            // skipped. This keeps generation inside a single behavior. With no behavior given,
            // every element is accepted.
            if (spravanie != null)
            {
                if (element.VratNadradeneSpravanie() != null)
                {
                    if (element.VratNadradeneSpravanie().VratId() != spravanie.VratId())
                    {
                        return;
                    }
                }
            }
            if (!prejdeneUzly.Contains(element))
            {
                element.NastavPocetUskutocnenychVstupov(element.VratPocetUskutocnenychVstupov() + 1);
                if (element.VratNutneVsetkyVstupy())
                {
                    if (element is JoinNode && vlakna.Count > 0)
                    {
                        // Walks the fork/join stack from the bottom: a fork id opens a region and
                        // each "-1" marker closes the most recent open one. For example,
                        // ["F1","F2","-1"] leaves only F1 open, so this join is paired with F1,
                        // the innermost fork still open.
                        List<string> otvoreneForky = new List<string>();
                        foreach (string identifikator in vlakna)
                        {
                            if (identifikator != "-1")
                            {
                                otvoreneForky.Add(identifikator);
                            }
                            else
                            {
                                if (otvoreneForky.Count > 0)
                                {
                                    otvoreneForky.RemoveAt(otvoreneForky.Count - 1);
                                }
                            }
                        }
                        if (otvoreneForky.Count > 0)
                        {
                            (element as JoinNode).NastavOdpovedajuciFork(otvoreneForky[otvoreneForky.Count - 1]);
                        }
                    }
                    if (element.VratPocetUskutocnenychVstupov() < element.VratPocetPotrebnychVstupov())
                    {
                        return;
                    }
                    if (element is JoinNode)
                    {
                        vlakna.Add("-1");
                    }
                }

                // A node whose data inputs are not all filled is queued and not marked as visited.
                // It is retried from the front of the queue at the start of the next Generuj call
                // and after each initial node's traversal.
                if (!element.SuNaplneneVsetkyDatoveVstupy())
                {
                    uzlyCakajuceNaVsetkyVstupy.Add(new GenerovanieElementu(element, lokalne, spravanie));

                    return;
                }
                if (lokalne)
                {
                    if (lokalnePrejdeneUzly.Contains(element))
                    {
                        return;
                    }
                    lokalnePrejdeneUzly.Add(element);
                }
                else
                {
                    prejdeneUzly.Add(element);
                }
                element.GenerujKodZaciatok();
                if (element is ForkNode)
                {
                    // Pushed only after the node has been marked as visited and its start code
                    // generated, so every node reached through its outgoing edges sees this fork
                    // as open.
                    vlakna.Add(element.VratId());
                }
                Vystup.ZobrazZnak('\t', System.Windows.Media.Brushes.Black, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(240, 240, 240)));
                Vystup.ZobrazZnak('>', System.Windows.Media.Brushes.White, System.Windows.Media.Brushes.Black);
                Vystup.ZobrazRetazec(" Generovanie kodu z elementu s id (" + element.VratId() + ")");
                for (int j = 0; j < element.outgoing.Count; j++)
                {
                    if (element.outgoing[j] != null)
                    {
                        if ((element.outgoing[j] is ControlFlow) == true)
                        {
                            // The order is: edge-start code, edge code, the target's whole
                            // subtree, then edge-end code. This nests each target's code inside
                            // its edge's start and end code. Edge-start and edge-end code are
                            // emitted even when the edge has no target.
                            element.GenerujKodZaciatokHrany(element.outgoing[j]);
                            if ((element.outgoing[j]).VratTarget() != null)
                            {
                                element.outgoing[j].GenerujKodHrany();
                                Generuj((element.outgoing[j]).VratTarget(), lokalne, spravanie);
                            }
                            element.GenerujKodKoniecHrany(element.outgoing[j]);
                        }
                    }
                }
                // Invoked without a null check, so a delegate must be assigned through
                // PriradDelegataVlastneGenerovanieKodu before generation reaches any element.
                vlastneGenerovanieKodu(element, lokalne, spravanie);
                element.GenerujKodKoniec();
                if (element is ForkNode || element is JoinNode)
                {
                    // Removes the entry this fork or join pushed. Pushes and pops stay balanced
                    // because the outgoing edges are generated in between.
                    vlakna.RemoveAt(vlakna.Count - 1);
                }
                
            }
            
        }
        /// <summary>
        /// Trigger delegata generujKodZaciatokEvent
        /// </summary>
        public void GenerujKodZaciatok()
        {
            // An event with no subscribers is null, so invoking it without this check would throw.
            if (generujKodZaciatokEvent != null)
            {
                generujKodZaciatokEvent(this);
            }
        }
        /// <summary>
        /// Trigger delegata generujKodKoniecEvent
        /// </summary>
        public void GenerujKodKoniec()
        {
            if (generujKodKoniecEvent != null)
            {
                generujKodKoniecEvent(this);
            }
        }
        /// <summary>
        /// Trigger delegata generujKodPociatocnyUzolEvent
        /// </summary>
        /// <param name="initialNode">Prislusny uzol</param>
        public void GenerujKodPociatocnyUzol(InitialNode initialNode)
        {
            if (generujKodPociatocnyUzolEvent != null)
            {
                generujKodPociatocnyUzolEvent(initialNode);
            }
        }
        /// <summary>
        /// Trigger delegata generujKodKoncovyUzolEvent
        /// </summary>
        /// <param name="initialNode">Prislusny uzol</param>
        public void GenerujKodKoncovyUzol(InitialNode initialNode)
        {
            if (generujKodKoncovyUzolEvent != null)
            {
                generujKodKoncovyUzolEvent(initialNode);
            }
        }

        /// <summary>
        /// Priradi delegata (Vygenerovanie kodu prislusneho elementu) na zaciatku generovania
        /// </summary>
        /// <param name="generujKodZaciatok">Delegat obsahujuci kod, ktory sa ma vygenerovat</param>
        public void PriradDelegataZaciatokActivityDiagramu(GenerujKodActivityDiagram generujKodZaciatok)
        {
            // Handlers are accumulated with +=, so every assigned delegate runs, in the order it
            // was assigned.
            generujKodZaciatokEvent += generujKodZaciatok;
        }
        /// <summary>
        /// Priradi delegata (Vygenerovanie kodu prislusneho elementu) na konci generovania
        /// </summary>
        /// <param name="generujKodKoniec">Delegat obsahujuci kod, ktory sa ma vygenerovat</param>
        public void PriradDelegataKoniecActivityDiagramu(GenerujKodActivityDiagram generujKodKoniec)
        {
            generujKodKoniecEvent += generujKodKoniec;
        }
        /// <summary>
        /// Priradi delegata (Vygenerovanie kodu prislusneho elementu) na zaciatku generovania pociatocneho uzla
        /// </summary>
        /// <param name="generujKodPociatocnyUzol">Delegat obsahujuci kod, ktory sa ma vygenerovat</param>
        public void PriradDelegataPociatocnyUzol(GenerujKodPociatocnyUzol generujKodPociatocnyUzol)
        {
            generujKodPociatocnyUzolEvent += generujKodPociatocnyUzol;
        }
        /// <summary>
        /// Priradi delegata (Vygenerovanie kodu prislusneho elementu) na konci generovania koncoveho uzla
        /// </summary>
        /// <param name="generujKodKoncovyUzol">Delegat obsahujuci kod, ktory sa ma vygenerovat</param>
        public void PriradDelegataKoncovyUzol(GenerujKodKoncovyUzol generujKodKoncovyUzol)
        {
            generujKodKoncovyUzolEvent += generujKodKoncovyUzol;
        }

        /// <summary>
        /// Priradi delegatov na zaciatky elementov
        /// </summary>
        /// <param name="generujKodZaciatok">Zoznam delegatov</param>
        public void PriradDelegatovZaciatok(List<DelegatGenerujKod> generujKodZaciatok)
        {
            if (generujKodZaciatok != null)
            {
                foreach (var generujKod in generujKodZaciatok)
                {
                    foreach (var akcia in akcie)
                    {
                        // The type must match exactly: subclasses of the delegate's type are not
                        // assigned. The same delegate is added to every matching action, node and
                        // behavior. A null list is ignored.
                        if (akcia.GetType() == generujKod.VratTyp())
                        {
                            akcia.PridajGenerujKodZaciatok(generujKod.VratDelegata());
                        }
                    }
                    foreach (var uzol in uzly)
                    {
                        if (uzol.GetType() == generujKod.VratTyp())
                        {
                            uzol.PridajGenerujKodZaciatok(generujKod.VratDelegata());
                        }
                    }
                    foreach (var spravanie in spravania)
                    {
                        if (spravanie.GetType() == generujKod.VratTyp())
                        {
                            spravanie.PridajGenerujKodZaciatok(generujKod.VratDelegata());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Priradi delegatov na konce elementov
        /// </summary>
        /// <param name="generujKodKoniec">Zoznam delegatov</param>
        public void PriradDelegatovKoniec(List<DelegatGenerujKod> generujKodKoniec)
        {
            if (generujKodKoniec != null)
            {
                foreach (var generujKod in generujKodKoniec)
                {
                    foreach (var akcia in akcie)
                    {
                        // The type must match exactly, as in PriradDelegatovZaciatok. A null list
                        // is ignored.
                        if (akcia.GetType() == generujKod.VratTyp())
                        {
                            akcia.PridajGenerujKodKoniec(generujKod.VratDelegata());
                        }
                    }
                    foreach (var uzol in uzly)
                    {
                        if (uzol.GetType() == generujKod.VratTyp())
                        {
                            uzol.PridajGenerujKodKoniec(generujKod.VratDelegata());
                        }
                    }
                    foreach (var spravanie in spravania)
                    {
                        if (spravanie.GetType() == generujKod.VratTyp())
                        {
                            spravanie.PridajGenerujKodKoniec(generujKod.VratDelegata());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Priradi delegatov na zaciatky elementov pri hranach
        /// </summary>
        /// <param name="generujKodZaciatokHrany">Zoznam delegatov</param>
        public void PriradDelegatovZaciatokHrany(List<DelegatGenerujKodHranaZElementu> generujKodZaciatokHrany)
        {
            if (generujKodZaciatokHrany != null)
            {
                foreach (var generujKod in generujKodZaciatokHrany)
                {
                    foreach (var akcia in akcie)
                    {
                        // The type must match exactly, as in PriradDelegatovZaciatok. A null list
                        // is ignored.
                        if (akcia.GetType() == generujKod.VratTyp())
                        {
                            akcia.PridajGenerujKodZaciatokHrana(generujKod.VratDelegata());
                        }
                    }
                    foreach (var uzol in uzly)
                    {
                        if (uzol.GetType() == generujKod.VratTyp())
                        {
                            uzol.PridajGenerujKodZaciatokHrana(generujKod.VratDelegata());
                        }
                    }
                    foreach (var spravanie in spravania)
                    {
                        if (spravanie.GetType() == generujKod.VratTyp())
                        {
                            spravanie.PridajGenerujKodZaciatokHrana(generujKod.VratDelegata());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Priradi delegatov na konce elementov pri hranach
        /// </summary>
        /// <param name="generujKodKoniecHrany">Zoznam delegatov</param>
        public void PriradDelegatovKoniecHrany(List<DelegatGenerujKodHranaZElementu> generujKodKoniecHrany)
        {
            if (generujKodKoniecHrany != null)
            {
                foreach (var generujKod in generujKodKoniecHrany)
                {
                    foreach (var akcia in akcie)
                    {
                        // The type must match exactly, as in PriradDelegatovZaciatok. A null list
                        // is ignored.
                        if (akcia.GetType() == generujKod.VratTyp())
                        {
                            akcia.PridajGenerujKodKoniecHrana(generujKod.VratDelegata());
                        }
                    }
                    foreach (var uzol in uzly)
                    {
                        if (uzol.GetType() == generujKod.VratTyp())
                        {
                            uzol.PridajGenerujKodKoniecHrana(generujKod.VratDelegata());
                        }
                    }
                    foreach (var spravanie in spravania)
                    {
                        if (spravanie.GetType() == generujKod.VratTyp())
                        {
                            spravanie.PridajGenerujKodKoniecHrana(generujKod.VratDelegata());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Priradi delegatov na hrany
        /// </summary>
        /// <param name="generujKodHrany">Zoznam delegatov</param>
        public void PriradDelegatovHrany(List<DelegatGenerujKodHrana> generujKodHrany)
        {
            if (generujKodHrany != null)
            {
                foreach (var generujKod in generujKodHrany)
                {
                    foreach (var hrana in hrany)
                    {
                        // Only edges whose runtime type equals the delegate's type receive it. A
                        // null list is ignored.
                        if (hrana.GetType() == generujKod.VratTyp())
                        {
                            hrana.PridajGenerujKodHrana(generujKod.VratDelegata());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Priradi delegatovi delegata na generovanie vlastneho kodu
        /// </summary>
        /// <param name="vlastneGenerovanieKodu">Delegat</param>
        public void PriradDelegataVlastneGenerovanieKodu(VlastneGenerovanieKodu vlastneGenerovanieKodu)
        {
            // Assignment replaces any previously set delegate instead of adding to it, unlike the
            // += used for the other events.
            this.vlastneGenerovanieKodu = vlastneGenerovanieKodu;
        }
        #endregion
    }
}
