/*
 * Control node that passes on any single input, so NutneVsetkyVstupy is false.
 */
namespace DiplomovaPraca {
    public class MergeNode : ControlNode {
        
        public MergeNode(string id) : base(id) {
            NastavNutneVsetkyVstupy(false);
        }

        public MergeNode(string id, string visibility) : base(id, visibility) {
            NastavNutneVsetkyVstupy(false);
        }   
    }
}
