/*
 * Finds the code-generation modules built into the running assembly, keeps their display names,
 * and drives one run that reads an XMI file into an ActivityDiagram and then hands code generation
 * to the chosen module. The one shared instance, obtained through VratInstanciu, scans the
 * assembly when it is created. VratModuly and VratNazvyModulov return two lists filled in the same
 * order, so an index into one names the same module in the other; that index is the modulId
 * SpracujXMIASpustiGenerovanie expects. NastavXMIsubor has to supply the file path before that
 * method runs. While reading, an Elementy object tracks which XMI elements enclose the current
 * node, so nested tags such as outgoing, type or guard reach their owner; after reading, the
 * diagram is linked and the module's methods are bound as delegates before GenerujKod.
 */
using DiplomovaPraca.PomocneTriedy;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media;
using System.Xml;

namespace DiplomovaPraca{
    /// <summary>
    /// Lazily created single instance: the constructor is private, so VratInstanciu is the only way
    /// to get an object, and the assembly scan and the name lookups run when that object is first
    /// built.
    /// </summary>
    class Moduly{
        /// <summary>
        /// Only types whose Namespace equals this string exactly are taken as modules. A type in a
        /// nested namespace such as DiplomovaPraca.PomocneTriedy has a different Namespace value
        /// and is skipped.
        /// </summary>
        private const string NAMESPACE = "DiplomovaPraca";

        /// <summary>
        /// Module types in the order the assembly scan met them. VratModuly returns this list
        /// object itself, so a caller that changes it also changes what
        /// SpracujXMIASpustiGenerovanie indexes with modulId.
        /// </summary>
        private List<Type> moduly;
        /// <summary>
        /// Display names aligned by index with moduly: entry i is VratNazov() of an instance of
        /// moduly[i]. A user interface can show these and pass the chosen index back as modulId.
        /// </summary>
        private List<string> nazvyModulov;
        private static Moduly instancia;

        /// <summary>
        /// Path or URL handed to XmlTextReader. It stays the empty string until NastavXMIsubor is
        /// called, so that call has to come before SpracujXMIASpustiGenerovanie.
        /// </summary>
        private string XMIsubor = "";


        /// <summary>
        /// The two steps run in a fixed order: the name list is built by walking moduly, so
        /// NajdiVsetkyModuly has to fill it first. If no module is found, both lists stay empty.
        /// </summary>
        private Moduly(){
            moduly = new List<Type>();
            nazvyModulov = new List<string>();

            NajdiVsetkyModuly();
            ZostavNazvyModulov();


        }

