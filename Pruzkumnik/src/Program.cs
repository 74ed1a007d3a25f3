/*
 * Starts the explorer application. The connection string comes from settings unless a non-blank
 * connString command-line parameter replaces it, and one SqlManager is built from it. A modal
 * login form then decides whether the main window runs at all. The static members hold
 * application-wide state: the shared SqlManager, the logged-in User and the login form, which
 * LogOut reuses.
 */
using CommonPruzkumnik;
using DBManager;
using Pruzkumnik.Properties;
using System;
using System.Windows.Forms;

namespace Pruzkumnik
{
    static class Program
    {
        #region Properties
        private static SqlManager sqlManager;
        private static Components.FrmLogin frmLogin;
        private static User user;
        private static string appName = Application.ProductName;
        private static string connectionString = "";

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

        /// <summary>
        /// Připojení k databázi, předává se i Manažeru
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString; }
        }
        #endregion Properties

        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Common.JmenoAVerzeApp = AppName;

            connectionString = Settings.Default.DbPruzkumnik;
            string param = Common.GetCommandLineParameter("connString");
            if (param.Trim().Length > 0)
            {
                connectionString = param;
            }

            // The manager is built before LogIn because the login form is given it.
            sqlManager = new SqlManager(connectionString);

            bool jeIdUser = LogIn();
            if (jeIdUser)
                Application.Run(new FrmPruzkumnik());
        }

        public static bool LogIn()
        {
            int idApplication = 2;
            // Zavolám LogIn okno
            frmLogin = new Components.FrmLogin(sqlManager, idApplication);
            frmLogin.Text = "Průzkumník";
            frmLogin.Icon = Resources.IconEmployee;
            frmLogin.ShowDialog();

            // Zjistím id uživatele a id logování. Aby se mohlo odhlásit při zavření aplikace.
            User = frmLogin.User;

            // The form's User is stored whatever the outcome; only this return value tells Main
            // whether to start the main window.
            return frmLogin.Prihlaseni;
        }

        public static bool LogOut()
        {
            bool odhlasen = false;

            // Without a prior LogIn there is no form to ask, so the result stays false.
            if (frmLogin != null)
                odhlasen = frmLogin.LogOut();

            return odhlasen;
        }
    }
}
