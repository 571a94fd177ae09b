namespace utilitaires
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form4 : global::System.Windows.Forms.Form
    {

        // La méthode substituée Dispose du formulaire pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form.
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne pas le modifier en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form4));
            ProgressBar1 = new global::System.Windows.Forms.ProgressBar();
            BackgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
            SuspendLayout();
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new global::System.Drawing.Point(12, 10);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new global::System.Drawing.Size(273, 23);
            ProgressBar1.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
            ProgressBar1.TabIndex = 1;
            ProgressBar1.UseWaitCursor = true;
            // 
            // Form4
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(297, 45);
            Controls.Add(ProgressBar1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new global::System.Drawing.Size(313, 84);
            MinimizeBox = false;
            MinimumSize = new global::System.Drawing.Size(313, 84);
            Name = "Form4";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Restauration en cours";
            ResumeLayout(false);
        }

        private global::System.ComponentModel.BackgroundWorker _BackgroundWorker1;

        internal virtual global::System.ComponentModel.BackgroundWorker BackgroundWorker1
        {
            get
            {
                return _BackgroundWorker1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new global::System.ComponentModel.DoWorkEventHandler(BackgroundWorker1_DoWork);
                var handler1 = new global::System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker1_RunWorkerCompleted);
                if (_BackgroundWorker1 != null)
                {
                    _BackgroundWorker1.DoWork -= handler;
                    _BackgroundWorker1.RunWorkerCompleted -= handler1;
                }

                _BackgroundWorker1 = value;
                if (_BackgroundWorker1 != null)
                {
                    _BackgroundWorker1.DoWork += handler;
                    _BackgroundWorker1.RunWorkerCompleted += handler1;
                }
            }
        }

        private global::System.Windows.Forms.ProgressBar _ProgressBar1;

        internal virtual global::System.Windows.Forms.ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }
    }
}
