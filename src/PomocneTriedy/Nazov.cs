namespace DiplomovaPraca.PomocneTriedy
{
    /// <summary>
    /// Pairs a generated name with the element it was given to; element is null for reserved type
    /// names.
    /// </summary>
    class Nazov
    {
        private string nazov;           // nazov

        private Element element;        // element s akym bol tento nazov zodpovedav

        public Nazov(string nazov, Element element)
        {
            this.nazov = nazov;
            this.element = element;
        }

        // metoda vrati nazov
        public string VratNazov()
        {
            return this.nazov;
        }

        // metoda nastavi nazov
        public void NastavNazov(string nazov)
        {
            this.nazov = nazov;
        }

        // metoda vrati element ktoremu bol nazov priradeny
        public Element VratElement()
        {
            return this.element;
        }
    }
}
