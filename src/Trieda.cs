/*
 * Simple class descriptions: a class has a name and a list of attributes, each of which is a name
 * and type pair. Triedy holds every such class in one shared list, reached through VratInstanciu.
 * That list lasts until ZmazTriedy empties it.
 */
using System;
using System.Collections.Generic;

namespace DiplomovaPraca
{
    class AtributTriedy
    {
        private String name;
        private String typ;

        public AtributTriedy(String name, String typ)
        {
            this.name = name;
            this.typ = typ;
        }

        public String VratName()
        {
            return name;
        }

        public String VratTyp()
        {
            return typ;
        }
    }

    class Trieda
    {
        private String name;
        private List<AtributTriedy> atributy;

        public Trieda(String name)
        {
            this.name = name;
            atributy = new List<AtributTriedy>();
        }

        /// <summary>
        /// Attributes are appended in call order with no duplicate check.
        /// </summary>
        public void PridajAtribut(String name,String typ)
        {
            atributy.Add(new AtributTriedy(name, typ));
        }

        public String VratName()
        {
            return name;
        }

        public List<AtributTriedy> VratZoznamAtributov()
        {
            return atributy;
        }
    }

    class Triedy
    {

        List<Trieda> triedy;
        static Triedy instancia;

        private Triedy() {
            triedy=new List<Trieda>();

        }

        /// <summary>
        /// Created on first call without locking, and the same instance is returned afterwards.
        /// </summary>
        public static Triedy VratInstanciu()
        {
            if (instancia == null)
            {
                instancia = new Triedy();
            }

            return instancia;
        }

        public void PridajTriedu(Trieda trieda)
        {
            triedy.Add(trieda);
        }


        /// <summary>
        /// Returns the live list, so callers' changes affect the shared instance.
        /// </summary>
        public List<Trieda> VratTriedy()
        {
            return triedy;
        }

        /// <summary>
        /// Empties the list but keeps the instance, so earlier references to it stay valid.
        /// </summary>
        public void ZmazTriedy()
        {
            triedy.Clear();
        }
    }
}
