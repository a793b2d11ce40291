using System.Collections.Generic;

namespace DiplomovaPraca
{
    /// <summary>
    /// Activity or structured region used as a generated method; its name is registered as used on
    /// construction.
    /// </summary>
    public class Behavior : Element
    {
        protected CallBehaviorAction callBehaviorAction;            // vyuzitie spravania v diagrame

        private int pocetPociatocnychUzlov;                         // pocet pociatocnych uzlov v spravani

        public List<ObjectNode> activityParameters;                 // parametre spravania

        private bool jeStrukturovana;                               // true ak je to okruh, else false(navrh metody)

        /// <summary>
        /// Tells the generator how many node/value pairs belong to one iteration, so pairs are not
        /// shifted when extracted.
        /// </summary>
        private int pocetObsiahnutychElementov;                     // pocet elementov ktory obsahuje okruh(potrebny z hladiska generovania: chyba je z teho titulu, ze napriklad ak sa
                                                                    // prechadza iteracie okruhu tak ak pri extrahovani by sa vzalo vzdy prvych X uzlov objektov a ich hodnot az kym sa nepresiahne
                                                                    // tento pocet - tak by mohli byt extrahovane spravne data, pripadne by para (uzol, hodnota) nesedeli)

        public Behavior(string id, string name)
            : base(id)
        {
            this.NastavName(name, true);

            activityParameters = new List<ObjectNode>();

            // Raw name is registered, not the normalised one NastavName may store.
            PomocneTriedy.Nazvy.PridajNazov(name, this);

            pocetPociatocnychUzlov = 0;
            jeStrukturovana = false;
            pocetObsiahnutychElementov = 0;
        }

        public Behavior(string id, string name, string visibility)
            : base(id, visibility)
        {
            this.NastavName(name, true);

            activityParameters = new List<ObjectNode>();

            PomocneTriedy.Nazvy.PridajNazov(name, this);

            pocetPociatocnychUzlov = 0;
            jeStrukturovana = false;
            pocetObsiahnutychElementov = 0;
        }

        // metoda pridanie parametru
        public void PridajParameter(ObjectNode parameter)
        {
            activityParameters.Add(parameter);

            // Link goes both ways so a parameter can find its behaviour.
            parameter.NastavSpravanie(this);
        }

        // metoda navrati vsetky paramtre spravania
        public List<ObjectNode> VratParametre()
        {
            return activityParameters;
        }

        // metoda navrati vystupne parametre spravanie
        public List<ObjectNode> VratVystupneParametre()
        {
            List<ObjectNode> parametre = new List<ObjectNode>();

            foreach (ObjectNode parameter in activityParameters)
            {
                // Everything not marked as input counts as output, so the two lists split the
                // parameters between them.
                if (!parameter.JeVstupny())
                {
                    parametre.Add(parameter);
                }
            }

            return parametre;
        }

        // metoda navrati vstupne parametre spravania
        public List<ObjectNode> VratVstupneParametre()
        {
            List<ObjectNode> parametre = new List<ObjectNode>();

            foreach (ObjectNode parameter in activityParameters)
            {
                if (parameter.JeVstupny())
                {
                    parametre.Add(parameter);
                }
            }

            return parametre;
        }

        // nastavenie vyuzitia spravania v diagrame
        public void NastavCallBehaviorAction(CallBehaviorAction callBehaviorAction)
        {
            this.callBehaviorAction = callBehaviorAction;
        }

        // navratenie vyuzitia spravania v diagrame
        public CallBehaviorAction VratCallBehaviorAction()
        {
            return callBehaviorAction;
        }

        // navratenie poctu pociatocnych uzlov v spravani
        public int VratPocetPociatocnychUzlov()
        {
            return this.pocetPociatocnychUzlov;
        }

        // nastavenie poctu pociatocnych uzlov v spravani
        public void NastavPocetPociatocnychUzlov(int pocetPociatocnychUzlov)
        {
            this.pocetPociatocnychUzlov = pocetPociatocnychUzlov;
        }

        // nastavenie ci je spravanie okruh
        public void NastavJeStrukturovana(bool jeStrukturovana)
        {
            this.jeStrukturovana = jeStrukturovana;
        }

        // metoda vrati true ak je aktivita okruh, else false
        public bool JeStrukturovana()
        {
            return jeStrukturovana;
        }

        // vrati pocet elementov ktory obsahuje okruh
        public int VratPocetObsiahnutychElementov()
        {
            return pocetObsiahnutychElementov;
        }

        // nastavi pocet elementov ktory obsahuje okruh
        public void NastavPocetObsiahnutychElementov(int pocetObsiahnutychElementov)
        {
            this.pocetObsiahnutychElementov = pocetObsiahnutychElementov;
        }
    }
}