        /// <summary>
        /// Collects each type of this assembly that lies in NAMESPACE and implements IModul,
        /// matched by the interface's full name. GetInterface on the IModul interface type itself
        /// does not report IModul, so the interface is not collected as a module. GetTypes returns
        /// types in no guaranteed order, so the index of a module follows the order of this scan
        /// and not its name.
        /// </summary>
        private void NajdiVsetkyModuly(){

            // GetExecutingAssembly is the assembly that contains this class, so modules compiled
            // into other assemblies are not found.
            Assembly assembly = Assembly.GetExecutingAssembly();

            foreach (Type t in assembly.GetTypes()){
                if (t.Namespace == NAMESPACE){
                    if (t.GetInterface(typeof(IModul).FullName) != null){
                        moduly.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a temporary instance of each module only to ask for its name. A module type
        /// without a public parameterless constructor makes Activator.CreateInstance throw here
        /// while the Moduly constructor is still running; the static field is then never assigned,
        /// and the next VratInstanciu call scans again.
        /// </summary>
        private void ZostavNazvyModulov(){
            IModul modul;
            foreach (Type t in moduly){
                modul = (IModul)Activator.CreateInstance(t);
                nazvyModulov.Add(modul.VratNazov());
            }
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so callers share the module lists.
        /// </summary>
        public static Moduly VratInstanciu(){
            if (instancia == null){
                instancia = new Moduly();
            }
            return instancia;
        }

        /// <summary>
        /// Returns the live list, not a copy; its indices are the valid modulId values.
        /// </summary>
        public List<Type> VratModuly(){
            return moduly;
        }

        public List<string> VratNazvyModulov(){
            return nazvyModulov;
        }

        /// <summary>
        /// Only stores the path. The file is read later, when SpracujXMIASpustiGenerovanie builds
        /// its reader, so a wrong path is not detected here.
        /// </summary>
        public void NastavXMIsubor(string XMIsubor){
            this.XMIsubor = XMIsubor;
        }

        /// <summary>
        /// Works in three phases: one forward pass over the XMI that builds aktivitnyDiagram, then
        /// PrepojOdkazyNaObjekty and VypocitajCykly on the finished diagram, then binding the
        /// module's generator methods as delegates and calling GenerujKod. modulId indexes moduly,
        /// so it must lie between 0 and Count - 1; with three modules, a value of 3 makes the list
        /// indexer throw ArgumentOutOfRangeException before the first Read. Each call creates a new
        /// module instance, separate from the one used to obtain its name.
        /// </summary>
        public void SpracujXMIASpustiGenerovanie(int modulId){
            Vystup.ZobrazZnak('>', Brushes.White, Brushes.Black);
            Vystup.ZobrazRetazec(" Spracovanie XMI a zostavenie repository");
            
            // Elementy acts as the nesting stack for this pass. A non-empty start tag of a handled
            // name pushes an entry (a type marker, the model object, and for edges the edge as a
            // third argument), its end tag pops the entry, and nested tags inspect the top entry
            // to find their owner. Classes, attributes and slots also use a second, auxiliary
            // stack through VlozPomocnyElement and ZrusPoslednyPomocnyElement, with a null element
            // on the main stack.
            Elementy elementy = new Elementy();
            XmlTextReader citac = new XmlTextReader(XMIsubor);
            // A null resolver stops the reader from resolving external resources, such as a DTD or
            // external entities, that the file refers to.
            citac.XmlResolver = null;
            
            ActivityDiagram aktivitnyDiagram = new ActivityDiagram();
            Vystup.VynulujNastalaChyba();
            
            // The module is created before the loop because it sees every node while reading, and
            // this same instance later generates the code through the delegates bound after the
            // loop. Anything it gathers from the XMI is therefore still available during
            // generation.
            IModul instanciaModulu = (IModul)Activator.CreateInstance(moduly[modulId]);

            // Read moves forward one node at a time, including end tags and whitespace nodes. A
            // malformed file makes it throw, which leaves the method before any linking or
            // generation.
            while (citac.Read()){
                // The module receives this same reader, positioned on the current node, before the
                // built-in handlers below run. If the module advances the reader, those handlers
                // see the node it stopped on instead.
                instanciaModulu.VlastneSpracovanieXMI(citac);
                
                // Activities, classes and instance specifications appear as packagedElement. Any
                // other non-empty xmi:type still pushes an INY placeholder, so the stack stays
                // paired with the pop in the end-tag block.
                if (citac.Name == "packagedElement" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:Activity":
                            // The xmi:id is used twice: the Behavior and the CallBehaviorAction
                            // below both carry it, so the activity exists both as a callable
                            // behavior and as an action that calls it. The parent behavior is read
                            // before this element is pushed, so it is the enclosing one and not
                            // the activity itself.
                            Behavior spravanie = new Behavior(citac["xmi:id"], Nazvy.UpravNazov(citac["name"]), citac["visibility"]);
                            spravanie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajSpravanie(spravanie);
                            
                            CallBehaviorAction akcia = new CallBehaviorAction(citac["xmi:id"], spravanie);
                            akcia.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(akcia);

                            // An activity whose enclosing entry is an interruptible region is
                            // registered as an element that region can interrupt. The call action
                            // is registered, not the behavior.
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.INTERRUPTIBLEACTIVITYREGION){
                                if (elementy.VratPoslednyElement() != null){
                                    (elementy.VratPoslednyElement() as InterruptibleActivityRegion).PridajInterruptingElement(akcia);
                                }
                            }

                            // A push is made only for a non-empty tag because an empty tag such as
                            // <packagedElement .../> produces no end-tag node. Nothing would ever
                            // pop such an entry, and every later lookup of the top entry would
                            // wrongly see this activity.
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.BEHAVIOR, spravanie, null);
                            }

                            Console.WriteLine("Activity");
                            break;
                        case "uml:Class":
                            // The class name is stored as read, without the Nazvy.UpravNazov step
                            // that activity names go through.
                            Class trieda = new Class(citac["xmi:id"], citac["name"], citac["visibility"]);
                            aktivitnyDiagram.PridajTriedu(trieda);
                            // The Class goes on the auxiliary stack and a CLASS marker with a null
                            // element goes on the main stack. ownedAttribute children then find
                            // the class through VratPoslednyPomocnyElement.
                            if (!citac.IsEmptyElement){
                                elementy.VlozPomocnyElement(trieda);
                                elementy.VlozElement(TypElementu.CLASS, null, null);
                            }
                            Console.WriteLine("Class");
                            break;
                        case "uml:InstanceSpecification":
                            // The classifier attribute is passed as an id string. Slot values
                            // below find this object again through VratNajblizsiElementDanehoTypu,
                            // so it has to stay on the stack while its slots are read.
                            InstanceSpecification instanceSpecification = new InstanceSpecification(citac["xmi:id"], citac["name"], citac["classifier"], citac["visibility"]);
                            instanceSpecification.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajUzol(instanceSpecification);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INSTANCESPECIFICATION, instanceSpecification, null);
                            }
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // End-tag handling. On an end tag IsStartElement returns false. The start block
                // above did not fire, because end tags carry no attributes and citac["xmi:type"]
                // is null there. Name is tested first, so IsStartElement only runs on element
                // nodes, where it does not move the reader.
                if (citac.Name == "packagedElement" && citac.IsStartElement() == false){
                    // The auxiliary entry is dropped only when the top is CLASS, matching the two
                    // pushes a non-empty class made. It has to be dropped before
                    // ZrusPoslednyElement, while the top type still reads CLASS; other
                    // packagedElement kinds pop only their main entry.
                    if (elementy.VratTypPoslednehoElementu() == TypElementu.CLASS){
                        elementy.ZrusPoslednyPomocnyElement();
                    }
                    elementy.ZrusPoslednyElement();
                }
                
                // ownedElement carries exception handlers. An unknown non-empty type pushes an INY
                // placeholder so the end-tag pop stays paired.
                if (citac.Name == "ownedElement" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:ExceptionHandler":
                            // The handler is pushed as EXCEPTIONHANDLER, and the handlerBody,
                            // protectedNode and exceptionInput handlers below all act only while
                            // it is the top entry.
                            ExceptionHandler obsluhaVynimky = new ExceptionHandler(citac["xmi:id"]);
                            obsluhaVynimky.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.EXCEPTIONHANDLER, obsluhaVynimky, null);
                            }
                            aktivitnyDiagram.PridajUzol(obsluhaVynimky);
                            Console.WriteLine("Exception handler");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // Unlike a class, an ownedElement has no auxiliary entry, so only the main entry
                // is popped.
                if (citac.Name == "ownedElement" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }
                
                if (citac.Name == "ownedAttribute" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:Property":
                            // The attribute joins a class only if the auxiliary top is a Class at
                            // this moment, that is, before the attribute itself is pushed there.
                            // An attribute under anything else is still created and pushed, but no
                            // class owns it.
                            Attribute atribut = new Attribute(citac["xmi:id"], citac["name"], citac["visibility"]);
                            if (elementy.VratPoslednyPomocnyElement() != null && (elementy.VratPoslednyPomocnyElement()) is Class){
                                (elementy.VratPoslednyPomocnyElement() as Class).PridajAtribut(atribut);
                            }
                            if (!citac.IsEmptyElement){
                                // Pushing the attribute on the auxiliary stack under an ATTRIBUTE
                                // marker lets a nested type tag set its type through
                                // VratPoslednyPomocnyElement.
                                elementy.VlozPomocnyElement(atribut);
                                elementy.VlozElement(TypElementu.ATTRIBUTE, null, null);
                            }
                            Console.WriteLine("Attribute");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                if (citac.Name == "ownedAttribute" && citac.IsStartElement() == false){
                    // Same order as for classes: the auxiliary attribute is dropped while the top
                    // still reads ATTRIBUTE, and then the main entry is popped.
                    if (elementy.VratTypPoslednehoElementu() == TypElementu.ATTRIBUTE){
                        elementy.ZrusPoslednyPomocnyElement();
                    }
                    elementy.ZrusPoslednyElement();
                }

                //uvodna inicializacia atributov instoniovanych objektov
                if (citac.Name == "slot" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:Slot":
                            // The slot keeps only the definingClassifier attribute. The value
                            // child is read below while the SLOT marker is on top.
                            Slot slot = new Slot(citac["definingClassifier"]);
                            
                            if (!citac.IsEmptyElement){
                                elementy.VlozPomocnyElement(slot);
                                elementy.VlozElement(TypElementu.SLOT, null, null);
                            }
                            Console.WriteLine("Inicializacna hodnota atributu");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                if (citac.Name == "slot" && citac.IsStartElement() == false){
                    // The auxiliary Slot is dropped before the main entry, for the same reason as
                    // with classes and attributes.
                    if (elementy.VratTypPoslednehoElementu() == TypElementu.SLOT){
                        elementy.ZrusPoslednyPomocnyElement();
                    }
                    elementy.ZrusPoslednyElement();
                }
                // A value counts only when its enclosing entry is a slot and its body starts with
                // '='. The Length test comes before indexing [0], so an empty body is skipped
                // instead of throwing. The end tag of a value has no body attribute, so it never
                // passes this test.
                if (citac.Name == "value" && elementy.VratTypPoslednehoElementu() == TypElementu.SLOT && citac["body"] != null 
                    && citac["body"].Length > 0 && citac["body"][0] == '='){
                    // The cast relies on the SLOT marker being pushed together with a Slot on the
                    // auxiliary stack, as the slot handler does.
                    string definingClassifierId = (elementy.VratPoslednyPomocnyElement() as Slot).VratDefiningClassifier();
                    // Drops the leading '=': for the body "=42", Substring(1, 3) gives "42"; for a
                    // body of just "=", it gives the empty string.
                    string hodnota = citac["body"].Substring(1, citac["body"].Length - 1);

                    if (definingClassifierId != null){
                        // The owning instance is found by searching the stack for the nearest
                        // INSTANCESPECIFICATION rather than by reading the top, because the SLOT
                        // marker sits above it. If no instance is found, the value is not stored
                        // anywhere.
                        InstanceSpecification ins = elementy.VratNajblizsiElementDanehoTypu(TypElementu.INSTANCESPECIFICATION) as InstanceSpecification;
                        if (ins != null){
                            ins.NastavInicializacnuHodnotuId(definingClassifierId, hodnota);
                        }

                    } else {
                        // Without a definingClassifier the value is reported through Vystup and
                        // not stored. The message uses the xmi:id of the value element itself.
                        Vystup.ZobrazChybovyRetazec("Inicializovany atribut s id(" + citac["xmi:id"] + ") nie je sucastou triedy");
                    }
                    
                }
                
                // group elements carry interruptible regions, structured activity nodes and
                // expansion regions. An unknown non-empty type pushes INY to keep the stack paired.
                if (citac.Name == "group" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        //interrupter
                        case "uml:InterruptibleActivityRegion":
                            InterruptibleActivityRegion prerusitelnyRegion = new InterruptibleActivityRegion(citac["xmi:id"]);
                            prerusitelnyRegion.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            // As in the other handlers, the region is pushed only for a non-empty
                            // tag, whose end tag pops it.
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INTERRUPTIBLEACTIVITYREGION, prerusitelnyRegion, null);
                            }
                            aktivitnyDiagram.PridajUzol(prerusitelnyRegion);
                            Console.WriteLine("Interruptible activity region");
                            break;
                        // Built like a packagedElement activity: a Behavior plus a
                        // CallBehaviorAction that share the id, with the action registered with an
                        // enclosing interruptible region. The only difference is the structured
                        // flag set on the behavior.
                        case "uml:StructuredActivityNode":
                            //zatial vygenerujem ako metodu                          
                            Behavior spravanie = new Behavior(citac["xmi:id"], Nazvy.UpravNazov(citac["name"]), citac["visibility"]);
                            spravanie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            spravanie.NastavJeStrukturovana(true);
                            aktivitnyDiagram.PridajSpravanie(spravanie);

                            CallBehaviorAction akcia = new CallBehaviorAction(citac["xmi:id"], spravanie);
                            akcia.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(akcia);

                            if (elementy.VratTypPoslednehoElementu() == TypElementu.INTERRUPTIBLEACTIVITYREGION){
                                if (elementy.VratPoslednyElement() != null){
                                    (elementy.VratPoslednyElement() as InterruptibleActivityRegion).PridajInterruptingElement(akcia);
                                }
                            }

                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.BEHAVIOR, spravanie, null);
                            }

                            Console.WriteLine("Structured activity");
                            break;
                        case "uml:ExpansionRegion":
                            // Expansion regions are pushed as EXPANSIONREGION, so their
                            // containedEdge and containedNode children attach to them.
                            ExpansionRegion rozsirujuciRegion = new ExpansionRegion(citac["xmi:id"], Nazvy.UpravNazov(citac["name"]), citac["visibility"]);
                            if (citac["xmi:id"] != null){
                                rozsirujuciRegion.NastavMode(citac["mode"]);
                            }
                            rozsirujuciRegion.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajUzol(rozsirujuciRegion);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.EXPANSIONREGION, rozsirujuciRegion, null);
                            }
                            Console.WriteLine("Expansion region");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // Each group end tag pops one entry, matching the single push its non-empty start
                // tag made, whether that entry is a region, a behavior or an INY placeholder.
                if (citac.Name == "group" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }
                
