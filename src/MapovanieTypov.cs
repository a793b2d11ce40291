/*
 * Holds a shared static table that renames type names; lookups return the mapped name, or the
 * input unchanged when no mapping exists.
 */
using System.Collections.Generic;

namespace DiplomovaPraca
{
    public static class MapovanieTypov
    {
        private static Dictionary<string, string> mapovanie = new Dictionary<string,string>();

        public static void Inicializacia()
        {
            mapovanie.Clear();
        }

        public static void PridajMapovanie(string povodnyTyp, string novyTyp)
        {
            // Dictionary.Add throws on a duplicate key, so each original type can be mapped once
            // between clears.
            mapovanie.Add(povodnyTyp, novyTyp);
        }

        public static string NajdiMapovanie(string povodnyTyp)
        {
            string novyTyp = povodnyTyp;
            
            if (mapovanie.ContainsKey(povodnyTyp))
            {
                novyTyp = mapovanie[povodnyTyp];
            }

            return novyTyp;
        }
    }
}
