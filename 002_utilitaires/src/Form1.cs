/*
 * Drives a maintenance window for a media player whose data lives in a folder chosen at load time.
 * Form1_Load resolves the folder paths into Module1, stops the running widgets and player
 * processes, lists saved backups, applies the theme and may open another form at once; every
 * button then works on Module1.repertoire. Importing wipes that folder and unzips the chosen file
 * on BackgroundWorker1 while Form2 is shown; reinstalling downloads an installer while Form3 shows
 * its progress. Several paths end by starting rememarage.exe or the installer and then ending the
 * application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Compression;
using utilitaires.My;
using static Microsoft.VisualBasic.Interaction;

namespace utilitaires
{
    public partial class Form1
    {
        /// <summary>
        /// Load is hooked before InitializeComponent, so Form1_Load runs when the form is first
        /// shown, with every control already built.
        /// </summary>
        public Form1()
        {
            Load += Form1_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Starts rememarage.exe from the program folder and ends this utility; if the start
        /// throws, a message is shown and the utility still ends.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + @"\rememarage.exe");
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Microsoft.VisualBasic.Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// After a Yes answer, Module1.repertoire is emptied: top-level files are deleted first,
        /// then every subfolder with its whole content, while the folder itself is kept.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            MsgBox("Cette opération va effacer toutes les données de lecteur média", MsgBoxStyle.Information);
            MsgBoxResult Réponse = MsgBox("Voulez-vous vraiment réinitialiser ?", MsgBoxStyle.YesNo);
            if (Réponse == MsgBoxResult.Yes)
            {
                string[] répetoire = Directory.GetFiles(Module1.repertoire);
                foreach (string file in répetoire)
                {
                    File.Delete(file);
                }

                string[] répetoire2 = Directory.GetDirectories(Module1.repertoire);
                foreach (string folder in répetoire2)
                {
                    Directory.Delete(folder, true);
                }

                MsgBox("Réinitialisation terminée", MsgBoxStyle.Information);
                // After the reset the user may start rememarage.exe, and this utility ends whether
                // or not that start succeeds.
                MsgBoxResult demander = MsgBox("Voulez-vous démarrer lecteur média ?", MsgBoxStyle.YesNo);
                if (demander == MsgBoxResult.Yes)
                {
                    try
                    {
                        Process.Start(Application.StartupPath + @"\rememarage.exe");
                        Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                    }
                    catch (Exception ex)
                    {
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        Microsoft.VisualBasic.Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                        Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// The import runs in this order: confirm, pick a .CLM file, show Form2, empty
        /// Module1.repertoire, then unzip on BackgroundWorker1.
        /// BackgroundWorker1_RunWorkerCompleted reports the result and closes Form2.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            MsgBox("Cette opération va remettre la configuration sauvegarder", MsgBoxStyle.Information);
            MsgBoxResult Réponse = MsgBox("Voulez-vous vraiment remettre la configuration ?", MsgBoxStyle.YesNo);
            if (Réponse == MsgBoxResult.Yes)
            {
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    MyProject.Forms.Form2.Show();
                    // The folder is emptied before extraction because ZipFile.ExtractToDirectory
                    // throws when a target file already exists.
                    string[] répetoire = Directory.GetFiles(Module1.repertoire);
                    foreach (string file in répetoire)
                    {
                        File.Delete(file);
                    }

                    string[] répetoire3 = Directory.GetDirectories(Module1.repertoire);
                    foreach (string folder in répetoire3)
                    {
                        Directory.Delete(folder, true);
                    }

                    // The unzip runs on a worker thread so the window stays responsive;
                    // RunWorkerAsync throws if the worker is still busy with an earlier import.
                    BackgroundWorker1.RunWorkerAsync();
                }

                else
                {
                    // Cancelling the file dialog leaves the folder untouched, since nothing is
                    // deleted until OK.
                    MsgBox("Merci de sélectionné un fichier", MsgBoxStyle.Exclamation);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. An exception here, for instance when the file is not a zip
        /// archive, is not thrown to the caller; it reaches RunWorkerCompleted through e.Error.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ZipFile.ExtractToDirectory(OpenFileDialog1.FileName, Module1.repertoire);
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fermer is set to 0 before Close, the same step that lets Form3 close in
            // téléchargerfr_DownloadFileCompleted.
            MyProject.Forms.Form2.Fermer = 0;
            MyProject.Forms.Form2.Close();
            // Only an extraction that finished without error reaches the success message and the
            // offer to start the player.
            if (e.Error != null)
            {
                MsgBox("Impossible d'importer la configuration", MsgBoxStyle.Exclamation);
                return;
            }

            MsgBox("Importation terminez", MsgBoxStyle.Information);
            MsgBoxResult Réponse = MsgBox("Voulez-vous démarrer lecteur média ?", MsgBoxStyle.YesNo);
            if (Réponse == MsgBoxResult.Yes)
            {
                try
                {
                    Process.Start(Application.StartupPath + @"\rememarage.exe");
                    Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    Microsoft.VisualBasic.Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                    Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Ends the whole application, not only this form.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
        }

        /// <summary>
        /// The reinstall needs a chosen folder. Form3 is shown, a text fetched synchronously gives
        /// the installer URI, and the file is then downloaded asynchronously into that folder under
        /// a fixed name.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            try
            {
                if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    MyProject.Forms.Form3.Show();
                    var wc = new WebClient();
                    // The downloaded text is used whole as the URI. If it is not a valid URI, new
                    // Uri throws, and the catch below shows the connection message.
                    string Site = wc.DownloadString("http://updates.example/setup/utilitaire%20v1.0.txt");
                    // Assigning through the property, not the field, is what attaches the progress
                    // and completion handlers.
                    téléchargerfr = new WebClient();
                    // The returned task is not awaited. Progress and completion arrive only
                    // through the events wired in the setter, and failures of the download itself
                    // come through e.Error, not through this catch.
                    téléchargerfr.DownloadFileTaskAsync(new Uri(Site), FolderBrowserDialog1.SelectedPath + @"\installateur lecteur média.exe");
                }

                else
                {
                    MsgBox("Merci de sélectionnez un dossier", MsgBoxStyle.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Only the synchronous steps above can end up here, for example DownloadString
                // failing without a connection.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                MsgBox("Vous devez être connecter à internet", MsgBoxStyle.Exclamation);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Holds the current download client; it is replaced on each reinstall, always through the
        /// property below.
        /// </summary>
        private WebClient _téléchargerfr;

        private WebClient téléchargerfr
        {
            get
            {
                return _téléchargerfr;
            }

            // Synchronized takes a lock on this form, so two assignments cannot interleave their
            // unhook and hook steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DownloadProgressChangedEventHandler handlerDownloadProgressChanged = téléchargerfr_DownloadProgressChanged;
                AsyncCompletedEventHandler handlerDownloadFileCompleted = téléchargerfr_DownloadFileCompleted;
                // Detaching the previous client means only the newest client drives Form3 and the
                // completion handler.
                if (_téléchargerfr != null)
                {
                    _téléchargerfr.DownloadProgressChanged -= handlerDownloadProgressChanged;
                    _téléchargerfr.DownloadFileCompleted -= handlerDownloadFileCompleted;
                }

                _téléchargerfr = value;
                if (_téléchargerfr != null)
                {
                    _téléchargerfr.DownloadProgressChanged += handlerDownloadProgressChanged;
                    _téléchargerfr.DownloadFileCompleted += handlerDownloadFileCompleted;
                }
            }
        }

        /// <summary>
        /// ProgressPercentage runs from 0 to 100, which matches ProgressBar1's default range; at 42
        /// the title becomes "Téléchargement de lecteur média 42%".
        /// </summary>
        private void téléchargerfr_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            MyProject.Forms.Form3.ProgressBar1.Value = e.ProgressPercentage;
            MyProject.Forms.Form3.Text = "Téléchargement de lecteur média " + Conversions.ToString(e.ProgressPercentage) + "%";
        }

        /// <summary>
        /// Fermer goes to 0 first because Form3_Closing cancels any close while it is 1.
        /// </summary>
        private void téléchargerfr_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            MyProject.Forms.Form3.Fermer = 0;
            MyProject.Forms.Form3.Close();
            // Errors from the asynchronous download show up here rather than in Button4_Click.
            if (e.Error != null)
            {
                MsgBox("Impossible de télécharger le setup", MsgBoxStyle.Exclamation);
                return;
            }

            MsgBox("Téléchargement du setup terminer", MsgBoxStyle.Information);
            MsgBoxResult Réponse = MsgBox("Voulez-vous lancer le setup ?", MsgBoxStyle.YesNo);
            if (Réponse == MsgBoxResult.Yes)
            {
                // Runs the installer from the exact path given to DownloadFileTaskAsync, then ends
                // this utility.
                Process.Start(FolderBrowserDialog1.SelectedPath + @"\installateur lecteur média.exe");
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
            else
            {
            }
        }

        /// <summary>
        /// The order of path resolution matters. The folder next to the program is taken first; if
        /// appli.txt's first line names a base folder that holds a "lecteur média" folder, that
        /// base overrides it. If neither exists, Module1's paths are not assigned here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // ************************intégré
            if (Directory.Exists(Application.StartupPath + "/lecteur média/"))
            {
                Module1.repertoire = Application.StartupPath + "/lecteur média/";
                Module1.repertairebackup = Application.StartupPath + "/lecteur média backup/configuration/";
                Module1.mesbackup = Application.StartupPath + "/lecteur média backup/mes backup/";
                Module1.théme = Module1.repertoire + @"\théme.txt";
                Module1.misajours = Module1.repertoire + @"\mis a jours\";
                Module1.dosentère = Module1.misajours + @"\version présédante\";
                Module1.dosparamètres = Module1.repertoire + @"\paramètres\";
                Module1.utilitairestemp = Module1.repertairebackup + @"\utilitaire.txt";
                Module1.dostheme = Module1.repertoire + @"\Théme\";
                Module1.themeselect = Module1.dostheme + @"\Théme select.txt";
            }

            if (File.Exists(Application.StartupPath + @"\appli.txt"))
            {
                string[] appli = File.ReadAllLines(Application.StartupPath + @"\appli.txt");
                if (Directory.Exists(appli[0] + @"\lecteur média\"))
                {
                    Module1.repertoire = appli[0] + @"\lecteur média\";
                    Module1.repertairebackup = appli[0] + "/lecteur média backup/configuration/";
                    Module1.mesbackup = appli[0] + "/lecteur média backup/mes backup/";
                    Module1.théme = Module1.repertoire + @"\théme.txt";
                    Module1.misajours = Module1.repertoire + @"\mis a jours\";
                    Module1.dosentère = Module1.misajours + @"\version présédante\";
                    Module1.dosparamètres = Module1.repertoire + @"\paramètres\";
                    Module1.utilitairestemp = Module1.repertairebackup + @"\utilitaire.txt";
                    Module1.dostheme = Module1.repertoire + @"\Théme\";
                    Module1.themeselect = Module1.dostheme + @"\Théme select.txt";
                }
            }

            // Writes 0 to lançer.txt in the widgets folder under dosparamètres before the widgets
            // process is stopped; StreamWriter throws if that folder does not exist.
            var fh = new StreamWriter(Module1.dosparamètres + @"\widgets\lançer.txt");
            fh.WriteLine(0);
            fh.Close();
            // Each kill has its own try, so a failure for widgets.exe still lets the player be
            // stopped; both errors are discarded.
            try
            {
                killProcess("widgets.exe");
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            try
            {
                killProcess("lecteur média.exe");
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            // Only file names go into the hidden ListBox1; Button6_Click uses its count to tell
            // whether any backup exists.
            string[] mesbackups = Directory.GetFiles(Module1.mesbackup);
            foreach (string files in mesbackups)
            {
                var info = new FileInfo(files);
                ListBox1.Items.Add(info.Name);
            }

            string[] thm = File.ReadAllLines(Module1.théme);
            if (Conversions.ToDouble(thm[0]) == 2d)
            {
                BackColor = Color.FromArgb(64, 64, 64);
                ForeColor = Color.White;
                Button1.BackColor = Color.FromArgb(64, 64, 64);
                Button1.ForeColor = Color.White;
                Button2.BackColor = Color.FromArgb(64, 64, 64);
                Button2.ForeColor = Color.White;
                Button3.BackColor = Color.FromArgb(64, 64, 64);
                Button3.ForeColor = Color.White;
                Button4.BackColor = Color.FromArgb(64, 64, 64);
                Button4.ForeColor = Color.White;
                Button5.BackColor = Color.FromArgb(64, 64, 64);
                Button5.ForeColor = Color.White;
                Button6.BackColor = Color.FromArgb(64, 64, 64);
                Button6.ForeColor = Color.White;
            }

            else if (Conversions.ToDouble(thm[0]) == 3d)
            {
                // Each colour file holds four lines, read as alpha, red, green and blue for
                // Color.FromArgb; for example 255, 30, 30, 30 gives an opaque dark grey.
                // colorplans sets the backgrounds and colorpolice the text.
                string[] theme = File.ReadAllLines(Module1.themeselect);
                string[] colordef = File.ReadAllLines(Module1.dostheme + @"\" + theme[0] + @"\colorplans.txt");
                string[] colordefpolice = File.ReadAllLines(Module1.dostheme + @"\" + theme[0] + @"\colorpolice.txt");
                BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button1.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button1.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                Button2.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button2.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                Button3.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button3.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                Button4.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button4.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                Button5.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button5.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                Button6.BackColor = Color.FromArgb(Conversions.ToInteger(colordef[0]), Conversions.ToInteger(colordef[1]), Conversions.ToInteger(colordef[2]), Conversions.ToInteger(colordef[3]));
                Button6.ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
                ForeColor = Color.FromArgb(Conversions.ToInteger(colordefpolice[0]), Conversions.ToInteger(colordefpolice[1]), Conversions.ToInteger(colordefpolice[2]), Conversions.ToInteger(colordefpolice[3]));
            }

            else
            {
            }

            // utilitaire.txt can make startup open another form. With 1, line two is stored in
            // Module1.selectecback and Form4 opens; with 2, Form6 opens. Both are modal, so Load
            // waits until they close.
            string[] util = File.ReadAllLines(Module1.utilitairestemp);
            if (Conversions.ToDouble(util[0]) == 1d)
            {
                Module1.selectecback = util[1];
                MyProject.Forms.Form4.ShowDialog();
            }
            else
            {
            }

            if (Conversions.ToDouble(util[0]) == 2d)
                MyProject.Forms.Form6.ShowDialog();
        }

        /// <summary>
        /// Relies on ListBox1 as filled in Form1_Load; the list is not refreshed here, so backups
        /// added after startup are not counted.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            if (ListBox1.Items.Count == 0)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Aucune backup trouver", MsgBoxStyle.Critical);
            }

            else
            {
                MyProject.Forms.Form5.ShowDialog();
            }
        }

        /// <summary>
        /// Stops every process with exactly this name through WMI, using late-bound calls on the
        /// object that GetObject returns.
        /// </summary>
        public void killProcess(string ProcessName)
        {
            object svc = Microsoft.VisualBasic.Interaction.GetObject(@"winmgmts:root\cimv2", null);
            // Backslashes and single quotes are escaped so the name stays inside the WQL string
            // literal; a'b.exe becomes a\'b.exe.
            string nomEchappe = ProcessName.Replace(@"\", @"\\").Replace("'", @"\'");
            string sQuery = "select * from win32_process where name='" + nomEchappe + "'";
            object processes = NewLateBinding.LateGet(svc, null, "execquery", new object[] { sQuery }, null, null, null);
            // When no process matches, the collection is empty and nothing is terminated.
            foreach (object proc in (System.Collections.IEnumerable)processes)
            {
                NewLateBinding.LateCall(proc, null, "Terminate", new object[0], null, null, null, true);
            }

            svc = null;
        }
    }
}
