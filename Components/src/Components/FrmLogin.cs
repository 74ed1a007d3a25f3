/*
 * Checks a name and password against a SQL query from the resources. On a match it copies the user
 * and role ids into the User object and inserts a Login row. Prihlaseni reports the outcome.
 * LogOut later stamps that same row through the IdLogin that LogIn stored, so LogIn must run
 * first.
 */
using System;
using System.Windows.Forms;
using DBManager;
using CommonPruzkumnik;
using System.Data;
using System.Collections.Generic;

namespace Components
{
	public partial class FrmLogin : Form
	{
		private bool prihlaseni = false;
		/// <summary>
		/// True only after the credentials matched at least one row and the login was recorded.
		/// </summary>
		public bool Prihlaseni
		{
			get { return prihlaseni; }
		}

		private User user;

		public User User
		{
			get { return user; }
			set { user = value; }
		}

		/// <summary>
		/// Written into every Login row together with the user id and time.
		/// </summary>
		private int idApplication = 0;

		public FrmLogin(SqlManager sqlManager_, int idApplication_)
		{
			InitializeComponent();
			sqlManager = sqlManager_;
			idApplication = idApplication_;

			user = new User();
		}

		private void btnPrihlasitSe_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				string nameLogin = txtBxJmeno.Text;
				string password = txtBxHeslo.Text;

				DataTable dtUser = new DataTable();
				string sql = Properties.Resources.sqlUser;

				Dictionary<string, object> dictParameters = new Dictionary<string, object>();
				dictParameters.Add("@nameLogin", nameLogin);
				dictParameters.Add("@password", password);

				sqlManager.Select(sql, ref dtUser, dictParameters);
				// Only the first returned row is read. With no rows a message is shown and the
				// form stays open for another try.
				if (dtUser.Rows.Count > 0)
				{
					user.IdUser = Common.GetInt(dtUser.Rows[0]["idUser"]);
					user.IdRole = Common.GetInt(dtUser.Rows[0]["IdRole"]);

					// The login is recorded before closing, so IdLogin is set for a later LogOut. A
					// login that could not be recorded does not log the user in.
					prihlaseni = LogIn();
					Close();
				}
				else
					MessageBox.Show("Jméno nebo heslo není správné.",
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{ }
			finally
			{ Cursor.Current = Cursors.Default; }
		}

		public bool LogIn()
		{
			try
			{
				Dictionary<string, object> dictValues = new Dictionary<string, object>();
				dictValues.Add("idUser", user.IdUser);
				dictValues.Add("login", DateTime.Now);
				dictValues.Add("idApplication", idApplication);

				bool ok = sqlManager.Insert(dictValues, "Login", "idLogin");
				// The new key is read back only if Insert placed it in the same dictionary under
				// idActuallRow. Otherwise IdLogin keeps its earlier value.
				if (dictValues.ContainsKey("idActuallRow"))
				{
					user.IdLogin = Common.GetInt(dictValues["idActuallRow"]);
				}
				return ok;
			}
			catch
			{ return false; }
		}

		public bool LogOut()
		{
			try
			{
				Dictionary<string, object> dictValues = new Dictionary<string, object>();
				dictValues.Add("logout", DateTime.Now);

				// Goes through the public User property, so assigning a different User changes
				// which Login row gets the logout time.
				return sqlManager.Update(dictValues, "Login", "idLogin", User.IdLogin);
			}
			catch
			{ return false; }
		}
	}
}
