using System.Collections.Generic;
using System.Xml;
using System.Windows.Controls;
using System.Windows;

namespace DiplomovaPraca
{
    /// <summary>
    /// Module that produces no code; its hooks are empty, and the delegate-list getters return
    /// null, so callers must handle null lists.
    /// </summary>
    class JavaModul : IModul
    {
        private string nazov;
        
        /// <summary>
        /// Konstruktor triedy JavaModul.
        /// </summary>
        public JavaModul()
        {
            nazov = "Java";
        }
        /// <summary>
        /// Metoda ktora nastavi activity diagram, ktorý sa práve transformuje
        /// </summary>
        /// <param name="ad">ActivityDiagram, ktorý sa práve transformuje</param>
        public void NastavActivityDiagram(ActivityDiagram ad)
        {
        }
        /// <summary>
        /// Metoda ktora vygeneruje pociatocny kod.
        /// </summary>
        public void GenerujKodZaciatok(ActivityDiagram ad)
        {
        }
        /// <summary>
        /// Metoda ktora vygeneruje konecny kod.
        /// </summary>
        public void GenerujKodKoniec(ActivityDiagram ad)
        {
            // Reported through the error path, so choosing this module also flags the run as
            // failed and no files are written.
            Vystup.ZobrazChybovyRetazec("Java modul : tento modul sluzi, iba ako ukazka modularity prototypu. Negeneruje ziadny kod");
        }
        /// <summary>
        /// Metoda ktora vygeneruje kod zodpovedajuci danej pociatocnej akcii.
        /// </summary>
        /// <param name="initialNode">Pociatocny uzol, pre ktory sa vygeneruje kod.</param>
        public void GenerujKodPociatocnyUzol(InitialNode initialNode)
        {

        }
        /// <summary>
        /// Metoda ktora vygeneruje kod zodpovedajuci danej koncovej akcii.
        /// </summary>
        /// <param name="initialNode">Koncovy uzol, pre ktory sa vygeneruje kod.</param>
        public void GenerujKodKoncovyUzol(InitialNode initialNode)
        {

        }
        public string VratNazov()
        {
            return nazov;
        }
        public List<DelegatGenerujKod> VratGenerujKodZaciatok()
        {
            // Returns null rather than an empty list; iterating the result without a check throws.
            return null;
        }
        public List<DelegatGenerujKod> VratGenerujKodKoniec()
        {
            return null;
        }
        public List<DelegatGenerujKodHranaZElementu> VratGenerujKodZaciatokHrana()
        {
            return null;
        }
        public List<DelegatGenerujKodHranaZElementu> VratGenerujKodKoniecHrana()
        {
            return null;
        }
        public List<DelegatGenerujKodHrana> VratGenerujKodHrana()
        {
            return null;
        }
        public void VlastneSpracovanieXMI(System.Xml.XmlTextReader reader)
        {
            
        }
        public void VlastneGenerovanieKodu(Element element, bool lokalne, Behavior spravanie)
        {
            
        }
    }
}
