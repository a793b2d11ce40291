/*
 * Object node for an activity parameter. Element.NastavNadradeneSpravanie does not count this type
 * toward a behavior's contained elements.
 */
namespace DiplomovaPraca {
    public class ActivityParameterNode : ObjectNode {

        public ActivityParameterNode(string id) : base(id) {
        }

        public ActivityParameterNode(string id, string name) : base(id, name) {
             // ObjectNode has already registered the name adjusted by UpravNazov through
             // NastavName; this call also registers the name exactly as passed.
             PomocneTriedy.Nazvy.PridajNazov(name, this);
        }

        public ActivityParameterNode(string id, string name, string typ, string visibility) : base(id, name, typ, visibility) {
            // Same extra registration of the unadjusted name as in the two-argument constructor.
            PomocneTriedy.Nazvy.PridajNazov(name, this);
        }

    }
}