                //pridanie hran "prelamovacia hrana"
                if (citac.Name == "interruptingEdge"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.INTERRUPTIBLEACTIVITYREGION:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    case "uml:ControlFlow":
                                        ControlFlow hrana = new ControlFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        hrana.NastavInterruptingEdge(true);
                                        if (citac["name"] != null){
                                            hrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(hrana);
                                        (elementy.VratPoslednyElement() as InterruptibleActivityRegion).PridajInterruptingEdge(hrana);
                                        Console.WriteLine("Interrupting edge in region");

                                        break;
                                }
                            }
                            break;
                    }
                }
                
                // A contained edge is handled according to the container on top. In an
                // interruptible region it goes to the region through PridajInterruptingEdge. In a
                // behavior it is only added to the diagram. In an expansion region it is also
                // recorded through PridajContainingEdge. Like interruptingEdge, it is never
                // pushed.
                if(citac.Name == "containedEdge"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.INTERRUPTIBLEACTIVITYREGION:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    case "uml:ControlFlow":
                                        ControlFlow hrana = new ControlFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        if (citac["name"] != null){
                                            hrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(hrana);
                                        (elementy.VratPoslednyElement() as InterruptibleActivityRegion).PridajInterruptingEdge(hrana);
                                        Console.WriteLine("Control flow in region");

                                        break;
                                }
                            }
                            break;
                        case TypElementu.BEHAVIOR:
                            if(elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    case "uml:ControlFlow":
                                        ControlFlow hrana = new ControlFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        if (citac["name"] != null){
                                            hrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(hrana);
                                        Console.WriteLine("Control flow in structured activity");
                                        break;
                                    case "uml:ObjectFlow":
                                        ObjectFlow objektovaHrana = new ObjectFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        if (citac["name"] != null){
                                            objektovaHrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(objektovaHrana);
                                        Console.WriteLine("Object flow in structured activity");
                                        break;
                                }
                            }
                            break;
                        case TypElementu.EXPANSIONREGION:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    case "uml:ControlFlow":
                                        ControlFlow hrana = new ControlFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        if (citac["name"] != null){
                                            hrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(hrana);
                                        (elementy.VratPoslednyElement() as ExpansionRegion).PridajContainingEdge(hrana);
                                        Console.WriteLine("Control flow in expansion region");
                                        break;
                                    case "uml:ObjectFlow":
                                        ObjectFlow objektovaHrana = new ObjectFlow(citac["xmi:id"], citac["source"], citac["target"]);
                                        if (citac["name"] != null){
                                            objektovaHrana.NastavNazov(citac["name"]);
                                        }
                                        aktivitnyDiagram.PridajHranu(objektovaHrana);
                                        (elementy.VratPoslednyElement() as ExpansionRegion).PridajContainingEdge(objektovaHrana);
                                        Console.WriteLine("Object flow in expansion region");
                                        break;
                                }
                            }
                            break;
                    }
                }
                // containedNode is handled the same way inside interruptible regions, behaviors
                // and expansion regions. With other containers, or of another type, the node is
                // ignored, and a non-empty one pushes INY for its end tag to pop.
                if (citac.Name == "containedNode"){
                    // The container is always the top entry, so a containedNode attaches only to a
                    // region or behavior directly above it. Under any other top entry, including
                    // an element pushed by another containedNode, it falls to the default branch.
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.INTERRUPTIBLEACTIVITYREGION:
                        case TypElementu.BEHAVIOR:
                        case TypElementu.EXPANSIONREGION:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    // A missing or empty name is reported, but the action is still
                                    // built, and the signal gets whatever Nazvy.UpravNazov returns
                                    // for that name. The SignalEvent and the action share the
                                    // node's xmi:id.
                                    case "uml:AcceptEventAction":
                                        //signal - udalost
                                        if (citac["name"] == null || citac["name"].Equals("")){
                                            Vystup.ZobrazChybovyRetazec("Signal s id (" + citac["xmi:id"] + ") musi obsahovat nazov");
                                        }
                                        Signal signal = new Signal(PomocneTriedy.Nazvy.UpravNazov(citac["name"]));
                                        SignalEvent udalost = new SignalEvent(citac["xmi:id"], citac["visibility"], signal);
                                        AcceptEventAction akcia = new AcceptEventAction(citac["xmi:id"]);
                                        akcia.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        akcia.PridajTrigger(udalost);
                                        aktivitnyDiagram.PridajAkciu(akcia);
                                        // The as-cast yields null when the container is a behavior
                                        // or an expansion region. Only an accept event action
                                        // inside an interruptible region is registered as that
                                        // region's interrupting action.
                                        InterruptibleActivityRegion prerusitelnyRegion = elementy.VratPoslednyElement() as InterruptibleActivityRegion;
                                        if (prerusitelnyRegion != null){
                                            prerusitelnyRegion.PridajInterruptingAcceptEventAction(akcia);
                                        }
                                        
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.ACCEPTEVENTACTION, akcia, null);
                                        }
                                        Console.WriteLine("Accept event action"); 
                                                                
                                    break;
                                    case "uml:InitialNode":
                                        InitialNode pociatok = new InitialNode(citac["xmi:id"], citac["visibility"]);
                                        pociatok.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        // Besides the parent, the initial node receives
                                        // VratSpravanie() from the stack. The final nodes handled
                                        // below get only the parent.
                                        pociatok.NastavSpravanie(elementy.VratSpravanie());

                                        pociatok.NastavName(citac["name"], false);

                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.INITIALNODE, pociatok, null);
                                        }
                                        aktivitnyDiagram.PridajUzol(pociatok);
                                        Console.WriteLine("Initial node");
                                        break;
                                    case "uml:ActivityFinalNode":
                                        ActivityFinalNode koniecAktivity = new ActivityFinalNode(citac["xmi:id"], citac["visibility"]);
                                        koniecAktivity.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());

                                        koniecAktivity.NastavName(citac["name"], false);

                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.ACTIVITYFINALNODE, koniecAktivity, null);
                                        }
                                        aktivitnyDiagram.PridajUzol(koniecAktivity);                                       
                                        Console.WriteLine("Activity final node");
                                        break;
                                    case "uml:FlowFinalNode":
                                        FlowFinalNode koniecToku = new FlowFinalNode(citac["xmi:id"], citac["visibility"]);
                                        koniecToku.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());

                                        koniecToku.NastavName(citac["name"], false);

                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.FLOWFINALNODE, koniecToku, null);
                                        }
                                        aktivitnyDiagram.PridajUzol(koniecToku);  
                                        Console.WriteLine("Flow final node");
                                        break;
                                    case "uml:ActivityParameterNode":
                                        // Parameter names go through NormalizujNazov, whereas most
                                        // other names in this method go through UpravNazov. The
                                        // parameter is attached to the top entry, taken as a
                                        // Behavior.
                                        ActivityParameterNode vstupnyParameter = new ActivityParameterNode(citac["xmi:id"], PomocneTriedy.Nazvy.NormalizujNazov(citac["name"]));
                                        vstupnyParameter.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        Behavior spravanie = elementy.VratPoslednyElement() as Behavior;
                                        spravanie.PridajParameter(vstupnyParameter);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.ACTIVITYPARAMETERNODE, vstupnyParameter, null);
                                        }
                                        Console.WriteLine("Activity parameter node");
                                        break;
                                    case "uml:CreateObjectAction":
                                        CreateObjectAction vytvorObjekt = new CreateObjectAction(citac["xmi:id"]);
                                        vytvorObjekt.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajAkciu(vytvorObjekt);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.CREATEOBJECTACTION, vytvorObjekt, null);
                                        }
                                        Console.WriteLine("Create object action");
                                        break;
                                    case "uml:AddVariableValueAction":
                                        AddVariableValueAction pridajDoCollection = new AddVariableValueAction(citac["xmi:id"]);
                                        pridajDoCollection.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajAkciu(pridajDoCollection);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.ADDVARIABLEVALUEACTION, pridajDoCollection, null);
                                        }
                                        Console.WriteLine("Add variable value action");
                                        break;
                                    case "uml:WriteVariableAction":
                                        WriteVariableAction zapisDoPremennej = new WriteVariableAction(citac["xmi:id"]);
                                        zapisDoPremennej.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajAkciu(zapisDoPremennej);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.WRITEVARIABLEACTION, zapisDoPremennej, null);
                                        }
                                        Console.WriteLine("Write variable action");
                                        break;
                                    case "uml:ReadVariableAction":
                                        ReadVariableAction citajPremennu = new ReadVariableAction(citac["xmi:id"]);
                                        citajPremennu.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajAkciu(citajPremennu);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.READVARIABLEACTION, citajPremennu, null);
                                        }
                                        Console.WriteLine("Read variable action");
                                        break;
                                    case "uml:ExpansionNode":
                                        ExpansionNode uzolRozsirujuciRegion = new ExpansionNode(citac["xmi:id"], Nazvy.UpravNazov(citac["name"]));
                                        uzolRozsirujuciRegion.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        // The expansion node is attached according to the runtime
                                        // type of the top entry: it becomes a parameter of an
                                        // expansion region or of a behavior.
                                        if (elementy.VratPoslednyElement() is ExpansionRegion){
                                            (elementy.VratPoslednyElement() as ExpansionRegion).PridajParameter(uzolRozsirujuciRegion);
                                        }
                                        if (elementy.VratPoslednyElement() is Behavior){
                                            (elementy.VratPoslednyElement() as Behavior).PridajParameter(uzolRozsirujuciRegion);
                                        }
                                        if (elementy.VratPoslednyElement() is CreateObjectAction){
                                            (elementy.VratPoslednyElement() as CreateObjectAction).NastavResult(uzolRozsirujuciRegion);
                                        }
                                        aktivitnyDiagram.PridajUzol(uzolRozsirujuciRegion);
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.EXPANSIONNODE, uzolRozsirujuciRegion, null);
                                        }
                                        Console.WriteLine("Expansion node");
                                        break;
                                    default:
                                        if (!citac.IsEmptyElement){
                                            elementy.VlozElement(TypElementu.INY, null, null);
                                        }
                                        break;
                                }
                            }
                            break;
                        default:
                            // This default also runs on the end tag of a containedNode whose
                            // element was pushed, because the top is then, for example,
                            // INITIALNODE. The xmi:type test, which fails on end tags, keeps it
                            // from pushing a placeholder there.
                            if (citac["xmi:type"] != null && !citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // Pops whatever the matching start tag pushed: a node, an INY placeholder, or
                // nothing for an empty tag, which has no end tag at all.
                if (citac.Name == "containedNode" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }
                
                
                // A handler body is read only while the exception handler is on top. A nameless
                // activity body falls back to the name ObsluhaVynimky. As with other activities, a
                // Behavior and a CallBehaviorAction share the id, and the action becomes the
                // handler's body. handlerBody itself is never pushed.
                if (citac.Name == "handlerBody"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.EXCEPTIONHANDLER:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    case "uml:Activity":
                                        string nazovSpravania = citac["name"];
                                        if (nazovSpravania == null || nazovSpravania == ""){
                                            nazovSpravania = "ObsluhaVynimky";
                                        }
                                        Behavior spravanie = new Behavior(citac["xmi:id"], PomocneTriedy.Nazvy.UpravNazov(nazovSpravania));
                                        spravanie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajSpravanie(spravanie);

                                        CallBehaviorAction akcia = new CallBehaviorAction(citac["xmi:id"], spravanie);
                                        akcia.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajAkciu(akcia);

                                        ExceptionHandler obsluhaVynimky = elementy.VratPoslednyElement() as ExceptionHandler;
                                        obsluhaVynimky.NastavHandlerBody(akcia);
                                        Console.WriteLine("Telo vynimky");
                                        break;
                                }
                            }
                            break;

                    }
                }
                
                //chranene elementy
                if (citac.Name == "protectedNode"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.EXCEPTIONHANDLER:
                            // Only the referenced id is stored here, with null for the object,
                            // like the edge references of incoming and outgoing. Every element is
                            // in the diagram by the time PrepojOdkazyNaObjekty runs after the
                            // loop.
                            if (elementy.VratPoslednyElement() != null && citac["xmi:idref"] != null){
                                ExceptionHandler obsluhaVynimky = elementy.VratPoslednyElement() as ExceptionHandler;
                                obsluhaVynimky.NastavProtectedNode(null, citac["xmi:idref"]);
                                Console.WriteLine("Chraneny element");
                            }
                            break;

                    }
                }
                
                //vstup vynimky
                if (citac.Name == "exceptionInput"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.EXCEPTIONHANDLER:
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] != null){
                                switch (citac["xmi:type"]){
                                    // The exception input becomes an ObjectNode with an empty
                                    // third constructor argument. It is added to the diagram as a
                                    // node and set on the handler on top.
                                    case "uml:ObjectNode":
                                        ObjectNode uzol = new ObjectNode(citac["xmi:id"], PomocneTriedy.Nazvy.UpravNazov(citac["name"]), "", citac["visibility"]);
                                        uzol.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                                        aktivitnyDiagram.PridajUzol(uzol);
                                        ExceptionHandler obsluhaVynimky = elementy.VratPoslednyElement() as ExceptionHandler;
                                        obsluhaVynimky.NastavExceptionInput(uzol);
                                        Console.WriteLine("Vstup vynimky");
                                        break;
                                }
                            }
                            break;

                    }
                }

                //hrany sa rozoznavaju podla atributu xmi:type
                if (citac.Name == "edge" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:ControlFlow":
                            ControlFlow hrana = new ControlFlow(citac["xmi:id"], citac["source"], citac["target"]);
                            if (citac["name"] != null){
                                hrana.NastavNazov(citac["name"]);
                            }
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.CONTROLFLOW, null, hrana);
                            }
                            aktivitnyDiagram.PridajHranu(hrana);
                            Console.WriteLine("Control flow");
                            break;
                        case "uml:ObjectFlow":
                            ObjectFlow objektovaHrana = new ObjectFlow(citac["xmi:id"], citac["source"], citac["target"]);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.OBJECTFLOW, null, objektovaHrana);
                            }
                            aktivitnyDiagram.PridajHranu(objektovaHrana);
                            Console.WriteLine("Object flow");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // Pops the edge entry, or the INY placeholder, that the non-empty start tag
                // pushed.
                if (citac.Name == "edge" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }
                

                // Each recognized node kind is pushed under its own type marker when the tag is
                // non-empty. That marker is what the result, input, type, outgoing and incoming
                // handlers further down look for.
                if (citac.Name == "node" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:InitialNode":
                            InitialNode pociatok = new InitialNode(citac["xmi:id"], citac["visibility"]);
                            pociatok.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            pociatok.NastavSpravanie(elementy.VratSpravanie());

                            pociatok.NastavName(citac["name"], false);

                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INITIALNODE, pociatok, null);
                            }
                            aktivitnyDiagram.PridajUzol(pociatok);
                            Console.WriteLine("Initial node");
                            break;
                        case "uml:ActivityFinalNode":
                            ActivityFinalNode koniecAktivity = new ActivityFinalNode(citac["xmi:id"], citac["visibility"]);
                            koniecAktivity.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            
                            koniecAktivity.NastavName(citac["name"], false);

                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.ACTIVITYFINALNODE, koniecAktivity, null);
                            }
                            aktivitnyDiagram.PridajUzol(koniecAktivity);                          
                            Console.WriteLine("Activity final node");
                            break;
                        case "uml:FlowFinalNode":
                            FlowFinalNode koniecToku = new FlowFinalNode(citac["xmi:id"], citac["visibility"]);
                            koniecToku.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            
                            koniecToku.NastavName(citac["name"], false);

                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.FLOWFINALNODE, koniecToku, null);
                            }
                            aktivitnyDiagram.PridajUzol(koniecToku);
                            Console.WriteLine("Flow final node");
                            break;
                        // Decision, merge, fork and join nodes are built from the id alone. Their
                        // edges arrive through outgoing and incoming children, and guard
                        // conditions are stored on the control flows, not on these nodes.
                        case "uml:DecisionNode":
                            DecisionNode rozhodnutie = new DecisionNode(citac["xmi:id"]);
                            rozhodnutie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.DECISIONNODE, rozhodnutie, null);
                            }
                            aktivitnyDiagram.PridajUzol(rozhodnutie);
                            Console.WriteLine("Decision node");
                            break;
                        case "uml:MergeNode":
                            MergeNode zlucenie = new MergeNode(citac["xmi:id"]);
                            zlucenie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.MERGENODE, zlucenie, null);
                            }
                            aktivitnyDiagram.PridajUzol(zlucenie);
                            Console.WriteLine("Merge node");
                            break;
                        case "uml:ForkNode":
                            ForkNode rozdelenie = new ForkNode(citac["xmi:id"]);
                            rozdelenie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.FORKNODE, rozdelenie, null);
                            }
                            aktivitnyDiagram.PridajUzol(rozdelenie);
                            Console.WriteLine("Fork node");
                            break;
                        case "uml:JoinNode":
                            JoinNode spojenie = new JoinNode(citac["xmi:id"]);
                            spojenie.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.JOINNODE, spojenie, null);
                            }
                            aktivitnyDiagram.PridajUzol(spojenie);
                            Console.WriteLine("Join node");
                            break;
                        case "uml:ActivityParameterNode":
                            ActivityParameterNode vstupnyParameter = new ActivityParameterNode(citac["xmi:id"], PomocneTriedy.Nazvy.NormalizujNazov(citac["name"]));
                            vstupnyParameter.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            
                            // Here the parameter is added only when a behavior with a non-null
                            // object is on top. Otherwise it is still created and pushed, but no
                            // behavior owns it.
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.BEHAVIOR && elementy.VratPoslednyElement() != null){
                                Behavior spravanie = elementy.VratPoslednyElement() as Behavior;
                                spravanie.PridajParameter(vstupnyParameter);
                            }
                            
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.ACTIVITYPARAMETERNODE, vstupnyParameter, null);
                            }
                            Console.WriteLine("Activity parameter node");
                            break;
                        case "uml:ExpansionNode":
                            ExpansionNode uzolRozsirujuciRegion = new ExpansionNode(citac["xmi:id"], Nazvy.UpravNazov(citac["name"]));
                            uzolRozsirujuciRegion.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            // The node becomes a parameter when a behavior is on top, or the
                            // result when a create object action is on top. With any other top
                            // entry it is only added to the diagram.
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.BEHAVIOR && elementy.VratPoslednyElement() != null){
                                Behavior spravanie = elementy.VratPoslednyElement() as Behavior;
                                spravanie.PridajParameter(uzolRozsirujuciRegion);
                            }
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.CREATEOBJECTACTION && elementy.VratPoslednyElement() != null){
                                CreateObjectAction vratenieObjektu = elementy.VratPoslednyElement() as CreateObjectAction;
                                vratenieObjektu.NastavResult(uzolRozsirujuciRegion);
                            }
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.EXPANSIONNODE, uzolRozsirujuciRegion, null);
                            }
                            aktivitnyDiagram.PridajUzol(uzolRozsirujuciRegion);
                            Console.WriteLine("Expansion node");
                            break;
                        case "uml:CreateObjectAction":
                            CreateObjectAction vytvorObjekt = new CreateObjectAction(citac["xmi:id"]);
                            vytvorObjekt.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(vytvorObjekt);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.CREATEOBJECTACTION, vytvorObjekt, null);
                            }
                            Console.WriteLine("Create object action");
                            break;
                        case "uml:AddVariableValueAction":
                            AddVariableValueAction pridajDoCollection = new AddVariableValueAction(citac["xmi:id"]);
                            pridajDoCollection.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(pridajDoCollection);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.ADDVARIABLEVALUEACTION, pridajDoCollection, null);
                            }
                            Console.WriteLine("Add variable value action");
                            break;
                        case "uml:WriteVariableAction":
                            WriteVariableAction zapisDoPremennej = new WriteVariableAction(citac["xmi:id"]);
                            zapisDoPremennej.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(zapisDoPremennej);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.WRITEVARIABLEACTION, zapisDoPremennej, null);
                            }
                            Console.WriteLine("Write variable action");
                            break;
                        case "uml:ReadVariableAction":
                            ReadVariableAction citajPremennu = new ReadVariableAction(citac["xmi:id"]);
                            citajPremennu.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            aktivitnyDiagram.PridajAkciu(citajPremennu);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.READVARIABLEACTION, citajPremennu, null);
                            }
                            Console.WriteLine("Read variable action");
                            break;
                        // Unlike the containedNode version, this action gets no parent behavior
                        // and is never registered with an interruptible region.
                        case "uml:AcceptEventAction":
                            //signal - udalost
                            if (citac["name"] == null || citac["name"].Equals("")){
                                Vystup.ZobrazChybovyRetazec("Signal s id (" + citac["xmi:id"] + ") musi obsahovat nazov");
                            }
                            Signal signal = new Signal(PomocneTriedy.Nazvy.UpravNazov(citac["name"]));
                            SignalEvent udalost = new SignalEvent(citac["xmi:id"], citac["visibility"], signal);                           
                            AcceptEventAction akcia = new AcceptEventAction(citac["xmi:id"]);
                            akcia.PridajTrigger(udalost);
                            aktivitnyDiagram.PridajAkciu(akcia);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.ACCEPTEVENTACTION, akcia, null);
                            }
                            Console.WriteLine("Accept event action");
                            break;
                        // The sent signal is named after the node's own name. An empty name is
                        // reported, but the action is still built.
                        case "uml:SendSignalAction":
                            //signal - udalost
                            if (citac["name"] == null || citac["name"].Equals("")){
                                Vystup.ZobrazChybovyRetazec("Signal s id (" + citac["xmi:id"] + ") musi obsahovat nazov");
                            }
                            Signal odosielanySignal = new Signal(PomocneTriedy.Nazvy.UpravNazov(citac["name"]));
                            SendSignalAction poslanieSignalu = new SendSignalAction(citac["xmi:id"]);
                            poslanieSignalu.NastavSignal(odosielanySignal);
                            aktivitnyDiagram.PridajAkciu(poslanieSignalu);
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.SENDSIGNALACTION, poslanieSignalu, null);
                            }
                            Console.WriteLine("Send signal action");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                // Pops the single entry pushed by the matching non-empty node tag.
                if (citac.Name == "node" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }

                // An output pin becomes the result of a create object action directly on top;
                // under anything else it is only added to the diagram. It is pushed as OUTPUTPIN
                // so that a nested type tag can set its type and outgoing tags can record its
                // edges.
                if (citac.Name == "result" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:OutputPin":
                            OutputPin vystupnyPin = new OutputPin(citac["xmi:id"], citac["visibility"]);
                            vystupnyPin.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            vystupnyPin.NastavName(citac["name"], false);
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.CREATEOBJECTACTION){
                                (elementy.VratPoslednyElement() as CreateObjectAction).NastavResult(vystupnyPin);
                            }
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.OUTPUTPIN, vystupnyPin, null);
                            }
                            aktivitnyDiagram.PridajUzol(vystupnyPin);
                            Console.WriteLine("Output pin");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                if (citac.Name == "result" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }

                // An input pin becomes the value of whichever of the three variable actions is on
                // top. At most one of the three tests can match, since the top entry has a single
                // type.
                if (citac.Name == "input" && citac["xmi:type"] != null){
                    switch (citac["xmi:type"]){
                        case "uml:InputPin":
                            InputPin vstupnyPin = new InputPin(citac["xmi:id"], citac["visibility"]);
                            vstupnyPin.NastavNadradeneSpravanie(elementy.VratStrukturovaneSpravanie());
                            vstupnyPin.NastavName(citac["name"], false);
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.ADDVARIABLEVALUEACTION){
                                ((elementy.VratPoslednyElement()) as AddVariableValueAction).NastavValue(vstupnyPin);
                            }
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.WRITEVARIABLEACTION){
                                ((elementy.VratPoslednyElement()) as WriteVariableAction).NastavValue(vstupnyPin);
                            }
                            if (elementy.VratTypPoslednehoElementu() == TypElementu.READVARIABLEACTION){
                                ((elementy.VratPoslednyElement()) as ReadVariableAction).NastavValue(vstupnyPin);
                            }
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INPUTPIN, vstupnyPin, null);
                            }
                            aktivitnyDiagram.PridajUzol(vstupnyPin);
                            Console.WriteLine("Input pin");
                            break;
                        default:
                            if (!citac.IsEmptyElement){
                                elementy.VlozElement(TypElementu.INY, null, null);
                            }
                            break;
                    }
                }
                if (citac.Name == "input" && citac.IsStartElement() == false){
                    elementy.ZrusPoslednyElement();
                }
                // The value attribute of a defaultValue read while an input pin is on top becomes
                // that pin's default.
                if (citac.Name == "defaultValue" && elementy.VratTypPoslednehoElementu() == TypElementu.INPUTPIN){
                    InputPin vstupnyPin = elementy.VratPoslednyElement() as InputPin;
                    vstupnyPin.NastavDefaultValue(citac["value"]);
                }

                // A type tag sets the type of the element on top. A primitive type is given by its
                // href, passed unchanged to NastavTyp. Any other type is given by xmi:idref and
                // stored as an id. Attributes use only the id form and are reached through the
                // auxiliary stack.
                if (citac.Name == "type"){
                    if (citac["xmi:type"] != null && citac["xmi:type"] == "uml:PrimitiveType"){
                        switch (elementy.VratTypPoslednehoElementu()){
                            case TypElementu.ACTIVITYPARAMETERNODE:
                                if (elementy.VratPoslednyElement() != null){
                                    ActivityParameterNode parameter = elementy.VratPoslednyElement() as ActivityParameterNode;
                                    parameter.NastavTyp(citac["href"]);
                                    Console.WriteLine("Typ parametru");
                                }
                                break;
                            case TypElementu.EXPANSIONNODE:
                                if (elementy.VratPoslednyElement() != null){
                                    ExpansionNode uzolRozsirujuciRegion = elementy.VratPoslednyElement() as ExpansionNode;
                                    uzolRozsirujuciRegion.NastavTyp(citac["href"]);
                                    if (citac["href"] != null){
                                        // For an expansion node with a primitive type, the list
                                        // form of that type is registered with Nazvy: if VratTyp()
                                        // returns "int", the string registered is "List<int>".
                                        Nazvy.PridajPreddefinovanyTyp("List<" + uzolRozsirujuciRegion.VratTyp() + ">");
                                    }
                                    Console.WriteLine("Typ parametru");
                                }
                                break;
                            case TypElementu.OUTPUTPIN:
                                if (elementy.VratPoslednyElement() != null){
                                    OutputPin vystupnyPin = elementy.VratPoslednyElement() as OutputPin;
                                    vystupnyPin.NastavTyp(citac["href"]);
                                    Console.WriteLine("Typ vystupneho pinu");
                                }
                                break;
                        }
                    } else {
                        switch (elementy.VratTypPoslednehoElementu()){
                            case TypElementu.ACTIVITYPARAMETERNODE:
                                if (elementy.VratPoslednyElement() != null){
                                    ActivityParameterNode parameter = elementy.VratPoslednyElement() as ActivityParameterNode;
                                    parameter.NastavTypId(citac["xmi:idref"]);
                                    Console.WriteLine("Typ parametru");
                                }
                                break;
                            case TypElementu.EXPANSIONNODE:
                                if (elementy.VratPoslednyElement() != null){
                                    ExpansionNode uzolRozsirujuciRegion = elementy.VratPoslednyElement() as ExpansionNode;
                                    uzolRozsirujuciRegion.NastavTypId(citac["xmi:idref"]);
                                    Console.WriteLine("Typ parametru");
                                }
                                break;
                            case TypElementu.OUTPUTPIN:
                                if (elementy.VratPoslednyElement() != null){
                                    OutputPin vystupnyPin = (elementy.VratPoslednyElement() as OutputPin);
                                    vystupnyPin.NastavTypId(citac["xmi:idref"]);
                                    Console.WriteLine("Typ vystupneho pinu");
                                }
                                break;
                            case TypElementu.ATTRIBUTE:
                                if (elementy.VratPoslednyPomocnyElement() != null){
                                    Attribute atribut = elementy.VratPoslednyPomocnyElement() as Attribute;
                                    atribut.NastavTyp(citac["xmi:idref"]);
                                    Console.WriteLine("Typ atributu");
                                }
                                break;
                        }
                    }
                    
                }
                
                //priprava pre stanovenie vztahov
                if (citac.Name == "outgoing"){
                    // The listed types are the elements that accept outgoing edges; the edge id
                    // from xmi:idref is added with a null object. Final nodes and input pins are
                    // absent here, so outgoing tags under them are ignored, just as initial nodes
                    // and output pins are absent from the incoming list below.
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.INITIALNODE:
                        case TypElementu.DECISIONNODE:
                        case TypElementu.MERGENODE:
                        case TypElementu.FORKNODE:
                        case TypElementu.JOINNODE:
                        case TypElementu.BEHAVIOR: //moze byt pouzite pre interruptory, pretoze je to struktura sama osebe
                        case TypElementu.ACTIVITYPARAMETERNODE:
                        case TypElementu.EXPANSIONNODE:
                        case TypElementu.OUTPUTPIN:
                        case TypElementu.ACCEPTEVENTACTION:
                        case TypElementu.SENDSIGNALACTION:
                        case TypElementu.CREATEOBJECTACTION:
                        case TypElementu.ADDVARIABLEVALUEACTION:
                        case TypElementu.WRITEVARIABLEACTION:
                        case TypElementu.READVARIABLEACTION:
                            if (elementy.VratPoslednyElement() != null){
                                elementy.VratPoslednyElement().PridajOutgoingHranu(null, citac["xmi:idref"]);
                                Console.WriteLine("Vystupna hrana");
                            }
                            break;
                    }
                    
                }
                
                if (citac.Name == "incoming"){
                    // Same id-only recording for incoming edges, on the element currently on top.
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.ACTIVITYFINALNODE:
                        case TypElementu.FLOWFINALNODE:
                        case TypElementu.DECISIONNODE:
                        case TypElementu.MERGENODE:
                        case TypElementu.FORKNODE:
                        case TypElementu.JOINNODE:
                        case TypElementu.BEHAVIOR:
                        case TypElementu.ACTIVITYPARAMETERNODE:
                        case TypElementu.EXPANSIONNODE:
                        case TypElementu.INPUTPIN:
                        case TypElementu.ACCEPTEVENTACTION:
                        case TypElementu.SENDSIGNALACTION:
                        case TypElementu.CREATEOBJECTACTION:
                        case TypElementu.ADDVARIABLEVALUEACTION:
                        case TypElementu.WRITEVARIABLEACTION:
                        case TypElementu.READVARIABLEACTION:
                            if (elementy.VratPoslednyElement() != null){
                                elementy.VratPoslednyElement().PridajIncomingHranu(null, citac["xmi:idref"]);
                                Console.WriteLine("Vstupna hrana");
                            }
                            break;
                    }
                    
                }
                
                if (citac.Name == "effect"){
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.ADDVARIABLEVALUEACTION:
                            // The replace-all flag is set only by an OpaqueBehavior effect whose
                            // body is exactly "isReplaceAll". String == compares values and is
                            // case-sensitive, so "isreplaceall" does not match.
                            if (elementy.VratPoslednyElement() != null && citac["xmi:type"] == "uml:OpaqueBehavior"
                                && citac["body"] == "isReplaceAll"){                                    
                                    ((elementy.VratPoslednyElement()) as AddVariableValueAction).NastavIsReplaceAll(true);
                            }
                            break;
                    }
                }
                

                //pre pridanie podmienok na hrany pre decision node
                if (citac.Name == "guard" && citac["xmi:type"] != null){
                    // The guard body is stored as a condition on the control flow on top, through
                    // VratPoslednuHranu. Guards under any other top entry are ignored.
                    switch (elementy.VratTypPoslednehoElementu()){
                        case TypElementu.CONTROLFLOW:
                            if (elementy.VratPoslednuHranu() != null){
                                elementy.VratPoslednuHranu().PridajPodmienku(citac["body"]);
                                Console.WriteLine("Podmienka");
                            }
                            break;
                    }

                }
                
            }
            // Reached only when the loop ends normally, after the last node has been read.
            citac.Close();

            //stanovovanie vztahov a zostavenie struktur
            aktivitnyDiagram.PrepojOdkazyNaObjekty();
            // Runs after PrepojOdkazyNaObjekty, on the complete diagram. Both run before the
            // module receives the diagram.
            aktivitnyDiagram.VypocitajCykly();
            
            //delegatne spustanie metod
            //nastavenie prenesenia aktivity diagramu možno zavolat pred samotným spustením (bez neho by to ani nešlo)
            instanciaModulu.NastavActivityDiagram(aktivitnyDiagram);
            //delegat - zaciatok a koniec activity diagramu
            aktivitnyDiagram.PriradDelegataZaciatokActivityDiagramu(new GenerujKodActivityDiagram(instanciaModulu.GenerujKodZaciatok));
            aktivitnyDiagram.PriradDelegataKoniecActivityDiagramu(new GenerujKodActivityDiagram(instanciaModulu.GenerujKodKoniec));
            //delegat - pociatocny uzol
            aktivitnyDiagram.PriradDelegataPociatocnyUzol(new GenerujKodPociatocnyUzol(instanciaModulu.GenerujKodPociatocnyUzol));
            // Like every delegate here, the initial-node and final-node delegates are bound to the
            // same module instance that saw the XMI during reading.
            aktivitnyDiagram.PriradDelegataKoncovyUzol(new GenerujKodKoncovyUzol(instanciaModulu.GenerujKodKoncovyUzol));
            
            //pre jednotlive struktury
            //ostatne skalarne struktury
            aktivitnyDiagram.PriradDelegatovZaciatok(instanciaModulu.VratGenerujKodZaciatok());
            // The start and end delegates for the individual structures come from the module's
            // VratGenerujKod methods rather than from single method groups as above.
            aktivitnyDiagram.PriradDelegatovKoniec(instanciaModulu.VratGenerujKodKoniec());

            // Edge delegates are assigned separately for the start of an edge, the end of an edge
            // and the edge itself.
            aktivitnyDiagram.PriradDelegatovZaciatokHrany(instanciaModulu.VratGenerujKodZaciatokHrana());
            aktivitnyDiagram.PriradDelegatovKoniecHrany(instanciaModulu.VratGenerujKodKoniecHrana());
            aktivitnyDiagram.PriradDelegatovHrany(instanciaModulu.VratGenerujKodHrana());


            //spustenie delegovanych metod
            aktivitnyDiagram.PriradDelegataVlastneGenerovanieKodu(new VlastneGenerovanieKodu(instanciaModulu.VlastneGenerovanieKodu));
            // Called last, once the diagram holds the module and every delegate.
            aktivitnyDiagram.GenerujKod();
        }
    }
}
