/*
 * Region whose listed elements, edges and accept-event actions can interrupt it. Adding an
 * interrupting element or accept-event action also records the region on that object. That
 * object's own list ignores a region it already holds, but the lists here accept duplicates.
 */
using System.Collections.Generic;

namespace DiplomovaPraca {
    public class InterruptibleActivityRegion : Element {

        protected List<Element> interruptingElements;
        protected List<ActivityEdge> interruptingEdges;
        protected List<AcceptEventAction> interruptingAcceptEventActions;

        public InterruptibleActivityRegion(string id) : base(id) {
            interruptingEdges = new List<ActivityEdge>();
            interruptingElements = new List<Element>();
            interruptingAcceptEventActions = new List<AcceptEventAction>();
        }

        public InterruptibleActivityRegion(string id, string visibility) : base(id, visibility) {
            interruptingEdges = new List<ActivityEdge>();
            interruptingElements = new List<Element>();
            interruptingAcceptEventActions = new List<AcceptEventAction>();
        }

        /// <summary>
        /// Links both ways: the region lists the element and the element lists the region.
        /// </summary>
        public void PridajInterruptingElement(Element element) {
            interruptingElements.Add(element);
            element.PridajInterruptibleActivityRegion(this);
        }

        public void PridajInterruptingAcceptEventAction(AcceptEventAction acceptEventAction) {
            interruptingAcceptEventActions.Add(acceptEventAction);
            acceptEventAction.PridajInterruptibleActivityRegion(this);
        }

        public void PridajInterruptingEdge(ActivityEdge hrana) {
            interruptingEdges.Add(hrana);
        }

        public List<ActivityEdge> VratInterruptingEdges() {
            return interruptingEdges;
        }

        public List<AcceptEventAction> VratInterruptingAcceptEventActions() {
            return interruptingAcceptEventActions;
        }

        /// <summary>
        /// True as soon as one interrupting accept-event action reports
        /// JeNapojenaNaInterruptingEdge; false for an empty list.
        /// </summary>
        public bool ObsahujeVolanieVynimky() {
            foreach (AcceptEventAction interruptingAcceptEventAction in interruptingAcceptEventActions) {
                if (interruptingAcceptEventAction.JeNapojenaNaInterruptingEdge()) {
                    return true;
                }
            }
            return false;
        }

    }

}
