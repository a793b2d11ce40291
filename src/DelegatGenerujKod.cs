/*
 * Pairs a System.Type with a code-generation delegate, in three variants that differ only in the
 * delegate type they hold. The Type lets a caller choose which delegate applies to a given kind of
 * object. The delegates themselves are the kinds that Element's events invoke.
 */
using System;

namespace DiplomovaPraca {
    
    /// <summary>
    /// Holds a GenerujKod delegate, the signature Element invokes with only the element.
    /// </summary>
    public class DelegatGenerujKod {
        private Type typ;
        private GenerujKod delegat;

        public DelegatGenerujKod(Type typ, GenerujKod delegat) {
            this.typ = typ;
            this.delegat = delegat;
        }

        public Type VratTyp() {
            return typ;
        }

        public GenerujKod VratDelegata() {
            return delegat;
        }
    }

    /// <summary>
    /// Holds a GenerujKodHranaZElementu delegate, which Element invokes with the element and one of
    /// its edges.
    /// </summary>
    public class DelegatGenerujKodHranaZElementu {
        private Type typ;
        private GenerujKodHranaZElementu delegat;

        public DelegatGenerujKodHranaZElementu(Type typ, GenerujKodHranaZElementu delegat) {
            this.typ = typ;
            this.delegat = delegat;
        }

        public Type VratTyp() {
            return typ;
        }

        public GenerujKodHranaZElementu VratDelegata() {
            return delegat;
        }
    }

    /// <summary>
    /// Holds a GenerujKodHrana delegate for the given type.
    /// </summary>
    public class DelegatGenerujKodHrana {
        private Type typ;
        private GenerujKodHrana delegat;

        public DelegatGenerujKodHrana(Type typ, GenerujKodHrana delegat) {
            this.typ = typ;
            this.delegat = delegat;
        }

        public Type VratTyp() {
            return typ;
        }

        public GenerujKodHrana VratDelegata() {
            return delegat;
        }
    }
}
