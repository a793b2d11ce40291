using System;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda, ktora reprezentuje akciu vytvorenia objektu.
    /// </summary>
    public class CreateObjectAction : Action
    {
        /// <summary>
        /// Vystupny objekt od akcie.
        /// </summary>
        private ObjectNode result;
        /// <summary>
        /// Konstruktor triedy CreateObjectAction.
        /// </summary>
        /// <param name="id">Id objektu.</param>
        public CreateObjectAction(string id)
            : base(id)
        {
            result = null;
        }
        /// <summary>
        /// Metoda, ktora nastavi aktualny vygenerovany objekt.
        /// </summary>
        /// <param name="result">Vystupny objekt, ktory je pri vyvolani akcie vygenerovany.</param>
        public void NastavResult(ObjectNode result)
        {
            this.result = result;
            // Ak existuje vystupny objekt, tak nastav aj odkaz na samu seba do objektu uvedeneho ako result.
            if (result != null)
            {
                // Only OutputPin and ExpansionNode get the back reference to this action; any
                // other ObjectNode is stored without one.
                if(result is OutputPin)
                    (result as OutputPin).NastavZdrojovuAkciu(this);
                else if(result is ExpansionNode)
                    (result as ExpansionNode).NastavZdrojovuAkciu(this);

            }
        }
        /// <summary>
        /// Metoda, ktora vrati aktualny vystupny objekt.
        /// </summary>
        /// <returns>Vystupny objekt.</returns>
        public ObjectNode VratResult()
        {
            return result;
        }
    }
}
