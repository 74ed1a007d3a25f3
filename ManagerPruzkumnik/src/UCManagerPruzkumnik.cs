/*
 * Hosts the manager screen: a tree of four sections on the left and, in panelManager, the user
 * control for the selected section. Each section control is created on first selection, added to
 * the panel and recorded against its tree node in dictNodeAndControl; later selections reuse it.
 * BeforeSelect hides the control of the node being left, and AfterSelect shows, and for three
 * sections refills, the one for the new node.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Moduly;
using ManagerPruzkumnik.Prava;
using ManagerPruzkumnik.Role;
using ManagerPruzkumnik.Uzivatel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DBManager;

namespace ManagerPruzkumnik
{
    public partial class UCManagerPruzkumnik : UserControl
    {
        /// <summary>
        /// Maps each tree node to the control it opened so BeforeSelect can hide it; a node gets
        /// its entry only when its control is first created, since Add throws on a key already
        /// present.
        /// </summary>
        private Dictionary<TreeNode, UserControl> dictNodeAndControl = new Dictionary<TreeNode,UserControl>();

        /// <summary>
        /// Passed in by the caller and handed on to UCEditaceModulu; UCNastaveniPravRole takes its
        /// own connection from Program.SqlManager.
        /// </summary>
        private SqlManager sqlManager = null;

        private UCPrirazeniRoleUzivateli ucPrirazeniRoleUzivateli = null;
        private UCUzivatel ucUzivatel = null;

        public UCManagerPruzkumnik(SqlManager sqlManager_)
        {
            InitializeComponent();
            sqlManager = sqlManager_;
        }
       

        /// <summary>
        /// Vybrání uzlu v seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewManager_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Sections are chosen by node text, which must match the texts set in the
                // designer; a node with any other text shows nothing.
                string nodeText = e.Node.Text;
                switch (nodeText)
                {
                    // Editace modulů (\/)
                    case "Editace modulů":
                        ShowEditaceModulu();
                        break;
                    case "Práva":
                        ShowPrava();
                        break;
                    case "Role":
                        ShowRole();
                        break;
                    case "Uživatel":
                        ShowUzivatel();
                        break;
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
        /// Zobrazí uživatelský prvek pro editaci modulů
        /// </summary>
        private void ShowEditaceModulu()
        {
            // pokud ještě nebyl přidán na Panel, tak ano
            if (panelManager.Controls["ucEditaceModulu"] == null)
            {
                // The lookups by "ucEditaceModulu" find this control only if UCEditaceModulu gives
                // itself that Name.
                UCEditaceModulu editaceModulu = new UCEditaceModulu(sqlManager);
                editaceModulu.Size = panelManager.Size;
                editaceModulu.Anchor = GetFullAnchorStyle();
                panelManager.Controls.Add(editaceModulu);

                Application.DoEvents();
                dictNodeAndControl.Add(treeViewManager.SelectedNode, editaceModulu);

                editaceModulu.SetModules();
            }

            panelManager.Controls["ucEditaceModulu"].Show();
        }

        /// <summary>
        /// Zobrazí uživatelský prvek pro práva role na jednotlivé moduly
        /// </summary>
        private void ShowPrava()
        {
            // Control names are matched without regard to case, so this key finds the control
            // whose designer names it UCNastaveniPravRole.
            if (panelManager.Controls["ucNastaveniPravRole"] == null)
            {
                UCNastaveniPravRole pravaRole = new UCNastaveniPravRole();
                pravaRole.Size = panelManager.Size;
                pravaRole.Anchor = GetFullAnchorStyle();
                panelManager.Controls.Add(pravaRole);

                pravaRole.FillGrids();
                dictNodeAndControl.Add(treeViewManager.SelectedNode, pravaRole);
            }

            (panelManager.Controls["ucNastaveniPravRole"] as UCNastaveniPravRole).FillGrids();
            // The roles are reloaded on every visit, so roles changed in other sections appear
            // here.
            panelManager.Controls["ucNastaveniPravRole"].Show();
        }

        /// <summary>
        /// Funkce pro zobrazení role
        /// </summary>
        private void ShowRole()
        {
            // poprvé
            if (ucPrirazeniRoleUzivateli == null)
            {
                // Kept in a field rather than looked up by name; created once, then on every visit
                // the role list is filled before the grid.
                ucPrirazeniRoleUzivateli = new UCPrirazeniRoleUzivateli();
                ucPrirazeniRoleUzivateli.Size = panelManager.Size;
                ucPrirazeniRoleUzivateli.Anchor = GetFullAnchorStyle();
                panelManager.Controls.Add(ucPrirazeniRoleUzivateli);
                dictNodeAndControl.Add(treeViewManager.SelectedNode, ucPrirazeniRoleUzivateli);
            }

            Application.DoEvents();
            ucPrirazeniRoleUzivateli.FillCmbBxRole();
            ucPrirazeniRoleUzivateli.FillGrid();
            ucPrirazeniRoleUzivateli.Show();
        }

        /// <summary>
        /// Funkce pro zobrazení Uživatele
        /// </summary>
        private void ShowUzivatel()
        {
            // poprvé
            if (ucUzivatel == null)
            {
                ucUzivatel = new UCUzivatel();
                ucUzivatel.Size = panelManager.Size;
                ucUzivatel.Anchor = GetFullAnchorStyle();
                panelManager.Controls.Add(ucUzivatel);
                dictNodeAndControl.Add(treeViewManager.SelectedNode, ucUzivatel);
            }

            Application.DoEvents();
            ucUzivatel.FillGrid();
            ucUzivatel.Show();
        }

        /// <summary>
        /// Vrací Anchors
        /// </summary>
        /// <returns></returns>
        private AnchorStyles GetFullAnchorStyle()
        {
            // With all four anchors a control sized to panelManager follows the panel when it
            // resizes.
            return AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }


        /// <summary>
        /// Vyybrání se uzlu v seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewManager_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // SelectedNode still holds the node being left, because BeforeSelect runs before the
            // selection changes; it is null on the first selection.
            TreeNode beforeNode = (sender as TreeView).SelectedNode;
            if (beforeNode != null && dictNodeAndControl.ContainsKey(beforeNode))
            {
                UserControl ctrl = dictNodeAndControl[beforeNode];
                // The control is hidden rather than removed, so it keeps its state for the next
                // visit.
                ctrl.Hide();
            }
        }
    }
}
