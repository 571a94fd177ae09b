/*
 * Drives the utilitaire through Utilitaire, finding windows and buttons by title patterns that put
 * .* where the titles have accented letters. Each test checks whether the utilitaire ends and what
 * it started. Lance holds the name of the started program; its absence means nothing was started.
 * A pending request in configuration/utilitaire.txt is written before Demarrer, and the tests
 * check how the file reads afterwards. Termine(1) is used where the utilitaire must still be
 * running, and Termine() where it must end.
 */
using System.IO;
using Xunit;

namespace utilitaires.Tests
{
    // The utilitaire hands over to the player, or ends: pending restores at start, continuer and quitter.
    [Collection("interface")]
    public class LecteurTests
    {
        /// <summary>
        /// Two lines: "1" followed by a backup path asks for a backup restore, and "2" followed by
        /// "0" asks for the previous version. The file reads "0\n0\n" after a success or an
        /// unreadable backup.
        /// </summary>
        private static string UtilitaireTxt => Path.Combine(Scenario.Backups, "configuration/utilitaire.txt");

        [Fact]
        public void Continuer_lance_le_lecteur_et_termine_ou_dit_qu_il_manque()
        {
            Scenario.NouvellesDonnees();
            using (var avec = new Utilitaire(avecLecteur: true))
            {
                avec.Demarrer();
                // With the player present, continuer starts rememarage.exe and the utilitaire
                // ends.
                avec.Cliquer("continuer sur lecteur m.*dia");
                Assert.True(avec.Termine());
                Assert.Equal("rememarage.exe\n", File.ReadAllText(avec.Lance));
            }
            using (var sans = new Utilitaire(avecLecteur: false))
            {
                sans.Demarrer();
                sans.Cliquer("continuer sur lecteur m.*dia");
                // Without the player, a message comes first, so the utilitaire ends only after OK
                // and starts nothing.
                Assert.False(sans.Termine(1));
                sans.Cliquer("OK");
                Assert.True(sans.Termine());
                Assert.False(File.Exists(sans.Lance));
            }
        }

        [Fact]
        public void Quitter_termine_l_utilitaire()
        {
            Scenario.NouvellesDonnees();
            using (var utilitaire = new Utilitaire(avecLecteur: true))
            {
                utilitaire.Demarrer();
                // Quitter ends the utilitaire without starting anything.
                utilitaire.Cliquer("Quitter l'utilitaires");
                Assert.True(utilitaire.Termine());
                Assert.False(File.Exists(utilitaire.Lance));
            }
        }

        [Fact]
        public void Restauration_en_attente_restaure_la_backup_puis_lance_le_lecteur()
        {
            Scenario.NouvellesDonnees();
            // ancien.txt must be gone afterwards, which shows the restore replaces the folder
            // instead of merging into it.
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "ancien.txt"), "");
            // The backup gets its content only from the later Remplir, so until then the restore
            // stays in progress.
            var backup = Scenario.Tube(Path.Combine(Scenario.Backups, "mes backup/lundi.zip"));
            File.WriteAllText(UtilitaireTxt, "1\n" + backup + "\n");
            using (var utilitaire = new Utilitaire(avecLecteur: true))
            {
                utilitaire.Demarrer();
                // Trying to close the progress window during the restore brings a message. After
                // OK, the utilitaire is still running and the window can still be found.
                utilitaire.Fermer(utilitaire.Fenetre("Restauration en cours"));
                utilitaire.Cliquer("OK");
                Assert.False(utilitaire.Termine(1));
                utilitaire.Fenetre("Restauration en cours");
                // Only now does the backup receive a zip with the single entry théme.txt, so the
                // restore can finish and the player starts.
                Scenario.Remplir(backup, Scenario.Zip("théme.txt", "2"));
                utilitaire.Cliquer("OK");
                Assert.True(utilitaire.Termine());
                Assert.Equal("rememarage.exe\n", File.ReadAllText(utilitaire.Lance));
            }
            // Lecteur holds only what the zip held.
            Assert.Equal(new[] { "théme.txt" }, Scenario.Contenu(Scenario.Lecteur));
            Assert.Equal("0\n0\n", File.ReadAllText(UtilitaireTxt));

