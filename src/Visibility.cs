/*
 * Declares the visibility enum and the delegate signatures for code generation callbacks that take
 * an element, an edge, both, a whole diagram or an initial node.
 */
namespace DiplomovaPraca
{
    /// <summary>
    /// Lower-cased member names match the strings that NastavVisibility parses.
    /// </summary>
    public enum Visibility { PRIVATE, PUBLIC, PROTECTED };      // enum viditelnost, PRIVATE: private, PUBLIC: public, PROTECTED: protected

    public delegate void GenerujKod(Element element);
    public delegate void GenerujKodHrana(ActivityEdge hrana);
    public delegate void GenerujKodHranaZElementu(Element element, ActivityEdge hrana);
    public delegate void VlastneGenerovanieKodu(Element element, bool lokalne, Behavior spravanie);
    public delegate void GenerujKodActivityDiagram(ActivityDiagram ad);
    public delegate void GenerujKodPociatocnyUzol(InitialNode initialNode);
    public delegate void GenerujKodKoncovyUzol(InitialNode initialNode);
}
