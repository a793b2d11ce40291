using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DiplomovaPraca.PomocneTriedy
{
    /// <summary>
    /// Process-wide registry of used names that keeps generated identifiers unique; ZmazNazvy must
    /// be called between inputs.
    /// </summary>
    static class Nazvy
    {
        private static List<Nazov> nazvy;                       // zoznam nazvov

        private static List<string> preddefinovaneTypy;         // zoznam preddefinovanych typov

        private static List<Nazov> nazvyVystupnychTried;        // zoznam nazvov vystupnych tried a ich elementov

        private static List<Nazov> nazvyVystupnychObjektov;     // zoznam nazvov vystupnych objektov a ich elementov

        /// <summary>
        /// One shared generator so quick successive calls don't produce the same suffix.
        /// </summary>
        private static Random random;                           // nahodny generator

        static Nazvy()
        {
            random = new Random();

            nazvy = new List<Nazov>();
            nazvyVystupnychTried = new List<Nazov>();
            nazvyVystupnychObjektov = new List<Nazov>();

            preddefinovaneTypy = new List<string>();
        }

        // metoda pridany preddefinovany typ
        public static void PridajPreddefinovanyTyp(string nazov)
        {
            // Adding a predefined type again does nothing.
            if (!JePreddefinovanyTyp(nazov))
            {
                // An element already holding this name is renamed so the type name is left to the
                // type.
                if (ObsahujeNazov(nazov))
                {
                    NahradNazov(nazov);
                }

                // Registered with a null element; NahradNazov dereferences the element, so a later
                // clash with this entry would throw.
                PridajNazov(nazov, null);

                preddefinovaneTypy.Add(nazov);
            }
        }

        // metoda nahradi povodny nazov novym nazvom
        public static void NahradNazov(string nazov)
        {
            // New name is computed once and applied to the matching entry in all three lists so
            // they stay in step.
            string novyNazov = UpravNazov(nazov);

            foreach (Nazov n in nazvy)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    n.NastavNazov(novyNazov);
                    // Only the first match in each list is renamed; the element gets the new name
                    // as well.
                    n.VratElement().NastavName(novyNazov, true);
                    break;
                }
            }

            foreach (Nazov n in nazvyVystupnychTried)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    n.NastavNazov(novyNazov);
                    break;
                }
            }

            foreach (Nazov n in nazvyVystupnychObjektov)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    n.NastavNazov(novyNazov);
                    break;
                }
            }
        }

        // metoda prida novy nazov
        public static void PridajNazov(string nazov, Element element)
        {
            // Duplicates are not checked here; callers use UpravNazov for uniqueness.
            nazvy.Add(new Nazov(nazov, element));
        }

        // metoda prida novy nazov vystupnej triedy
        public static void PridajNazovVystupnejTriedy(string nazov, Element element)
        {
            // Output names also go into the general list so uniqueness checks include them.
            PridajNazov(nazov, element);

            nazvyVystupnychTried.Add(new Nazov(nazov, element));
        }

        // metoda prida novy nazov vystupneho objektu
        public static void PridajNazovVystupnehoObjektu(string nazov, Element element)
        {
            PridajNazov(nazov, element);

            nazvyVystupnychObjektov.Add(new Nazov(nazov, element));
        }

        // metoda zrusi nazov
        public static void ZrusNazov(string nazov)
        {
            foreach (Nazov n in nazvy)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    // The break right after Remove keeps the foreach from going on over a changed
                    // list, which would throw.
                    nazvy.Remove(n);
                    break;
                }
            }

            foreach (Nazov n in nazvyVystupnychObjektov)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    nazvyVystupnychObjektov.Remove(n);
                    break;
                }
            }

            foreach (Nazov n in nazvyVystupnychTried)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    nazvyVystupnychTried.Remove(n);
                    break;
                }
            }
        }

        // metoda zisti ci sa vyskytuje nazov v zozname nazvov
        public static bool ObsahujeNazov(string nazov)
        {
            foreach (Nazov n in nazvy)
            {
                if (n.VratNazov().Equals(nazov))
                {
                    return true;
                }
            }

            return false;
        }

        // metoda zisti ci je preddefinovany typ
        public static bool JePreddefinovanyTyp(string nazov)
        {
            foreach (string n in preddefinovaneTypy)
            {
                if (n.Equals(nazov))
                {
                    return true;
                }
            }

            return false;
        }

        // vrati nazov vystupnej triedy
        public static string VratNazovVystupnejTriedy(Element element)
        {
            foreach (Nazov n in nazvyVystupnychTried)
            {
                if (n.VratElement() == element)
                {
                    return n.VratNazov();
                }
            }

            // Empty string, not null, means the element has no output class name.
            return "";
        }

        // vrati nazov vystupneho objektu
        public static string VratNazovVystupnehoObjektu(Element element)
        {
            foreach (Nazov n in nazvyVystupnychObjektov)
            {
                if (n.VratElement() == element)
                {
                    return n.VratNazov();
                }
            }

            return "";
        }

        // metoda normalizuje nazov do pozadovaneho tavru
        // 1) povolene znaky: [A..Za..z] + [0..9] + [_]
        // 2) nazov nesmie zacinat s cislom
        // 3) medzery medzi slovami nahradi sa znakmi [_]
        public static string NormalizujNazov(string nazov)
        {
            // osetrenie ak je nazov prazdny
            if (nazov == null)
            {
                // Null becomes an empty name; an all-invalid name also gives empty.
                return "";
            }

            string novyNazov = nazov.Replace(" ", "_");      // medzery medzi slovami nahradi sa znakmi [_]

            string normalizovanyNazov = "";                 // normalizovany nazov

            // Example: "2 nd item!" becomes "_nd_item": the space turns into an underscore and the
            // leading digit and "!" are dropped.
            for (int i = 0; i < novyNazov.Length; i++)
            {
                if (((novyNazov[i] >= 'A' && novyNazov[i] <= 'Z') || (novyNazov[i] >= 'a' && novyNazov[i] <= 'z') ||    // povolene znaky: [A..Za..z]
                    ((novyNazov[i] >= '0' && novyNazov[i] <= '9') && normalizovanyNazov != "") || (novyNazov[i]) == '_'))                // povolene znaky: [0..9] + [_] - nazov nesmie zacinat s cislom
                {
                    normalizovanyNazov += novyNazov[i];
                }
            }

            return normalizovanyNazov;
        }

        // metoda vrati upraveny v pozadovanom tvare
        // 1) z nazvu sa odstrania nepovolene znaky
        // 2) zaroven uprava aby bol nazov jednoznacny(unupravnene) a prida sa na koniec nahodny retazec - NOVY NAZOV
        public static string UpravNazov(string nazov)
        {
            string novyNazov = NormalizujNazov(nazov);

            string upravenyNazov = novyNazov;

            // A suffix is added only when the normalised name is already in use.
            if (ObsahujeNazov(upravenyNazov))
            {
                upravenyNazov = VygenerujJednoznacnyNazov(novyNazov);
            }

            return upravenyNazov;
        }

        // metoda vrati jednoznacny nazov(dany prefixom - novyNazov v predososlej metode)
        public static string VygenerujJednoznacnyNazov(string prefix)
        {
            string postfix = ""; 
            // Ten letters from A-Z give 26^10 choices; the loop retries until the name is unused,
            // e.g. "x_ID_QWERTYUIOP".
            int dlzkaPostfixu = 10;

            bool zhoda;

            do
            {
                // inicializacia postfixu
                postfix = "ID_";

                // prida nahodny text z velkych znakov A-Z
                for (int j = 0; j < dlzkaPostfixu; j++)
                {
                    postfix += ((char)('A' + random.Next(26)));
                }

                zhoda = ObsahujeNazov(prefix + "_" + postfix);
            } while (zhoda);

            return prefix + "_" + postfix;

        }

        // metoda zmaze vsetky nazvy
        public static void ZmazNazvy()
        {
            // Resets all lists together; clearing only some would leave renames and lookups out of
            // step.
            nazvy.Clear();
            nazvyVystupnychTried.Clear();
            nazvyVystupnychObjektov.Clear();
            preddefinovaneTypy.Clear();
        }
    }
}