            // A backup that is not a zip: the failure is told, the restore is not tried again, the utilitaire stays.
            Scenario.NouvellesDonnees();
            // A plain text file, so opening it as a zip fails.
            File.WriteAllText(backup + ".illisible", "pas un zip");
            File.WriteAllText(UtilitaireTxt, "1\n" + backup + ".illisible\n");
            using (var utilitaire = new Utilitaire(avecLecteur: true))
            {
                utilitaire.Demarrer();
                // Here the failure message comes first, before the progress window is closed.
                utilitaire.Cliquer("OK");
                Assert.False(utilitaire.Termine(1));
                utilitaire.Fermer(utilitaire.Fenetre("Restauration en cours"));
                // After the progress window closes, the main window is found again, so the
                // utilitaire stays open with nothing started.
                utilitaire.Fenetre("Utilitaire v1.2");
                Assert.False(File.Exists(utilitaire.Lance));
            }
            // The request is cleared even after this failure, so the restore is not attempted
            // again on the next start.
            Assert.Equal("0\n0\n", File.ReadAllText(UtilitaireTxt));
        }

        [Fact]
        public void Restauration_en_attente_de_la_version_precedente_la_remet_puis_lance_son_lecteur()
        {
            Scenario.NouvellesDonnees();
            // mis a jours/appli.txt names this installation folder. The previous version's zip
            // lies in mis a jours/version présédante.
            var installation = Directory.CreateDirectory(Path.Combine(Scenario.Donnees, "installation")).FullName;
            File.WriteAllText(Path.Combine(installation, "lecteur média.exe"), "actuelle");
            var versions = Directory.CreateDirectory(Path.Combine(Scenario.Lecteur, "mis a jours/version présédante")).FullName;
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "mis a jours/appli.txt"), installation + "\n");
            var zip = Scenario.Tube(Path.Combine(versions, "version présédante.zip"));
            File.WriteAllText(UtilitaireTxt, "2\n0\n");
            // Without a player of its own, the only thing that can write lancé.txt in the
            // installation folder is the rememarage.exe restored from the zip.
            using (var utilitaire = new Utilitaire(avecLecteur: false))
            {
                utilitaire.Demarrer();
                utilitaire.Fermer(utilitaire.Fenetre("Restauration de la version pr.*dente"));
                utilitaire.Cliquer("OK");
                Assert.False(utilitaire.Termine(1));
                utilitaire.Fenetre("Restauration de la version pr.*dente");
                // The zip carries a real rememarage.exe from the test output folder, so the
                // restored player can run.
                var lecteur = File.ReadAllBytes(Path.Combine(System.AppContext.BaseDirectory, "rememarage.exe"));
                Scenario.Remplir(zip, Scenario.Zip("lecteur média.exe", "précédente", "rememarage.exe", lecteur));
                utilitaire.Cliquer("OK");
                Assert.True(utilitaire.Termine());
            }
            Assert.Equal("précédente", File.ReadAllText(Path.Combine(installation, "lecteur média.exe")));
            Assert.Equal("rememarage.exe\n", File.ReadAllText(Path.Combine(installation, "lancé.txt")));
            // Success replaces the installed exe with the zip's copy, starts it, and deletes the
            // zip.
            Assert.Empty(Directory.GetFiles(versions));
            Assert.Equal("0\n0\n", File.ReadAllText(UtilitaireTxt));

            // An entry that collides with a file left in a subfolder: the failure is told, the archive kept.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(installation, "lib")).FullName, "module.dll"), "");
            File.WriteAllBytes(zip, Scenario.Zip("lib/module.dll", "précédente"));
            File.WriteAllText(UtilitaireTxt, "2\n0\n");
            using (var utilitaire = new Utilitaire(avecLecteur: false))
            {
                utilitaire.Demarrer();
                utilitaire.Cliquer("OK");
                Assert.False(utilitaire.Termine(1));
                utilitaire.Fermer(utilitaire.Fenetre("Restauration de la version pr.*dente"));
                utilitaire.Fenetre("Utilitaire v1.2");
            }
            // Unlike the unreadable backup, this failure keeps both the zip and the "2\n0\n"
            // request.
            Assert.True(File.Exists(zip));
            Assert.Equal("2\n0\n", File.ReadAllText(UtilitaireTxt));
        }
    }
}
