namespace CommonPruzkumnik
{
    /// <summary>
    /// Přihlášený uživatel
    /// </summary>
    public class User
    {
        private int idUser;
        private int idRole;
        private int idLogin;

        public int IdUser
        {
            get { return idUser; }
            set { idUser = value; }
        }

        public int IdRole
        {
            get { return idRole; }
            set { idRole = value; }
        }

        /// <summary>
        /// Id řádku v tabulce Login, na který se zapíše odhlášení
        /// </summary>
        public int IdLogin
        {
            get { return idLogin; }
            set { idLogin = value; }
        }
    }
}
