using System;
using System.Linq;

namespace DiplomovaPraca
{
    /// <summary>
    /// Attribute of a class as read from the model; its type is shortened, mapped and registered as
    /// a reserved name.
    /// </summary>
    public class Attribute
    {
        private string id;                      // id(jednoznacna identifikacia) atributu

        private string name;                    // nazov atributu

        private string typ;                     // typ atributu

        private Visibility visibility;          // viditelnost atributu

        /// <summary>
        /// Visibility text is parsed here; unknown or null text becomes PUBLIC.
        /// </summary>
        public Attribute(string id, string name, string visibility)
        {
            this.id = id;

            this.name = name;

            NastavVisibility(visibility);
        }

        // nastavenie typu atributu
        public void NastavTyp(string typ)
        {
            // Keeps only the part after the last underscore, e.g. "uml_Integer" becomes "Integer"
            // before mapping; a null type throws here.
            if (typ.Contains('_'))
            {
                typ = typ.Substring(typ.LastIndexOf('_') + 1);
            }

            // Mapping happens after the prefix is cut, so mapping keys must be the short names.
            this.typ = MapovanieTypov.NajdiMapovanie(typ);

            // Registers the final type name as predefined so generated element names can't collide
            // with it.
            PomocneTriedy.Nazvy.PridajPreddefinovanyTyp(this.typ);
        }

        // navratenie typu atributu
        public string VratTyp()
        {
            return typ;
        }

        // nastavenie id(jednoznacna identifikacia) atributu
        public void NastavId(string id)
        {
            this.id = id;
        }

        // metoda vrati id(jednoznacna identifikacia) atributu
        public string VratId()
        {
            return id;
        }

        // metoda nastavi viditelnost atributu
        public void NastavVisibility(string visibility)
        {
            switch (visibility)
            {
                case "private":
                    this.visibility = Visibility.PRIVATE;
                    break;
                case "protected":
                    this.visibility = Visibility.PROTECTED;
                    break;
                case "public":
                    this.visibility = Visibility.PUBLIC;
                    break;
                default:
                    this.visibility = Visibility.PUBLIC;
                    break;
            }
        }

        // metoda navrati viditelnost atributu v pozadovanom tvare : string
        public string VratVisibilityAsString()
        {
            // Yields "private", "public" or "protected", the form compared against elsewhere.
            return this.visibility.ToString().ToLower();
        }

        // metoda navrati viditelnost atributu v pozadovanom tvare : Visibility
        public Visibility VratVisibility()
        {
            return this.visibility;
        }

        // metoda nastavi nazov atributu
        public void NastavName(string name)
        {
            this.name = name;
        }

        // metoda navrati nazov atributu
        public string VratName()
        {
            return this.name;
        }
    }
}
