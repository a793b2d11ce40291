/*
 * Initial node that is numbered within its behavior.
 */
namespace DiplomovaPraca {
    public class InitialNode : ControlNode {
        private Behavior spravanie;
        private int poradie;

        public InitialNode(string id) : base(id) {
            poradie = 0;
        }

        public InitialNode(string id, string visibility) : base(id, visibility) {
            poradie = 0;
        }

        public InitialNode(string id, string visibility, ActivityEdge outgoing, string outgoingId) : base(id, visibility) {
            PridajOutgoingHranu(outgoing, outgoingId);
            poradie = 0;
        }

        /// <summary>
        /// Increments the behavior's initial-node count and takes the new count as its order, so
        /// numbering starts at 1. For example, the third node assigned to a behavior gets 3. Until
        /// this runs, the order stays 0. Each call counts again.
        /// </summary>
        public void NastavSpravanie(Behavior spravanie) {
            this.spravanie = spravanie;
            spravanie.NastavPocetPociatocnychUzlov(spravanie.VratPocetPociatocnychUzlov() + 1);
            poradie = spravanie.VratPocetPociatocnychUzlov();
        }

        public Behavior VratSpravanie() {
            return spravanie;
        }

        public int VratPoradie() {
            return poradie;
        }
    }
}
