/*
 * Holds shared folder and file paths built from the user's ApplicationData folder, which the forms
 * read, such as Form6 for its restore.
 */
using System;

namespace utilitaires {
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    sealed class Module1 {
        public static string repertoire = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\lecteur média\";
        public static string repertairebackup = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\lecteur média backup\configuration\";
        public static string mesbackup = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\lecteur média backup\mes backup\";

        /// <summary>
        /// Static fields are set in textual order, so repertoire and misajours must stay above the
        /// paths built from them.
        /// </summary>
        public static string théme = repertoire + @"\théme.txt";
        /// <summary>
        /// Holds appli.txt, whose first line Form6 uses as the install folder.
        /// </summary>
        public static string misajours = repertoire + @"\mis a jours\";
        public static string dosentère = misajours + @"\version présédante\";
        public static string dosparamètres = repertoire + @"\paramètres\";
        /// <summary>
        /// Form6 writes two lines of 0 here after a restore.
        /// </summary>
        public static string utilitairestemp = repertairebackup + @"\utilitaire.txt";

        public static string selectecback = "";
        public static string dostheme = repertoire + @"\Théme\";
        public static string themeselect = dostheme + @"\Théme select.txt";
    }
}
