using System;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda ktora reprezentuje akciu citania inicializovane premennej.
    /// </summary>
    public class ReadVariableAction : Action
    {
        /// <summary>
        /// Objekt s hodnotou, ktora sa spracuva touto akciou.
        /// </summary>
        private InputPin value;
        /// <summary>
        /// Konstruktor triedy ReadVariableAction.
        /// </summary>
        /// <param name="id">Id akcie.</param>
        public ReadVariableAction(string id)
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
                // Links the pin back to this action; a null pin is stored without touching any
                // earlier pin's back reference.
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
