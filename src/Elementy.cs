using System.Collections.Generic;

namespace DiplomovaPraca
{
    /// <summary>
    /// One stack entry: the element's kind, the element and an edge. The edge may be null where
    /// none applies.
    /// </summary>
    class NacitanyElement
    {

        TypElementu typ;
        Element element;
        ActivityEdge hrana;

        public NacitanyElement(TypElementu typ, Element element, ActivityEdge hrana)
        {
            
            this.typ = typ;
            this.element = element;
            this.hrana = hrana;
        }

        public TypElementu VratTyp()
        {
            return typ;
        }

        public Element VratElement()
        {
            return element;
        }

        public ActivityEdge VratHranu()
        {
            return hrana;
        }
    }



    /// <summary>
    /// Two stacks built as elements are read: typed entries and free helper objects. Callers push
    /// when an element opens and pop the top when it closes. The lookups search from the top down,
    /// so they return the innermost match.
    /// </summary>
    class Elementy
    {
        List<NacitanyElement> elementy;
        List<object> pomocneElementy;

        public Elementy()
        {
            elementy = new List<NacitanyElement>();
            pomocneElementy = new List<object>();
        }

        public void VlozElement(TypElementu typ, Element element, ActivityEdge hrana)
        {
            elementy.Add(new NacitanyElement(typ, element, hrana));
        }

        public void VlozPomocnyElement(object element)
        {
            pomocneElementy.Add(element);
        }

        /// <summary>
        /// On an empty stack RemoveAt(-1) throws ArgumentOutOfRangeException; callers must pop only
        /// what they pushed.
        /// </summary>
        public void ZrusPoslednyElement()
        {
            elementy.RemoveAt(elementy.Count - 1);
        }

        public void ZrusPoslednyPomocnyElement()
        {
            pomocneElementy.RemoveAt(pomocneElementy.Count - 1);
        }

        /// <summary>
        /// An empty stack reports TypElementu.INY instead of throwing.
        /// </summary>
        public TypElementu VratTypPoslednehoElementu()
        {
            if (elementy.Count > 0)
            {
                return elementy[elementy.Count - 1].VratTyp();
            }
            return TypElementu.INY;
        }

        public Element VratPoslednyElement()
        {
            if (elementy.Count > 0)
            {
                return elementy[elementy.Count - 1].VratElement();
            }
            return null;
        }

        
        public object VratPoslednyPomocnyElement()
        {
            if (pomocneElementy.Count > 0)
            {
                return pomocneElementy[pomocneElementy.Count - 1];
            }
            return null;
        }

        public ActivityEdge VratPoslednuHranu()
        {
            if (elementy.Count > 0)
            {
                return elementy[elementy.Count - 1].VratHranu();
            }
            return null;
        }
        
        /// <summary>
        /// Walks down from the top to the bottom of the stack.
        /// </summary>
        public Behavior VratSpravanie()
        {
            // Returns the innermost entry of kind BEHAVIOR, or null when there is none.
            for (int i = (elementy.Count - 1); i >= 0; i--)
            {
                if (elementy[i].VratTyp() == TypElementu.BEHAVIOR)
                {
                    return elementy[i].VratElement() as Behavior;
                }
            }
            return null;
        }

        public Behavior VratStrukturovaneSpravanie()
        {
            for (int i = (elementy.Count - 1); i >= 0; i--)
            {
                // Entries of kind BEHAVIOR are cast to Behavior, and only those whose
                // JeStrukturovana returns true match. Example: from the top, [structured, plain]
                // returns the structured one, while [plain, structured] skips the plain one and
                // also returns the structured one.
                if (elementy[i].VratTyp() == TypElementu.BEHAVIOR&&(elementy[i].VratElement() as Behavior).JeStrukturovana())
                {
                    return elementy[i].VratElement() as Behavior;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the nearest entry of the given kind from the top.
        /// </summary>
        public Element VratNajblizsiElementDanehoTypu(TypElementu typ)
        {
            // Example: stack [BEHAVIOR b1, X, BEHAVIOR b2] with typ BEHAVIOR returns b2.
            for (int i = (elementy.Count - 1); i >= 0; i--)
            {
                if (elementy[i].VratTyp() == typ)
                {
                    return elementy[i].VratElement();
                    }
            }
            return null;
        }
    }
}
