using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonPruzkumnik;
using DBManager;
using Pruzkumnik.Print;
using Pruzkumnik.Properties;
using Pruzkumnik.Filtr;

namespace Pruzkumnik
{
    /// <summary>
    /// Uzivatelsky prvek slouží jako zobrazovac tabulek z databaze
    /// </summary>
    public partial class UCSpravceDat : UserControl
    {

        #region.Vlastnosti

        /// <summary>
        /// Lokálni kopie práv uživatele
        /// </summary>
        private Rights rights;
        /// <summary>
        /// Lokálni kopie Manageru pro praci s daty
        /// </summary>
        private SqlManager sqlManager;
        /// <summary>
        /// Lokálni kopie modulu
        /// </summary>
        private Modul modul;
        /// <summary>
        /// Data tabulky
        /// </summary>
        private DataTable dtTbl;
        /// <summary>
        /// Nazev ID
        /// </summary>
        private string nazevID;
        /// <summary>
        /// Nazev tabulky
        /// </summary>
        private string nazevTabulky;

        #endregion.Vlastnosti

        #region.Konstuktor

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="modul_">Modul dat z databáze</param>
        public UCSpravceDat(Modul modul_)
        {
            InitializeComponent();

            // Naplnim modul
            modul = modul_;

            // Dotahnu SQLManager
            sqlManager = Program.SqlManager;
        }

        #endregion.Konstuktor

        #region.Udalosti

