/*
 * Each test resets Vystup with Inicializacia, builds a small activity diagram, runs one generation
 * method of CSharpModul and compares the text buffered for Program.cs with the expected C#.
 * Generated lines are expected to end in "\r", not "\r\n". Diagrams are built in a fixed order:
 * elements first, then edges that refer to them by id, then PrepojOdkazyNaObjekty to resolve those
 * ids before anything is generated.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DiplomovaPraca;
using DiplomovaPraca.PomocneTriedy;
using Xunit;

namespace DiplomovaPraca.Tests
{
    /// <summary>
    /// Fragments of C# that the module writes; only Vystup's file buffer is used, not its window.
    /// </summary>
    public class CSharpModulTesty
    {
        // Text that Vystup holds for Program.cs, the file the program would write.
        private static string VygenerovanyKod()
        {
            // Reads Vystup's private static "subory" dictionary by reflection. If the field is
            // renamed or made non-static, GetField returns null and the next line throws a
            // NullReferenceException.
            FieldInfo subory = typeof(Vystup).GetField("subory", BindingFlags.NonPublic | BindingFlags.Static);
            Dictionary<string, string> obsah = (Dictionary<string, string>)subory.GetValue(null);
            // Gives an empty string when nothing was written for Program.cs, so a test fails on
            // its assertion instead of with a KeyNotFoundException.
            return obsah.ContainsKey("Program.cs") ? obsah["Program.cs"] : "";
        }

        [Fact]
        public void ZaciatokImportujeSystemAZoznamTriedyJePreddefinovany()
        {
            // Clears text buffered by earlier tests, which would otherwise break the StartsWith
            // and Equal checks.
            Vystup.Inicializacia();
            ActivityDiagram ad = new ActivityDiagram();
            CSharpModul modul = new CSharpModul();
            ad.PridajTriedu(new Class("C1", "Osoba", "public"));
            Behavior najdi = new Behavior("A2", "NajdiOsoby", "private");
            ad.PridajSpravanie(najdi);
            ad.PridajAkciu(new CallBehaviorAction("A2", najdi));
            // The expansion node is typed by class C1 (Osoba) and becomes a parameter of
            // NajdiOsoby. The assertion below expects NajdiOsoby's output type to be List<Osoba>,
            // not Osoba.
            ExpansionNode osoby = new ExpansionNode("EN1", "osoby");
            osoby.NastavTypId("C1");
            najdi.PridajParameter(osoby);
            Behavior vypis = new Behavior("A3", "Vypis", "private");
            ad.PridajSpravanie(vypis);
            ad.PridajAkciu(new CallBehaviorAction("A3", vypis));
            vypis.PridajParameter(new ActivityParameterNode("P1", "ludia"));
            // Links expansion node EN1 to parameter P1 of Vypis, so the list produced by
            // NajdiOsoby flows into Vypis.
            ad.PridajHranu(new ObjectFlow("OF1", "EN1", "P1"));
            ad.PrepojOdkazyNaObjekty();

            modul.GenerujKodZaciatok(ad);

            // After GenerujKodZaciatok, the list type is expected to be registered as a predefined
            // type, and the file is expected to open with three using lines.
            Assert.Equal("List<Osoba>", Nazvy.VratNazovVystupnejTriedy(najdi));
            Assert.True(Nazvy.JePreddefinovanyTyp("List<Osoba>"));
            Assert.StartsWith("using System;\rusing System.Collections.Generic;\rusing System.Threading;\r", VygenerovanyKod());
        }

        [Fact]
        public void VytvorenyZoznamSaVytvaraCezNew()
        {
            Vystup.Inicializacia();
            // Constructed only for the constructor's effect; the reference is not kept.
            new ActivityDiagram();
            CSharpModul modul = new CSharpModul();
            CreateObjectAction vytvor = new CreateObjectAction("C1");
            ExpansionNode cisla = new ExpansionNode("EN1", "cisla");
            cisla.NastavTyp("http://schema.omg.org/spec/UML/2.1/uml.xml#Integer");
            vytvor.NastavResult(cisla);

            modul.GenerujKodZaciatok_CreateObjectAction(vytvor);

            // A result held in an expansion node is declared as a List of the mapped element type
            // and set with new.
            Assert.Equal("List<int> cisla = new List<int>();\r", VygenerovanyKod());
        }

        [Fact]
        public void IsReplaceAllNahradzaHodnotuInakSaPridava()
        {
            Vystup.Inicializacia();
            ActivityDiagram ad = new ActivityDiagram();
            CSharpModul modul = new CSharpModul();
            CreateObjectAction vytvor = new CreateObjectAction("C1");
            OutputPin premenna = new OutputPin("OP1", "public");
            vytvor.NastavResult(premenna);
            // Gives vytvor's output object the name "pocet", which the generated statements below
            // are expected to use.
            Nazvy.PridajNazovVystupnehoObjektu("pocet", vytvor);
            AddVariableValueAction pridaj = new AddVariableValueAction("AV1");
            InputPin hodnota = new InputPin("IP1", "public");
            hodnota.NastavDefaultValue("10");
            pridaj.NastavValue(hodnota);
            ad.PridajUzol(premenna);
            ad.PridajAkciu(pridaj);
            ad.PridajHranu(new ObjectFlow("OF1", "OP1", "AV1"));
            ad.PrepojOdkazyNaObjekty();

            // The first call uses the default IsReplaceAll and expects "+="; the second call,
            // after setting it to true, expects "=". Both statements are appended in call order.
            modul.GenerujKodZaciatok_AddVariableValueAction(pridaj);
            pridaj.NastavIsReplaceAll(true);
            modul.GenerujKodZaciatok_AddVariableValueAction(pridaj);

            Assert.Equal("pocet += 10;\rpocet = 10;\r", VygenerovanyKod());
        }

        [Fact]
        public void SignalPosielaInstanciuPodJejNazvom()
        {
            Vystup.Inicializacia();
            ActivityDiagram ad = new ActivityDiagram();
            CSharpModul modul = new CSharpModul();
            ad.PridajTriedu(new Class("C1", "Sprava", "public"));
            SendSignalAction posli = new SendSignalAction("SS1");
            posli.NastavSignal(new Signal("Posta"));
            InstanceSpecification sprava = new InstanceSpecification("I1", "sprava", "C1", "public");
            ad.PridajAkciu(posli);
            ad.PridajUzol(sprava);
            // The edge runs from the action to the instance, and the instance is expected to be
            // declared before queue.Send.
            ad.PridajHranu(new ObjectFlow("OF1", "SS1", "I1"));
            ad.PrepojOdkazyNaObjekty();

            modul.GenerujKodZaciatok_SendSignalAction(posli);

            string kod = VygenerovanyKod();
            Assert.StartsWith("Sprava sprava = new Sprava();\r", kod);
            Assert.EndsWith("queue.Send(sprava);\r", kod);
        }

        [Fact]
        public void RozhodnutieBezPodmienkyAVlaknoVCykleNepadaju()
        {
            Vystup.Inicializacia();
            ActivityDiagram ad = new ActivityDiagram();
            CSharpModul modul = new CSharpModul();
            // Gives the module the diagram directly, as GenerujKodZaciatok is not called in this
            // test.
            modul.NastavActivityDiagram(ad);
            DecisionNode rozhodnutie = new DecisionNode("D1", "public");
            ForkNode rozdelenie = new ForkNode("FK1", "public");
            ad.PridajUzol(rozhodnutie);
            ad.PridajUzol(rozdelenie);
            ad.PridajUzol(new ActivityFinalNode("F1", "public"));
            // This decision edge has no PridajPodmienku, which is the case the test checks does
            // not throw.
            ad.PridajHranu(new ControlFlow("E1", "D1", "F1"));
            ControlFlow vlakno = new ControlFlow("E2", "FK1", "F1");
            ad.PridajHranu(vlakno);
            ad.PrepojOdkazyNaObjekty();

            modul.GenerujKodZaciatok_DecisionNode(rozhodnutie);
            // Two passes over the start and end of the same fork edge. Each pass is expected to
            // emit one ".Start();".
            for (int priechod = 0; priechod < 2; priechod++)
            {
                modul.GenerujKodZaciatokHrany_ForkNode(rozdelenie, vlakno);
                modul.GenerujKodKoniecHrany_ForkNode(rozdelenie, vlakno);
            }

            // Split yields one more piece than there are matches: two occurrences give three
            // pieces, and 3 − 1 = 2.
            Assert.Equal(2, VygenerovanyKod().Split(".Start();").Length - 1);
        }
    }
}
