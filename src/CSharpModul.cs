/*
 * Generates C# source text for an activity diagram and sends every line to Program.cs through
 * Vystup.ZobrazRetazec, reporting model problems through Vystup.ZobrazChybovyRetazec.
 * GenerujKodZaciatok writes the using lines and the wrapper classes for multi-value results, then
 * opens class Trieda. Handlers keyed by element and edge type write statements as nodes are
 * reached. GenerujKodKoniec writes the behavior methods not yet produced and closes Trieda. All
 * handlers share the indentacia counter, the fork-thread dictionaries, the open-loop edge and the
 * Nazvy registry of variable and type names, so a producer must register its names before any
 * consumer looks them up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Xml;
using DiplomovaPraca.PomocneTriedy;

namespace DiplomovaPraca
{
    /// <summary>
    /// Holds the state for one generation run in instance fields. The constructor also clears the
    /// shared Triedy list and calls MapovanieTypov.Inicializacia, so creating an instance resets
    /// those shared lists.
    /// </summary>
    class CSharpModul : IModul
    {
        /// <summary>
        /// Every output call passes this name, so all generated text goes to a single target file.
        /// </summary>
        private const String cielovySubor = "Program.cs";
        /// <summary>
        /// Fixed to "C#" in the constructor and returned unchanged by VratNazov.
        /// </summary>
        private String nazov;
        private ActivityDiagram ad;
        /// <summary>
        /// Filled at the end of GenerujKodZaciatok with every behavior name.
        /// GenerujKodPociatocnyUzol removes a name once it has written that method's header, and
        /// GenerujKodKoniec writes methods only for names still listed. This keeps a behavior from
        /// being emitted twice.
        /// </summary>
        private List<String> nazvySpravani;
        /// <summary>
        /// Current tab depth of generated code. Each writer that opens a brace raises it, and the
        /// matching closer lowers it. Starting from 0, class Trieda lifts it to 1, so method bodies
        /// start at 2.
        /// </summary>
        private int indentacia;
        /// <summary>
        /// Maps each fork outgoing edge to its generated Thread variable. Entries stay after the
        /// thread body is closed, so a later JoinNode can still emit Join() for every branch of its
        /// fork.
        /// </summary>
        private Dictionary<ActivityEdge, String> vlakna;
        /// <summary>
        /// Same mapping as vlakna, but only for threads whose delegate body is still open. An entry
        /// is removed when its closing brace and Start() call are written. This keeps the edge-end
        /// handler and the JoinNode handler from closing the same body twice.
        /// </summary>
        private Dictionary<ActivityEdge, String> vlaknaGenerovanie;
        /// <summary>
        /// The decision edge whose while loop is open, or null. Edges listed in its
        /// zoznamHranNaCykle then get ordinary if/else branching instead of a second while.
        /// GenerujKodKoniecHrany_DecisionNode resets it to null when that loop's body ends.
        /// </summary>
        private ActivityEdge hranaZKtorejJeGenerovanyCyklus;

        public CSharpModul()
        {
            nazov = "C#";
            nazvySpravani = new List<string>();
            vlakna = new Dictionary<ActivityEdge, string>();
            vlaknaGenerovanie = new Dictionary<ActivityEdge, string>();

            // Clears classes collected by any earlier instance, so GenerujKodZaciatok writes only
            // the wrapper classes of the current diagram.
            Triedy.VratInstanciu().ZmazTriedy();

            hranaZKtorejJeGenerovanyCyklus = null;

            //inicializácia mapovania tpov
            MapovanieTypov.Inicializacia();
            // Called after Inicializacia. With this mapping the model type name Integer is treated
            // as C# int.
            MapovanieTypov.PridajMapovanie("Integer", "int");
        }

        public String VratNazov()
        {
            return nazov;
        }

        /// <summary>
        /// Builds one tab per indentation level: for example, indentacia 2 yields two tab
        /// characters. A zero or negative depth yields an empty string because the loop body never
        /// runs.
        /// </summary>
        public String VratIndentaciu()
        {
            String odsadenie = "";
            for (int i = 0; i < indentacia; i++)
            {
                odsadenie += '\t';
            }
            return odsadenie;
        }

        /// <summary>
        /// Stores the diagram that later handlers use for ad.Generuj, ad.VynulujUzol,
        /// ad.NajdiElement and ad.VynulujLokalnePrejdeneUzly.
        /// </summary>
        public void NastavActivityDiagram(ActivityDiagram ad)
        {
            this.ad = ad;
        }

        /// <summary>
        /// Metóda ktorá urèuje èo sa má generova na zaèiatku kódu
        /// </summary>
        public void GenerujKodZaciatok(ActivityDiagram ad)
        {
            //Pridanie importov každej tird kotrý sa v kóde vyuívajú
            Vystup.ZobrazRetazec("using System;", cielovySubor);
            // System.Collections.Generic and System.Threading are written unconditionally, because
            // List results and the Thread code for forks and multiple initial nodes depend on
            // them.
            Vystup.ZobrazRetazec("using System.Collections.Generic;", cielovySubor);
            Vystup.ZobrazRetazec("using System.Threading;", cielovySubor);

            // System.Messaging is added when any AcceptEventAction or SendSignalAction has at
            // least one incoming edge. The loop stops at the first such action, so the using line
            // is written at most once.
            if (ad != null)
            {
                //Test na použitie frontov správ - vyuitie: AcceptEventAction,SendSignalAction
                bool importMessageQueue = false;
                List<Action> akcie = ad.VratAkcie();
                foreach (Action a in akcie)
                {
                    if (a is AcceptEventAction || a is SendSignalAction)
                    {
                        if (a.incoming.Count > 0)
                        {
                            importMessageQueue = true;
                            break;
                        }
                    }
                }
                if (importMessageQueue)
                {
                    Vystup.ZobrazRetazec("using System.Messaging;", cielovySubor);
                }
            }

            // An empty string separates the using block from the generated classes.
            Vystup.ZobrazRetazec("", cielovySubor);

            //Pouité preddefinované typy
            Nazvy.PridajPreddefinovanyTyp("Object");
            // Registering these names as predefined makes later handlers use a result variable
            // directly rather than reading a field of it. For example, an Object result is used as
            // "r", not "r.value".
            Nazvy.PridajPreddefinovanyTyp("List<Object>");

            //Generovanie tried pre každé spráanie ktoré vracia viac výstupných hodnôt
            //- kód je generovaný iba pre spráanie ktoré existujú na diagrame (spráanie je definované v CallBehaviorAction)
            foreach (Behavior spravanie in ad.VratSpravania())
            {
                // Return type rule: 0 outputs give void. 1 output gives that parameter's type, or
                // Object when it has none, wrapped as List<T> when the output is an ExpansionNode.
                // More than 1 output gives a generated class. For example, a single ExpansionNode
                // output typed String produces List<String>.
                int pocetVystupnychPar = spravanie.VratCallBehaviorAction().VratPocetVystupnychParametrov();
                String typPoslednehoVystupnehoPar = spravanie.VratCallBehaviorAction().VratTypPoslednehoVystupnehoParametru();

                String typNavratovejHodnoty = "";
                // For a void behavior nothing is registered in Nazvy. Later handlers compare the
                // registered class name with the empty string to pick the void forms.
                if (pocetVystupnychPar == 0)
                    typNavratovejHodnoty = "void";
                if (pocetVystupnychPar == 1)
                {
                    typNavratovejHodnoty = (typPoslednehoVystupnehoPar != "") ? typPoslednehoVystupnehoPar : "Object";

                    ObjectNode vystPar = spravanie.VratVystupneParametre()[0];
                    if (vystPar is ExpansionNode)
                    {
                        typNavratovejHodnoty = "List<" + typNavratovejHodnoty + ">";
                        // The new List<T> name joins the predefined types, so callers read the
                        // list variable directly rather than a field of a wrapper.
                        Nazvy.PridajPreddefinovanyTyp(typNavratovejHodnoty);
                    }
                    // A single-output behavior records its plain return type as its output class
                    // name. The CallBehaviorAction handler later uses that name to declare the
                    // result variable.
                    Nazvy.PridajNazovVystupnejTriedy(typNavratovejHodnoty, spravanie);
                }
                if (pocetVystupnychPar > 1)
                {
                    //názov triedy ktorá predstavuje návratovú hodnotu spráania
                    if (Nazvy.ObsahujeNazov(spravanie.VratName() + "_Return"))
                        typNavratovejHodnoty = Nazvy.VygenerujJednoznacnyNazov(spravanie.VratName() + "_Return");
                    else
                        typNavratovejHodnoty = spravanie.VratName() + "_Return";
                    Nazvy.PridajNazovVystupnejTriedy(typNavratovejHodnoty, spravanie);

                    // The wrapper gets one public field per output parameter and none for inputs.
                    Trieda trieda = new Trieda(typNavratovejHodnoty);

                    //spracovanie VÝSTUPNÝCH parametrov spráania
                    foreach (ObjectNode param in spravanie.VratParametre())
                    {
                        // Only outputs become fields. An ActivityParameterNode keeps its type or
                        // falls back to Object, and an ExpansionNode becomes List<type> or
                        // List<Object>. For example, outputs a:int and an ExpansionNode b:String
                        // give "int a" and "List<String> b". Parameters of any other node kind are
                        // skipped.
                        if (param.JeVstupny() == false)
                        {
                            if (param is ActivityParameterNode)
                                trieda.PridajAtribut(param.VratName(), (param.VratTyp() != "") ? param.VratTyp() : "Object");
                            else if (param is ExpansionNode)
                                trieda.PridajAtribut(param.VratName(), (param.VratTyp() != "") ? "List<" + param.VratTyp() + ">" : "List<Object>");
                        }
                    }

                    // Classes added to the shared Triedy list are written by the next loop.
                    Triedy.VratInstanciu().PridajTriedu(trieda);
                }
            }

            //generovanie kódu
            foreach (Trieda trieda in Triedy.VratInstanciu().VratTriedy())
            {
                // Writes every class in Triedy as "class Name {", then one "public Type name;"
                // line per attribute, using Object when an attribute type is empty, then a closing
                // brace. The extra newline after the brace separates consecutive classes.
                Vystup.ZobrazRetazec("class " + trieda.VratName(), cielovySubor);
                Vystup.ZobrazRetazec("{", cielovySubor);
                // The depth is raised only while the fields are written and lowered before the
                // closing brace, so the class header and braces stay at the current depth.
                indentacia++;
                foreach (AtributTriedy atr in trieda.VratZoznamAtributov())
                    Vystup.ZobrazRetazec(VratIndentaciu() + "public " + ((atr.VratTyp() != "") ? atr.VratTyp() + " " : "Object ") + atr.VratName() + ";", cielovySubor);
                indentacia--;
                Vystup.ZobrazRetazec("}\n", cielovySubor);
            }

            // Opens the class that holds every generated method. This method leaves indentacia at
            // 1 when it returns, and GenerujKodKoniec writes the matching brace. GenerujKodKoniec
            // must therefore run after all node handlers.
            Vystup.ZobrazRetazec("class Trieda", cielovySubor);
            Vystup.ZobrazRetazec("{", cielovySubor);
            indentacia++;

            //pri prvom prechdze algoritmom sa prechádza od koncového uzla prvé spráanie a následne ktoré je v poradí
            //neskôr.všetky generované spráania tu uloím do zoznamu a následne pri generovaní koncového uzla prechádzam 
            //tento zoznam generovaných spráaní od posledného do prvého
            foreach (Behavior spravanie in ad.VratSpravania())
            {
                // Names are collected in VratSpravania order. Later removals mark which behaviors
                // already have a method.
                nazvySpravani.Add(spravanie.VratName());
            }
        }

        /// <summary>
        /// Writes the return statements at the end of a structured behavior's method, and nothing
        /// for other behaviors or those without outputs. A predefined return type returns the value
        /// feeding the first output directly. Otherwise a wrapper object is created, each output
        /// field is assigned from its feeding value, and the wrapper is returned.
        /// </summary>
        private void GenerujNavratoveHodnotyStrukturovanejAktivity(Behavior spravanie)
        {
            //test na vytváranie a nastavovanie návratových hodnôt doèasnej triedy slúiacej ako návratová hodnota pre toto spráanie
            if (spravanie.JeStrukturovana() && spravanie.VratVystupneParametre().Count > 0)
            {
                //ošetrenie generovania návratového preddefinovaného typu
                if (Nazvy.JePreddefinovanyTyp(Nazvy.VratNazovVystupnejTriedy(spravanie)))
                {
                    // In this branch only the first output parameter is used, and its first
                    // incoming edge supplies the value.
                    ObjectNode param = spravanie.VratVystupneParametre()[0];
                    if (param.incoming.Count > 0)
                    {
                        Element elementZKtor = null;
                        Behavior zdrSpravanie = null;
                        String zdrKonverzia = "";
                        // When the feeding node's type is null, Object or empty and the output
                        // parameter has a concrete type, a cast prefix is added. For example, an
                        // untyped source feeding an int output yields "(int)" before the value.
                        if ((param.incoming[0].VratSource() as ObjectNode).VratTyp() == null || (param.incoming[0].VratSource() as ObjectNode).VratTyp() == "Object" || (param.incoming[0].VratSource() as ObjectNode).VratTyp() == "")
                        {
                            if (param.VratTyp() != null && param.VratTyp() != "Object" && param.VratTyp() != "")
                                zdrKonverzia = String.Format("({0})", param.VratTyp());
                        }
                        // The ObjectFlow handler runs before the return line, so its type checks
                        // and its edge-name comment come before the return in the output.
                        GenerujKodHrana_ObjectFlow(param.incoming[0]);
                        // The value source is classified in this order. A plain ObjectNode gives
                        // the behavior that owns it, an OutputPin gives the action that produced
                        // it, and an InstanceSpecification gives the instance itself. An
                        // ObjectNode source that is none of these leaves elementZKtor null.
                        if (param.incoming[0].VratSource() is ObjectNode && !(param.incoming[0].VratSource() is OutputPin) && !(param.incoming[0].VratSource() is InstanceSpecification))
                        {
                            zdrSpravanie = (param.incoming[0].VratSource() as ObjectNode).VratSpravanie();
                            elementZKtor = zdrSpravanie;
                        }
                        else if (param.incoming[0].VratSource() is OutputPin)
                            elementZKtor = (param.incoming[0].VratSource() as OutputPin).VratZdrojovuAkciu();
                        else if (param.incoming[0].VratSource() is InstanceSpecification)
                        {
                            elementZKtor = param.incoming[0].VratSource() as InstanceSpecification;

                            //vytvorenie pomocnej premennej ak je to potrebné
                            InstanceSpecification eis = elementZKtor as InstanceSpecification;
                            // The instance variable is declared at most once, under the instance's
                            // own name and typed Object when the type is empty. The name is
                            // registered before GenerujKodZaciatok_InstanceSpecification runs,
                            // because that method looks the name up and writes nothing when it is
                            // missing.
                            if (String.IsNullOrEmpty(Nazvy.VratNazovVystupnehoObjektu(eis)))
                            {
                                String nazov = eis.VratName();
                                Nazvy.PridajNazovVystupnehoObjektu(nazov, eis);
                                Vystup.ZobrazRetazec(VratIndentaciu() + (String.IsNullOrEmpty(eis.VratTyp()) ? "Object" : eis.VratTyp()) + " " + nazov + " = new " + (String.IsNullOrEmpty(eis.VratTyp()) ? "Object" : eis.VratTyp()) + "();", cielovySubor);
                                GenerujKodZaciatok_InstanceSpecification(eis);
                            }
                        }

                        // An empty variable name is reported, but the return statement is still
                        // written.
                        String nazovZdrojovehoElementu = Nazvy.VratNazovVystupnehoObjektu(elementZKtor);
                        ObjectNode parSpravaniaPreKtorySaHladaHodnota = param.incoming[0].VratSource() as ObjectNode;
                        if (nazovZdrojovehoElementu == null || nazovZdrojovehoElementu.Equals(""))
                            Vystup.ZobrazChybovyRetazec(String.Format("Nie je mozne ziskat vystupny objekt pri generovani navratovej hodnoty zo strukturovanej aktivity s id({0})", spravanie.VratId()));

                        // A source behavior with one output holds the value itself, so it is
                        // returned directly. With several outputs the variable is a wrapper, so
                        // its field is returned, for example "return r.total;". A non-behavior
                        // source is returned directly. A source behavior with zero outputs writes
                        // no return here.
                        if (elementZKtor is Behavior && zdrSpravanie.VratVystupneParametre().Count == 1)
                            Vystup.ZobrazRetazec(VratIndentaciu() + "return " + zdrKonverzia + nazovZdrojovehoElementu + ";", cielovySubor);
                        else if (elementZKtor is Behavior && zdrSpravanie.VratVystupneParametre().Count > 1)
                            Vystup.ZobrazRetazec(VratIndentaciu() + "return " + zdrKonverzia + nazovZdrojovehoElementu + "." + parSpravaniaPreKtorySaHladaHodnota.VratName() + ";", cielovySubor);
                        else if (!(elementZKtor is Behavior))
                            Vystup.ZobrazRetazec(VratIndentaciu() + "return " + zdrKonverzia + nazovZdrojovehoElementu + ";", cielovySubor);
                    }
                    else
                        Vystup.ZobrazChybovyRetazec(String.Format("Strukturovane spravanie s id({0}) nema definovanu navratovu hodnotu", spravanie.VratId()));
                }
                else
                {
                    //vytvorenie takzvaného wrapper object(triedy) na vrátenie návratovej hodnoty z daného spráania
                    //ak nemôe by návratová hodnota urèená ako pomocná premenná
                    String nazovNavratovehoObjektu = Nazvy.VygenerujJednoznacnyNazov("navratovahodnota");
                    // The wrapper is typed with the class name registered for this behavior in
                    // GenerujKodZaciatok, and its variable name is made unique from
                    // "navratovahodnota".
                    Vystup.ZobrazRetazec(VratIndentaciu() + Nazvy.VratNazovVystupnejTriedy(spravanie) + " " + nazovNavratovehoObjektu + " = new " + Nazvy.VratNazovVystupnejTriedy(spravanie) + "();", cielovySubor);

                    //priradenie hodnoty výstupného parametra z strukureného spráania
                    foreach (ObjectNode param in spravanie.VratVystupneParametre())
                    {
                        // Outputs without an incoming edge are skipped, so their fields keep the
                        // values the wrapper's constructor gives them.
                        if (param.incoming.Count > 0)
                        {
                            Element elementZKtor = null;
                            Behavior zdrSpravanie = null;
                            String zdrKonverzia = "";
                            if ((param.incoming[0].VratSource() as ObjectNode).VratTyp() == null || (param.incoming[0].VratSource() as ObjectNode).VratTyp() == "Object" || (param.incoming[0].VratSource() as ObjectNode).VratTyp() == "")
                            {
                                if (param.VratTyp() != null && param.VratTyp() != "Object" && param.VratTyp() != "")
                                    zdrKonverzia = String.Format("({0})", param.VratTyp());
                            }
                            // Uses the same source classification as the predefined branch above.
                            if (param.incoming[0].VratSource() is ObjectNode && !(param.incoming[0].VratSource() is OutputPin) && !(param.incoming[0].VratSource() is InstanceSpecification))
                            {
                                zdrSpravanie = (param.incoming[0].VratSource() as ObjectNode).VratSpravanie();
                                elementZKtor = zdrSpravanie;
                            }
                            else if (param.incoming[0].VratSource() is OutputPin)
                                elementZKtor = (param.incoming[0].VratSource() as OutputPin).VratZdrojovuAkciu();
                            else if (param.incoming[0].VratSource() is InstanceSpecification)
                            {
                                elementZKtor = param.incoming[0].VratSource() as InstanceSpecification;

                                //vytvorenie pomocnej premennej ak je to potrebné
                                InstanceSpecification eis = elementZKtor as InstanceSpecification;
                                // As above, an instance feeding an output is declared and
                                // initialised only on its first use.
                                if (String.IsNullOrEmpty(Nazvy.VratNazovVystupnehoObjektu(eis)))
                                {
                                    String nazov = eis.VratName();
                                    Nazvy.PridajNazovVystupnehoObjektu(nazov, eis);
                                    Vystup.ZobrazRetazec(VratIndentaciu() + (String.IsNullOrEmpty(eis.VratTyp()) ? "Object" : eis.VratTyp()) + " " + nazov + " = new " + (String.IsNullOrEmpty(eis.VratTyp()) ? "Object" : eis.VratTyp()) + "();", cielovySubor);
                                    GenerujKodZaciatok_InstanceSpecification(eis);
                                }
                            }

                            //definovanie priradenia výstupného parametra
                            String nazovZdrojovehoElementu = Nazvy.VratNazovVystupnehoObjektu(elementZKtor);
                            // The source node's name doubles as the field name when the source
                            // behavior returns a wrapper.
                            ObjectNode parSpravaniaPreKtorySaHladaHodnota = param.incoming[0].VratSource() as ObjectNode;
                            String priradene = null;
                            // priradene stays null when the source behavior has zero outputs, and
                            // no assignment line is written then.
                            if (elementZKtor is Behavior)
                            {
                                //spracovanie parametrov ktoré vracaju preddefinovaný typ
                                if (zdrSpravanie.VratVystupneParametre().Count == 1)
                                    priradene = nazovZdrojovehoElementu;
                                else if (zdrSpravanie.VratVystupneParametre().Count > 1)
                                    priradene = nazovZdrojovehoElementu + "." + parSpravaniaPreKtorySaHladaHodnota.VratName();
                            }
                            else
                                priradene = nazovZdrojovehoElementu;
                            // Writes one field assignment with the optional cast. For example,
                            // wrapper w, field total and source wrapper r give "w.total =
                            // r.total;".
                            if (priradene != null)
                                Vystup.ZobrazRetazec(VratIndentaciu() + nazovNavratovehoObjektu + "." + param.VratName() + " = " + zdrKonverzia + priradene + ";", cielovySubor);
                        }
                    }
                    // The emptiness check runs after the assignments have been written, just
                    // before the final return.
                    if (nazovNavratovehoObjektu == null || nazovNavratovehoObjektu.Equals(""))
                    {
                        Vystup.ZobrazChybovyRetazec(String.Format("Nie je mozne ziskat vystupny objekt pri generovani navratovej hodnoty zo strukturovanej aktivity s id({0})", spravanie.VratId()));
                    }

                    // The filled wrapper is returned as the method result.
                    Vystup.ZobrazRetazec(VratIndentaciu() + "return " + nazovNavratovehoObjektu + ";", cielovySubor);
                }
            }
        }

        /// <summary>
        /// Metóda ktorá urèuje èo sa má generova na konci kódu 
        /// generovanie sa vykonáva iba pre spráania ktoré sú v zozname
        /// <paramref name="nazvySpravani"/>. Generuju sa niektoré spráania s ich returne hodnotami
        /// a kedy sa dané spráanie neobsahuje v tomto zozname tak a nemá ani návratovú hodnotu tak sa iba 
        /// end hranou generuje "}" oznaèujúce koniec spráania.
        /// </summary>
        public void GenerujKodKoniec(ActivityDiagram ad)
        {
            // Only behaviors still listed in nazvySpravani get a method here; those already
            // written from their initial node were removed from the list.
            foreach (Behavior spravanie in ad.VratSpravania())
            {
                if (nazvySpravani.Contains(spravanie.VratName()))
                {
                    // The return type is recomputed with the same rule as in GenerujKodZaciatok.
                    // For several outputs the registered class name is read back, with Name_Return
                    // as the fallback when nothing was registered.
                    int pocetVystupnychPar = spravanie.VratCallBehaviorAction().VratPocetVystupnychParametrov();
                    String typPoslednehoVystupnehoPar = spravanie.VratCallBehaviorAction().VratTypPoslednehoVystupnehoParametru();

                    String typNavratovejHodnoty = "";
                    if (pocetVystupnychPar == 0)
                        typNavratovejHodnoty = "void";
                    if (pocetVystupnychPar == 1)
                    {
                        typNavratovejHodnoty = (typPoslednehoVystupnehoPar != "") ? typPoslednehoVystupnehoPar : "Object";
                        ObjectNode vystPar = spravanie.VratVystupneParametre()[0];
                        if (vystPar is ExpansionNode)
                        {
                            typNavratovejHodnoty = "List<" + typNavratovejHodnoty + ">";
                        }
                    }
                    if (pocetVystupnychPar > 1)
                    {
                        typNavratovejHodnoty = Nazvy.VratNazovVystupnejTriedy(spravanie);
                        if (typNavratovejHodnoty == "")
                            typNavratovejHodnoty = spravanie.VratName() + "_Return";
                    }

                    //Je potrebné ošetri vetvu keï spráanie vracia viac ako jednu hodnotu
                    //V nej je potrebné najprv definova typ návratovej hodnoty a následne ju do a nastavi
                    //Pokia spráanie vracia len jednu hodnotu tak nie je potrebné vytvori tento objekt a ten vráti metóda return
                    String parametre = "";
                    // Input parameters are joined with commas while the input count from the
                    // CallBehaviorAction stays above zero. For example, inputs a:int and an
                    // untyped ExpansionNode b give "int a,List<Object> b". Output parameters are
                    // skipped.
                    int pocetVstupnychParametrov = spravanie.VratCallBehaviorAction().VratPocetVstupnychParametrov();
                    for (int i = 0; i < spravanie.VratParametre().Count; i++)
                    {
                        ObjectNode par = spravanie.VratParametre()[i];
                        if (par.JeVstupny())
                        {
                            if (par is ExpansionNode)
                            {
                                parametre += ((par.VratTyp() != "") ? "List<" + par.VratTyp() + "> " : "List<Object> ") + par.VratName();
                            }
                            else
                            {
                                parametre += ((par.VratTyp() != "") ? par.VratTyp() + " " : "Object ") + par.VratName();
                            }
                            pocetVstupnychParametrov--;
                            if (pocetVstupnychParametrov > 0)
                            {
                                parametre += ",";
                            }
                        }
                    }
                    // The visibility string from the behavior is written as the first word of the
                    // header.
                    Vystup.ZobrazRetazec(VratIndentaciu() + spravanie.VratVisibility() + " " + typNavratovejHodnoty + " " + spravanie.VratName() + "(" + parametre + ")", cielovySubor);
                    Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                    indentacia++;

                    //ak výstupný pin CallBehaviorAction má hranu ktorá vychádza z ActivityParameterNode tak je nutné generova áast
                    //najprv až po tento uzol a potom s pokraèova v generovaní algoritmu tohto spráania
                    if (spravanie.JeStrukturovana())
                    {
                        if (nazvySpravani.Contains(spravanie.VratName()))
                        {
                            // For each input parameter of a structured behavior, every outgoing
                            // edge that reaches another ActivityParameterNode causes that node's
                            // behavior call to be generated inside this method. This happens only
                            // when all data inputs of this behavior's call action are filled, and
                            // spravanie is passed as the third argument.
                            foreach (ActivityParameterNode par in spravanie.activityParameters)
                            {
                                if (par.JeVstupny())
                                {
                                    foreach (ActivityEdge edge in par.outgoing)
                                    {
                                        if (edge.VratTarget() != null && edge.VratTarget() is ActivityParameterNode)
                                        {
                                            if (spravanie.VratCallBehaviorAction().SuNaplneneVsetkyDatoveVstupy())
                                            {
                                                ad.Generuj((edge.VratTarget() as ActivityParameterNode).VratSpravanie().VratCallBehaviorAction(), false, spravanie);
                                            }
                                        }
                                    }
                                }
                            }

                            //po vygenerovaní výstupného métodu sa vymae uzol zo zoznamu vygenerovaných spráaní (chceme aby sa do neho znovu dostali)
                            nazvySpravani.Remove(spravanie.VratName());
                        }
                    }
                    
                    //test na strukturovanú aktivitu
                    if (spravanie.JeStrukturovana())
                    {
                        //test na vstpny pin ktorý obsahuje hranu a má nastavený výstupný uzol nejakého spráania
                        GenerujNavratoveHodnotyStrukturovanejAktivity(spravanie);
                        // A structured behavior gets its return statements written before its body
                        // is closed.
                        indentacia--;
                        Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                    }
                    else
                    {
                        // A non-structured void method needs no return, so only the body is
                        // closed.
                        if (typNavratovejHodnoty.Equals("void"))
                        {
                            indentacia--;
                            Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                        }
                        else
                        {
                            //implicitná návratová hodnota (najskôr bola tu len tá do "navratovaHodnota" v typu String)
                            //ošetrenie pokia není urèený preddefinovaný typ tak generujem jeho prázdny objekt 
                            //(void p_cislo(){ Integer p = 0; return p; } sa nevygeneruje)
                            String poslParam = Nazvy.VygenerujJednoznacnyNazov("navratovahodnota");
                            if (poslParam == null || poslParam.Equals(""))
                            {
                                Vystup.ZobrazChybovyRetazec("Nie je mozne ziskat vystupny objekt");
                            }

                            //test na preddefinované aj s default hodnotami
                            String defHodnota = "";
                            // Defaults are chosen from the registered class name. String gives ""
                            // and int gives 0; any other type gives new T(). For example, an int
                            // return produces a variable set to 0 followed by its return.
                            if (Nazvy.VratNazovVystupnejTriedy(spravanie) == "String")
                                defHodnota = "\"\"";
                            if (Nazvy.VratNazovVystupnejTriedy(spravanie) == "int")
                                defHodnota = "0";

                            if (defHodnota == "")
                                Vystup.ZobrazRetazec(VratIndentaciu() + Nazvy.VratNazovVystupnejTriedy(spravanie) + " " + poslParam + " = new " + Nazvy.VratNazovVystupnejTriedy(spravanie) + "();", cielovySubor);
                            else
                                Vystup.ZobrazRetazec(VratIndentaciu() + Nazvy.VratNazovVystupnejTriedy(spravanie) + " " + poslParam + " = " + defHodnota + ";", cielovySubor);
                            Vystup.ZobrazRetazec(VratIndentaciu() + "return " + poslParam + ";", cielovySubor);

                            indentacia--;
                            Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                        }
                    }
                }
            }
            // Closes class Trieda. The brace is written without indentation, and the counter then
            // drops back to 0.
            Vystup.ZobrazRetazec("}", cielovySubor);
            indentacia--;
        }

        /// <summary>
        /// Spracovanie generovania kódu iba pre poèiatoèný uzol. 
        /// Ak je uzol poèiatoèný tak z uzla má vychádza viac hrán tak je potrebné tya spusti asynchrónne
        /// na oddelených vláknoch
        /// </summary>
        public void GenerujKodPociatocnyUzol(InitialNode initialNode)
        {
            // When a behavior has several initial nodes, the one with order 1 first writes a
            // dispatcher method named after the behavior. The dispatcher starts one Thread per
            // initial node. For example, Run with 3 initial nodes gets a void Run() that starts
            // Run_1, Run_2 and Run_3 on new threads.
            if (initialNode.VratSpravanie().VratPocetPociatocnychUzlov() > 1 && initialNode.VratPoradie() == 1)
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "void " + initialNode.VratSpravanie().VratName() + "()", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                indentacia++;
                for (int i = 0; i < initialNode.VratSpravanie().VratPocetPociatocnychUzlov(); i++)
                {
                    Vystup.ZobrazRetazec(VratIndentaciu() + "new Thread(new ThreadStart(" + initialNode.VratSpravanie().VratName() + "_" + (i + 1) + ")).Start();", cielovySubor);
                }
                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
            }

            // Builds the input parameter list as in GenerujKodKoniec; an empty type becomes
            // Object.
            String parametre = "";
            int pocetVstupnychParametrov = initialNode.VratSpravanie().VratCallBehaviorAction().VratPocetVstupnychParametrov();
            for (int i = 0; i < initialNode.VratSpravanie().VratParametre().Count; i++)
            {
                ObjectNode par = initialNode.VratSpravanie().VratParametre()[i];
                if (par.JeVstupny())
                {
                    if (par is ExpansionNode)
                    {
                        parametre += "List<" + ((par.VratTyp() == "") ? "Object" : par.VratTyp()) + "> " + par.VratName();
                    }
                    else
                    {
                        parametre += ((par.VratTyp() == "") ? "Object" : par.VratTyp()) + " " + par.VratName();
                    }
                    pocetVstupnychParametrov--;
                    if (pocetVstupnychParametrov > 0)
                    {
                        parametre += ",";
                    }
                }
            }
            // With no registered output class the method is void. When there are several initial
            // nodes it is named Name_order, the method each dispatcher thread starts. With a
            // registered output class that class is the return type and the plain behavior name is
            // used.
            if (Nazvy.VratNazovVystupnejTriedy(initialNode.VratSpravanie()) == "")
            {
                if (initialNode.VratSpravanie().VratPocetPociatocnychUzlov() > 1)
                {
                    Vystup.ZobrazRetazec(VratIndentaciu() + initialNode.VratSpravanie().VratVisibility() + " void " + initialNode.VratSpravanie().VratName() + "_" + initialNode.VratPoradie() + "(" + parametre + ")", cielovySubor);
                }
                else
                {
                    Vystup.ZobrazRetazec(VratIndentaciu() + initialNode.VratSpravanie().VratVisibility() + " void " + initialNode.VratSpravanie().VratName() + "(" + parametre + ")", cielovySubor);
                }
            }
            else
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + initialNode.VratSpravanie().VratVisibility() + " " + Nazvy.VratNazovVystupnejTriedy(initialNode.VratSpravanie()) + " " + initialNode.VratSpravanie().VratName() + "(" + parametre + ")", cielovySubor);
            }
            Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
            // The body opened here stays open across the node handlers until GenerujKodKoncovyUzol
            // lowers the depth and writes the closing brace.
            indentacia++;

            // Removing the name stops GenerujKodKoniec from writing a second method for this
            // behavior.
            nazvySpravani.Remove(initialNode.VratSpravanie().VratName());
        }

        /// <summary>
        /// Koniec generovania kódu spráania
        /// </summary>
        /// <param name="initialNode"></param>
        public void GenerujKodKoncovyUzol(InitialNode initialNode)
        {
            // Return statements are written only for structured behaviors with outputs, because
            // the called method checks both conditions; the body is then closed.
            GenerujNavratoveHodnotyStrukturovanejAktivity(initialNode.VratSpravanie());

            indentacia--;

            Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
        }

        public List<DelegatGenerujKod> VratGenerujKodZaciatok()
        {
            // Each entry pairs an element type with its start handler. Element types not listed
            // get no start handler from this list.
            List<DelegatGenerujKod> zoznam = new List<DelegatGenerujKod>();
            zoznam.Add(new DelegatGenerujKod(typeof(CallBehaviorAction), GenerujKodZaciatok_CallBehaviorAction));
            zoznam.Add(new DelegatGenerujKod(typeof(InterruptibleActivityRegion), GenerujKodZaciatok_InterruptibleActivityRegion));
            zoznam.Add(new DelegatGenerujKod(typeof(InitialNode), GenerujKodZaciatok_InitialNode));
            zoznam.Add(new DelegatGenerujKod(typeof(ActivityFinalNode), GenerujKodZaciatok_ActivityFinalNode));
            zoznam.Add(new DelegatGenerujKod(typeof(FlowFinalNode), GenerujKodZaciatok_FlowFinalNode));
            zoznam.Add(new DelegatGenerujKod(typeof(DecisionNode), GenerujKodZaciatok_DecisionNode));
            zoznam.Add(new DelegatGenerujKod(typeof(ForkNode), GenerujKodZaciatok_ForkNode));
            zoznam.Add(new DelegatGenerujKod(typeof(JoinNode), GenerujKodZaciatok_JoinNode));
            zoznam.Add(new DelegatGenerujKod(typeof(CreateObjectAction), GenerujKodZaciatok_CreateObjectAction));
            zoznam.Add(new DelegatGenerujKod(typeof(AddVariableValueAction), GenerujKodZaciatok_AddVariableValueAction));
            zoznam.Add(new DelegatGenerujKod(typeof(WriteVariableAction), GenerujKodZaciatok_WriteVariableAction));
            zoznam.Add(new DelegatGenerujKod(typeof(ReadVariableAction), GenerujKodZaciatok_ReadVariableAction));
            zoznam.Add(new DelegatGenerujKod(typeof(AcceptEventAction), GenerujKodZaciatok_AcceptEventAction));
            zoznam.Add(new DelegatGenerujKod(typeof(SendSignalAction), GenerujKodZaciatok_SendSignalAction));
            zoznam.Add(new DelegatGenerujKod(typeof(ExpansionRegion), GenerujKodZaciatok_ExpansionRegion));

            return zoznam;
        }

        public List<DelegatGenerujKod> VratGenerujKodKoniec()
        {
            // End handlers exist only for these two types, and the ForkNode one writes nothing.
            List<DelegatGenerujKod> zoznam = new List<DelegatGenerujKod>();
            zoznam.Add(new DelegatGenerujKod(typeof(InterruptibleActivityRegion), GenerujKodKoniec_InterruptibleActivityRegion));
            zoznam.Add(new DelegatGenerujKod(typeof(ForkNode), GenerujKodKoniec_ForkNode));
            return zoznam;
        }

        /// <summary>
        /// Zaèiatok generovania kódu danej hrany
        /// </summary>
        public List<DelegatGenerujKodHranaZElementu> VratGenerujKodZaciatokHrana()
        {
            // Edge-start handlers keyed by node type. The CallBehaviorAction handler calls
            // GenerujKodZaciatokHrany on an edge's source and target, which is how a DecisionNode
            // opens its branch before the edge's code. The JoinNode handler is empty.
            List<DelegatGenerujKodHranaZElementu> zoznam = new List<DelegatGenerujKodHranaZElementu>();
            zoznam.Add(new DelegatGenerujKodHranaZElementu(typeof(DecisionNode), GenerujKodZaciatokHrany_DecisionNode));
            zoznam.Add(new DelegatGenerujKodHranaZElementu(typeof(ForkNode), GenerujKodZaciatokHrany_ForkNode));
            zoznam.Add(new DelegatGenerujKodHranaZElementu(typeof(JoinNode), GenerujKodZaciatokHrany_JoinNode));
            return zoznam;
        }

        /// <summary>
        /// Koniec generovania kódu danej hrany
        /// </summary>
        public List<DelegatGenerujKodHranaZElementu> VratGenerujKodKoniecHrana()
        {
            // Edge-end handlers close what the matching start handlers opened: the if/else/while
            // braces of a DecisionNode and the thread delegate body of a ForkNode.
            List<DelegatGenerujKodHranaZElementu> zoznam = new List<DelegatGenerujKodHranaZElementu>();
            zoznam.Add(new DelegatGenerujKodHranaZElementu(typeof(DecisionNode), GenerujKodKoniecHrany_DecisionNode));
            zoznam.Add(new DelegatGenerujKodHranaZElementu(typeof(ForkNode), GenerujKodKoniecHrany_ForkNode));
            return zoznam;
        }

        public List<DelegatGenerujKodHrana> VratGenerujKodHrana()
        {
            // The ControlFlow handler writes the edge name as a comment. The ObjectFlow handler
            // checks types and also writes the edge name.
            List<DelegatGenerujKodHrana> zoznam = new List<DelegatGenerujKodHrana>();
            zoznam.Add(new DelegatGenerujKodHrana(typeof(ControlFlow), GenerujKodHrana_ControlFlow));
            zoznam.Add(new DelegatGenerujKodHrana(typeof(ObjectFlow), GenerujKodHrana_ObjectFlow));
            return zoznam;
        }

        public void VlastneSpracovanieXMI(XmlTextReader reader)
        {
            //v tomto module nie sú dodefinované žiadne nové elementy preto je táto metóda prázdna
        }

        public void VlastneGenerovanieKodu(Element element, bool lokalne, Behavior spravanie)
        {
            //v tomto module nie sú dodefinované žiadne nové elementy preto je táto metóda prázdna
        }

        /// <summary>
        /// Writes one behavior call. It builds the argument list from the called behavior's input
        /// parameters, wraps the call in the try opened by any interruptible regions, and stores
        /// the result in a registered variable when the behavior has an output class. When
        /// exception handlers are present, the call goes inside a try block with one catch per
        /// handler.
        /// </summary>
        public void GenerujKodZaciatok_CallBehaviorAction(Element element)
        {
            CallBehaviorAction cba = element as CallBehaviorAction;

            // An empty behavior name is reported, but the call is still written with that name.
            if (cba.VratBehavior().VratName() == "")
            {
                Vystup.ZobrazChybovyRetazec("Spravanie s id (" + cba.VratBehavior().VratId() + ") musi obsahovat nazov");
            }

            //implementácia CallBehaviorAction pracuje s parametrami ako so zoradenou množinou
            //celkový poèet parametrov
            String parametre = "";
            // The input count drives comma placement: a comma follows each argument while inputs
            // remain.
            int pocetVstupnychParametrov = cba.VratBehavior().VratCallBehaviorAction().VratPocetVstupnychParametrov();
            for (int i = 0; i < cba.VratBehavior().VratParametre().Count; i++)
            {
                ObjectNode par = cba.VratBehavior().VratParametre()[i];
                String zdrKonverzia = "";
                // Inputs with no incoming edge add no argument and do not lower the counter.
                if (par.JeVstupny() && par.incoming.Count > 0)
                {
                    Element elementZKtor = null;
                    Behavior zdrSpravanie = null;

                    // Only the first incoming edge is used. The source hook, the edge code and the
                    // target hook run in this order before the argument text is built, so any code
                    // they write appears above the call line.
                    ActivityEdge edge = par.incoming[0];
                    //volanie pred generovaním kódu hrany (vknm sú niektoré generovania "inline")
                    edge.VratSource().GenerujKodZaciatokHrany(edge); //pre DecisionNode sa vykonáva vetvenie (if...) kódu
                    edge.GenerujKodHrany();
                    edge.VratTarget().GenerujKodZaciatokHrany(edge);

                    // Cast rule: when the source node's type is Object or empty and the
                    // parameter's is neither, the argument gets a "(T)" prefix. For example,
                    // "(double)x".
                    if ((par.incoming[0].VratSource() as ObjectNode).VratTyp() == "Object" || (par.incoming[0].VratSource() as ObjectNode).VratTyp() == "")
                    {
                        if (par.VratTyp() != "Object" && par.VratTyp() != "")
                            zdrKonverzia = String.Format("({0})", par.VratTyp());
                    }
                    // Same classification as for return values. In addition, an ExpansionNode with
                    // no owning behavior falls back to its region, so region element variables can
                    // be passed.
                    if (par.incoming[0].VratSource() is ObjectNode && !(par.incoming[0].VratSource() is OutputPin) && !(par.incoming[0].VratSource() is InstanceSpecification))
                    {
                        zdrSpravanie = (par.incoming[0].VratSource() as ObjectNode).VratSpravanie();
                        elementZKtor = zdrSpravanie;

                        //test na adekvátny zdroj dát keï je na odkaz z akcie ExpansionRegion
                        if (elementZKtor == null && par.incoming[0].VratSource() is ExpansionNode)
                            elementZKtor = (par.incoming[0].VratSource() as ExpansionNode).VratRegion();
                    }
                    else if (par.incoming[0].VratSource() is OutputPin)
                        elementZKtor = (par.incoming[0].VratSource() as OutputPin).VratZdrojovuAkciu();
                    else if (par.incoming[0].VratSource() is InstanceSpecification)
                        elementZKtor = par.incoming[0].VratSource() as InstanceSpecification;

                    String nazovZdrojovehoElementu = Nazvy.VratNazovVystupnehoObjektu(elementZKtor);
                    String nazovZdrojovejTriedy = Nazvy.VratNazovVystupnejTriedy(elementZKtor);
                    // When the source belongs to the enclosing structured behavior itself (the
                    // parameter's parent behavior equals the source's behavior), the value is a
                    // parameter of the method being written. The bare node name is passed, for
                    // example "n" inside Outer(int n).
                    if (elementZKtor is Behavior && par.VratNadradeneSpravanie() != null && par.VratNadradeneSpravanie().VratId() == zdrSpravanie.VratId() && zdrSpravanie.JeStrukturovana())
                    {
                        //spracovanie parametru keï je hlavného spráania (v poradí posledným posledným)
                        parametre += (par.incoming[0].VratSource() as ObjectNode).VratName();
                    }
                    else if (elementZKtor is Behavior || elementZKtor is Action)
                    {
                        //spracovanie parametrov ktoré vracaju preddefinovaný typ
                        if (Nazvy.JePreddefinovanyTyp(nazovZdrojovejTriedy))
                            parametre += zdrKonverzia + nazovZdrojovehoElementu;
                        else
                            parametre += zdrKonverzia + nazovZdrojovehoElementu + "." + (par.incoming[0].VratSource() as ObjectNode).VratName();
                    }
                    else if (elementZKtor is InstanceSpecification)
                    {
                        //vytvorenie pomocnej premennej ak je to potrebné
                        InstanceSpecification eis = elementZKtor as InstanceSpecification;
                        // On its first use the instance is declared under its own name and its
                        // attribute values are assigned. Later uses just pass the registered name.
                        if (String.IsNullOrEmpty(Nazvy.VratNazovVystupnehoObjektu(eis)))
                        {
                            String nazov = eis.VratName();
                            Nazvy.PridajNazovVystupnehoObjektu(nazov, eis);
                            Vystup.ZobrazRetazec(VratIndentaciu() + eis.VratTyp() + " " + nazov + " = new " + eis.VratTyp() + "();", cielovySubor);
                            GenerujKodZaciatok_InstanceSpecification(eis);
                            parametre += zdrKonverzia + nazov;
                        }
                        else
                            parametre += zdrKonverzia + Nazvy.VratNazovVystupnehoObjektu(eis);
                    }
                    else if (elementZKtor is ExpansionRegion)
                    {
                        // For a region source, the name registered for the source ExpansionNode is
                        // passed. That is either the loop element variable or an output list
                        // declared by GenerujKodZaciatok_ExpansionRegion.
                        parametre += zdrKonverzia + Nazvy.VratNazovVystupnehoObjektu(edge.VratSource());
                    }
                    pocetVstupnychParametrov--;
                    if (pocetVstupnychParametrov > 0)
                    {
                        parametre += ",";
                    }
                }
            }

            //generovanie kódu z InterruptibleActivityRegion
            if (cba.VratInterruptibleActivityRegions().Count > 0)
                foreach (InterruptibleActivityRegion inar in cba.VratInterruptibleActivityRegions())
                    inar.GenerujKodZaciatok();

            //ak akcia nemá ExceptionHandler
            if (cba.VratExceptionHandlers().Count == 0)
            {
                // When the behavior has an output class, the result variable is named after its
                // single named ActivityParameterNode output, or gets a unique generated name. It
                // is registered before the line is written, because the line reads the name back.
                // For example, Sum with output result:int writes "int result = Sum(a,b);".
                if (Nazvy.VratNazovVystupnejTriedy(cba.VratBehavior()) != "")
                {
                    if (cba.VratBehavior().VratVystupneParametre().Count == 1
                        && cba.VratBehavior().VratVystupneParametre()[0] is ActivityParameterNode
                        && (cba.VratBehavior().VratVystupneParametre()[0] as ActivityParameterNode).VratName() != null
                        && !(cba.VratBehavior().VratVystupneParametre()[0] as ActivityParameterNode).VratName().Equals(""))
                    {
                        Nazvy.PridajNazovVystupnehoObjektu((cba.VratBehavior().VratVystupneParametre()[0] as ActivityParameterNode).VratName(), cba.VratBehavior());
                    }
                    else
                        Nazvy.PridajNazovVystupnehoObjektu(Nazvy.VygenerujJednoznacnyNazov(""), cba.VratBehavior());

                    Vystup.ZobrazRetazec(VratIndentaciu() + Nazvy.VratNazovVystupnejTriedy(cba.VratBehavior()) + " " + Nazvy.VratNazovVystupnehoObjektu(cba.VratBehavior()) + " = " + cba.VratBehavior().VratName() + "(" + parametre + ");", cielovySubor);
                }
                else
                    Vystup.ZobrazRetazec(VratIndentaciu() + cba.VratBehavior().VratName() + "(" + parametre + ");", cielovySubor);
            }
            else
            {
                //ak akcia má ExceptionHandler tak sa volanie spráania generuje v try bloku
                Vystup.ZobrazRetazec(VratIndentaciu() + "try{", cielovySubor);
                // Inside the try block the result variable always gets a unique generated name
                // rather than the output parameter's name.
                indentacia++;

                if (Nazvy.VratNazovVystupnejTriedy(cba.VratBehavior()) != "")
                {
                    Nazvy.PridajNazovVystupnehoObjektu(Nazvy.VygenerujJednoznacnyNazov(""), cba.VratBehavior());
                    Vystup.ZobrazRetazec(VratIndentaciu() + Nazvy.VratNazovVystupnejTriedy(cba.VratBehavior()) + " " + Nazvy.VratNazovVystupnehoObjektu(cba.VratBehavior()) + " = " + cba.VratBehavior().VratName() + "(" + parametre + ");", cielovySubor);
                }
                else
                    Vystup.ZobrazRetazec(VratIndentaciu() + cba.VratBehavior().VratName() + "(" + parametre + ");", cielovySubor);

                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);

                //generovanie ExceptionHandlerov
                foreach (ExceptionHandler eh in cba.VratExceptionHandlers())
                {
                    // Each handler gets a catch clause whose exception type is the exception
                    // input's name and whose variable name is made unique from "exception". The
                    // body calls the handler's behavior with no arguments, and only when that
                    // behavior has a name.
                    if (eh.VratExceptionInput().VratName() == "")
                    {
                        Vystup.ZobrazChybovyRetazec("ExceptionHandler s id (" + eh.VratExceptionInput().VratId() + ") musi mat priradeny typ odchytavanej vynimky");
                    }
                    Vystup.ZobrazRetazec(VratIndentaciu() + "catch(" + eh.VratExceptionInput().VratName() + " " + Nazvy.VygenerujJednoznacnyNazov("exception") + ")", cielovySubor);
                    Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                    indentacia++;
                    if ((eh.VratHandlerBody() as CallBehaviorAction).VratBehavior().VratName() != null && (eh.VratHandlerBody() as CallBehaviorAction).VratBehavior().VratName() != "")
                    {
                        Vystup.ZobrazRetazec(VratIndentaciu() + (eh.VratHandlerBody() as CallBehaviorAction).VratBehavior().VratName() + "();", cielovySubor);
                    }
                    indentacia--;
                    Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                }
            }

            //generovanie kódu z InterruptibleActivityRegion
            if (cba.VratInterruptibleActivityRegions().Count > 0)
                foreach (InterruptibleActivityRegion inar in cba.VratInterruptibleActivityRegions())
                    inar.GenerujKodKoniec();
        }

        /// <summary>
        /// InstanceSpecification je potrebné vidie iba lokálne v rámci tohto CallBehaviorAction
        /// </summary>
        public void GenerujKodZaciatok_InstanceSpecification(Element element)
        {
            // Writes "name.attr = value;" for every stored initial value, copying the value text
            // verbatim. For example, instance p with x set to 1 gives "p.x = 1;". Nothing is
            // written until a variable name has been registered for the instance.
            InstanceSpecification isp = element as InstanceSpecification;

            String nazov = Nazvy.VratNazovVystupnehoObjektu(isp);
            if (nazov != null && nazov != "")
            {
                foreach (String atribut in isp.inicializacneHodnoty.Keys)
                {
                    String hodnota = isp.inicializacneHodnoty[atribut];
                    Vystup.ZobrazRetazec(VratIndentaciu() + nazov + "." + atribut + " = " + hodnota + ";", cielovySubor);
                }
            }
        }

        public void GenerujKodZaciatok_DecisionNode(Element element)
        {
            // Only validates; it writes no code. More than one input, or a single outgoing edge
            // guarded by "else", is reported.
            DecisionNode dn = element as DecisionNode;
            if (dn.incoming.Count > 1)
                Vystup.ZobrazChybovyRetazec("Decision node s id(" + dn.VratId() + ") nesmie obsahovat viac ako jeden vstup");
            if (dn.outgoing.Count == 1 && dn.outgoing[0].VratPodmienku() != null && dn.outgoing[0].VratPodmienku().Equals("else", StringComparison.OrdinalIgnoreCase))
                Vystup.ZobrazChybovyRetazec("Decision node s id(" + dn.VratId() + ") nesmie obsahovat samostatnu else vetvu");
        }

        public void GenerujKodZaciatokHrany_DecisionNode(Element element, ActivityEdge hrana)
        {
            DecisionNode dn = element as DecisionNode;
            // A guard-less edge opens nothing. The end handler also skips edges without a guard,
            // so braces stay balanced.
            if (hrana.VratPodmienku() == null)
            {
                Vystup.ZobrazChybovyRetazec("Hrana s id(" + hrana.VratId() + ") musi mat nastaveny guard expression");
                return;
            }

            // The else guard is matched without regard to case, so "Else" and "ELSE" count too.
            bool elseSplnene = hrana.VratPodmienku().Equals("else", StringComparison.OrdinalIgnoreCase);

            //ak hrana neleí na cykle tak sa vetvenie generuje vdy
            if (hrana.LeziNaCykle() == false || (hranaZKtorejJeGenerovanyCyklus != null && (hranaZKtorejJeGenerovanyCyklus as ControlFlow).zoznamHranNaCykle.Contains(hrana)))
            {
                //Keï máme Decision node ktorí má dve vetvy. Pod tou jednou je hotový cyklus a pod druhou je spustenie algoritmu. Pri tomto
                //spustení nechceme generova "else" (lebo to vidíme bez neho).Kontrola sa vykonáva pomocou podmienky : Ak je prvá hrana tak má rozdielny algoritmus
                //vetvenia ako ak je hrana druhá.
                bool predchadzajucaHranaNaCykle = dn.VratPredchadzajucuHranu(hrana) != null && dn.VratPredchadzajucuHranu(hrana).LeziNaCykle();
                // An edge that is not on a cycle, or that belongs to the loop currently being
                // generated, gets ordinary branching. Any other cycle edge starts a new while loop
                // below.
                bool dveVetvy = (dn.outgoing.Count == 2);
                // An else edge is not wrapped when the decision has exactly two branches and the
                // preceding one is a loop. Its code then simply follows "while (guard) {...}". In
                // every other case it opens "else {".
                if (elseSplnene)
                {
                    if (predchadzajucaHranaNaCykle == false || dveVetvy == false)
                    {
                        Vystup.ZobrazRetazec(VratIndentaciu() + "else", cielovySubor);
                        Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                        indentacia++;
                    }
                }
                else
                {
                    //rozdelenie kódu ak je hrana že prvá medzi všetkými hranami ktoré vychádzajú z Decision Node a tak
                    //hrana že posledná medzi hranami
                    if (dn.JeHranaPrvaZKtorejJeGenerovanyKod(hrana))
                        Vystup.ZobrazRetazec(VratIndentaciu() + "if (" + hrana.VratPodmienku() + ")", cielovySubor);
                    else if (dn.JePredHranouInaKtoraNeleziNaCykle(hrana))
                        Vystup.ZobrazRetazec(VratIndentaciu() + "else if (" + hrana.VratPodmienku() + ")", cielovySubor);
                    else
                        Vystup.ZobrazRetazec(VratIndentaciu() + "if (" + hrana.VratPodmienku() + ")", cielovySubor);
                    // The first generated edge gets "if". A later edge gets "else if" when a
                    // non-loop edge precedes it, and a fresh "if" otherwise. Each opens a brace
                    // and raises the depth, and GenerujKodKoniecHrany_DecisionNode closes it.
                    Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                    indentacia++;
                }
            }
            else
            {
                // A loop edge guarded by else is reported and opens nothing, so no loop marker is
                // set.
                if (elseSplnene == true)
                {
                    Vystup.ZobrazChybovyRetazec("Cyklus zacinajuci hranou s id(" + hrana.VratId() + ") nesmie mat podmienku else");
                    return;
                }

                //vetvenie hrany pri cykle sa naèíta iba ak neles na hranách cyklu (jeho spätnou vazbou) niè nezmenil do podmienky cyklu
                hranaZKtorejJeGenerovanyCyklus = hrana;

                // The guard text becomes the while condition unchanged. The edge is recorded
                // first, so the nested edges of this loop take the ordinary branching path.
                Vystup.ZobrazRetazec(VratIndentaciu() + "while (" + hrana.VratPodmienku() + ")", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                indentacia++;

                //vynulovanie uzlov na cykle (iba raz)
                if (((hrana as ControlFlow).VratNulovanyCyklus()) == false)
                {
                    // Runs once per loop edge, guarded by the flag on the ControlFlow. It calls
                    // ad.VynulujUzol for every node in zoznamUzlovNaCykle except the one at index
                    // 0.
                    for (int i = 1; i < (hrana as ControlFlow).zoznamUzlovNaCykle.Count; i++)
                    {
                        ad.VynulujUzol((hrana as ControlFlow).zoznamUzlovNaCykle[i]);
                    }
                    (hrana as ControlFlow).NastavNulovanyCyklus(true);
                }

            }
        }

        /// <summary>
        /// A brace is closed exactly when the start handler opened one. That is every guarded edge
        /// except an else edge directly after a loop edge on a two-way decision; a guard-less edge
        /// closes nothing here.
        /// </summary>
        public void GenerujKodKoniecHrany_DecisionNode(Element element, ActivityEdge hrana)
        {
            DecisionNode dn = element as DecisionNode;
            if (hrana.VratPodmienku() != null)
            {
                bool elseSplnene = hrana.VratPodmienku().Equals("else", StringComparison.OrdinalIgnoreCase);
                bool predchadzajucaHranaNaCykle = dn.VratPredchadzajucuHranu(hrana) != null && dn.VratPredchadzajucuHranu(hrana).LeziNaCykle();
                bool dveVetvy = (dn.outgoing.Count == 2);
                if (elseSplnene == false || predchadzajucaHranaNaCykle == false || dveVetvy == false)
                {
                    indentacia--;
                    Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                }
                // Comparing by id clears the loop marker only when the loop edge's own body ends,
                // not when a nested branch ends.
                if (hranaZKtorejJeGenerovanyCyklus != null && hranaZKtorejJeGenerovanyCyklus.VratId() == hrana.VratId())
                {
                    //pri cykle sa naèíta hrana a po vygenerovaní tela cyklu je potrebné vymaza túto hranu
                    hranaZKtorejJeGenerovanyCyklus = null;
                }
            }
        }

        /// <summary>
        /// Only validates; a fork with more than one input is reported.
        /// </summary>
        public void GenerujKodZaciatok_ForkNode(Element element)
        {
            ForkNode fn = element as ForkNode;
            if (fn.incoming.Count > 1)
                Vystup.ZobrazChybovyRetazec("Fork node s id(" + fn.VratId() + ") nesmie obsahovat viac ako jeden vstup");
        }

        /// <summary>
        /// Each fork branch opens a delegate body for a new Thread named uniquely from "thread",
        /// and both dictionaries record it. The body stays open until the edge-end handler or the
        /// matching JoinNode closes it.
        /// </summary>
        public void GenerujKodZaciatokHrany_ForkNode(Element element, ActivityEdge hrana)
        {
            String premennaDelegate = "";

            //nové vlákno Thread
            premennaDelegate = Nazvy.VygenerujJednoznacnyNazov("thread");
            vlakna[hrana] = premennaDelegate;
            vlaknaGenerovanie[hrana] = premennaDelegate;
            Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("Thread {0} = new Thread(delegate()", premennaDelegate), cielovySubor);  //vytvor Thread
            Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
            indentacia++;
        }

        public void GenerujKodKoniecHrany_ForkNode(Element element, ActivityEdge hrana)
        {
            // Closes the delegate and starts the thread only if it is still open. Removing the
            // entry first keeps a later JoinNode from closing it again.
            if (vlaknaGenerovanie.ContainsKey(hrana))
            {
                vlaknaGenerovanie.Remove(hrana);
                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + ");", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0}.Start();", vlakna[hrana]), cielovySubor);
            }
        }

        public void GenerujKodKoniec_ForkNode(Element element)
        {
        }

        /// <summary>
        /// Ends a fork. It requires exactly one output and an id for the matching ForkNode, closes
        /// and starts any branch threads of that fork that are still open, then waits on all of
        /// them.
        /// </summary>
        public void GenerujKodZaciatok_JoinNode(Element element)
        {
            JoinNode jn = element as JoinNode;
            if (jn.outgoing.Count > 1)
            {
                Vystup.ZobrazChybovyRetazec("JoinNode s id(" + jn.VratId() + ") nesmie obsahovat viac ako jeden vystup");
                return;
            }

            //uzákni prácu ForkNode - pocaká na jeho vlákna
            if (jn.VratOdpovedajuciFork() == "")
            {
                Vystup.ZobrazChybovyRetazec("JoinNode s id(" + jn.VratId() + ") nema odpovedajuci ForkNode");
            }
            else
            {
                // The matching fork is looked up by the id string that the JoinNode stores.
                ForkNode fn = (ForkNode)ad.NajdiElement(jn.VratOdpovedajuciFork());
                //začiatok generovania
                List<ActivityEdge> odstranHrany = new List<ActivityEdge>();
                // Edges to drop are collected in a separate list, because removing from a
                // Dictionary while enumerating its Keys throws InvalidOperationException.
                foreach (ActivityEdge edge in vlaknaGenerovanie.Keys)
                {
                    if (fn.outgoing.Contains(edge))
                    {
                        indentacia--;
                        Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                        Vystup.ZobrazRetazec(VratIndentaciu() + ");", cielovySubor);
                        Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0}.Start();", vlaknaGenerovanie[edge]), cielovySubor);
                        odstranHrany.Add(edge);
                    }
                }
                foreach (ActivityEdge h in odstranHrany)
                {
                    vlaknaGenerovanie.Remove(h);
                }

                //join
                foreach (ActivityEdge ed in fn.outgoing)
                {
                    // Join() is written for every fork branch that received a thread, including
                    // those already closed earlier. For example, branches using thread1 and
                    // thread2 give thread1.Join() and thread2.Join().
                    if (this.vlakna.ContainsKey(ed))
                        Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0}.Join();", vlakna[ed]), cielovySubor);
                }
            }
        }

        public void GenerujKodZaciatokHrany_JoinNode(Element element, ActivityEdge hrana)
        {
        }

        public void GenerujKodZaciatok_InterruptibleActivityRegion(Element element)
        {
            InterruptibleActivityRegion iar = element as InterruptibleActivityRegion;

            // A try block is opened only when the region contains a call that raises an exception,
            // and the end handler applies the same test before closing it.
            if (iar.ObsahujeVolanieVynimky())
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "try{", cielovySubor);
                indentacia++;
            }
        }

        public void GenerujKodKoniec_InterruptibleActivityRegion(Element element)
        {
            InterruptibleActivityRegion iar = element as InterruptibleActivityRegion;

            if (iar.ObsahujeVolanieVynimky())
            {
                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
            }

            // Each SignalEvent trigger of an AcceptEventAction connected by an interrupting edge
            // gets a catch for the signal name, for example "catch (Stop e)". Its body is
            // generated from the first outgoing edge's target, and the locally visited nodes are
            // then reset.
            foreach (AcceptEventAction aea in iar.VratInterruptingAcceptEventActions())
            {
                if (aea.JeNapojenaNaInterruptingEdge())
                {
                    foreach (Element t in aea.VratTriggers())
                    {
                        if (t is SignalEvent)
                        {
                            Vystup.ZobrazRetazec(VratIndentaciu() + "catch (" + (t as SignalEvent).VratSignalName() + " e)", cielovySubor);
                            Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                            indentacia++;

                            if (aea.outgoing.Count > 0)
                            {
                                ad.Generuj(aea.outgoing[0].VratTarget(), true, null);
                            }

                            ad.VynulujLokalnePrejdeneUzly();

                            indentacia--;
                            Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
                        }
                    }
                }
            }
        }

        public void GenerujKodZaciatok_ExpansionRegion(Element element)
        {
            ExpansionRegion er = element as ExpansionRegion;

            // Only iterative regions with exactly one input collection are supported. Anything
            // else is reported and no code is written.
            if (er.VratMode() != ExpansionRegionMode.ITERATIVE)
            {
                Vystup.ZobrazChybovyRetazec("V danom module je mozne generovanie iba z Expansion regionu (Id = " + er.VratId() + ") pracujuceho v mode 'iterative'");
                return;
            }

            if (er.VratVstupneParametre().Count != 1)
            {
                Vystup.ZobrazChybovyRetazec("V danom module je mozne generovanie iba z Expansion regionu (Id = " + er.VratId() + ") majuceho prave jednu vstupnu postupnost");
                return;
            }

            ExpansionNode er_v = er.VratVstupneParametre()[0];
            // The element type of the generated foreach comes from the input node, defaulting to
            // Object.
            String er_v_typ = (er_v.VratTyp() == "") ? "Object" : er_v.VratTyp();

            String nazovERVstupuVstup = null;

            //ak ma hrany zo zdroja
            String zdrojovyTyp = "";
            Element zdrojovy = null;
            // Resolves the collection expression from the input node's ObjectFlow edges whose
            // source is an ExpansionNode. The source's owner is looked up as its behavior, then
            // its region, then its producing action. A predefined result or a non-behavior source
            // gives a plain name; a wrapper gives variable.node, for example "r.items". When
            // several edges match, the last one wins.
            if (er_v.incoming.Count > 0)
            {
                foreach (ActivityEdge edge in er_v.incoming)
                {
                    if (edge is ObjectFlow && edge.VratSource() is ExpansionNode)
                    {
                        zdrojovy = (edge.VratSource() as ExpansionNode).VratSpravanie();    //spráanie
                        if (zdrojovy == null)
                            zdrojovy = (edge.VratSource() as ExpansionNode).VratRegion();     //expansion region
                        if (zdrojovy == null)
                            zdrojovy = (edge.VratSource() as ExpansionNode).VratZdrojovuAkciu();    //akcia
                        if (Nazvy.JePreddefinovanyTyp(Nazvy.VratNazovVystupnejTriedy(zdrojovy)) || !(zdrojovy is Behavior))
                        {
                            if (zdrojovy is Behavior)
                                nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(zdrojovy);
                            else if (zdrojovy is Action)
                                nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(zdrojovy);
                            else
                                nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(edge.VratSource());
                        }
                        else
                            nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(zdrojovy) + "." + (edge.VratSource() as ExpansionNode).VratName();
                        // The collection type comes from the class registered for the source node
                        // and falls back to Object; List<> is added either way. For example, an
                        // empty name gives List<Object>.
                        zdrojovyTyp = Nazvy.VratNazovVystupnejTriedy(edge.VratSource());
                    }
                }
            }
            if (zdrojovyTyp == "")
                zdrojovyTyp = "Object";
            zdrojovyTyp = "List<" + zdrojovyTyp + ">";
            // Without a resolvable source collection the error is reported and the region produces
            // no code.
            if (nazovERVstupuVstup == null)
            {
                Vystup.ZobrazChybovyRetazec("Na vstupe Expansion regionu s id(" + er.VratId() + ") nie je ziadna mnozina prvkov");
                return;
            }

            //pomocná triedna premenná - mnozina vstupných prvkov
            String pomocnaTrPremennaElement = Nazvy.VygenerujJednoznacnyNazov("Prvok_");
            // Registering the loop variable under the input node lets inner handlers refer to the
            // current element. The CallBehaviorAction branch for region sources reads it this way.
            Nazvy.PridajNazovVystupnehoObjektu(pomocnaTrPremennaElement, er_v);
            Nazvy.PridajNazovVystupnejTriedy(zdrojovyTyp, er_v);

            //pri vstupnom parametri expansion regionu sa vôbec negeneruje kód

            //premenné pre výstupné parametre (ich definovanie pred vstupným foreach)
            foreach (ObjectNode er_vyst in er.VratVystupneParametre())
            {
                // Output names and types are registered even when an error is reported. Valid
                // ExpansionNode outputs are declared as empty lists before the loop so they are
                // still in scope after it, for example "List<int> squares = new List<int>();".
                String er_vyst_typ = (er_vyst.VratTyp() == "") ? "Object" : er_vyst.VratTyp();
                String er_vyst_nazov = er_vyst.VratName();

                Nazvy.PridajNazovVystupnehoObjektu(er_vyst_nazov, er_vyst);
                Nazvy.PridajNazovVystupnejTriedy(er_vyst_typ, er_vyst);

                if (er_vyst_nazov == "")
                {
                    Vystup.ZobrazChybovyRetazec("Vystupny parameter s id(" + er_vyst.VratId() + ") Expansion regionu musi mat zadany nazov");
                }
                else if ((er_vyst is ExpansionNode) == false)
                {
                    Vystup.ZobrazChybovyRetazec("Vystupny parameter s id(" + er_vyst.VratId() + ") Expansion regionu musi byt typu ExpansionNode");
                }
                else
                    Vystup.ZobrazRetazec(VratIndentaciu() + "List<" + er_vyst_typ + "> " + er_vyst_nazov + " = new List<" + er_vyst_typ + ">();", cielovySubor);
            }

            //prechádzanie po celej mnozine

            Vystup.ZobrazRetazec(VratIndentaciu() + "foreach (" + er_v_typ + " " + pomocnaTrPremennaElement + " in " + nazovERVstupuVstup + ")", cielovySubor);
            // The loop variable uses the input node's element type and the generated unique name,
            // and iterates the resolved collection.
            Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
            indentacia++;

            //pri generovaní obsahu cyklu expansion regionu sa generujú jeho predchádzajúce uzly
            foreach (ObjectNode er_vst in er.VratVstupneParametre())
            {
                foreach (ActivityEdge edge in er_vst.outgoing)
                {
                    // For each edge leaving an input node, a target that is not a region output
                    // causes code to be generated inside the loop body. That code is the owning
                    // behavior's call, the nested region, the pin's source action, or the action
                    // itself. Edges that go straight to an output are handled by the next loop
                    // instead.
                    Element arg = edge.VratTarget();
                    bool jeVystup = false;
                    foreach (ExpansionNode ern in er.VratVystupneParametre())
                    {
                        if (arg.VratId() == ern.VratId())
                            jeVystup = true;
                    }
                    if (!jeVystup)
                    {
                        //generovanie spráaní iba ak nie je nevygenerované
                        if (arg is ActivityParameterNode)
                        {
                            if ((arg as ActivityParameterNode).VratSpravanie() != null)
                            {
                                ad.Generuj((arg as ActivityParameterNode).VratSpravanie().VratCallBehaviorAction(), false, null);
                            }
                        }
                        else if (arg is ExpansionNode)
                        {
                            if ((arg as ExpansionNode).VratSpravanie() != null)
                            {
                                ad.Generuj((arg as ExpansionNode).VratSpravanie().VratCallBehaviorAction(), false, null);
                            }
                            else if ((arg as ExpansionNode).VratRegion() != null)
                            {
                                ad.Generuj((arg as ExpansionNode).VratRegion(), false, null);
                            }
                        }
                        else if (arg is InputPin)
                        {
                            if ((arg as InputPin).VratZdrojovuAkciu() != null)
                                ad.Generuj((arg as InputPin).VratZdrojovuAkciu(), false, null);
                        }
                        else if (arg is Action)
                        {
                            //pozmenená metóda Generuj bez parametra CallBehaviorAction z dôvodu spráneho generovania vstupných a výstupných podmienok
                            ad.Generuj(arg, false, null);
                        }
                    }
                }
            }

            //priradenie hodnôt zo strukturovanej množiny do každej hodnoty s vlastnou množinou
            foreach (ObjectNode er_vyst in er.VratVystupneParametre())
            {
                String er_vyst_nazov = er_vyst.VratName();
                nazovERVstupuVstup = null;
                // An output with more than one incoming edge is reported. A single edge from an
                // ActivityParameterNode appends that behavior's result or field to the output
                // list. An edge from the region's own input appends the current element unchanged.
                // An edge from any other ExpansionNode only runs the ObjectFlow checks.
                if (er_vyst.incoming.Count > 1)
                {
                    Vystup.ZobrazChybovyRetazec("Vystupny parameter s id(" + er_vyst.VratId() + ") moze prijimat iba jeden datovy vstup");
                }
                else
                {
                    foreach (ActivityEdge edge in er_vyst.incoming)
                    {
                        if (edge is ObjectFlow && edge.VratSource() is ActivityParameterNode)
                        {
                            Element zdrojoveSpravanie = (edge.VratSource() as ActivityParameterNode).VratSpravanie();
                            if (zdrojoveSpravanie != null)
                            {
                                if (Nazvy.JePreddefinovanyTyp(Nazvy.VratNazovVystupnejTriedy(zdrojoveSpravanie)))
                                {
                                    nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(zdrojoveSpravanie);
                                }
                                else
                                    nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(zdrojoveSpravanie) + "." + (edge.VratSource() as ActivityParameterNode).VratName();
                                Vystup.ZobrazRetazec(VratIndentaciu() + er_vyst_nazov + ".Add(" + nazovERVstupuVstup + ");", cielovySubor);
                            }
                        }
                        else if (edge is ObjectFlow && edge.VratSource() is ExpansionNode)
                        {
                            bool jeVstupRegionu = false;
                            foreach (ExpansionNode ern in er.VratVstupneParametre())
                            {
                                if (ern.VratId() == edge.VratSource().VratId())
                                    jeVstupRegionu = true;
                            }
                            if (jeVstupRegionu)
                            {
                                nazovERVstupuVstup = Nazvy.VratNazovVystupnehoObjektu(edge.VratSource());
                                Vystup.ZobrazRetazec(VratIndentaciu() + er_vyst_nazov + ".Add(" + nazovERVstupuVstup + ");", cielovySubor);
                            }
                            else
                                //nie je to jedinmý prípad - a tak je nutné vyvola generovanie odtia aj týmto smepom - GenerujKodHrana_ObjectFlow(edge);
                                GenerujKodHrana_ObjectFlow(edge);
                        }
                    }
                }
            }

            // Closes the foreach opened above and restores the depth.
            indentacia--;
            Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
        }

        public void GenerujKodZaciatok_CreateObjectAction(Element element)
        {
            CreateObjectAction coa = element as CreateObjectAction;

            // Without a result pin nothing is declared and an error is reported.
            if (coa.VratResult() != null)
            {
                String objTyp = coa.VratResult().VratTyp();
                String objNazov = coa.VratResult().VratName();

                // An untyped result becomes Object, and an unnamed one gets a unique name built
                // from "lokalnaPremenna".
                if (objTyp == null || objTyp.Equals(""))
                {
                    objTyp = "Object";
                }
                if (objNazov == null || objNazov.Equals(""))
                {
                    objNazov = Nazvy.VygenerujJednoznacnyNazov("lokalnaPremenna");
                }

                //ošetrenie generovania , defaultnej hodnoty
                String defHodnota = "";
                // Default values: String starts as "" and int starts as 0. Other types use new
                // T(). A collection result becomes List<T> and is always created with new, because
                // the List wrapping comes before the default is chosen.
                if (coa.VratResult() is ExpansionNode)
                    objTyp = String.Format("List<{0}>", objTyp);

                if (objTyp == "String")
                    defHodnota = "\"\"";
                if (objTyp == "int")
                    defHodnota = "0";

                if (defHodnota == "")
                    Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0} {1} = new {0}();", objTyp, objNazov), cielovySubor);
                else
                    Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0} {1} = {2};", objTyp, objNazov, defHodnota), cielovySubor);
                // The type and name are registered after the declaration. Read, write and add
                // actions later resolve the variable through an OutputPin whose source action is
                // this one.
                Nazvy.PridajNazovVystupnejTriedy(objTyp, coa);
                Nazvy.PridajNazovVystupnehoObjektu(objNazov, coa);
            }
            else
                Vystup.ZobrazChybovyRetazec("CreateObjectAction s id(" + coa.VratId() + ") musi obsahovat vystupny pin");
        }

        public void GenerujKodZaciatok_AddVariableValueAction(Element element)
        {
            AddVariableValueAction avva = element as AddVariableValueAction;

            if (avva.VratValue() == null)
                Vystup.ZobrazChybovyRetazec("AddVariableValueAction s id(" + avva.VratId() + ") musi obsahovat vstupny pin");

            // ReplaceAll selects plain assignment; otherwise "+=" is used. For example, variable
            // counter with default value 1 gives "counter += 1;".
            String priradit = (avva.IsReplaceAll()) ? "=" : "+=";
            bool variable = false;
            foreach (ActivityEdge edge in avva.incoming)
            {
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is OutputPin)
                {
                    variable = true;
                    String premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as OutputPin).VratZdrojovuAkciu());
                    InputPin value = avva.VratValue();
                    if (value != null)
                    {
                        // A value pin without edges uses its default value text verbatim. A pin
                        // fed by one edge must be fed by an InstanceSpecification, which is
                        // declared on first use with "instance_" as the fallback name. Its
                        // attribute assignments are written on every use, and then the instance is
                        // assigned or added.
                        if (value.incoming.Count == 0)
                        {
                            if (value.VratDefaultValue() != null)
                            {
                                Vystup.ZobrazRetazec(VratIndentaciu() + premenna + " " + priradit + " " + value.VratDefaultValue() + ";", cielovySubor);
                            }
                            else
                            {
                                Vystup.ZobrazChybovyRetazec("..");
                                Vystup.ZobrazChybovyRetazec(String.Format("Vstupny pin AddVariableValueAction s id({0}) musi mat definovanu priradzovanu hodnotu", avva.VratId()));
                            }
                        }
                        else if (value.incoming.Count == 1)
                        {
                            if (value.incoming[0].VratSource() is InstanceSpecification)
                            {
                                InstanceSpecification inst = value.incoming[0].VratSource() as InstanceSpecification;
                                string inst_name = String.IsNullOrEmpty(inst.VratName()) ? "instance_" : inst.VratName();
                                if (String.IsNullOrEmpty(Nazvy.VratNazovVystupnehoObjektu(inst)) == true)
                                {
                                    Nazvy.PridajNazovVystupnehoObjektu(inst_name, inst);
                                    String inst_typ = String.IsNullOrEmpty(inst.VratTyp()) ? "Object" : inst.VratTyp();
                                    Nazvy.PridajNazovVystupnejTriedy(inst_typ, inst);
                                    Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{1} {0} = new {1}();", inst_name, inst_typ), cielovySubor);
                                }
                                GenerujKodZaciatok_InstanceSpecification(value.incoming[0].VratSource());
                                Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0} {2} {1};", premenna, inst_name, priradit), cielovySubor);
                            }
                            else
                                Vystup.ZobrazChybovyRetazec(String.Format("Vstupny pin AddVariableValueAction s id({0}) moze mat definovanu priradzovanu hodnotu jedine prostrednictvom objektu InstanceSpecification alebo prostredictvom zadanej defaultnej hodnoty", avva.VratId()));
                        }
                        else
                            Vystup.ZobrazChybovyRetazec(String.Format("Vstupny pin AddVariableValueAction s id({0}) moze mat definovanu len jednu priradzovanu hodnotu", avva.VratId()));
                    }
                }
                // For an ActivityParameterNode source, the variable is the owning behavior's
                // result. A behavior without exactly one output targets the field named after the
                // node, for example "r.b = 5;".
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is ActivityParameterNode)
                {
                    variable = true;
                    Behavior spr = (edge.VratSource() as ActivityParameterNode).VratSpravanie();
                    ActivityParameterNode ap = edge.VratSource() as ActivityParameterNode;
                    if (spr != null)
                    {
                        String premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as ActivityParameterNode).VratSpravanie());
                        InputPin value = avva.VratValue();
                        if (value != null)
                        {
                            if (spr.VratVystupneParametre().Count == 1)
                                Vystup.ZobrazRetazec(VratIndentaciu() + premenna + " " + priradit + " " + value.VratDefaultValue() + ";", cielovySubor);
                            else
                                Vystup.ZobrazRetazec(VratIndentaciu() + premenna + "." + ap.VratName() + " " + priradit + " " + value.VratDefaultValue() + ";", cielovySubor);
                        }
                    }
                }
                // For an ExpansionNode source, the variable is the name registered for the node
                // itself. Region-owned nodes are reported as read-only instead of being written.
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is ExpansionNode)
                {
                    variable = true;
                    Element zdroj = (edge.VratSource() as ExpansionNode).VratSpravanie();
                    if (zdroj == null)
                        zdroj = (edge.VratSource() as ExpansionNode).VratRegion();
                    ExpansionNode en = edge.VratSource() as ExpansionNode;
                    if (zdroj != null)
                    {
                        String premenna = Nazvy.VratNazovVystupnehoObjektu(edge.VratSource());
                        InputPin value = avva.VratValue();
                        if (value != null)
                        {
                            if (zdroj is Behavior)
                            {
                                if ((zdroj as Behavior).VratVystupneParametre().Count == 1)
                                    Vystup.ZobrazRetazec(VratIndentaciu() + premenna + " " + priradit + " " + value.VratDefaultValue() + ";", cielovySubor);
                                else
                                    Vystup.ZobrazRetazec(VratIndentaciu() + premenna + "." + en.VratName() + " " + priradit + " " + value.VratDefaultValue() + ";", cielovySubor);
                            }
                            else if (zdroj is ExpansionRegion)
                                Vystup.ZobrazChybovyRetazec(String.Format("ExpansionNode s id({0}) je iba na citanie", zdroj.VratId()));
                        }
                    }
                }
            }
            // The flag is set only by the three recognised source kinds. Without any of them the
            // missing variable is reported.
            if (variable == false)
                Vystup.ZobrazChybovyRetazec("AddVariableValueAction s id(" + avva.VratId() + ") nema definovanu premennu");
        }

        public void GenerujKodZaciatok_WriteVariableAction(Element element)
        {
            WriteVariableAction wva = element as WriteVariableAction;

            if (wva.VratValue() == null)
            {
                Vystup.ZobrazChybovyRetazec("WriteVariableAction s id(" + wva.VratId() + ") musi obsahovat vstupny pin");
                return;
            }

            String premenna = null;

            // Resolves the printed variable from the value pin's incoming ObjectFlows: an
            // OutputPin source uses its action's variable, a behavior parameter may add ".name",
            // and a region ExpansionNode uses its own name. The last matching edge wins.
            foreach (ActivityEdge edge in wva.VratValue().incoming)
            {
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is OutputPin)
                {
                    premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as OutputPin).VratZdrojovuAkciu());
                }
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is ActivityParameterNode)
                {
                    Behavior spr = (edge.VratSource() as ActivityParameterNode).VratSpravanie();
                    ActivityParameterNode ap = edge.VratSource() as ActivityParameterNode;
                    if (spr != null)
                    {
                        premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as ActivityParameterNode).VratSpravanie());
                        if (spr.VratVystupneParametre().Count != 1)
                            premenna = premenna + "." + ap.VratName();
                    }
                }
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is ExpansionNode && (edge.VratSource() as ExpansionNode).VratRegion() != null)
                {
                    premenna = Nazvy.VratNazovVystupnehoObjektu(edge.VratSource());
                }
            }
            // Writes the resolved expression to the console, for example
            // "Console.WriteLine(r.total);". Without one an error is reported.
            if (premenna != null)
                Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("Console.WriteLine({0});", premenna), cielovySubor);
            else
            {
                Vystup.ZobrazChybovyRetazec("WriteVariableAction s id(" + wva.VratId() + ") nema definovanu premennu");
            }
        }

        public void GenerujKodZaciatok_ReadVariableAction(Element element)
        {
            ReadVariableAction rva = element as ReadVariableAction;

            if (rva.VratValue() == null)
            {
                Vystup.ZobrazChybovyRetazec("ReadVariableAction s id(" + rva.VratId() + ") musi obsahovat vstupny pin");
                return;
            }

            String premenna = null;
            String typPremennej = null;

            // The variable and its type come from an OutputPin's source action (its registered
            // class) or from an ActivityParameterNode (its own type). ExpansionNode sources are
            // not considered.
            foreach (ActivityEdge edge in rva.VratValue().incoming)
            {
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is OutputPin)
                {
                    premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as OutputPin).VratZdrojovuAkciu());
                    typPremennej = Nazvy.VratNazovVystupnejTriedy((edge.VratSource() as OutputPin).VratZdrojovuAkciu());
                }
                if (edge is ObjectFlow && edge.VratSource() != null && edge.VratSource() is ActivityParameterNode)
                {
                    Behavior spr = (edge.VratSource() as ActivityParameterNode).VratSpravanie();
                    ActivityParameterNode ap = edge.VratSource() as ActivityParameterNode;
                    if (spr != null)
                    {
                        premenna = Nazvy.VratNazovVystupnehoObjektu((edge.VratSource() as ActivityParameterNode).VratSpravanie());
                        typPremennej = ap.VratTyp();
                        if (spr.VratVystupneParametre().Count != 1)
                            premenna = premenna + "." + ap.VratName();
                    }
                }
            }
            if (premenna != null)
            {
                if (typPremennej != null)
                {
                    // Only int, String, Boolean and bool are accepted, compared without regard to
                    // case. String takes the console line directly; the others use Type.Parse with
                    // the type text as written, for example "count =
                    // int.Parse(Console.ReadLine());".
                    if (typPremennej.Equals("int", StringComparison.OrdinalIgnoreCase) || typPremennej.Equals("String", StringComparison.OrdinalIgnoreCase) || typPremennej.Equals("Boolean", StringComparison.OrdinalIgnoreCase) || typPremennej.Equals("bool", StringComparison.OrdinalIgnoreCase))
                    {
                        //ošetrenie pre načítanie reazca (reazec sa nekovertuje pomocou paras ale iba pomocou console.readline()
                        if (typPremennej.Equals("String", StringComparison.OrdinalIgnoreCase))
                            Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0} = Console.ReadLine();", premenna), cielovySubor);
                        else
                            Vystup.ZobrazRetazec(VratIndentaciu() + String.Format("{0} = {1}.Parse(Console.ReadLine());", premenna, typPremennej), cielovySubor);
                        return;
                    }
                }

                // A resolved variable of any other type, or of unknown type, is reported as
                // unreadable.
                Vystup.ZobrazChybovyRetazec("ReadVariableAction s id(" + rva.VratId() + ") nie je mozne pouzit na nacitanie objektu typu \"" + (typPremennej == null ? "" : typPremennej) + "\" zo vstupu");
                return;
            }
            else
            {
                Vystup.ZobrazChybovyRetazec("ReadVariableAction s id(" + rva.VratId() + ") nema definovanu premennu");
            }
        }

        public void GenerujKodZaciatok_AcceptEventAction(Element element)
        {
            AcceptEventAction aea = element as AcceptEventAction;

            bool maInstanciu = false;
            InstanceSpecification instSpecObj = null;
            String premennaDoKtorejNacitam = "";

            // Only the first incoming edge from an InstanceSpecification is used. Its variable is
            // declared without initialisation under a unique name and then receives the message
            // body.
            if (aea.incoming.Count > 0)
            {
                foreach (ActivityEdge edge in aea.incoming)
                {
                    if (edge.VratSource() is InstanceSpecification)
                    {
                        maInstanciu = true;
                        instSpecObj = edge.VratSource() as InstanceSpecification;
                        break;
                    }
                }
            }
            if (maInstanciu)
            {
                premennaDoKtorejNacitam = Nazvy.VygenerujJednoznacnyNazov("");
                Nazvy.PridajNazovVystupnehoObjektu(premennaDoKtorejNacitam, instSpecObj);
                Vystup.ZobrazRetazec(VratIndentaciu() + instSpecObj.VratTyp() + " " + premennaDoKtorejNacitam + ";", cielovySubor);
            }

            // Only the first trigger is read, as a SignalEvent. The generated code checks that the
            // private queue named after the signal exists, then calls Receive, which blocks until
            // a message arrives. When there is an instance, the message body is cast to its type
            // with as.
            if (aea.VratTriggers().Count > 0)
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "if (MessageQueue.Exists(@\".\\Private$\\" + (aea.VratTriggers()[0] as SignalEvent).VratSignalName() + "\"))", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                indentacia++;

                Vystup.ZobrazRetazec(VratIndentaciu() + "MessageQueue queue = new MessageQueue(@\".\\Private$\\" + (aea.VratTriggers()[0] as SignalEvent).VratSignalName() + "\");", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + "Message msg = queue.Receive();", cielovySubor);
                if (maInstanciu)
                    Vystup.ZobrazRetazec(VratIndentaciu() + premennaDoKtorejNacitam + " = msg.Body as " + instSpecObj.VratTyp() + ";", cielovySubor);

                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);
            }
        }

        public void GenerujKodZaciatok_SendSignalAction(Element element)
        {
            SendSignalAction ssa = element as SendSignalAction;

            bool maInstanciu = false;
            InstanceSpecification instSpecObj = null;
            String premennaKtoruOdosielam = "";

            // Only the first outgoing edge to an InstanceSpecification is used. The instance is
            // declared under its own name and initialised from its attribute values before it is
            // sent.
            if (ssa.outgoing.Count > 0)
            {
                foreach (ActivityEdge edge in ssa.outgoing)
                {
                    if (edge.VratTarget() is InstanceSpecification)
                    {
                        maInstanciu = true;
                        instSpecObj = edge.VratTarget() as InstanceSpecification;
                        break;
                    }
                }
            }
            if (maInstanciu)
            {
                premennaKtoruOdosielam = instSpecObj.VratName();
                Nazvy.PridajNazovVystupnehoObjektu(premennaKtoruOdosielam, instSpecObj);
                Vystup.ZobrazRetazec(VratIndentaciu() + instSpecObj.VratTyp() + " " + premennaKtoruOdosielam + " = new " + instSpecObj.VratTyp() + "();", cielovySubor);
                GenerujKodZaciatok_InstanceSpecification(instSpecObj);
            }

            // The generated code creates the private queue named after the signal when it is
            // missing, then sends either the instance or the signal name as a string, for example
            // queue.Send("Done").
            if (ssa.VratSignal() != null)
            {
                String signalName = ssa.VratSignal().VratName();
                Vystup.ZobrazRetazec(VratIndentaciu() + "if (!MessageQueue.Exists(@\".\\Private$\\" + signalName + "\"))", cielovySubor);
                Vystup.ZobrazRetazec(VratIndentaciu() + "{", cielovySubor);
                indentacia++;
                Vystup.ZobrazRetazec(VratIndentaciu() + "MessageQueue.Create(@\".\\Private$\\" + signalName + "\");", cielovySubor);
                indentacia--;
                Vystup.ZobrazRetazec(VratIndentaciu() + "}", cielovySubor);

                Vystup.ZobrazRetazec(VratIndentaciu() + "MessageQueue queue = new MessageQueue(@\".\\Private$\\" + signalName + "\");", cielovySubor);
                if (maInstanciu)
                    Vystup.ZobrazRetazec(VratIndentaciu() + "queue.Send(" + premennaKtoruOdosielam + ");", cielovySubor);
                else
                    Vystup.ZobrazRetazec(VratIndentaciu() + "queue.Send(\"" + signalName + "\");", cielovySubor);
            }
        }

        public void GenerujKodZaciatok_InitialNode(Element element)
        {
            InitialNode sp = element as InitialNode;

            // Initial and final nodes only add their name as a comment line, and only when the
            // name is non-empty.
            if (sp.VratName() != null && sp.VratName() != "")
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "// " + sp.VratName(), cielovySubor);
            }
        }

        public void GenerujKodZaciatok_ActivityFinalNode(Element element)
        {
            ActivityFinalNode kp = element as ActivityFinalNode;
            if (kp.VratName() != null && kp.VratName() != "")
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "// " + kp.VratName(), cielovySubor);
            }
        }

        public void GenerujKodZaciatok_FlowFinalNode(Element element)
        {
            FlowFinalNode ftp = element as FlowFinalNode;
            if (ftp.VratName() != null && ftp.VratName() != "")
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "// " + ftp.VratName(), cielovySubor);
            }
        }

        public void GenerujKodHrana_ControlFlow(ActivityEdge hrana)
        {
            ControlFlow cf = hrana as ControlFlow;
            // Only a null name is skipped, so an empty name still writes a bare comment marker.
            if (cf.VratNazov() != null)
            {
                Vystup.ZobrazRetazec(VratIndentaciu() + "// " + cf.VratNazov(), cielovySubor);
            }
        }

        public void GenerujKodHrana_ObjectFlow(ActivityEdge hrana)
        {
            ObjectFlow of = hrana as ObjectFlow;

            ObjectNode zdroj = null;
            ObjectNode ciel = null;

            if (hrana.VratSource() != null && hrana.VratSource() is ObjectNode)
                zdroj = hrana.VratSource() as ObjectNode;
            if (hrana.VratTarget() != null && hrana.VratTarget() is ObjectNode)
                ciel = hrana.VratTarget() as ObjectNode;

            // A type mismatch is reported only when both ends have non-empty types that differ, so
            // untyped ends count as compatible. The edge is still processed.
            if (zdroj != null && ciel != null && zdroj.VratTyp() != null && ciel.VratTyp() != null && zdroj.VratTyp() != "" && ciel.VratTyp() != "" && zdroj.VratTyp() != ciel.VratTyp())
                Vystup.ZobrazChybovyRetazec("Typ vstupneho a vystupneho parametra su rozne (" + ((zdroj.VratTyp() == null || zdroj.VratTyp().Equals("")) ? "Object" : zdroj.VratTyp()) + " a " + ((ciel.VratTyp() == null || ciel.VratTyp().Equals("")) ? "Object" : ciel.VratTyp()) + "). Hrana s id(" + hrana.VratId() + ")");

            // Reports passing data between an ExpansionNode and a non-expansion node in two
            // situations. One is when exactly one end is an ExpansionNode and both ends belong to
            // behaviors. The other is when an output ExpansionNode with no behavior feeds a node
            // that has one. Collection ends are shown as List<T> in the message.
            if ((((zdroj is ExpansionNode && (ciel is ExpansionNode) == false) || ((zdroj is ExpansionNode) == false && ciel is ExpansionNode)) && zdroj.VratSpravanie() != null && ciel.VratSpravanie() != null)
                || (zdroj is ExpansionNode && (ciel is ExpansionNode) == false && zdroj.VratSpravanie() == null && ciel.VratSpravanie() != null && (zdroj as ExpansionNode).JeVstupny() == false)
                || (zdroj is ExpansionNode && (ciel is ExpansionNode) == false && zdroj.VratSpravanie() == null && ciel.VratSpravanie() == null && (zdroj as ExpansionNode).JeVstupny() == false && (ciel as ExpansionNode)?.JeVstupny() == false)
                || (zdroj is ExpansionNode && (ciel is ExpansionNode) == false && zdroj.VratSpravanie() == null && ciel.VratSpravanie() == null && (zdroj as ExpansionNode).JeVstupny() && (ciel as ExpansionNode)?.JeVstupny() == true)
                )
            {
                String ztypPar = "";
                String ctypPar = "";
                ztypPar = (zdroj.VratTyp() == null || zdroj.VratTyp().Equals("")) ? "Object" : zdroj.VratTyp();
                if (zdroj is ExpansionNode)
                    ztypPar = "List<" + ztypPar + ">";
                ctypPar = (ciel.VratTyp() == null || ciel.VratTyp().Equals("")) ? "Object" : ciel.VratTyp();
                if (ciel is ExpansionNode)
                    ctypPar = "List<" + ctypPar + ">";
                Vystup.ZobrazChybovyRetazec("Nie je mozne predanie dat medzi ExpansionNode a ActivityParameterNode (" + ztypPar + " a " + ctypPar + "). Hrana s id(" + hrana.VratId() + ")");
            }

            // Between two ExpansionNodes, two cases are reported. One is a behavior-owned source
            // feeding an output node with no behavior. The other is an input node with no behavior
            // feeding a behavior-owned node. For example, the message might read "(List<int> a
            // List<Object>)".
            if (zdroj is ExpansionNode && ciel is ExpansionNode)
            {
                if ((zdroj.VratSpravanie() != null && ciel.VratSpravanie() == null && (ciel as ExpansionNode).JeVstupny() == false)
                    || (zdroj.VratSpravanie() == null && ciel.VratSpravanie() != null && (zdroj as ExpansionNode).JeVstupny()))
                {
                    String ztypPar = "";
                    String ctypPar = "";
                    ztypPar = (zdroj.VratTyp() == null || zdroj.VratTyp().Equals("")) ? "Object" : zdroj.VratTyp();
                    if (zdroj is ExpansionNode)
                        ztypPar = "List<" + ztypPar + ">";
                    ctypPar = (ciel.VratTyp() == null || ciel.VratTyp().Equals("")) ? "Object" : ciel.VratTyp();
                    if (ciel is ExpansionNode)
                        ctypPar = "List<" + ctypPar + ">";
                    Vystup.ZobrazChybovyRetazec("Nie je mozne predanie dat medzi ExpansionNode a ExpansionNode (" + ztypPar + " a " + ctypPar + "). Hrana s id(" + hrana.VratId() + ")");
                }
            }
            
            //ostalné komentáre
            if (of.VratNazov() != null)
                Vystup.ZobrazRetazec(VratIndentaciu() + "// " + of.VratNazov(), cielovySubor);
        }
    }
}
