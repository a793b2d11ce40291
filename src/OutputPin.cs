/*
 * Output pin that records the action producing it.
 */
using System;

namespace DiplomovaPraca {
    public class OutputPin : ObjectNode {
        private Action sourceAction;

        /// <summary>
        /// The id-only base constructor leaves the name empty and unregistered, and visibility is
        /// set afterwards.
        /// </summary>
        public OutputPin(string id, string visibility) : base(id) {
            NastavVisibility(visibility);
        }

        public void NastavZdrojovuAkciu(Action sourceAction) {
            this.sourceAction = sourceAction;
        }

        public Action VratZdrojovuAkciu() {
            return sourceAction;
        }
    }
}
