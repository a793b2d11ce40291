using System;
using System.Collections.Generic;

namespace DiplomovaPraca
{
    /// <summary>
    /// Class read from the model; its name is mapped and reserved as a type name when constructed.
    /// </summary>
    public class Class
    {
        private string id;                          // id(jednoznacna identifikacia) triedy

        private string name;                        // nazov triedy

        private Visibility visibility;              // viditelnost triedy

        private List<Attribute> attributes;         // zoznam atributov triedy

        public Class(string id, string name, string visibility)
        {
            this.id = id;

            // The stored name is the mapped one, so later lookups by name see the target type
            // name.
            this.name = MapovanieTypov.NajdiMapovanie(name);

            // Reserving the name may rename an element already registered under it, so
            // construction order affects generated names.
            PomocneTriedy.Nazvy.PridajPreddefinovanyTyp(this.name);

            NastavVisibility(visibility);

            // Starts empty; attributes are added afterwards and duplicates are not rejected.
            attributes = new List<Attribute>();
        }

        // metoda nastavi viditelnost triedy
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

        // metoda navrati viditelnost triedy
        public string VratVisibility()
        {
            // Returns lowercase text, unlike Attribute, which also offers the enum.
            return this.visibility.ToString().ToLower();
        }

        // metoda vrati nazov triedy
        public string VratName()
        {
            return this.name;
        }

        // metoda nastavi nazov triedy
        public void NastavName(string name)
        {
            this.name = name;
        }

        // metoda vrati jednoznacny identifikator triedy
        public string VratId()
        {
            return this.id;
        }

        // nastavenie jednoznacneho identifikatora triedy
        public void NastavId(string id)
        {
            this.id = id;
        }

        // metoda pridanie atributu do zoznamu atributov triedy
        public void PridajAtribut(Attribute atribut)
        {
            this.attributes.Add(atribut);
        }

        // metoda zisti ci sa v zozname atributov vyskytuje nejaky public atribut s pozadovanym nazvom
        public bool ObsahujePublicAtribut(string nazov)
        {
            foreach (Attribute atribut in attributes)
            {
                // Matches the first attribute with this name that is public; private or protected
                // attributes with the same name are ignored.
                if ((atribut.VratName() == nazov) && (atribut.VratVisibilityAsString() == Visibility.PUBLIC.ToString().ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        // metoda vrati public atribut s pozaovanym nazvom
        public Attribute VratPublicAtribut(string nazov)
        {
            foreach (Attribute atribut in attributes)
            {
                if ((atribut.VratName() == nazov) && (atribut.VratVisibilityAsString() == Visibility.PUBLIC.ToString().ToLower()))
                {
                    return atribut;
                }
            }

            // Null means no public attribute of that name, including when one exists but is not
            // public.
            return null;
        }

        // metoda vrati public atribut s pozadovanym id(jednoznacny identifikator)
        public Attribute VratPublicAtributPodlaId(string atributId)
        {
            foreach (Attribute atribut in attributes)
            {
                // Lookup by id returns null for non-public attributes too, which the caller
                // reports as a private attribute.
                if ((atribut.VratId() == atributId) && (atribut.VratVisibilityAsString() == Visibility.PUBLIC.ToString().ToLower()))
                {
                    return atribut;
                }
            }

            return null;
        }
    }
}
