/*
 * Tests the static naming rules in Nazvy and the mapping of UML primitive types that generation
 * rests on. Some tests only create an ActivityDiagram or CSharpModul for the constructor's effect.
 */
using System;
using DiplomovaPraca;
using DiplomovaPraca.PomocneTriedy;
using Xunit;

// Nazvy, MapovanieTypov and Vystup are process-wide, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiplomovaPraca.Tests
{
    /// <summary>
    /// Rules of names and types that the generation rests on.
    /// </summary>
    public class NazvyATypyTesty
    {
        [Fact]
        public void NormalizujNazovNechavaLenPovoleneZnaky()
        {
            // A leading digit is removed while a later one stays, spaces become underscores, "!"
            // is dropped, and null gives an empty string.
            Assert.Equal("_nd_item", Nazvy.NormalizujNazov("2 nd item!"));
            Assert.Equal("Pocet_2", Nazvy.NormalizujNazov("Pocet 2"));
            Assert.Equal("", Nazvy.NormalizujNazov(null));
        }

        [Fact]
        public void UpravNazovRobiObsadenyNazovJednoznacnym()
        {
            new ActivityDiagram();
            // A free name comes back unchanged. Once a Behavior holds it, a new request gets
            // "_ID_" plus ten capital letters, and the existing owner keeps its name.
            Assert.Equal("Pozdrav", Nazvy.UpravNazov("Pozdrav"));
            Behavior pozdrav = new Behavior("A1", "Pozdrav");
            string druhy = Nazvy.UpravNazov("Pozdrav");
            Assert.Matches("^Pozdrav_ID_[A-Z]{10}$", druhy);
            Assert.Equal("Pozdrav", pozdrav.VratName());
        }

        [Fact]
        public void PreddefinovanyTypPremenujeElementSTymNazvom()
        {
            new ActivityDiagram();
            Behavior osoba = new Behavior("A1", "Osoba");
            // Creating a Class named Osoba makes the name a predefined type, and the Behavior that
            // already held it is renamed with an "_ID_" suffix.
            new Class("C1", "Osoba", "public");
            Assert.True(Nazvy.JePreddefinovanyTyp("Osoba"));
            Assert.StartsWith("Osoba_ID_", osoba.VratName());
        }

        [Fact]
        public void NastavTypMapujePrimitivnyTypIntegerNaInt()
        {
            new ActivityDiagram();
            new CSharpModul();
            ActivityParameterNode kolko = new ActivityParameterNode("P1", "kolko");
            // The UML Integer type reference is mapped to "int", which then counts as a predefined
            // type.
            kolko.NastavTyp("http://schema.omg.org/spec/UML/2.1/uml.xml#Integer");
            Assert.Equal("int", kolko.VratTyp());
            Assert.True(Nazvy.JePreddefinovanyTyp("int"));
        }
    }
}
