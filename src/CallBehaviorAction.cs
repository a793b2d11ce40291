using System;
using DiplomovaPraca.PomocneTriedy;

namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda, ktora reprezentuje volanie sprvania
    /// </summary>
    public class CallBehaviorAction : Action
    {
        /// <summary>
        /// Spravanie, ktore je volane touto akciou.
        /// </summary>
        protected Behavior behavior;

        /// <summary>
        /// Konstruktor triedy CallBehaviorAction.
        /// </summary>
        /// <param name="id">Id callBeviorAction.</param>
        /// <param name="behavior">Odkaz na spravanie, ktore akcia vola.</param>
        public CallBehaviorAction(string id, Behavior behavior)
            : base(id)
        {
            this.behavior = behavior;
            // The behavior receives a back reference to this action, so a null behavior throws
            // here, and every later method also assumes it is set.
            behavior.NastavCallBehaviorAction(this);
        }

        /// <summary>
        /// Metoda vrati spravanie, ktore je volane.
        /// </summary>
        /// <returns>Spravanie, ktore je volane.</returns>
        public Behavior VratBehavior()
        {
            return behavior;
        }
        /// <summary>
        /// Metoda vrati, pocet potrebnych vstupov pre vygenerovanie kodu tejto akcie.
        /// </summary>
        /// <returns>Pocet potrebnych vstupov pre vygenerovanie akcie.</returns>
        public override int VratPocetPotrebnychVstupov()
        {
            // Adds nothing to the base count; the override only keeps a place for an
            // action-specific rule.
            return base.VratPocetPotrebnychVstupov();
        }
        /// <summary>
        /// Metoda sluzi, na zistenie, pocet vstupnych parametrov spravania, ktore je tato akcia volana.
        /// </summary>
        /// <returns>Pocet vstupnych parametrov spravania, ktore je tato akcia volana.</returns>
        public int VratPocetVstupnychParametrov()
        {
            int pocet = 0;
            // Example: parameters in, in, out give 2 input parameters, and the output count below
            // gives 3 minus 2, which is 1.
            foreach (ObjectNode parameter in behavior.activityParameters)
            {
                if (parameter.JeVstupny())
                    pocet++;
            }
            return pocet;
        }
        /// <summary>
        /// Metoda sluzi, na zistenie, pocet vystupnych parametrov spravania, ktore je tato akcia volana.
        /// </summary>
        /// <returns>Pocet vystupnych parametrov spravania, ktore je tato akcia volana.</returns>
        public int VratPocetVystupnychParametrov()
        {
            // Every parameter that is not an input counts as an output.
            return (behavior.activityParameters.Count - VratPocetVstupnychParametrov());
        }
        /// <summary>
        /// Metoda vrati typ posledneho vystupneho parametra.
        /// </summary>
        /// <returns>Typ posledneho vystupneho parametra.</returns>
        public string VratTypPoslednehoVystupnehoParametru()
        {
            string typ = "";
            foreach (ObjectNode parameter in behavior.activityParameters)
            {
                // Later output parameters overwrite earlier ones, so the type of the last in list
                // order wins; with no output parameter the result is an empty string.
                if(!parameter.JeVstupny())
                    typ = parameter.VratTyp();   
            }
            return typ;
        }
        /// <summary>
        /// Metoda, ktora vrati ci je akcia schopna generovat kod, na zaklade toho da sa zistit ci su naplnene jej vstupy.
        /// </summary>
        /// <returns>Priznak hovoriaci o tom, ci su naplnene vsetky vstupy akcie.</returns>
        public override bool SuNaplneneVsetkyDatoveVstupy()
        {
            //Priznak, ktory hovori o tom ci su naplnene vsetky vstupy.
            bool suNaplneneVsetkyVstupy = true;
            // Returns true at once when the behavior has no input parameters, and stops at the
            // first unfilled input.
            foreach (ObjectNode parameter in behavior.VratVstupneParametre())
            {
                // Only the first incoming edge of a parameter is inspected; any further incoming
                // edges are ignored.
                if (parameter.incoming.Count > 0)
                {
                    // Pre kazdu pchajucu hranu pozri ci pochadza z akcie (alebo riadiaceho uzlu) s naplneny vystupom.
                    ActivityEdge ae = parameter.incoming[0];
                    if (ae.VratSource() != null && ae.VratSource() is ObjectNode && !(ae.VratSource() is OutputPin))
                    {
                        Behavior ownerBehavior = (ae.VratSource() as ObjectNode).VratSpravanie();
                        // An object node counts as ready when it has no owning behavior, when it
                        // belongs to this action's parent behavior, or when its owner already has
                        // a non-empty output object name.
                        if (ownerBehavior == null 
                            || VratNadradeneSpravanie() != null && ownerBehavior.VratId() == VratNadradeneSpravanie().VratId()
                            || !(Nazvy.VratNazovVystupnehoObjektu(ownerBehavior) == null || (Nazvy.VratNazovVystupnehoObjektu(ownerBehavior)).Equals("")))
                            continue;
                        else
                        {
                            suNaplneneVsetkyVstupy = false;
                            break;
                        }

                    }
                    else if (ae.VratSource() != null && ae.VratSource() is OutputPin)
                    {
                        Action ownerAction = (ae.VratSource() as OutputPin).VratZdrojovuAkciu();
                        // An output pin counts as ready when it has no source action or when that
                        // action already has a non-empty output object name.
                        if (ownerAction == null || !(Nazvy.VratNazovVystupnehoObjektu(ownerAction) == null || (Nazvy.VratNazovVystupnehoObjektu(ownerAction)).Equals("")))
                            continue;
                        else
                        {
                            suNaplneneVsetkyVstupy = false;
                            break;
                        }
                    }
                    else
                    {
                        Vystup.ZobrazChybovyRetazec(string.Format("Hrana s id({0}) nesmie byt napojena na element s id({1})", ae.VratId(), ae.VratSource()?.VratId()));
                        suNaplneneVsetkyVstupy = false;
                        break;
                    }
                }
                else
                {
                    // A missing input edge is reported, and it makes the whole action not ready.
                    Vystup.ZobrazChybovyRetazec(string.Format("Parameter s id({0}) nema definovany vstupny objekt", parameter.VratId()));
                    suNaplneneVsetkyVstupy = false;
                    break;
                }
            }
            return suNaplneneVsetkyVstupy;
        }

    }
}
