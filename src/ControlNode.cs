/*
 * Common base for the control nodes (initial, final, fork, join, merge, decision); it adds nothing
 * to Element beyond its constructors.
 */
namespace DiplomovaPraca {
    public class ControlNode : Element {

       
        public ControlNode(string id) : base(id) {
            
        }

        public ControlNode(string id, string visibility) : base(id, visibility) {
        }
    }
}
