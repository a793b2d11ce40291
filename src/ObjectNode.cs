/*
 * Object node carrying a data type and the behavior it belongs to. The type is given as a name,
 * normalized, mapped and registered, or as a class id that PrepojOdkazyNaObjekty replaces with
 * that class's name. JeVstupny decides from the first edges whether the node feeds data into its
 * behavior. Constructors that take a name register it as a unique name through NastavName.
 */
using System;
using System.Linq;



namespace DiplomovaPraca {
    public class ObjectNode : Element {

        protected Behavior behavior;
        protected string typ;
        protected string typId;
        
        public ObjectNode(string id) : base(id) {
            typ = "";
            behavior = null;
        }

        public ObjectNode(string id, string name) : base(id) {
            NastavName(name, true);
            typ = "";
            behavior = null;
        }

        public ObjectNode(string id, string name,string typ) : base(id) {
            NastavName(name,true);
            this.typ = typ;
            behavior = null;
        }

        public ObjectNode(string id, string name, string typ, string visibility) : base(id, visibility) {
            NastavName(name, true);
            this.typ = typ;
            behavior = null;
        }

        
        /// <summary>
        /// Keeps only the part after the last '#': "x#Integer" becomes "Integer". That part is
        /// passed through MapovanieTypov.NajdiMapovanie, and the result is registered as a
        /// predefined type.
        /// </summary>
        public virtual void NastavTyp(string typ) {
            if (typ.Contains('#')) { 
                typ =typ.Substring(typ.LastIndexOf('#') + 1);
            }
            this.typ = MapovanieTypov.NajdiMapovanie(typ);
            PomocneTriedy.Nazvy.PridajPreddefinovanyTyp(this.typ);
        }

        public virtual void NastavTypId(string typId) {
            this.typId = typId;
        }

        public virtual string VratTyp() {
            return typ;
        }

        public override void PrepojOdkazyNaObjekty(ActivityDiagram ad) {
            base.PrepojOdkazyNaObjekty(ad);
            // With an id, the name of the class with that id replaces typ. If several match, the
            // last one wins; with no match, typ is left unchanged.
            if (typId != null && !typId.Equals("")) {
                foreach (Class trieda in ad.VratTriedy()) {
                    if (trieda.VratId()==typId) {
                        typ = trieda.VratName();
                    }
                }
            }
        }
        
        public void NastavSpravanie(Behavior behavior) {
            this.behavior = behavior;
        }

        public Behavior VratSpravanie() {
            return behavior;
        }

        public virtual Boolean JeVstupny() {
            Boolean jeVstupny=false;
            // behavior must be set before this call, because it is dereferenced here.
            if (behavior.JeStrukturovana()){
                // Only the first outgoing and first incoming edge are checked. The node is an
                // input if the first target lies inside this behavior, or if the first source lies
                // outside it or has no parent.
                if ((outgoing.Count!=0 && outgoing[0].VratTarget().VratNadradeneSpravanie()!=null && outgoing[0].VratTarget().VratNadradeneSpravanie().VratId()==behavior.VratId())||(incoming.Count!=0 && (incoming[0].VratSource().VratNadradeneSpravanie()==null || incoming[0].VratSource().VratNadradeneSpravanie().VratId()!=behavior.VratId()))) {
                    jeVstupny=true;
                }

                // A single incoming edge from an InstanceSpecification overrides the test above
                // and makes the node not an input.
                if (incoming.Count == 1 && incoming[0].VratSource() is InstanceSpecification) {
                    jeVstupny = false;
                }
            }
            else if(outgoing.Count==0){
                jeVstupny = true;
            }
            return jeVstupny;
        }
    }
}
