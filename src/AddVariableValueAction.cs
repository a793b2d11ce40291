using System;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda ktora reprezentuje akciu pridania hodnoty do premennej.
    /// </summary>
    public class AddVariableValueAction : Action
    {
        /// <summary>
        /// Objekt s hodnotou, ktora sa spracuva touto akciou.
        /// </summary>
        private InputPin value;

        /// <summary>
        /// Priznak, ktory urcuje ci sa objekt so starou hodnotou premennej ma nahradit, alebo ostat nezmeneny.
        /// </summary>
        private bool isReplaceAll;
        /// <summary>
        /// Konstruktor triedy AddVariableValueAction.
        /// </summary>
        /// <param name="id">Id akcie.</param>
        public AddVariableValueAction(string id)
            : base(id)
        {
            value = null;
            // Adding is the default until NastavIsReplaceAll sets otherwise.
            isReplaceAll = false;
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
                // The pin gets this action as its source action; setting null keeps the back
                // reference from any earlier pin.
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
        /// <summary>
        /// Metoda ktora nastavi ci ma pridana hodnota nahradit vsetky ostatne, alebo tam ostat uz existuju aktualne hodnoty.
        /// </summary>
        /// <param name="isReplaceAll">Priznak urcujuci ci sa maju existujuce hodnoty vymazat.</param>
        public void NastavIsReplaceAll(bool isReplaceAll)
        {
            this.isReplaceAll = isReplaceAll;
        }
        /// <summary>
        /// Metoda ktora vrati zadany priznak o tom ako sa ma postupovat s pridavanymi hodnotami k premennej.
        /// </summary>
        /// <returns>Priznak urcujuci ci sa maju existujuce hodnoty vymazat.</returns>
        public bool IsReplaceAll()
        {
            return isReplaceAll;
        }
    }
}
