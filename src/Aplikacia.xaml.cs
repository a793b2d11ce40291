/*
 * Code-behind for the main window, which turns an XMI file into generated output in a chosen
 * target language. On load it fills the language combo box from the Moduly instance, shows the
 * saved target directory, and passes VystupTextBox to Vystup. Menu labels act as buttons that
 * switch tabs and change colour on hover. Generation first checks the selected language, the XMI
 * file and the saved target directory. It then clears the output, calls Vystup.Inicializacia,
 * hands the XMI path to Moduly, runs processing for the selected index, and finishes with
 * Vystup.VytvorSubory.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
using System.IO;

namespace DiplomovaPraca
{
    /// <summary>
    /// Interaction logic for window.xaml
    /// </summary>
    public partial class Aplikacia : System.Windows.Window
    {
        public Aplikacia()
        {
            InitializeComponent();
        }

        private void onLoad(object sender, RoutedEventArgs e)
        {
            TlacitkaFrame.Background = new SolidColorBrush(Color.FromArgb(100, 200, 200, 200));
            TabControl.SelectedIndex = 0;
            TabControl.Background = new SolidColorBrush(Color.FromArgb(100, 225, 225, 225));

            ZmenFarbuPozadiaTlacitka(bGenerovanieKoduLabel, new SolidColorBrush(Color.FromArgb(100, 190, 190, 190)));
            ZmenFarbuPozadiaTlacitka(bNastaveniaLabel, new SolidColorBrush(Color.FromArgb(100, 190, 190, 190)));
            ZmenFarbuPozadiaTlacitka(bInformacieLabel, new SolidColorBrush(Color.FromArgb(100, 190, 190, 190)));

            foreach (string nazov in Moduly.VratInstanciu().VratNazvyModulov())
                CielovyJazykComboBox.Items.Add(nazov);
            // With no module names the combo box keeps SelectedIndex -1, which GenerujButton_Click
            // rejects with a message.
            if(CielovyJazykComboBox.Items.Count>0)
                CielovyJazykComboBox.SelectedIndex = 0;

            // The text box only displays the setting; generation checks the setting itself, so
            // typing into this box has no effect on it.
            CielovyAdresarTextBox.Text = Properties.Settings.Default.CielovyAdresar;
            VystupTextBox.AcceptsReturn = true;
            Vystup.NastavTextBox(VystupTextBox);

            this.WindowState = WindowState.Maximized;

            VystupTextBox.IsDocumentEnabled = true;
        }

        public void ZmenFarbuPozadiaTlacitka(Label label, Brush b)
        {
            label.Background = b;
        }

        public void ZmenFarbuPismaTlacitka(Label label, Brush b)
        {
            label.Foreground = b;
        }

        /**
         * Obsluha eventu pri vstupe kurzora na polozku menu
         */
        private void Tlacitko_Enter(object sender, RoutedEventArgs e)
        {
            Label menuLabel = (Label)sender;
            ZmenFarbuPozadiaTlacitka(menuLabel, Brushes.Black);
            ZmenFarbuPismaTlacitka(menuLabel, Brushes.White);
            menuLabel.Cursor = Cursors.Hand;
        }

        /**
         * Obsluha eventu pri vystupe kurzora z polozky menu
         */
        private void Tlacitko_Leave(object sender, RoutedEventArgs e)
        {
            Label menuLabel = (Label)sender;
            // Uses the same grey brush with alpha 100 that onLoad applies, so a label returns to
            // its starting look.
            ZmenFarbuPozadiaTlacitka(menuLabel, new SolidColorBrush(Color.FromArgb(100, 190, 190, 190)));
            ZmenFarbuPismaTlacitka(menuLabel, Brushes.Black);
            menuLabel.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Each menu label maps to a fixed tab index: 0 generation, 1 settings, 2 information. Any
        /// other sender leaves the tab unchanged.
        /// </summary>
        private void Tlacitko_Click(object sender, RoutedEventArgs e)
        {
            if (sender == bGenerovanieKoduLabel)
                TabControl.SelectedIndex = 0;
            if (sender == bNastaveniaLabel)
                TabControl.SelectedIndex = 1;
            if (sender == bInformacieLabel)
                TabControl.SelectedIndex = 2;
            
        }

        /// <summary>
        /// The checks run in order: language, then XMI file, then directory. The first one that
        /// fails shows its message and nothing is generated.
        /// </summary>
        private void GenerujButton_Click(object sender, RoutedEventArgs e)
        {
            if (CielovyJazykComboBox.SelectedIndex >= 0)
            {
                if (File.Exists(NazovSuboruTextBox.Text))
                {
                    if (Directory.Exists(Properties.Settings.Default.CielovyAdresar))
                    {
                        // Clears the previous run's output before Vystup is initialised for the
                        // new run.
                        VystupTextBox.SelectAll();
                        VystupTextBox.Selection.Text = ""; //pre vymazanie textu vystupu
                        Vystup.Inicializacia();
                        Moduly.VratInstanciu().NastavXMIsubor(NazovSuboruTextBox.Text);
                        // The combo index is passed as the module index, which matches because the
                        // items were added in the order VratNazvyModulov returned them.
                        Moduly.VratInstanciu().SpracujXMIASpustiGenerovanie(CielovyJazykComboBox.SelectedIndex);
                        Vystup.VytvorSubory();
                    }
                    else
                        System.Windows.MessageBox.Show("Cieľový adresár (Nastavenia) neexistuje alebo nie je zadaný", "Diplomová práca", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                    System.Windows.MessageBox.Show("Nie je zvolený žiaden XMI súbor alebo zadaný súbor neexistuje", "Diplomová práca", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
                System.Windows.MessageBox.Show("Nie je zvolený žiaden cieľový jazyk", "Diplomová práca", MessageBoxButton.OK, MessageBoxImage.Asterisk);

        }

        private void ZvolenieSuboruButton_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML Metadata Interchange (*.xml)|*.xml";
            dialog.Title = "Zvolenie XMI súboru";
            dialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, so the previous path stays in the text
            // box.
            if (!String.IsNullOrEmpty(dialog.FileName))
            {
                NazovSuboruTextBox.Text = dialog.FileName;
            }
        }

        private void ZvolenieCielovehoAdresaraButton_Click(object sender, RoutedEventArgs e)
        {
            Forms.FolderBrowserDialog dialog = new Forms.FolderBrowserDialog();
            dialog.Description = "Zvolenie cieľového adresára";
            dialog.ShowDialog();
            // The chosen path is saved to the persisted settings, which are what
            // GenerujButton_Click checks.
            if (!String.IsNullOrEmpty(dialog.SelectedPath))
            {
                string path = dialog.SelectedPath;
                CielovyAdresarTextBox.Text = path;
                Properties.Settings.Default.CielovyAdresar = path;
                Properties.Settings.Default.Save();
            }
        }

    }
}
