using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DiplomovaPraca
{
    /// <summary>
    /// The mode comes from lowercase text; unknown values become ITERATIVE.
    /// </summary>
    public enum ExpansionRegionMode { ITERATIVE, PARALLEL, STREAM };       // moznosti iteracie - WIKIPEDIA: stream - iteración, pri ktorej sa vstupné údaje spracúvajú ihneď pri zozname ich dostupnosti (v poradí prichádzania a
                                                                            //                                 to až do splnenia predpísanej, zväčša postupnošťou výpočtov definovanej podmienky).

    public class ExpansionRegion : Element
    {
        public List<ExpansionNode> regionParameters;                        // zoznam parametrov

        private ExpansionRegionMode mode;                                   // mod okruhu(iteracia)

        private int pocetObsiahnutychElementov;                             // pocet elementov ktory obsahuje okruh(potrebny z hladiska generovania: chyba je z teho titulu, ze napriklad ak sa
                                                                            // prechadza iteracie okruhu tak ak pri extrahovani by sa vzalo vzdy prvych X uzlov objektov a ich hodnot az kym sa nepresiahne
                                                                            // tento pocet - tak by mohli byt extrahovane spravne data, pripadne by para (uzol, hodnota) nesedeli)

        protected List<ActivityEdge> containingEdges;                       // zoznam hran, ktory obsahuje okruh(potrebny na spracovanie aktivity, 
                                                                            // kedze je zozam obmedzeny tak tam navzajom nie je mozne vratit napriklad hranu z ktorej bol konecny uzol, pri generovani kodu
                                                                            // su potrebne a musia sa nastavit znovu pri dalsom spracovani)

        public ExpansionRegion(string id, string name)
            : base(id)
        {
            this.NastavName(name, true);

            regionParameters = new List<ExpansionNode>();

            // Like Behavior, the region registers its raw name as used.
            PomocneTriedy.Nazvy.PridajNazov(name, this);

            pocetObsiahnutychElementov = 0;
            mode = ExpansionRegionMode.ITERATIVE;

            containingEdges = new List<ActivityEdge>();
        }

        public ExpansionRegion(string id, string name, string visibility)
            : base(id, visibility)
        {
            this.NastavName(name, true);

            regionParameters = new List<ExpansionNode>();

            PomocneTriedy.Nazvy.PridajNazov(name, this);

            pocetObsiahnutychElementov = 0;
            mode = ExpansionRegionMode.ITERATIVE;

            containingEdges = new List<ActivityEdge>();
        }

        // metoda prida hranu, ktoru obsahuje okruh, do zoznamu hran
        public void PridajContainingEdge(ActivityEdge hrana)
        {
            this.containingEdges.Add(hrana);
        }

        // metoda vrati zoznam hran, ktore obsahuje okruh
        public List<ActivityEdge> VratContainingEdges()
        {
            return this.containingEdges;
        }

        // metoda nastavi mod okruhu
        public void NastavMode(string mode)
        {
            switch (mode)
            {
                case "iterative":
                    this.mode = ExpansionRegionMode.ITERATIVE;
                    break;

                case "parallel":
                    this.mode = ExpansionRegionMode.PARALLEL;
                    break;

                case "stream":
                    this.mode = ExpansionRegionMode.STREAM;
                    break;

                default:
                    this.mode = ExpansionRegionMode.ITERATIVE;
                    break;
            }
        }

        // metoda navrati mod v pozadovanom tvare : string
        public string VratModeAsString()
        {
            return this.mode.ToString().ToLower();
        }

        // metoda navrati mod v pozadovanom tvare : ExpansionRegionMode
        public ExpansionRegionMode VratMode()
        {
            return this.mode;
        }

        // metoda umozni pridanie parametru do okruhu
        public void PridajParameter(ExpansionNode parameter)
        {
            regionParameters.Add(parameter);

            // The parameter keeps a back-reference to its region.
            parameter.NastavRegion(this);
        }

        // metoda navraty vsetky paramtre okruhu
        public List<ExpansionNode> VratParametre()
        {
            return regionParameters;
        }

        // metoda navrati vsetky vystupne parametre okruhu
        public List<ExpansionNode> VratVystupneParametre()
        {
            List<ExpansionNode> parametre = new List<ExpansionNode>();

            foreach (ExpansionNode parameter in regionParameters)
            {
                if (!parameter.JeVstupny())
                {
                    parametre.Add(parameter);
                }
            }

            return parametre;
        }

        // metoda navrati vsetky vstupne parametre okruhu
        public List<ExpansionNode> VratVstupneParametre()
        {
            List<ExpansionNode> parametre = new List<ExpansionNode>();

            foreach (ExpansionNode parameter in regionParameters)
            {
                if (parameter.JeVstupny())
                {
                    parametre.Add(parameter);
                }
            }

            return parametre;
        }

        // navratenie poctu elementov ktory obsahuje okruh
        public int VratPocetObsiahnutychElementov()
        {
            return pocetObsiahnutychElementov;
        }

        // nastavenie poctu elementov ktory obsahuje okruh
        public void NastavPocetObsiahnutychElementov(int pocetObsiahnutychElementov)
        {
            this.pocetObsiahnutychElementov = pocetObsiahnutychElementov;
        }

        // metoda napovie ci su naplnene vsetky datove potreby(pomocou overenia vstupnych hran datovych uzlov)
        // POZNAMKA: node moze byt len aktivitou(Behavior) alebo inym okruhom(ExpansionRegion)
        public override bool SuNaplneneVsetkyDatoveVstupy()
        {
            // True unless some input parameter is fed from a behaviour or action that has no
            // output object name yet.
            bool suNaplneneVsetkyVstupy = true;

            // v pripade ak hranu nastavuje nejaky datovy uzol musi byt vsetky uzly mat vstupne hrany
            foreach (ObjectNode o in VratVstupneParametre())
            {
                // Only the first incoming edge of each input is checked; inputs with no edges
                // don't block.
                if (o.incoming.Count > 0)
                {
                    ActivityEdge hrana = o.incoming[0];

                    if (hrana.VratSource() != null)
                    {
                        //  pripade ze sa jedna o node a tento node nie je BEHAVIOR alebo EXPAANSIONREGION
                        if (hrana.VratSource() is ObjectNode)
                        {
                            Behavior behaviorElementu = (hrana.VratSource() as ObjectNode).VratSpravanie();

                            // A missing output object name (empty or null) means the producing
                            // behaviour isn't generated yet, so this region has to wait.
                            if ((behaviorElementu != null) && ((PomocneTriedy.Nazvy.VratNazovVystupnehoObjektu(behaviorElementu) == null) || (PomocneTriedy.Nazvy.VratNazovVystupnehoObjektu(behaviorElementu).Equals(""))))
                            {
                                suNaplneneVsetkyVstupy = false;
                                break;
                            }
                        }
                        else if (hrana.VratSource() is OutputPin)
                        {
                            Action zdrojovaAkcia = (hrana.VratSource() as OutputPin).VratZdrojovuAkciu();

                            // For a pin source, its owning action must already have an output
                            // object name.
                            if ((zdrojovaAkcia != null) && ((PomocneTriedy.Nazvy.VratNazovVystupnehoObjektu(zdrojovaAkcia) == null) || (PomocneTriedy.Nazvy.VratNazovVystupnehoObjektu(zdrojovaAkcia).Equals(""))))
                            {
                                suNaplneneVsetkyVstupy = false;
                                break;
                            }
                        }
                    }
                }
            }

            return suNaplneneVsetkyVstupy;
        }
    }
}
