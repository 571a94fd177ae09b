namespace utilitaires
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form5 : global::System.Windows.Forms.Form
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
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form5));
            ComboBox1 = new global::System.Windows.Forms.ComboBox();
            Button1 = new global::System.Windows.Forms.Button();
            ProgressBar1 = new global::System.Windows.Forms.ProgressBar();
            BackgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
            SuspendLayout();
            // 
            // ComboBox1
            // 
            ComboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new global::System.Drawing.Point(12, 3);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new global::System.Drawing.Size(262, 21);
            ComboBox1.TabIndex = 0;
            // 
            // Button1
            // 
            Button1.Location = new global::System.Drawing.Point(12, 30);
            Button1.Name = "Button1";
            Button1.Size = new global::System.Drawing.Size(262, 23);
            Button1.TabIndex = 1;
            Button1.Text = "Restaurer la backup";
            Button1.UseVisualStyleBackColor = true;
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new global::System.Drawing.Point(13, 12);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new global::System.Drawing.Size(262, 23);
            ProgressBar1.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
            ProgressBar1.TabIndex = 2;
            ProgressBar1.UseWaitCursor = true;
            // 
            // Form5
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(286, 58);
            Controls.Add(ProgressBar1);
            Controls.Add(Button1);
            Controls.Add(ComboBox1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new global::System.Drawing.Size(302, 97);
            MinimizeBox = false;
            MinimumSize = new global::System.Drawing.Size(302, 97);
            Name = "Form5";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Restaurer";
            TopMost = true;
            ResumeLayout(false);
        }

        private global::System.Windows.Forms.ComboBox _ComboBox1;

        internal virtual global::System.Windows.Forms.ComboBox ComboBox1
        {
            get
            {
                return _ComboBox1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox1 = value;
            }
        }

        private global::System.Windows.Forms.Button _Button1;

        internal virtual global::System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new global::System.EventHandler(Button1_Click);
                if (_Button1 != null)
                {
                    _Button1.Click -= handler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += handler;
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
    }
}
