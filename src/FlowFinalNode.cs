/*
 * Ends a single flow without ending the whole activity; beyond Element it adds only constructors.
 */
namespace DiplomovaPraca {
    public class FlowFinalNode : ControlNode {

        public FlowFinalNode(string id) : base(id) {
        }

        public FlowFinalNode(string id, string visibility) : base(id, visibility) {
        }

        /// <summary>
        /// The edge may be a null placeholder identified only by incomingId.
        /// </summary>
        public FlowFinalNode(string id, string visibility, ActivityEdge incoming, string incomingId) : base(id, visibility) {
            PridajIncomingHranu(incoming, incomingId);
        }
    }
}