        /// <summary>
        /// Loadovani formulare
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSpravceDat_Load(object sender, EventArgs e)
        {
            // Otestuji uzivatelova prava
            FillRights();

            // Nastavim prislusna uzivatelova prava
            SetRights();

            // FillGrid sets nazevTabulky from the first grid column, so it must run before the
            // lock check below puts that name into the query.
            FillGrid();

            try
            {
                // Dotazuji jestli tabulka pouziva nebo nepouziva uzamykani
                string sql = Resources.sqlCheckColumnLock;
                // Only the lowercase "@nazevTabulky" is replaced here, while the lock scripts use
                // "@NazevTabulky"; String.Replace matches case exactly, so each script must keep
                // its own spelling.
                sql = sql.Replace("@nazevTabulky", nazevTabulky);

                // Natahnu data
                DataTable tblTempComplete = new DataTable();
                // The answer is read from the first column of the first row; an empty result
                // leaves the buttons as they are.
                sqlManager.Select(sql, ref tblTempComplete);

                // Vysledek enumu
                string result;

                // Pokud jsou data v DataTable
                if (tblTempComplete.Rows.Count > 0)
                {
                    // Natahnu si vysledek enumu z prvniho radky ze sloupce ktery je ve vysledku
                    result = Common.GetString(tblTempComplete.Rows[0][0]);

                    // Pokud tabulka nepouziva uzamykani
                    if (result == "Tabulka nepouziva uzamykani.")
                    {
                        // Zameknu prace se zaznamy
                        btnStripNovy.Enabled = false;
                        btnStripEdit.Enabled = false;
                        btnStripSmazat.Enabled = false;
                        btnOdemknoutZaznam.Enabled = false;
                        // Tables without locking are shown read-only whatever the user's rights,
                        // overriding what SetRights set; if the check throws, SetRights' settings
                        // remain.
                        grid.Grid.ReadOnly = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Natahnuti prav 
        /// </summary>
        /// <returns></returns>
        private void FillRights()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Inicializuji instanci tridy uzivatele
                rights = new Rights();

                // Nacte databazovy skript pro dostuteni prav
                string sql = Resources.sqlRights;

                // Natahnu uzivatelovu roli
                string role = Common.GetString(Program.User.IdRole);

                // Doplni za spravne data
                sql = sql.Replace("@idRole", role);


                // Natahnu idModul
                string idModul = Common.GetString(modul.IdModul);
                // Doplni za spravne data
                sql = sql.Replace("@idModul", idModul);

                // Natahnu data
                DataTable tblTemp = new DataTable();
                sqlManager.Select(sql, ref tblTemp);

                // Pokud je neco v tabulce
                if (tblTemp.Rows.Count > 0)
                {
                    // Naplnim vlastnosti tridy uzivatele
                    DataRow drTemp = tblTemp.Rows[0];
                    // The column names must match the sqlRights result exactly; a missing column
                    // throws, is logged, and leaves the later fields unfilled.
                    rights.IdRights = Common.GetInt(drTemp["IdRights"]);
                    rights.IdRole = Common.GetInt(drTemp["IdRole"]);
                    rights.IdModul = Common.GetInt(drTemp["IdModul"]);
                    rights.Visible = Common.GetBool(drTemp["Visible"]);
                    rights.Adding = Common.GetBool(drTemp["Adding"]);
                    rights.Edit = Common.GetBool(drTemp["Edit"]);
                    rights.Remove = Common.GetBool(drTemp["Remove"]);
                    rights.Printing = Common.GetBool(drTemp["Printing"]);
                    rights.SpecialFiltration = Common.GetBool(drTemp["SpecialFiltration"]);
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Nastavi prava k jednotlivym komponentum
        /// </summary>
        private void SetRights()
        {
            // With rights null or IdRights not above 0, nothing is disabled and the edit handlers
            // are attached, so every button stays enabled.
            try
            {
                // Vychozi nastaveni gridu
                grid.Grid.ReadOnly = false;
                // With MultiSelect off, the delete handler works on at most one selected row or
                // cell.
                grid.Grid.MultiSelect = false;
                
                // Nastaveni prav
                if (rights != null && rights.IdRights > 0)
                {
                    // Pokud uzivatel nemuze zadavat zaznamy
                    if (!rights.Adding)
                        btnStripNovy.Enabled = false;

                    // Jestli uzivatel nemuze editovat a smazat
                    if (!rights.Edit && !rights.Remove)
                        btnOdemknoutZaznam.Enabled = false;

                    // Pokud uzivatel nemuze editovat
                    if (!rights.Edit)
                    {
                        btnStripEdit.Enabled = false;
                        grid.Grid.ReadOnly = true;
                    }
                    else // Aktivace editace
                    {
                        // The edit handlers, and with them row locking and immediate saving, are
                        // attached only when Edit is allowed or no rights are defined.
                        ActivateEventsEditGrid();
                    }
                    // Pokud uzivatel nemuze smazat
                    if (!rights.Remove)
                        btnStripSmazat.Enabled = false;

                    // Pokud uzivatel nemuze tisknout
                    if (!rights.Printing)
                        btnStripTisk.Enabled = false;

                    // Pokud uzivatel nemuze provadet specialni filtraci
                    if (!rights.SpecialFiltration)
                        btnStripFilter.Enabled = false;
                }
                else // Pokud nemam nadefinovana prava
                {
                    // Aktivace editace
                    ActivateEventsEditGrid();
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called once per SetRights; calling it again would add the handlers a second time and run
        /// each save and lock twice. Row-header selection is what lets the delete handler remove
        /// whole rows.
        /// </summary>
        private void ActivateEventsEditGrid()
        {
            // Nastaveni rezimu selectu na cely radek
            grid.Grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            // Priradim prislusny event handler pro editovani gridu
            grid.Grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
            grid.Grid.CellEndEdit += new DataGridViewCellEventHandler(Grid_CellEndEdit);
            grid.Grid.CellValueChanged += new DataGridViewCellEventHandler(Grid_CellValueChanged);
        }

        /// <summary>
        /// Naplni grid daty
        /// </summary>
        private void FillGrid()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // With an empty query the grid keeps its previous data, and nazevID and
                // nazevTabulky keep their previous values.
                if (modul.SqlQuery.Trim().Length > 0)
                {
                    // Data vyberu
                    dtTbl = null;
                    // Each load builds a new DataTable, so grid changes not yet saved are
                    // discarded on refresh.
                    dtTbl = new DataTable();
                    sqlManager.Select(modul.SqlQuery, ref dtTbl);

                    // Data dam do gridu
                    grid.DataSource = dtTbl;

                    // The first column is always taken as the record id column; its name also
                    // gives the table name below.
                    if (grid.Grid.Columns.Count > 0)
                    {
                        // Nastaveni IdGridName
                        grid.IdGridName = grid.Grid.Columns[0].Name;

                        // Nastavi sloupec jako jen pro cteni
                        grid.Grid.Columns[grid.IdGridName].ReadOnly = true;
                        // The id column feeds every update, lock and delete, so it is kept
                        // read-only and greyed out.
                        grid.Grid.Columns[grid.IdGridName].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;

                        // Jestli se v gridu nachazi loc sloupec, tak ho deaktivujem
                        if (grid.Grid.Columns.Contains("lock"))
                        {
                            // The lock column stays in the DataTable and is only hidden.
                            grid.Grid.Columns["lock"].Visible = false;
                        }

                        // Nastaveni viditelnosti sloupce ktery je nastaven pro filtrovani
                        grid.SetGridHeaderTextVisibleFrozen();

                        nazevID = grid.IdGridName;
                        // The table name is the id column name uppercased with its first "ID"
                        // removed, e.g. "IdZakaznik" becomes "IDZAKAZNIK" and then "ZAKAZNIK";
                        // "ZakaznikID" gives the same.
                        nazevTabulky = new Regex("ID").Replace(nazevID.ToUpper(), "", 1);
                    }
                }

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Pred editaci dané buňky v gridu
        /// </summary>
        /// <param name="sender">grid</param>
        /// <param name="e">argument procedury beginEdit</param>
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Cte row, ktery editujeme
                DataGridViewRow row = grid.Grid.Rows[e.RowIndex];

                // A refused lock sets e.Cancel, so the cell never enters edit mode; an exception
                // inside LockRow is logged without cancelling, and the edit goes ahead.
                LockRow(row, e);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Pri ukonceni editace radku nebo buňky
        /// </summary>
        /// <param name="sender">grid</param>
        /// <param name="e">argument procedury cellEndEdit</param>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cte row, ktery editujeme
                DataGridViewRow row = grid.Grid.Rows[e.RowIndex];
                
                // The lock is taken per cell edit and released here when that edit ends, so a row
                // stays locked only while one of its cells is being edited.
                UnLockRow(row);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zpracovani klaves pred gridem
        /// Pod Mono zruseni editace klavesou Escape nevyvola CellEndEdit, proto se radek odemkne zde
        /// </summary>
        /// <param name="msg">zprava klavesy</param>
        /// <param name="keyData">stisknuta klavesa</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Pokud se rusi editace bunky, odemknu jeji radek
            if (keyData == Keys.Escape && grid.Grid.IsCurrentCellInEditMode)
                UnLockRow(grid.Grid.CurrentRow);

            // Passing the key on lets the grid still cancel the edit; the unlock above runs first,
            // while IsCurrentCellInEditMode is still true.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Procedura zmeny bunky Grid
        /// vemu svisle A vodorovne oznaceni bunky po zmene a ulozim do databáze
        /// </summary>
        /// <param name="sender">grid</param>
        /// <param name="e">args pro zmenu bunky</param>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Natahnu jmeno editovaneho sloupce
                string columnName = grid.Grid.Columns[e.ColumnIndex].Name;
                // Natahnu hodnotu
                object value = grid.Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                // Natahnu idRow
                int idRow = Common.GetInt(grid.Grid.Rows[e.RowIndex].Cells[nazevID].Value);

                // Pokud mam sloupec
                if (idRow > 0)
                {
                    // Nacitam data
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add(columnName, value);
                    // Each change is saved at once as a single-column update keyed by the id
                    // column; only on success is the row marked unchanged, otherwise it keeps its
                    // modified state.
                    bool res = sqlManager.Update(param, nazevTabulky, nazevID, idRow);

                    // Pokud ok
                    if (res)
                        ((DataRowView)grid.Grid.Rows[e.RowIndex].DataBoundItem).Row.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Vytvori novou radku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripNovy_Click(object sender, EventArgs e)
        {
            try
            {
                // Pokud mam minimalni pocet sloupcu
                if (grid.Grid.Columns.Count > 2)
                {
                    // Vytvarim slovnik parametru
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    // The dictionary goes in empty and also serves as the output: a successful
                    // Insert is expected to leave the new record id under "idActuallRow".
                    bool res = sqlManager.Insert(param, nazevTabulky, nazevID);

                    // Pokud ok
                    if (res)
                    {
                        // Do slovniku se ulozi id aktalniho zaznamu
                        if (param != null && param.ContainsKey("idActuallRow"))
                        {
                            // Natahni posledni vlozene id
                            int idNew = Common.GetInt(param["idActuallRow"]);

                            // Pokud mam id
                            if (idNew > 0)
                            {
                                // Zaradim novy radek
                                DataRow drNew = dtTbl.NewRow();
                                dtTbl.Rows.Add(drNew);

                                // Naplnim id noveho zaznamu
                                drNew[nazevID] = idNew;
                                // The id is set after Add and then accepted, so the local row
                                // matches the inserted record and its other columns stay empty
                                // until edited.
                                drNew.AcceptChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Editace radky v gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripEdit_Click(object sender, EventArgs e)
        {
            try
            {
               // Pokud mam nejake selected bunky
                if (grid.Grid.SelectedCells != null)
                {
                    // Natahnu si id sloupce ktery je selected
                    int colIndex = grid.Grid.SelectedCells[0].ColumnIndex;
                    // Column 0 is the read-only id column, so editing starts in column 1 of the
                    // same row instead; the indexer takes column first, then row.
                    int rowIndex = grid.Grid.SelectedCells[0].RowIndex;

                    // Pokud je sloupec roven 0, tak shozim vybranou bunku a nastavim ji na aktualni bunku
                    if (colIndex == 0)
                    {
                        // Zhodim selecty
                        grid.Grid.ClearSelection();

                        // Oznacim buňku a dam jí status aktualniho radku
                        grid.Grid[1, rowIndex].Selected = true;
                        grid.Grid.CurrentCell = grid.Grid[1, rowIndex];
                        
                        // Pokud ma nejakou current bunku
                        if (grid.Grid.CurrentCell.ColumnIndex > -1 && grid.Grid.CurrentCell.RowIndex > -1)
                        {
                            // Nastavim ji do editacniho modu
                            grid.Grid.BeginEdit(true);
                        }                     
                    }                
                    // Jinak nastavim do editacniho modu aktualni bunku
                    else
                        grid.Grid.BeginEdit(true);
                }

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Smaze bunku nebo radek
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripSmazat_Click(object sender, EventArgs e)
        {
            try
            {
                // Nastavi kurzor na presypacky sklicovnik
                Cursor = Cursors.WaitCursor;

                // Pokud mam nejake selectovany radky
                if (grid.Grid.SelectedRows != null && grid.Grid.SelectedRows.Count > 0)
                {
                    // Natahnu si LongList kde se idcka mazanych rowu proste vicekrat neopakuji
                    List<long> lstTemp = new List<long>();

                    // Only rows whose lock check passes are collected; each refused row shows its
                    // own message and is left out of the delete.
                    foreach (DataGridViewRow selectedRow in grid.Grid.SelectedRows)
                    {
                        if (IsLockRow(selectedRow))
                        {
                            // Natahnu si IdRow
                            long idRow = Common.GetLong(selectedRow.Cells[nazevID].Value);

                            // Pokud je idRow vetsi jak 0
                            if (idRow > 0)
                                lstTemp.Add(idRow);
                        }
                    }

                    // Pokud jsou nejake data v sezna
                    if (lstTemp.Count > 0)
                    {
                        // All collected ids go to a single Delete call; if it fails, nothing is
                        // reloaded and the grid keeps the rows.
                        bool res = sqlManager.Delete(nazevTabulky, nazevID, lstTemp);

                        // Pokud ok, smazu je
                        if (res)
                        {
                            // Refreshnu data v celem datasetu a nactu data do gridu znova
                            dtTbl.AcceptChanges();
                            // Reloading from the database replaces dtTbl, so the grid shows what
                            // the table now holds rather than removing rows locally.
                            FillGrid();
                        }
                    }
                }
                else // Pokud mam mazat bunky
                {
                    // Pokud mam nejake selectovane bunky
                    if (grid.Grid.SelectedCells != null && grid.Grid.SelectedCells.Count > 0)
                    {
                        foreach (DataGridViewCell selectedCell in grid.Grid.SelectedCells)
                        {
                            Dictionary<string, object> dicTemp = new Dictionary<string, object>();

                            // Natahnu si index radku a sloupce bunky
                            int rowIndex = selectedCell.RowIndex;
                            int columnIndex = selectedCell.ColumnIndex;

                            // Nemuzu mazat prvni sloupec
                            if (columnIndex == 0)
                            {
                                // The first column is the record id, so it can't be cleared; whole
                                // rows go through the row-header branch above.
                                string warn = "Není možné smazat identifikátor řádku. Můžete označit hlavičku řádku a pak smazat celý řádek.";
                                MessageBox.Show(warn, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else if (IsLockRow(grid.Grid.Rows[rowIndex]))
                            {
                                // Natahnu si idRow
                                long idRow = Common.GetLong(grid.Grid.Rows[rowIndex].Cells[nazevID].Value);

                                // Nazev Columnu
                                string nazevColumn = grid.Grid.Columns[columnIndex].Name;

                                // Do slovniku napliknu nazev sloupce a hodnotu
                                dicTemp.Add(nazevColumn, DBNull.Value);

                                // Deleting a cell sets that column to NULL in the database; the
                                // row itself stays.
                                bool res = sqlManager.Update(dicTemp, nazevTabulky, nazevID, idRow);

                                // Pokud ok, smazu je
                                if (res)
                                {
                                    // Refreshnu data v celem datasetu a nactu data do gridu znova
                                    dtTbl.AcceptChanges();
                                    FillGrid();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Aktualizuje data v gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripAktualizovat_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Tisk aktalniho gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripTisk_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                new PrintGrid(grid);

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }            
        }

        /// <summary>
        /// Zobrazi filtraci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                FrmFiltr filtr = new FrmFiltr();
                filtr.ShowDialog();
                // A form shown with ShowDialog is not disposed when closed, so it is disposed here
                // after the dialog returns.
                filtr.Dispose();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Odemyká záznam vybraného řádku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOdemknoutZaznam_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // -1 means no row found; then nothing is unlocked.
                int row = -1;

                // Fokus je na buňce
                if (grid.Grid.SelectedCells != null && grid.Grid.SelectedCells.Count > 0)
                {
                    // A selected cell takes precedence; the selected-row lookup runs only when no
                    // cell gave a row.
                    row = grid.Grid.SelectedCells[0].RowIndex;
                }
                // Fokus je na řádku
                if (row == -1 && grid.Grid.SelectedRows != null && grid.Grid.SelectedRows.Count > 0)
                {
                    row = grid.Grid.SelectedRows[0].Cells[0].RowIndex;
                }
                
                // Pokud je nalezen aktivní řádek grdiu
                if (row > -1)
                {
                    DataGridViewRow r = grid.Grid.Rows[row];

                    // Pokusím se odemknout
                    UnLockRow(r);

                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion.Udalosti

        #region.Metody

        /// <summary>
        /// Uzamce dany zaznam pro editaci
        /// </summary>
        /// <param name="row"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool LockRow(DataGridViewRow row, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Nacti id
                int idRow = Common.GetInt(row.Cells[nazevID].Value);

                // Pokud je id ok
                if (idRow > 0)
                {
                    string sql = Resources.sqlLock;
                    string strId = Common.GetString(idRow);
                    // The id is formatted from a positive int, so only digits go into the script.
                    sql = sql.Replace("@@idRow", strId);
                    sql = sql.Replace("@NazevTabulky", nazevTabulky);

                    DataTable tblTemp = new DataTable();
                    sqlManager.Select(sql, ref tblTemp);

                    // Pokud je nejaky zaznam
                    if (tblTemp.Rows.Count > 0)
                    {
                        // nazev sloupce, ktery vraci vysledaky a resi jak probehla querry, bere se rist-rist a bere se prvni sloupec na prvnim row ve vrácené tabulce
                        string result = Common.GetString(tblTemp.Rows[0]["Result"]);

                        // Both "OK" and the no-locking message count as success, compared after
                        // trimming and uppercasing; any other text is a refusal, shown as is to
                        // the user.
                        if (result.Trim().ToUpper() != "OK" && result.Trim().ToUpper() != "TABULKA NEPOUZIVA UZAMYKANI.")
                        {
                            MessageBox.Show(result, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // e is optional; a caller outside CellBeginEdit may pass null and get
                            // only the return value.
                            if (e != null)
                                e.Cancel = true;
                            return false;
                        }
                    }
                }

                // True also when the id is not positive or the script returns no row; then no lock
                // was requested.
                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Desaktivuje uzamceni dane bunky
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool UnLockRow(DataGridViewRow row)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Nacti id
                int idRow = Common.GetInt(row.Cells[nazevID].Value);

                // Pokud je id ok
                if (idRow > 0)
                {
                    string sql = Resources.sqlUnLock;
                    string strId = Common.GetString(idRow);
                    sql = sql.Replace("@@idRow", strId);
                    sql = sql.Replace("@NazevTabulky", nazevTabulky);

                    DataTable tblTemp = new DataTable();
                    sqlManager.Select(sql, ref tblTemp);

                    // Pokud je nejaky zaznam
                    if (tblTemp.Rows.Count > 0)
                    {
                        // nazev sloupce, ktery vraci vysledaky a resi jak probehla querry, bere se rist-rist a bere se prvni sloupec na prvnim row ve vrácené tabulce
                        string result = Common.GetString(tblTemp.Rows[0]["Result"]);

                        // Same success rule as in LockRow. No caller shown uses the result, so a
                        // refused unlock only shows the message.
                        if (result.Trim().ToUpper() != "OK" && result.Trim().ToUpper() != "TABULKA NEPOUZIVA UZAMYKANI.")
                        {
                            MessageBox.Show(result, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dotazuje jestli je radek skutecne zamknut
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsLockRow(DataGridViewRow row)
        {
            // Returns true when the check reports OK or no locking, when the id is not positive,
            // or when no row comes back; refusals are shown and give false, as do exceptions.
            try
            {
                Cursor = Cursors.WaitCursor;

                // Nacti id
                int idRow = Common.GetInt(row.Cells[nazevID].Value);

                // Pokud je id ok
                if (idRow > 0)
                {
                    string sql = Resources.sqlIsLock;
                    string strId = Common.GetString(idRow);
                    sql = sql.Replace("@@idRow", strId);
                    sql = sql.Replace("@NazevTabulky", nazevTabulky);

                    DataTable tblTemp = new DataTable();
                    sqlManager.Select(sql, ref tblTemp);

                    // Pokud je nejaky zaznam
                    if (tblTemp.Rows.Count > 0)
                    {
                        // nazev sloupce, ktery vraci vysledaky a resi jak probehla querry, bere se rist-rist a bere se prvni sloupec na prvnim row ve vrácené tabulce
                        string result = Common.GetString(tblTemp.Rows[0]["Result"]);

                        if (result.Trim().ToUpper() != "OK" && result.Trim().ToUpper() != "TABULKA NEPOUZIVA UZAMYKANI.")
                        {
                            MessageBox.Show(result, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        } 

        #endregion.Metody
    } 
}
