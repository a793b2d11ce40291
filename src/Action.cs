using System;
using System.Collections.Generic;
using DiplomovaPraca.PomocneTriedy;
namespace DiplomovaPraca
{ 
    /// <summary>
    /// Trieda, ktora sluzi ako vseobecny predok pre akcie activity diagramu.
    /// </summary>
    public class Action : Element
    {
        /// <summary>
        /// Zoznam vstupnych pinov aktivity.
        /// </summary>
        protected List<InputPin> input;
        
        /// <summary>
        /// Zoznam vystupnych pinov aktivity.
        /// </summary>
        protected List<OutputPin> output;
        /// <summary>
        /// Konstruktor triedy Action.
        /// </summary>
        /// <param name="id">Id akcie.</param>
        public Action(string id)
            : base(id)
        {
            // Both pin lists stay null here; code that iterates them must check for null or fill
            // them first.
            this.input = null;
            this.output = null;
        }
        
        
    }
}
