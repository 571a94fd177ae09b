using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using utilitaires.My;
using Xunit;

namespace utilitaires.Tests
{
    // Plays a user's steps in the utilitaire, started by its own Main: a timer on the UI thread waits for
    // each step's window, then acts in it, the message boxes' modal loops included.
    internal sealed class Scenario
    {
        // The default data folder of the test run: Mono's application-data folder.
        public static readonly string Donnees = Path.Combine(Path.GetTempPath(), "utilitaires-tests");
        public static readonly string Lecteur = Path.Combine(Donnees, "lecteur média");
        public static readonly string Backups = Path.Combine(Donnees, "lecteur média backup");

        static Scenario()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Donnees);
        }

        // Lays out the data folder afresh, as the player's stand-in leaves it.
        public static void NouvellesDonnees(string dossier = null)
        {
            dossier = dossier ?? Donnees;
            Effacer(Path.Combine(dossier, "lecteur média"), Path.Combine(dossier, "lecteur média backup"));
            var script = Path.Combine(AppContext.BaseDirectory, "../../../../stubs/lecteur-media.sh");
            Process.Start("bash", "\"" + script + "\" \"" + dossier + "\"").WaitForExit();
        }

        public static void Effacer(params string[] dossiers)
        {
            foreach (var dossier in dossiers.Where(Directory.Exists))
                Directory.Delete(dossier, true);
        }

        // A zip of the given entries, name then text or bytes, as the player's backups and configurations are.
        public static byte[] Zip(params object[] nomsEtContenus)
        {
            var octets = new MemoryStream();
            using (var zip = new ZipArchive(octets, ZipArchiveMode.Create))
                for (int i = 0; i < nomsEtContenus.Length; i += 2)
                    using (var entree = zip.CreateEntry((string)nomsEtContenus[i]).Open())
                    {
                        var contenu = nomsEtContenus[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)nomsEtContenus[i + 1]);
                        entree.Write(contenu, 0, contenu.Length);
                    }
            return octets.ToArray();
        }

        // A named pipe in place of a zip: the extraction that opens it waits until Remplir writes the zip.
        public static string Tube(string chemin)
        {
            Process.Start("mkfifo", "\"" + chemin + "\"").WaitForExit();
            return chemin;
        }

        // Another process writes, as Mono refuses a second opening of the pipe by the same process.
        public static void Remplir(string tube, byte[] zip)
        {
            var fichier = Path.GetTempFileName();
            File.WriteAllBytes(fichier, zip);
            Process.Start("cp", "\"" + fichier + "\" \"" + tube + "\"");
        }

        public static string[] Contenu(string dossier) =>
            Directory.GetFileSystemEntries(dossier).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        private readonly List<Tuple<Func<bool>, Action>> etapes = new List<Tuple<Func<bool>, Action>>();
        private int suivante;
        private readonly List<string> Messages = new List<string>();

        public Scenario Quand(Func<bool> pret, Action action)
        {
            etapes.Add(Tuple.Create(pret, action));
            return this;
        }

        public Scenario Puis(Action action) => Quand(() => true, action);

        // Waits for the message box that says texte and clicks its button ("OK", "Yes" or "No").
        public Scenario Message(string texte, string bouton)
        {
            Form boite = null;
            return Quand(() => (boite = BoitesOuvertes().FirstOrDefault(f => TexteDe(f) == texte)) != null,
                () => boite.Controls.OfType<Button>().Single(b => b.Text == bouton).PerformClick());
        }

        // Waits for the form T to be shown.
        public Scenario Fenetre<T>(Action<T> action) where T : Form
        {
            T forme = null;
            return Quand(() => (forme = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null,
                () => action(forme));
        }

        public Scenario Fermee<T>() where T : Form =>
            Quand(() => !Application.OpenForms.OfType<T>().Any(f => f.Visible), () => { });

        // Waits for Form1's file dialog, types the file's name in it and opens it; with no name, cancels it.
        public Scenario Fichier(string chemin)
        {
            FileDialog dialogue = null;
            return Quand(() => Champ<Form>(dialogue = MyProject.Forms.Form1.OpenFileDialog1, "form").Visible, () =>
            {
                if (chemin != null)
                    Champ<ComboBox>(dialogue, "fileNameComboBox").Text = chemin;
                Champ<Button>(dialogue, chemin != null ? "openSaveButton" : "cancelButton").PerformClick();
            });
        }

        // Waits for Form1's folder dialog and answers it with the folder it offers (OK), or cancels it.
        public Scenario Dossier(bool ok)
        {
            FolderBrowserDialog dialogue = null;
            return Quand(() => Champ<Form>(dialogue = MyProject.Forms.Form1.FolderBrowserDialog1, "form").Visible,
                () => Champ<Button>(dialogue, ok ? "okButton" : "cancelButton").PerformClick());
        }

        private static T Champ<T>(object objet, string nom)
        {
            for (var type = objet.GetType(); type != null; type = type.BaseType)
            {
                var champ = type.GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic);
                if (champ != null)
                    return (T)champ.GetValue(objet);
            }
            throw new MissingFieldException(objet.GetType().Name, nom);
        }

        private static IEnumerable<Form> BoitesOuvertes() =>
            Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList();

        private static string TexteDe(Form boite) => Champ<string>(boite, "msgbox_text");

        // Mono posts to the first thread that ran a form, so every run is played on that one thread.
        private static readonly BlockingCollection<Action> AJouer = FilDesFenetres();

        private static BlockingCollection<Action> FilDesFenetres()
        {
            var aJouer = new BlockingCollection<Action>();
            var fil = new Thread(() =>
            {
                foreach (var jeu in aJouer.GetConsumingEnumerable())
                    jeu();
            }) { IsBackground = true };
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            return aJouer;
        }

        // Runs Main with the steps, then closes the main window; fails when a step is not reached in time.
        public void Jouer(int secondes = 30)
        {
            var module = typeof(Module1).GetFields(BindingFlags.Static | BindingFlags.Public);
            var avant = module.Select(f => f.GetValue(null)).ToArray();
            Puis(() => MyProject.Forms.Form1.Close());
            var debut = DateTime.Now;
            bool fini = false;
            var fait = new ManualResetEventSlim();
            AJouer.Add(() =>
            {
                var minuterie = new System.Windows.Forms.Timer { Interval = 50 };
                minuterie.Tick += (s, e) =>
                {
                    foreach (var boite in BoitesOuvertes())
                        if (!Messages.Contains(TexteDe(boite)))
                            Messages.Add(TexteDe(boite));
                    // Mono fires no tick while one runs: the step's action is posted, so that the
                    // modal loop it may open lets the next ticks play the next steps.
                    if (suivante < etapes.Count && etapes[suivante].Item1())
                    {
                        var action = etapes[suivante++].Item2;
                        MyProject.Forms.Form1.BeginInvoke(action);
                    }
                    else if (DateTime.Now - debut > TimeSpan.FromSeconds(secondes))
                    {
                        Messages.Add("fenêtres ouvertes : " + string.Join(";", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Visible)));
                        Application.Exit();
                    }
                };
                minuterie.Start();
                MyProject.Main();
                minuterie.Dispose();
                // A new process would start with no form: the dialogs that were kept hidden go too.
                foreach (var champ in typeof(MyProject.MyForms).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    (champ.GetValue(MyProject.Forms) as Form)?.Dispose();
                // Sends the X server what closing the windows asked, which the next loop would have sent.
                Application.DoEvents();
                fini = suivante == etapes.Count;
                fait.Set();
            });
            fait.Wait(TimeSpan.FromSeconds(secondes + 10));
            for (int i = 0; i < module.Length; i++)
                module[i].SetValue(null, avant[i]);
            Assert.True(fini, "étape " + suivante + " de " + etapes.Count + " non atteinte ; messages : " + string.Join(" | ", Messages));
        }
    }
}
