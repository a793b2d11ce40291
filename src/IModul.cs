using System.Collections.Generic;
using System.Xml;

namespace DiplomovaPraca
{
    /// <summary>
    /// Plug-in code generator; the base process calls these hooks for the diagram, nodes and edges,
    /// and for XMI elements the base module doesn't handle.
    /// </summary>
    internal interface IModul
    {
        // vrati nazov modulu
        string VratNazov();

        // nastavenie activity diagramu do modulu
        void NastavActivityDiagram(ActivityDiagram ad);

        // vygeneruje zaciatkovy kod
        // node: vsetky triedy casti modulu by mali byt typu ActivityFinalNode
        void GenerujKodZaciatok(ActivityDiagram ad);

        // vygeneruje koncovy kod
        // node: vsetky triedy casti modulu by mali byt typu ActivityFinalNode
        void GenerujKodKoniec(ActivityDiagram ad);
        
        // node: vsetky triedy casti modulu by mali byt typu InitialNode
        void GenerujKodPociatocnyUzol(InitialNode initialNode);
        
        // generuje pociatocny vypis
        // node: vsetky triedy casti modulu by mali byt typu ActivityFinalNode
        void GenerujKodKoncovyUzol(InitialNode initialNode);

        // vrati zoznam parsovacich udalosti - pociatocny vypis
        List<DelegatGenerujKod> VratGenerujKodZaciatok();

        // vrati zoznam parsovacich udalosti - koncovy vypis
        List<DelegatGenerujKod> VratGenerujKodKoniec();

        // vrati zoznam parsovacich udalosti - ak je z pociatocneho elementu hrana
        List<DelegatGenerujKodHranaZElementu> VratGenerujKodZaciatokHrana();

        // vrati zoznam parsovacich udalosti- ak je z pociatocneho elementu hrana
        List<DelegatGenerujKodHranaZElementu> VratGenerujKodKoniecHrana();

        // vrati zoznam parsovacich udalosti pre hrany
        List<DelegatGenerujKodHrana> VratGenerujKodHrana();

        // vykona spracovanie modulu nad prvkami v xmi subore, na ktore nie je pamatane v zakladnom module
        void VlastneSpracovanieXMI(XmlTextReader reader);

        // vykona vlastne generovanie kodu pre element, ktory nie je spracovany v zakladnom module
        // 1) spravanie(Behavior) ucastky ktory generujeme do implementacie ak vladnost je nastavena na lokalne(local)
        // 2) typ generovania do hlavicky ak je vladnost nastavena na globalna(global)
        void VlastneGenerovanieKodu(Element element, bool lokalne, Behavior spravanie);
    }
}
