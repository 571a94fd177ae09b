/*
 * Drives Form1's restore, import and reset buttons through a Scenario script. Each step acts on an
 * open form, answers an expected message box or runs code, and Jouer plays the steps in order.
 * AncienneConfiguration seeds Lecteur with extra entries, so each test can see whether the folder
 * was replaced, left alone or emptied. Files made with Tube get content only from Remplir, so
 * messages shown while the work waits are answered first. Contenu lists a folder's entries for
 * comparison.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace utilitaires.Tests
{
    // Restaurer une backup, importer une configuration and réinitialiser, run as their user runs them.
    [Collection("interface")]
    public class RestaurationTests
    {
        /// <summary>
        /// After this, Lecteur lists ancien.txt, paramètres, Théme and théme.txt, as the later
        /// snapshots show.
        /// </summary>
        private static void AncienneConfiguration()
        {
            Scenario.NouvellesDonnees();
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "ancien.txt"), "");
            Directory.CreateDirectory(Path.Combine(Scenario.Lecteur, "Théme/ancien"));
        }

        [Fact]
        public void Restaurer_une_backup_remplace_lecteur_media_par_la_backup_choisie()
        {
            AncienneConfiguration();
            var backup = Scenario.Tube(Path.Combine(Scenario.Backups, "mes backup/lundi.zip"));
            new Scenario()
                .Fenetre<Form1>(f => f.Button6.PerformClick())
                .Fenetre<Form5>(f => f.Button1.PerformClick())
                .Message("Merci de sélectionner une backup", "OK")
                .Fenetre<Form5>(f =>
                {
                    // Index 0 picks the only backup, lundi.zip.
                    f.ComboBox1.SelectedIndex = 0;
                    f.Button1.PerformClick();
                })
                .Message("Cette opération va remettre la configuration de la backup", "OK")
                .Message("Voulez-vous vraiment remettre la configuration ?", "Yes")
                .Fenetre<Form5>(f => f.Close())
                .Message("Une restauration en cours, merci de patienter", "OK")
                .Puis(() => Scenario.Remplir(backup, Scenario.Zip("théme.txt", "2", "paramètres/lundi.txt", "")))
                .Message("Restauration terminer", "OK")
                .Message("Voulez-vous lancer lecteur média ?", "No")
                .Fenetre<Form5>(f => f.Close())
                .Fermee<Form5>()
                .Jouer();
            // paramètres comes from the zip entry paramètres/lundi.txt, while ancien.txt and Théme
            // are gone, so the whole folder was replaced.
            Assert.Equal(new[] { "paramètres", "théme.txt" }, Scenario.Contenu(Scenario.Lecteur));
            Assert.Equal("2", File.ReadAllText(Path.Combine(Scenario.Lecteur, "théme.txt")));
        }

        [Fact]
        public void Restaurer_sans_backup_ou_une_backup_illisible_le_dit()
        {
            Scenario.NouvellesDonnees();
            new Scenario()
                .Fenetre<Form1>(f => f.Button6.PerformClick())
                .Message("Aucune backup trouver", "OK")
                .Fermee<Form5>()
                .Jouer();
            // A text file named .zip appears in the list but fails when read as an archive.
            File.WriteAllText(Path.Combine(Scenario.Backups, "mes backup/mardi.zip"), "pas un zip");
            new Scenario()
                .Fenetre<Form1>(f => f.Button6.PerformClick())
                .Fenetre<Form5>(f =>
                {
                    f.ComboBox1.SelectedIndex = 0;
                    f.Button1.PerformClick();
                })
                .Message("Cette opération va remettre la configuration de la backup", "OK")
                .Message("Voulez-vous vraiment remettre la configuration ?", "Yes")
                .Message("Impossible de restaurer la backup", "OK")
                .Fenetre<Form5>(f => f.Close())
                .Fermee<Form5>()
                .Jouer();
        }

        [Fact]
        public void Importer_une_configuration_remplace_lecteur_media_par_le_fichier_choisi()
        {
            AncienneConfiguration();
            var fichier = Scenario.Tube(Path.Combine(Scenario.Donnees, "mardi.CLM"));
            // Mono's file dialog reads the chosen file once, for its list of recent files.
            Scenario.Remplir(fichier, new byte[0]);
            new Scenario()
                .Fenetre<Form1>(f => f.Button1.PerformClick())
                .Message("Cette opération va remettre la configuration sauvegarder", "OK")
                .Message("Voulez-vous vraiment remettre la configuration ?", "Yes")
                .Fichier(fichier)
                .Fenetre<Form2>(f => f.Close())
                .Message("Une restauration en cours, merci de patienter", "OK")
                .Puis(() => Scenario.Remplir(fichier, Scenario.Zip("théme.txt", "3")))
                .Message("Importation terminez", "OK")
                .Fermee<Form2>()
                .Message("Voulez-vous démarrer lecteur média ?", "No")
                .Jouer();
            // Only théme.txt from the file remains, so the import replaced the folder.
            Assert.Equal(new[] { "théme.txt" }, Scenario.Contenu(Scenario.Lecteur));
        }

        [Fact]
        public void Importer_sans_fichier_choisi_ou_un_fichier_illisible_le_dit()
        {
            AncienneConfiguration();
            var fichier = Path.Combine(Scenario.Donnees, "mercredi.CLM");
            File.WriteAllText(fichier, "pas un zip");
            string[] sansFichier = null;
            new Scenario()
                .Fenetre<Form1>(f => f.Button1.PerformClick())
                .Message("Cette opération va remettre la configuration sauvegarder", "OK")
                .Message("Voulez-vous vraiment remettre la configuration ?", "Yes")
                .Fichier(null)
                .Message("Merci de sélectionné un fichier", "OK")
                .Puis(() => sansFichier = Scenario.Contenu(Scenario.Lecteur))
                .Fenetre<Form1>(f => f.Button1.PerformClick())
                .Message("Cette opération va remettre la configuration sauvegarder", "OK")
                .Message("Voulez-vous vraiment remettre la configuration ?", "Yes")
                .Fichier(fichier)
                .Message("Impossible d'importer la configuration", "OK")
                .Fermee<Form2>()
                .Jouer();
            Assert.Equal(new[] { "ancien.txt", "paramètres", "Théme", "théme.txt" }, sansFichier);
        }

        [Fact]
        public void Reinitialiser_efface_lecteur_media_une_fois_confirme()
        {
            AncienneConfiguration();
            string[] apresNon = null;
            new Scenario()
                .Fenetre<Form1>(f => f.Button2.PerformClick())
                .Message("Cette opération va effacer toutes les données de lecteur média", "OK")
                .Message("Voulez-vous vraiment réinitialiser ?", "No")
                .Puis(() => apresNon = Scenario.Contenu(Scenario.Lecteur))
                .Fenetre<Form1>(f => f.Button2.PerformClick())
                .Message("Cette opération va effacer toutes les données de lecteur média", "OK")
                .Message("Voulez-vous vraiment réinitialiser ?", "Yes")
                .Message("Réinitialisation terminée", "OK")
                .Message("Voulez-vous démarrer lecteur média ?", "No")
                .Jouer();
            Assert.Equal(new[] { "ancien.txt", "paramètres", "Théme", "théme.txt" }, apresNon);
            // A confirmed reset empties Lecteur entirely, not just the added entries.
            Assert.Empty(Scenario.Contenu(Scenario.Lecteur));
        }
    }
}
