/*
 * Control node that splits a flow. It does not wait for all inputs, so NutneVsetkyVstupy is false.
 */
namespace DiplomovaPraca {
    public class ForkNode : ControlNode {

        public ForkNode(string id) : base(id) {
            NastavNutneVsetkyVstupy(false);
        }

        public ForkNode(string id, string visibility) : base(id, visibility) {
            NastavNutneVsetkyVstupy(false);
        }
    }
}
