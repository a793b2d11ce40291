using System;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda ktora reprezentuje akciu zapisu do neinicializovane premennej.
    /// </summary>
    public class WriteVariableAction : Action
    {
        /// <summary>
        /// Objekt s hodnotou, ktora sa spracuva touto akciou.
        /// </summary>
        private InputPin value;
        /// <summary>
        /// Konstruktor triedy WriteVariableAction.
        /// </summary>
        /// <param name="id">Id akcie.</param>
        public WriteVariableAction(string id)
            : base(id)
        {
            value = null;
        }
        /// <summary>
        /// Metoda ktora nastavi objekt, ktory v sebe nesie novu hodnotu premennej.
        /// </summary>
        /// <param name="value">Novy objekt s hodnotou.</param>
        public void NastavValue(InputPin value)
        {
            this.value = value;
            if (value != null)
            {
                // Links the pin back to this action; passing null clears the field but leaves an
                // earlier pin pointing here.
                value.NastavZdrojovuAkciu(this);
            }
        }
        /// <summary>
        /// Metoda ktora vrati objekt s novou hodnotou premennej.
        /// </summary>
        /// <returns>Objekt s novou hodnotou premennej.</returns>
        public InputPin VratValue()
        {
            return value;
        }
    }
}
