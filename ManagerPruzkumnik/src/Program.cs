/*
 * Starts the manager application. Main chooses the connection string, builds the one SqlManager
 * that the forms read through Program.SqlManager, shows the login dialog and runs the main form
 * only if the login succeeded. LogIn keeps the login form in a static field so that LogOut can
 * later call LogOut on that same instance. Before any LogIn has run, LogOut returns false.
 */
using CommonPruzkumnik;
using DBManager;
using ManagerPruzkumnik.Properties;
using System;
using System.Windows.Forms;

namespace ManagerPruzkumnik
{
    static class Program
    {
        #region Properties
        private static int idUser = 0;
        private static SqlManager sqlManager;
        private static int idLogin = 0;
        private static Components.FrmLogin frmLogin;
        private static User user;
        private static string appName = Application.ProductName;

        public static User User
        {
            get { return Program.user; }
            set { Program.user = value; }
        }
        public static SqlManager SqlManager
        {
            get
            {
                return sqlManager;
            }
            set
            {
                sqlManager = value;
            }
        }

        public static string AppName
        {
            get { return appName; }
        }
        #endregion Properties

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            Common.JmenoAVerzeApp = AppName;

            string connString = Settings.Default.DbPruzkumnik;
            // A non-blank connString command-line parameter overrides the connection string from
            // settings, while a whitespace-only value keeps the settings one.
            string param = Common.GetCommandLineParameter("connString");
            if (param.Trim().Length > 0)
            {
                connString = param;
            }

            sqlManager = new SqlManager(connString);

            // If the dialog closes without a successful login, Main returns and the application
            // ends without the main window.
            bool jeIdUser = LogIn();
            if (jeIdUser)
                Application.Run(new FrmManagerPruzkumnik(sqlManager));
        }

        public static bool LogIn()
        {
            // LogIn needs Main to have created sqlManager first, because that instance is handed
            // to the login form together with this application id.
            int idApplication = 1;
            // Zavolám LogIn okno
            frmLogin = new Components.FrmLogin(sqlManager, idApplication);
            frmLogin.Text = "Manažer - Průzkumník";
            frmLogin.Icon = Resources.IconAdministrator;
            // ShowDialog blocks until the login window closes, so User and Prihlaseni are read
            // only after the user has finished with it.
            frmLogin.ShowDialog();

            // Zjistím id uživate a id logování. Aby se mohlo odhlásit při zavření aplikace.
            User = frmLogin.User;

            return frmLogin.Prihlaseni;
        }

        public static bool LogOut()
        {
            bool odhlasen = false;

            if (frmLogin != null)
                odhlasen = frmLogin.LogOut();

            return odhlasen;
        }
    }
}
