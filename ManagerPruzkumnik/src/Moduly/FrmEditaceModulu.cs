/*
 * Edits one module record or creates a new one. The constructor stores the given modul, which may
 * be null, and takes the SqlManager from Program. The caller then calls either NovyModul or
 * EditaceModulu to set the title and fill in the fields. Uložit collects the field values into a
 * dictionary and passes it to SqlManager as an insert into Modul or an update of it. Test SQL
 * opens a separate FrmTestSQL window with the current query text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using CommonPruzkumnik;
using System.Data;
using DBManager;

namespace ManagerPruzkumnik.Moduly
{
    /// <summary>
    /// Formulář pro editaci modulu
    /// </summary>
    public class FrmEditaceModulu : Form
    {
        // databázový manažer
        private SqlManager sqlManager;
        // formulář pro test SQL příkazu
        private FrmTestSQL frmTestSQL;
        // třída uchovávající jeden modul pruzkumniku
        private Modul modul;

        /// <summary>
        /// Disposes the component container only when disposing is true and the container was
        /// created, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both masked boxes use the mask 00000000, so idParent and orderModul accept at most eight
        /// digits. The application name is capped at 50 characters and the parameters at 255. The
        /// SQL box is anchored on all four sides, so it grows with the form while the buttons stay
        /// at the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditaceModulu));
            this.btnUlozit = new System.Windows.Forms.Button();
            this.lblNameModul = new System.Windows.Forms.Label();
            this.txtBxNameModul = new System.Windows.Forms.TextBox();
            this.btnStorno = new System.Windows.Forms.Button();
            this.lblOrderModul = new System.Windows.Forms.Label();
            this.lblIdParent = new System.Windows.Forms.Label();
            this.lblSQL = new System.Windows.Forms.Label();
            this.txtBxSQL = new System.Windows.Forms.TextBox();
            this.btnTestSQL = new System.Windows.Forms.Button();
            this.maskedTxtBxIdParent = new System.Windows.Forms.MaskedTextBox();
            this.maskedTxtBxOrderModul = new System.Windows.Forms.MaskedTextBox();
            this.txtBxParametersApp = new System.Windows.Forms.TextBox();
            this.lblParametersApp = new System.Windows.Forms.Label();
            this.txtBxNameApplication = new System.Windows.Forms.TextBox();
            this.lblNameApplication = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnUlozit
            // 
            this.btnUlozit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozit.Location = new System.Drawing.Point(458, 350);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 1;
            this.btnUlozit.Text = "Uložit";
            this.btnUlozit.UseVisualStyleBackColor = true;
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // lblNameModul
            // 
            this.lblNameModul.AutoSize = true;
            this.lblNameModul.Location = new System.Drawing.Point(34, 15);
            this.lblNameModul.Name = "lblNameModul";
            this.lblNameModul.Size = new System.Drawing.Size(62, 13);
            this.lblNameModul.TabIndex = 2;
            this.lblNameModul.Text = "nameModul";
            // 
            // txtBxNameModul
            // 
            this.txtBxNameModul.Location = new System.Drawing.Point(102, 12);
            this.txtBxNameModul.Name = "txtBxNameModul";
            this.txtBxNameModul.Size = new System.Drawing.Size(218, 20);
            this.txtBxNameModul.TabIndex = 3;
            // 
            // btnStorno
            // 
            this.btnStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno.Location = new System.Drawing.Point(539, 350);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 4;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // lblOrderModul
            // 
            this.lblOrderModul.AutoSize = true;
            this.lblOrderModul.Location = new System.Drawing.Point(491, 15);
            this.lblOrderModul.Name = "lblOrderModul";
            this.lblOrderModul.Size = new System.Drawing.Size(60, 13);
            this.lblOrderModul.TabIndex = 5;
            this.lblOrderModul.Text = "orderModul";
            // 
            // lblIdParent
            // 
            this.lblIdParent.AutoSize = true;
            this.lblIdParent.Location = new System.Drawing.Point(358, 15);
            this.lblIdParent.Name = "lblIdParent";
            this.lblIdParent.Size = new System.Drawing.Size(46, 13);
            this.lblIdParent.TabIndex = 6;
            this.lblIdParent.Text = "idParent";
            // 
            // lblSQL
            // 
            this.lblSQL.AutoSize = true;
            this.lblSQL.Location = new System.Drawing.Point(68, 88);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new System.Drawing.Size(28, 13);
            this.lblSQL.TabIndex = 9;
            this.lblSQL.Text = "SQL";
            // 
            // txtBxSQL
            // 
            this.txtBxSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxSQL.Location = new System.Drawing.Point(102, 85);
            this.txtBxSQL.Multiline = true;
            this.txtBxSQL.Name = "txtBxSQL";
            this.txtBxSQL.Size = new System.Drawing.Size(512, 259);
            this.txtBxSQL.TabIndex = 10;
            // 
            // btnTestSQL
            // 
            this.btnTestSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTestSQL.Location = new System.Drawing.Point(102, 350);
            this.btnTestSQL.Name = "btnTestSQL";
            this.btnTestSQL.Size = new System.Drawing.Size(75, 23);
            this.btnTestSQL.TabIndex = 11;
            this.btnTestSQL.Text = "Test SQL";
            this.btnTestSQL.UseVisualStyleBackColor = true;
            this.btnTestSQL.Click += new System.EventHandler(this.btnTestSQL_Click);
            // 
            // maskedTxtBxIdParent
            // 
            this.maskedTxtBxIdParent.Location = new System.Drawing.Point(410, 12);
            this.maskedTxtBxIdParent.Mask = "00000000";
            this.maskedTxtBxIdParent.Name = "maskedTxtBxIdParent";
            this.maskedTxtBxIdParent.Size = new System.Drawing.Size(57, 20);
            this.maskedTxtBxIdParent.TabIndex = 12;
            // 
            // maskedTxtBxOrderModul
            // 
            this.maskedTxtBxOrderModul.Location = new System.Drawing.Point(557, 12);
            this.maskedTxtBxOrderModul.Mask = "00000000";
            this.maskedTxtBxOrderModul.Name = "maskedTxtBxOrderModul";
            this.maskedTxtBxOrderModul.Size = new System.Drawing.Size(57, 20);
            this.maskedTxtBxOrderModul.TabIndex = 13;
            // 
            // txtBxParametersApp
            // 
            this.txtBxParametersApp.Location = new System.Drawing.Point(410, 38);
            this.txtBxParametersApp.MaxLength = 255;
            this.txtBxParametersApp.Multiline = true;
            this.txtBxParametersApp.Name = "txtBxParametersApp";
            this.txtBxParametersApp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBxParametersApp.Size = new System.Drawing.Size(204, 41);
            this.txtBxParametersApp.TabIndex = 24;
            // 
            // lblParametersApp
            // 
            this.lblParametersApp.AutoSize = true;
            this.lblParametersApp.Location = new System.Drawing.Point(326, 41);
            this.lblParametersApp.Name = "lblParametersApp";
            this.lblParametersApp.Size = new System.Drawing.Size(78, 13);
            this.lblParametersApp.TabIndex = 23;
            this.lblParametersApp.Text = "parametersApp";
            // 
            // txtBxNameApplication
            // 
            this.txtBxNameApplication.Location = new System.Drawing.Point(102, 38);
            this.txtBxNameApplication.MaxLength = 50;
            this.txtBxNameApplication.Name = "txtBxNameApplication";
            this.txtBxNameApplication.Size = new System.Drawing.Size(218, 20);
            this.txtBxNameApplication.TabIndex = 22;
            // 
            // lblNameApplication
            // 
            this.lblNameApplication.AutoSize = true;
            this.lblNameApplication.Location = new System.Drawing.Point(11, 41);
            this.lblNameApplication.Name = "lblNameApplication";
            this.lblNameApplication.Size = new System.Drawing.Size(85, 13);
            this.lblNameApplication.TabIndex = 21;
            this.lblNameApplication.Text = "nameApplication";
            // 
            // FrmEditaceModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 385);
            this.Controls.Add(this.txtBxParametersApp);
            this.Controls.Add(this.lblParametersApp);
            this.Controls.Add(this.txtBxNameApplication);
            this.Controls.Add(this.lblNameApplication);
            this.Controls.Add(this.maskedTxtBxOrderModul);
            this.Controls.Add(this.maskedTxtBxIdParent);
            this.Controls.Add(this.btnTestSQL);
            this.Controls.Add(this.txtBxSQL);
            this.Controls.Add(this.lblSQL);
            this.Controls.Add(this.lblIdParent);
            this.Controls.Add(this.lblOrderModul);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.txtBxNameModul);
            this.Controls.Add(this.lblNameModul);
            this.Controls.Add(this.btnUlozit);
            this.Icon = ManagerPruzkumnik.Properties.Resources.IconAdministrator;
            this.Name = "FrmEditaceModulu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editace modulu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnUlozit;
        private System.Windows.Forms.Label lblNameModul;
        private System.Windows.Forms.TextBox txtBxNameModul;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Label lblOrderModul;
        private System.Windows.Forms.Label lblIdParent;
        private System.Windows.Forms.Label lblSQL;
        private System.Windows.Forms.TextBox txtBxSQL;
        private System.Windows.Forms.Button btnTestSQL;
        private System.Windows.Forms.MaskedTextBox maskedTxtBxIdParent;
        private System.Windows.Forms.MaskedTextBox maskedTxtBxOrderModul;
        private System.Windows.Forms.TextBox txtBxParametersApp;
        private System.Windows.Forms.Label lblParametersApp;
        private System.Windows.Forms.TextBox txtBxNameApplication;
        private System.Windows.Forms.Label lblNameApplication;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// kontruktor třídy
        /// </summary>
        public FrmEditaceModulu(Modul modul_)
        {
            // The controls have to exist before EditaceModulu writes into them, so
            // InitializeComponent runs first. A null modul_ is kept as is, and saving later treats
            // it as a new record.
            InitializeComponent();
            this.modul = modul_;
            this.sqlManager = Program.SqlManager;
        }

        /// <summary>
        /// Vytvoření nového modulu
        /// </summary>
        public void NovyModul()
        {
            // This only changes the title. Saving inserts a new row only when the form was
            // constructed with a null modul.
            this.Text = "Vytvoření nového modulu";
        }

        /// <summary>
        /// Editace modulu
        /// </summary>
        public void EditaceModulu()
        {
            // This reads the modul fields, so the form must have been constructed with a non-null
            // modul.
            this.Text = "Editace modulu";
            // název modulu
            this.txtBxNameModul.Text = modul.NameModul;
            // Only IdParent, OrderModul, NameApplication and ParametersApp go through
            // Common.GetString. NameModul and SqlQuery are assigned directly.
            this.maskedTxtBxIdParent.Text = CommonPruzkumnik.Common.GetString(modul.IdParent);
            this.maskedTxtBxOrderModul.Text = Common.GetString(modul.OrderModul);
            this.txtBxSQL.Text = modul.SqlQuery;
            this.txtBxNameApplication.Text = Common.GetString(modul.NameApplication);
            this.txtBxParametersApp.Text = Common.GetString(modul.ParametersApp);
        }

        /// <summary>
        /// Stornování editace modulu
        /// </summary>
        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Closes without calling SqlManager, so any typed changes are discarded.
            this.Close();
        }

        /// <summary>
        /// Uložení modulu do databáze
        /// </summary>
        private void btnUlozit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // The module name is stored exactly as typed, with no trimming.
                dictionary.Add("nameModul", txtBxNameModul.Text);
                // idParent does not go through GetStringEmptyAsNull, so an empty mask field is
                // passed as the raw masked text.
                dictionary.Add("idParent", maskedTxtBxIdParent.Text);
                // The order, application name and parameters go through GetStringEmptyAsNull. The
                // SQL, application name and parameters are trimmed first.
                dictionary.Add("orderModul", Common.GetStringEmptyAsNull(maskedTxtBxOrderModul.Text));
                dictionary.Add("sqlQuery", this.txtBxSQL.Text.Trim());
                dictionary.Add("nameApplication", Common.GetStringEmptyAsNull(this.txtBxNameApplication.Text.Trim()));
                dictionary.Add("parametersApp", Common.GetStringEmptyAsNull(this.txtBxParametersApp.Text.Trim()));
                // A null modul means a new record. It is inserted with the author and creation
                // time in userAdd and dateAdd. Otherwise the row with the modul's IdModul is
                // updated, and the editor and time go into userMod and dateMod.
                if (this.modul == null)
                {
                    dictionary.Add("userAdd", Program.User.IdUser);
                    dictionary.Add("dateAdd", DateTime.Now);
                    this.sqlManager.Insert(dictionary, "Modul", "idModul");
                }
                else
                {
                    dictionary.Add("userMod", Program.User.IdUser);
                    dictionary.Add("dateMod", DateTime.Now);
                    this.sqlManager.Update(dictionary, "Modul", "idModul", this.modul.IdModul);
                }
                // The form closes only after the insert or update returns without an exception. On
                // an exception the error is logged and the form stays open with the entered
                // values.
                this.Close();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                // The cursor is restored whether saving succeeded or failed.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Test SQL
        /// </summary>
        private void btnTestSQL_Click(object sender, EventArgs e)
        {
            try
            {
                // The test window is reused while it is still open. Closing it disposes it, so the
                // next click creates a new one. Each click loads the current, untrimmed SQL text
                // into it.
                if (this.frmTestSQL == null || this.frmTestSQL.IsDisposed)
                {
                    this.frmTestSQL = null;
                    this.frmTestSQL = new FrmTestSQL();
                }
                this.frmTestSQL.UseSQLQuery(this.txtBxSQL.Text);
                // Show opens the window without blocking, so the SQL can still be edited here
                // while the test window stays open. Calling Show again on a window that is already
                // shown does not create a second one.
                this.frmTestSQL.Show();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
    }
}
