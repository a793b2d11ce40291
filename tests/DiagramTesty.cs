/*
 * Each test builds its own ActivityDiagram and checks one rule the generator relies on: linking
 * edges from ids to objects, the order of a decision node's outgoing edges, lookups in the
 * Elementy stack, when a call's data inputs count as filled, and resetting a node.
 */
using System.Collections.Generic;
using DiplomovaPraca;
using DiplomovaPraca.PomocneTriedy;
using Xunit;

namespace DiplomovaPraca.Tests
{
    /// <summary>
    /// Linking, edge order, the parser's stack and the traversal's rules.
    /// </summary>
    public class DiagramTesty
    {
        [Fact]
        public void PrepojOdkazyNaObjektyNapojiHranyNaZdrojACiel()
        {
            ActivityDiagram ad = new ActivityDiagram();
            Behavior pozdrav = new Behavior("A2", "Pozdrav");
            // The action shares id A2 with its behavior. The assertions show that edge target "A2"
            // resolves to the action, not to the behavior.
            CallBehaviorAction volanie = new CallBehaviorAction("A2", pozdrav);
            ad.PridajSpravanie(pozdrav);
            ad.PridajAkciu(volanie);
            InitialNode zaciatok = new InitialNode("N1", "public");
            ad.PridajUzol(zaciatok);
            ControlFlow hrana = new ControlFlow("E1", "N1", "A2");
            ad.PridajHranu(hrana);

            // Linking sets each edge's source and target and also appends the edge to the nodes'
            // outgoing and incoming lists.
            ad.PrepojOdkazyNaObjekty();

            Assert.Same(zaciatok, hrana.VratSource());
            Assert.Same(volanie, hrana.VratTarget());
            Assert.Same(hrana, zaciatok.outgoing[0]);
            Assert.Same(hrana, volanie.incoming[0]);
        }

        [Fact]
        public void DecisionNodeDavaElseNakoniecAHranyNaCykleNaZaciatok()
        {
            ActivityDiagram ad = new ActivityDiagram();
            DecisionNode rozhodnutie = new DecisionNode("D1", "public");
            ad.PridajUzol(rozhodnutie);
            ad.PridajUzol(new ActivityFinalNode("F1", "public"));
            ControlFlow inak = new ControlFlow("E1", "D1", "F1");
            // Although the "Else" edge is added first, the first assertion expects it to come last
            // after linking.
            inak.PridajPodmienku("Else");
            ControlFlow prva = new ControlFlow("E2", "D1", "F1");
            prva.PridajPodmienku("x > 0");
            ControlFlow cyklus = new ControlFlow("E3", "D1", "F1");
            cyklus.PridajPodmienku("x < 0");
            ad.PridajHranu(inak);
            ad.PridajHranu(prva);
            ad.PridajHranu(cyklus);

            ad.PrepojOdkazyNaObjekty();
            Assert.Equal(new ActivityEdge[] { prva, cyklus, inak }, rozhodnutie.outgoing);

            // Marking an edge as lying on a cycle and reordering moves it to the front, while
            // "Else" stays last.
            cyklus.NastavLeziNaCykle(true);
            rozhodnutie.PreusporiadajHrany();
            Assert.Equal(new ActivityEdge[] { cyklus, prva, inak }, rozhodnutie.outgoing);
        }

        [Fact]
        public void ZasobnikVratiAjElementNaDne()
        {
            new ActivityDiagram();
            Behavior hlavna = new Behavior("A1", "Hlavna");
            Behavior blok = new Behavior("S1", "Blok");
            blok.NastavJeStrukturovana(true);
            InstanceSpecification jozef = new InstanceSpecification("I1", "jozef", "C1", "public");

            Elementy elementy = new Elementy();
            elementy.VlozElement(TypElementu.BEHAVIOR, hlavna, null);
            // An INY element is pushed over the behavior, and VratSpravanie is expected to still
            // find the behavior beneath it.
            elementy.VlozElement(TypElementu.INY, null, null);
            Assert.Same(hlavna, elementy.VratSpravanie());

            elementy = new Elementy();
            elementy.VlozElement(TypElementu.BEHAVIOR, blok, null);
            Assert.Same(blok, elementy.VratStrukturovaneSpravanie());

            elementy = new Elementy();
            elementy.VlozElement(TypElementu.INSTANCESPECIFICATION, jozef, null);
            elementy.VlozElement(TypElementu.SLOT, null, null);
            // Returns the nearest element of the given type below the SLOT on top, or null when
            // the stack holds none of that type.
            Assert.Same(jozef, elementy.VratNajblizsiElementDanehoTypu(TypElementu.INSTANCESPECIFICATION));
            Assert.Null(elementy.VratNajblizsiElementDanehoTypu(TypElementu.CLASS));
        }

        [Fact]
        public void VolanieCakaNaObjektZVystupnehoPinu()
        {
            ActivityDiagram ad = new ActivityDiagram();
            Behavior zobraz = new Behavior("A2", "Zobraz");
            CallBehaviorAction volanie = new CallBehaviorAction("A2", zobraz);
            zobraz.PridajParameter(new ActivityParameterNode("P1", "osoba"));
            ad.PridajSpravanie(zobraz);
            ad.PridajAkciu(volanie);
            CreateObjectAction vytvor = new CreateObjectAction("C1");
            OutputPin vysledok = new OutputPin("OP1", "public");
            vytvor.NastavResult(vysledok);
            ad.PridajAkciu(vytvor);
            ad.PridajUzol(vysledok);
            ad.PridajHranu(new ObjectFlow("OF1", "OP1", "P1"));
            ad.PrepojOdkazyNaObjekty();

            // The call is not ready while the object on its input pin has no name. Registering a
            // name for vytvor's output is enough to make it ready.
            Assert.False(volanie.SuNaplneneVsetkyDatoveVstupy());
            Nazvy.PridajNazovVystupnehoObjektu("novaOsoba", vytvor);
            Assert.True(volanie.SuNaplneneVsetkyDatoveVstupy());
        }

        [Fact]
        public void VynulujUzolVynulujeAjPocetVstupov()
        {
            ActivityDiagram ad = new ActivityDiagram();
            JoinNode spojenie = new JoinNode("J1", "public");
            // VynulujUzol is expected to reset a join's count of inputs that have already arrived
            // back to 0.
            spojenie.NastavPocetUskutocnenychVstupov(1);
            ad.VynulujUzol(spojenie);
            Assert.Equal(0, spojenie.VratPocetUskutocnenychVstupov());
        }
    }
}
