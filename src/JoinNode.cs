/*
 * Join node that waits for all its inputs and remembers the id of the fork whose threads it
 * closes.
 */
using System;

namespace DiplomovaPraca {
    public class JoinNode : ControlNode {

        /// <summary>
        /// An empty string means no fork has been recorded yet.
        /// </summary>
        private string odpovedajuciFork="";

        public JoinNode(string id) : base(id) {
            NastavNutneVsetkyVstupy(true);
        }

        public JoinNode(string id, string visibility) : base(id, visibility) {
            NastavNutneVsetkyVstupy(true);
        }

        public void NastavOdpovedajuciFork(string odpovedajuciFork) {

            // A different value after a non-empty one reports an error but is still stored.
            // Example: "F1" then "F2" reports one error and keeps "F2". Repeating "F1" reports
            // nothing.
            if ((this.odpovedajuciFork != "")&&(this.odpovedajuciFork!=odpovedajuciFork)) {
                Vystup.ZobrazChybovyRetazec(String.Format("JoinNode s id({0}) uzatvara vlakna z viacerych oblasti platnosti", this.VratId()));
            }
            this.odpovedajuciFork = odpovedajuciFork;
        }

        public string VratOdpovedajuciFork() {
            return odpovedajuciFork;
        }
}
}
