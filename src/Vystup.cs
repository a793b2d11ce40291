using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.IO;
using System.Windows;
using System.Windows.Input;
namespace DiplomovaPraca
{
    /// <summary>
    /// Trieda, cez ktoru sa nastavuje format vystupu generovanych informacii o priebehu generovania kodu.
    /// </summary>
    static class Vystup
    {

        // Slovnik, ktory pre konkretny vygenerovany subor uklada jeho obsah.
        private static Dictionary<string, string> subory = new Dictionary<string, string>();
       
        // Textbox z formulara, do ktoreho sa zobrazuju informacie o priebehu generovania kodu.
        private static System.Windows.Controls.RichTextBox vystupTextBox;
        
        // Priznak, ci nastala chyba pocas generovania kodu.
        private static bool nastalaChyba;
        /// <summary>
        /// Metoda ktora nastavi pociatocne hodnoty, dolezite pre generovanie kodu.
        /// </summary>
        public static void Inicializacia()
        {
            // Vyprazdni zoznam suborov.
            subory.Clear();
            // Vynuluje priznak, ci nastala chyba.
            VynulujNastalaChyba();
        }

        /// <summary>
        /// Metoda ktora zapise generovane subory, alebo zobrazi informaciu prislucnu chybe.
        /// </summary>
        public static void VytvorSubory()
        {
            // TextRange, cez ktory sa zobrazuju informacie o chybe, ci generovani a i.
            TextRange tr;
            // Ak nastala chyba zobraz chybu.
            if (VratNastalaChyba())
            {
                // Zobraz hlasku o chybe.
                tr = new TextRange(vystupTextBox.Document.ContentEnd, vystupTextBox.Document.ContentEnd);
                // Appended at the document end, so it follows whatever progress text is already in
                // the pane; the leading carriage return starts it on a new line.
                tr.Text = "\rNepodarilo sa vygenerovat kod";
                tr.ApplyPropertyValue(TextElement.ForegroundProperty, new SolidColorBrush(System.Windows.Media.Color.FromRgb(200,50,0)));
                tr.ApplyPropertyValue(TextElement.BackgroundProperty, System.Windows.Media.Brushes.White);
                // Nastav priznak nastalaChyba.
                nastalaChyba = true;
                // No file is written when any error was flagged, so a single failure drops every
                // buffered file of the run.
                return;
            }
            // Zobraz informaciu o nakoniec generovania.
            tr = new TextRange(vystupTextBox.Document.ContentEnd, vystupTextBox.Document.ContentEnd);
            tr.Text = "\rVysledok generovania";
            tr.ApplyPropertyValue(TextElement.ForegroundProperty, new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 50, 200)));
            // Both outcomes set nastalaChyba to true, so after this method VratNastalaChyba always
            // reports true until Inicializacia or VynulujNastalaChyba resets it.
            tr.ApplyPropertyValue(TextElement.BackgroundProperty, System.Windows.Media.Brushes.White);
            // Nastav priznak nastalaChyba.
            nastalaChyba = true;
            // Ulozenie suborov.
            foreach (string key in subory.Keys)
            {
                // Zobraz odkaz na vygenerovany.
                ZobrazOdkaz(key, Properties.Settings.Default.CielovyAdresar + "\\" + key);
                // The path is the configured target folder joined with the dictionary key by a
                // backslash; a key holding its own folder separators lands in a subfolder, which
                // must already exist or the StreamWriter throws.
                // The using block closes the file also when the write throws; the exception still
                // stops the remaining files.
                using (TextWriter tw = new StreamWriter(Properties.Settings.Default.CielovyAdresar + "\\" + key))
                {
                    // WriteLine adds one more line break after content that already ends with "\r"
                    // for each appended piece.
                    tw.WriteLine(subory[key]);
                }
            }
        }

        /// <summary>
        /// Metoda ktora prida zaznam o vygenerovanom retazci do daneho suboru.
        /// Ak zadany subor neexistuje, tak vytvori zaznam o takom subore.
        /// </summary>
        /// <param name="retazec">Retazec, ktory sa prida do slovnika zaznamu o vygenerovanych suboroch.</param>
        /// <param name="subor">Subor, ktoremu pripadny generovany retazec priradujeme.</param>
        public static void ZobrazRetazec(string retazec, string subor)
        {
            // Ak zadany subor neexistuje v slovniku, vytvor ho.
            if (!subory.Keys.Contains(subor))
            {
                // A file first appears in the dictionary with empty content, so every key has a
                // non-null value before the concatenation below.
                subory.Add(subor, "");
            }
            // Pridaj generovany retazec do suboru.
            subory[subor] = (subory[subor]) + retazec + "\r";
        }
        /// <summary>
        /// Nastavenie objektu textboxu RichTextBox vo formulari. Do tohto textu sa budu zobrazovat informacije o stave generovania kodu.
        /// </summary>
        /// <param name="newVystupTextBox">Presmernik na objekt RichTextBox z formulara, kde uzivatel vidi generovany kod.</param>
        public static void NastavTextBox(RichTextBox newVystupTextBox)
        {
            // Every display method dereferences this box, so it must be set before any output or
            // generation starts.
            vystupTextBox = newVystupTextBox;
        }
        /// <summary>
        /// Metoda ktora vypise jeden znak s definovanou farbou textu a pozadia.
        /// </summary>
        /// <param name="znak">Znak, ktory budeme zobrazovat vo vystupnom okne.</param>
        /// <param name="farbaTextu">Farba zobrazovaneho znaku.</param>
        /// <param name="farbaPozadia">Farba pozadia pod zobrazovanym znakom.</param>
        public static void ZobrazZnak(char znak, SolidColorBrush farbaTextu, SolidColorBrush farbaPozadia)
        {
            TextRange tr = new TextRange(
                vystupTextBox.Document.ContentEnd,
                vystupTextBox.Document.ContentEnd);
            // Each call appends a separate range at ContentEnd, so colours applied here affect
            // only this one character.
            tr.Text = znak.ToString();
           
            tr.ApplyPropertyValue(TextElement.ForegroundProperty, farbaTextu);
            tr.ApplyPropertyValue(TextElement.BackgroundProperty, farbaPozadia);
        }
        /// <summary>
        /// Metoda ktora vypise vstupny retazec s definovanou farbou textu a pozadia.
        /// </summary>
        /// <param name="retazec">Retazec, ktory budeme zobrazovat vo vystupnom okne.</param>
        public static void ZobrazRetazec(string retazec)
        {
            TextRange tr = new TextRange(
                vystupTextBox.Document.ContentEnd,
                vystupTextBox.Document.ContentEnd);
            // Every plain message ends with a carriage return, so consecutive calls land on
            // separate lines.
            tr.Text =  retazec+"\r";
           
            tr.ApplyPropertyValue(TextElement.ForegroundProperty,  Brushes.Black);
            tr.ApplyPropertyValue(TextElement.BackgroundProperty,  Brushes.White);
        }
        /// <summary>
        /// Metoda ktora zobrazi chybovy retazec.
        /// </summary>
        /// <param name="retazec">Chybovy retazec, ktory sa zobrazi vo vystupnom okne.</param>
        public static void ZobrazChybovyRetazec(string retazec)
        {
            // Three markers with text and background in the same colour appear as solid blocks
            // growing brighter, from 180 to 240 in the red channel.
            ZobrazZnak('>', new SolidColorBrush(System.Windows.Media.Color.FromRgb(180,0,0)), new SolidColorBrush(System.Windows.Media.Color.FromRgb(180,0,0)));
            ZobrazZnak('>', new SolidColorBrush(System.Windows.Media.Color.FromRgb(210,0,0)), new SolidColorBrush(System.Windows.Media.Color.FromRgb(210,0,0)));
            ZobrazZnak('>', new SolidColorBrush(System.Windows.Media.Color.FromRgb(240,0,0)), new SolidColorBrush(System.Windows.Media.Color.FromRgb(240,0,0)));
            
            TextRange tr = new TextRange(
                vystupTextBox.Document.ContentEnd,
                vystupTextBox.Document.ContentEnd);
            tr.Text = " " + retazec + " ! \r";
            tr.ApplyPropertyValue(TextElement.ForegroundProperty, Brushes.White);
            tr.ApplyPropertyValue(TextElement.BackgroundProperty,  Brushes.Red);
            
            // Showing any error message also flags the run as failed, which later blocks
            // VytvorSubory from writing files.
            nastalaChyba = true;
        }
        /// <summary>
        /// Zobrazenie odkazu do textboxu na vygenerovany subor.
        /// </summary>
        /// <param name="nazov">Nazov nahradzaneho textu pre odkaz na subor.</param>
        private static void ZobrazOdkaz(string nazov, string subor)
        {
            Label lb = new Label();
            lb.Content = nazov;
            // The full path is kept in the tooltip because the click handler reads the path back
            // from it.
            lb.ToolTip = subor;
            lb.Cursor= System.Windows.Input.Cursors.Hand;
            lb.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(230, 230, 230));
            lb.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 100, 200));
            lb.Margin = new Thickness(0,0,0,2);
            lb.MouseDown += new MouseButtonEventHandler(Odkaz_MouseDown);
            
            // A Label cannot sit inside a FlowDocument directly; BlockUIContainer hosts it as a
            // block at the end of the document.
            BlockUIContainer linkObject = new BlockUIContainer(lb);    

            vystupTextBox.Document.Blocks.Add(linkObject); 
        }

        /// <summary>
        /// Metoda, ktora zpracuje event o kliknuti mysi.
        /// </summary>
        /// <param name="sender">Label z ktoreho je event odoslany.</param>
        /// <param name="e">Event o kliknuti.</param>
        private static void Odkaz_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Process.Start with a file path opens the file in the program the shell associates
            // with it.
            System.Diagnostics.Process.Start((sender as System.Windows.Controls.Label).ToolTip.ToString());
        }
        /// <summary>
        /// Vynuluje priznak, ktory hovori o tom ci nastala chyba.
        /// </summary>
        public static void VynulujNastalaChyba()
        {
            nastalaChyba = false;
        }

        /// <summary>
        /// Vrati priznak, ktory hovori o tom ci nastala chyba.
        /// </summary>
        /// <returns>Priznak, ktory hovori o tom ci nastala chyba.</returns>
        public static bool VratNastalaChyba()
        {
            return nastalaChyba;
        }
    }
    
}
