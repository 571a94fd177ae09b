using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace utilitaires
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Button1 = new Button();
            Button1.Click += new EventHandler(Button1_Click);
            Button2 = new Button();
            Button2.Click += new EventHandler(Button2_Click);
            Button3 = new Button();
            Button3.Click += new EventHandler(Button3_Click);
            OpenFileDialog1 = new OpenFileDialog();
            BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            BackgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker1_DoWork);
            BackgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker1_RunWorkerCompleted);
            Button4 = new Button();
            Button4.Click += new EventHandler(Button4_Click);
            Button5 = new Button();
            Button5.Click += new EventHandler(Button5_Click);
            FolderBrowserDialog1 = new FolderBrowserDialog();
            Button6 = new Button();
            Button6.Click += new EventHandler(Button6_Click);
            ListBox1 = new ListBox();
            SuspendLayout();
            Button1.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button1.Location = new Point(12, 60);
            Button1.Name = "Button1";
            Button1.Size = new Size(387, 40);
            Button1.TabIndex = 1;
            Button1.Text = "Importer une configuration";
            Button1.UseVisualStyleBackColor = true;
            Button2.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button2.Location = new Point(12, 106);
            Button2.Name = "Button2";
            Button2.Size = new Size(387, 42);
            Button2.TabIndex = 2;
            Button2.Text = "Réinitialiser lecteur média\r\n";
            Button2.UseVisualStyleBackColor = true;
            Button3.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button3.Location = new Point(12, 202);
            Button3.Name = "Button3";
            Button3.Size = new Size(387, 42);
            Button3.TabIndex = 4;
            Button3.Text = "continuer sur lecteur média";
            Button3.UseVisualStyleBackColor = true;
            OpenFileDialog1.Filter = "configuration lecteur media|*.CLM";
            Button4.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button4.Location = new Point(12, 154);
            Button4.Name = "Button4";
            Button4.Size = new Size(387, 42);
            Button4.TabIndex = 3;
            Button4.Text = "Réinstaller lecteur média";
            Button4.UseVisualStyleBackColor = true;
            Button5.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button5.Location = new Point(12, 255);
            Button5.Name = "Button5";
            Button5.Size = new Size(387, 42);
            Button5.TabIndex = 5;
            Button5.Text = "Quitter l'utilitaires";
            Button5.UseVisualStyleBackColor = true;
            Button6.Font = new Font("Arial", 12.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Button6.Location = new Point(12, 12);
            Button6.Name = "Button6";
            Button6.Size = new Size(387, 42);
            Button6.TabIndex = 0;
            Button6.Text = "Restaurer une backup";
            Button6.UseVisualStyleBackColor = true;
            ListBox1.FormattingEnabled = true;
            ListBox1.Location = new Point(308, 1);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new Size(91, 4);
            ListBox1.TabIndex = 6;
            ListBox1.Visible = false;
            AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(411, 303);
            Controls.Add(ListBox1);
            Controls.Add(Button6);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(427, 342);
            MinimumSize = new Size(427, 290);
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Utilitaire v1.2";
            TopMost = true;
            ResumeLayout(false);
        }

        internal Button Button1;
        internal Button Button2;
        internal Button Button3;
        internal OpenFileDialog OpenFileDialog1;
        internal System.ComponentModel.BackgroundWorker BackgroundWorker1;
        internal Button Button4;
        internal Button Button5;
        internal FolderBrowserDialog FolderBrowserDialog1;
        internal Button Button6;
        internal ListBox ListBox1;
    }
}
