/*
 * Shows one role's permission flags per module in a grid and writes the user's changes back to the
 * Rights table. FillGridPrava loads the rows of the sqlRightsEmpty query into a table bound to the
 * grid, copies the role's stored rights from sqlRights onto matching module rows, and accepts
 * changes so that only later edits count as modified. The save button writes each modified row, as
 * an update when it has an idRights and otherwise as an insert with the role and module ids.
 * Saving and refreshing rely on dtTbRightsFull and idRole, which only FillGridPrava sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonPruzkumnik;

namespace ManagerPruzkumnik.Prava
{
    public partial class UCPrava : UserControl
    {
        private DBManager.SqlManager sqlManager = null;
        private DataGridView gridRole = null;
        /// <summary>
        /// Table bound to gridPrava; after FillGridPrava it is the same object as dtTbRightsFull.
        /// </summary>
        private DataTable dtTbRightsEmpty = null;
        private DataTable dtTbRightsFull = null;
        /// <summary>
        /// Role whose rights are shown; 0 until FillGridPrava runs, and inserts are skipped while
        /// it is 0.
        /// </summary>
        private int idRole = 0;

        public UCPrava(DataGridView gridRole_)
        {
            InitializeComponent();
            sqlManager = Program.SqlManager;
            gridRole = gridRole_;
        }

        /// <summary>
        /// Rebuilds the bound table with the flag columns typed as bool, so the grid shows them as
        /// checkboxes.
        /// </summary>
        private void FillGridPravaEmpty()
        {
            try
            {
                string sqlRightsEmpty = Properties.Resources.sqlRightsEmpty;

                // Every "select" in the query text is rewritten, so only the schema is fetched; a
                // DataTable column's DataType can only be changed while the table holds no rows.
                sqlRightsEmpty = sqlRightsEmpty.Replace("select", "select top 0");

                dtTbRightsEmpty = new DataTable();

                sqlManager.Select(sqlRightsEmpty, ref dtTbRightsEmpty);

                dtTbRightsEmpty.Columns["visible"].DataType = typeof(bool);
                dtTbRightsEmpty.Columns["adding"].DataType = typeof(bool);
                dtTbRightsEmpty.Columns["edit"].DataType = typeof(bool);
                dtTbRightsEmpty.Columns["remove"].DataType = typeof(bool);
                dtTbRightsEmpty.Columns["printing"].DataType = typeof(bool);
                dtTbRightsEmpty.Columns["specialFiltration"].DataType = typeof(bool);

                sqlRightsEmpty = sqlRightsEmpty.Replace("select top 0", "select");

                // Runs the full query against the same table object, whose flag columns are
                // already bool.
                sqlManager.Select(sqlRightsEmpty, ref dtTbRightsEmpty);

                gridPrava.DataSource = dtTbRightsEmpty;
                try
                {
                    // Hiding, width and read-only setup is applied only while idModul is still
                    // visible; the inner catch swallows a missing column name so the grid still
                    // shows.
                    if (gridPrava.Columns["idModul"].Visible)
                    {
                        gridPrava.Columns["idModul"].Visible = false;
                        gridPrava.Columns["idRights"].Visible = false;
                        gridPrava.Columns["idRole"].Visible = false;
                        gridPrava.Columns["idModulRights"].Visible = false;

                        gridPrava.Columns["nameModul"].Width = 150;
                        gridPrava.Columns["visible"].Width = 50;
                        gridPrava.Columns["adding"].Width = 50;
                        gridPrava.Columns["edit"].Width = 50;
                        gridPrava.Columns["remove"].Width = 50;
                        gridPrava.Columns["printing"].Width = 50;
                        gridPrava.Columns["specialFiltration"].Width = 90;

                        // The save loop skips read-only and hidden columns, so the module name and
                        // the four id columns are never written.
                        gridPrava.Columns["nameModul"].ReadOnly = true;
                        gridPrava.Columns["nameModul"].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
                catch
                { }
            }
            catch (Exception e)
            {
                CommonPruzkumnik.Vyjimka.Log(e);
            }
        }

        public void FillGridPrava(int idRole_)
        {
            try
            {
                idRole = idRole_;

                FillGridPravaEmpty();

                string sqlRights = Properties.Resources.sqlRights;

                string idRole_str = CommonPruzkumnik.Common.GetString(idRole);

                // The role id is spliced into the query text in place of every @idRole.
                sqlRights = sqlRights.Replace("@idRole", idRole_str);

                DataTable dtRights = new DataTable();

                sqlManager.Select(sqlRights, ref dtRights);

                foreach (DataRow dr in dtRights.Rows)
                {
                    int idModul = Common.GetInt(dr["idModul"]);

                    // Rows without a positive module id are skipped.
                    if (idModul > 0)
                    {
                        DataRow[] filter = dtTbRightsEmpty.Select("idModul = " + idModul);
                        // If the module is not in the bound table, filter[0] throws and the rest
                        // of the fill stops, logged by the catch below.
                        DataRow dr2 = filter[0];
                        foreach (DataColumn col in dtTbRightsEmpty.Columns)
                        {
                            // Each column of the bound table must also exist in dtRights, or the
                            // indexer throws.
                            dr2[col.ColumnName] = dr[col.ColumnName];
                        }
                    }
                }

                dtTbRightsFull = dtTbRightsEmpty;
                // Marks the copied values Unchanged, so a save sends only what the user ticks
                // afterwards.
                dtTbRightsFull.AcceptChanges();
            }
            catch (Exception pEx)
            {
                CommonPruzkumnik.Vyjimka.Log(pEx);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                List<DataRow> modifRows = new List<DataRow>();

                // A tick in the current row is still pending in the grid; it is committed first.
                gridPrava.EndEdit();

                // Modified rows are collected before any of them is accepted in the loop below.
                foreach (DataRow dr in dtTbRightsFull.Rows)
                {
                    if (dr.RowState == DataRowState.Modified)
                    {
                        modifRows.Add(dr);
                    }
                }

                foreach (DataRow dr in modifRows)
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();

                    foreach (DataGridViewColumn col in gridPrava.Columns)
                    {
                        if (col.Visible == true && col.ReadOnly == false)
                        {
                            if (col.GetType() == (typeof(DataGridViewCheckBoxColumn)))
                            {
                                string nameCol = col.Name;
                                // Checkbox values are sent as bytes, e.g. a ticked edit becomes
                                // edit = 1.
                                object valueCol = CommonPruzkumnik.Common.GetByte(dr[col.Name]);
                                data.Add(nameCol, valueCol);
                            }
                        }
                    }

                    string messageOk = "Změna práv úspěšně uložena v systému.";

                    if (data.Count > 0)
                    {
                        int idRights = CommonPruzkumnik.Common.GetInt(dr["idRights"]);

                        // A positive idRights means a Rights row already exists and is updated by
                        // that key; otherwise a new row is inserted.
                        if (idRights > 0)
                        {
                            bool b = sqlManager.Update(data, "Rights", "idRights", idRights);

                            if (b == true)
                            {
                                // A failed update leaves the row Modified, so the next click
                                // retries it.
                                dr.AcceptChanges();
                                // The confirmation is shown once per saved row.
                                CommonPruzkumnik.Common.MessageBoxCaption(messageOk);
                            }
                        }
                        else
                        {
                            int idModul = CommonPruzkumnik.Common.GetInt(dr["idModul"]);

                            if (idRole > 0 && idModul > 0)
                            {
                                data.Add("idRole", idRole);
                                data.Add("idModul", idModul);

                                bool b = sqlManager.Insert(data, "Rights", "idRights");

                                if (b == true)
                                {
                                    // If Insert returned the new key under idActuallRow, it is
                                    // written back so the next save of this row updates instead of
                                    // inserting again.
                                    if (data.ContainsKey("idActuallRow") == true)
                                    {
                                        idRights = CommonPruzkumnik.Common.GetInt(data["idActuallRow"]);
                                        dr["idRights"] = idRights;
                                    }

                                    dr.AcceptChanges();
                                    CommonPruzkumnik.Common.MessageBoxCaption(messageOk);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception pEx)
            {
                CommonPruzkumnik.Vyjimka.Log(pEx);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAktualizovat_Click(object sender, EventArgs e)
        {
            // Reloads from the database and discards unsaved ticks.
            FillGridPrava(idRole);
        }
    }
}
