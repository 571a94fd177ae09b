/*
 * Shows a marquee progress window that refuses to close while the public field Fermer equals 1.
 * The constructor sets Fermer to 1, so another piece of code has to set it to a different value
 * before Close can succeed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace utilitaires
{
    public partial class Form2 : Form
    {
        private IContainer components;

        public Form2()
        {
            Load += new EventHandler(Form2_Load);
            Closing += new System.ComponentModel.CancelEventHandler(Form2_Closing);
            Fermer = 1;
            InitializeComponent();
        }

        public int Fermer;

        private void Form2_Load(object sender, EventArgs e)
        {
            BackColor = My.MyProject.Forms.Form1.BackColor;
        }

        private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting e.Cancel keeps the window open. The warning appears on every close attempt
            // until Fermer changes.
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
