/*
 * Input pin that records the action it belongs to and an optional default value; both start as
 * null.
 */
using System;

namespace DiplomovaPraca {
    public class InputPin : ObjectNode {

        private Action sourceAction;
        private string defaultValue;

        /// <summary>
        /// Uses the id-only base constructor, so the name stays empty and nothing is registered in
        /// PomocneTriedy.Nazvy.
        /// </summary>
        public InputPin(string id, string visibility) : base(id) {
            NastavVisibility(visibility);
        }

        public void NastavZdrojovuAkciu(Action sourceAction) {
            this.sourceAction = sourceAction;
        }

        public Action VratZdrojovuAkciu() {
            return sourceAction;
        }
        
        public void NastavDefaultValue(string defaultValue) {
            this.defaultValue = defaultValue;
        }

        public string VratDefaultValue() {
            return defaultValue;
        }
    }
}
