/*
 * Holds one defining classifier string for a slot, set at construction and replaceable later
 * through its setter.
 */
namespace DiplomovaPraca
{
    public class Slot
    {
        private string definingClassifier;

        public Slot(string definingClassifier)
        {
            this.definingClassifier = definingClassifier;
        }

        public void NastavDefiningClassifier(string definingClassifier)
        {
            this.definingClassifier = definingClassifier;
        }

        public string VratDefiningClassifier()
        {
            return definingClassifier;
        }
    }
}
