/*
 * Marks the end of a whole activity flow; beyond Element it adds only constructors.
 */
namespace DiplomovaPraca {
    public class ActivityFinalNode : ControlNode {

        public ActivityFinalNode(string id) : base(id) {
        }

        public ActivityFinalNode(string id, string visibility) : base(id, visibility) {
        }

        /// <summary>
        /// The edge may be null while its id is known; Element.PrepojOdkazyNaObjekty later resolves
        /// it by that id.
        /// </summary>
        public ActivityFinalNode(string id, string visibility, ActivityEdge incoming, string incomingId) : base(id, visibility) {
            PridajIncomingHranu(incoming, incomingId);
        }
    }
}
