/*
 * Lets the user pick a backup from the files in Module1.mesbackup and restore it into
 * Module1.repertoire. After two confirmation boxes, the form hides its choice controls, shows a
 * marquee bar and empties the target folder. It then extracts the chosen zip on a
 * BackgroundWorker, passing the file name as the worker argument. When the worker completes,
 * Fermer is reset. On success the user may start an executable from the application folder, which
 * ends the application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace utilitaires
{
    public partial class Form5 : Form
    {

        /// <summary>
        /// Fermer stays 0 while a backup is being chosen, so the window can close; it is 1 only from
        /// the start of a restore to its completion.
        /// </summary>
        public Form5()
        {
            Load += new EventHandler(Form5_Load);
            Closing += new System.ComponentModel.CancelEventHandler(Form5_Closing);
            Fermer = 0;
            InitializeComponent();
        }

        private IContainer components;
        private int Fermer;

        private void Form5_Load(object sender, EventArgs e)
        {
            // The bar overlaps the combo box and button, so it stays hidden until a restore
            // starts.
            ProgressBar1.Hide();

            // The colors are copied from Form1 so this window matches it.
            BackColor = My.MyProject.Forms.Form1.BackColor;
            ComboBox1.BackColor = My.MyProject.Forms.Form1.BackColor;
            ForeColor = My.MyProject.Forms.Form1.ForeColor;
            ComboBox1.ForeColor = My.MyProject.Forms.Form1.ForeColor;
            Button1.BackColor = My.MyProject.Forms.Form1.BackColor;
            Button1.ForeColor = My.MyProject.Forms.Form1.ForeColor;
            // Only files directly in the folder are listed, and Directory.GetFiles does not
            // guarantee their order. An empty folder leaves the list empty.
            var Dossier = Directory.GetFiles(Module1.mesbackup);
            for (int i = 0, loopTo = Dossier.Length - 1; i <= loopTo; i++)
            {
                string File = Dossier[i];
                // Name drops the directory part, so "x.zip" is listed, not its full path.
                var f1 = new FileInfo(File);                
                ComboBox1.Items.Add(f1.Name);
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is chosen. The Visual Basic runtime comparison
            // treats null as equal to "", so this branch also catches no selection.
            if (Operators.ConditionalCompareObjectEqual(ComboBox1.SelectedItem, "", false))
                Interaction.MsgBox("Merci de sélectionner une backup", MsgBoxStyle.Exclamation);
            else
            {
                Interaction.MsgBox("Cette opération va remettre la configuration de la backup", MsgBoxStyle.Information);
                var Reponse1 = Interaction.MsgBox("Voulez-vous vraiment remettre la configuration ?", MsgBoxStyle.YesNo);
                // Answering No leaves the form unchanged, and another backup can be chosen.
                if (Reponse1 == MsgBoxResult.Yes)
                {
                    ComboBox1.Hide();
                    Button1.Hide();
                    Text = "Restauration en cours";
                    ProgressBar1.Show();
                    // The folder is cleared first because ExtractToDirectory throws when a
                    // destination file already exists.
                    var Dossier = Directory.GetFiles(Module1.repertoire);
                    for (int i = 0, loopTo = Dossier.Length - 1; i <= loopTo; i++)
                    {
                        string File = Dossier[i];
                        System.IO.File.Delete(File);
                    }

                    var Dossier2 = Directory.GetDirectories(Module1.repertoire);
                    for (int i = 0, loopTo1 = Dossier2.Length - 1; i <= loopTo1; i++)
                    {
                        string Folder = Dossier2[i];
                        Directory.Delete(Folder, true);
                    }

                    // Set just before the worker starts, so closing is blocked for the whole
                    // extraction.
                    Fermer = 1;
                    // The selected name reaches DoWork as e.Argument.
                    BackgroundWorker1.RunWorkerAsync(ComboBox1.SelectedItem);
                }
                else
                {
                }
            }
        }

        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Concatenation adds no separator. With mesbackup "D:\saves\" and argument "a.zip",
            // the zip read is "D:\saves\a.zip", so mesbackup must already end with a separator.
            ZipFile.ExtractToDirectory(Conversions.ToString(Operators.ConcatenateObject(Module1.mesbackup, e.Argument)), Module1.repertoire);
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After an error, the combo box and button stay hidden. Only closing the window
            // remains possible.
            Fermer = 0;
            if (e.Error != null)
            {
                Interaction.MsgBox("Impossible de restaurer la backup", MsgBoxStyle.Exclamation);
                return;
            }

            Interaction.MsgBox("Restauration terminer", MsgBoxStyle.Information);
            var Reponse = Interaction.MsgBox("Voulez-vous lancer lecteur média ?", MsgBoxStyle.YesNo);
            // Answering No leaves the window open with the bar showing, and it can now be closed.
            if (Reponse == MsgBoxResult.Yes)
            {
                try
                {
                    Process.Start(Application.StartupPath + @"\rememarage.exe");
                    // The application is ended whether or not the executable could be started.
                    ProjectData.EndApp();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                    ProjectData.EndApp();
                    ProjectData.ClearProjectError();
                }

                Close();
            }
        }

        private void Form5_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel keeps the window open while an extraction is running.
            if (Fermer == 1)
            {
                e.Cancel = true;
                Interaction.MsgBox("Une restauration en cours, merci de patienter", MsgBoxStyle.Exclamation);
            }
            else
            {
            }
        }
    }
}
