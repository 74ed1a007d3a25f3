/*
 * Holds one row of the Modul table as a plain mutable object and offers two static lookups over
 * in-memory lists. GetTreeNodeIdModul scans tree nodes for the one whose ImageIndex equals a
 * module id. GetModulListWithIdParent filters modules by parent id, so calling it with 0 and then
 * with each returned IdModul walks the hierarchy one level at a time. Neither helper touches a
 * database or changes its input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonPruzkumnik
{
    /// <summary>
    /// Modul průzkumníka (tabulka Modul)
    /// </summary>
    public class Modul
    {
        private int idModul;
        private int idParent;
        /// <summary>
        /// String fields start out empty rather than null, so their getters only give null after a
        /// caller assigns it.
        /// </summary>
        private string nameModul = "";
        private int orderModul;
        private int userAdd;
        private int userMod;
        private DateTime dateAdd;
        private DateTime dateMod;
        private string sqlQuery = "";
        private string nameApplication = "";
        private string parametersApp = "";
        private string userNameAdd = "";
        private string userNameMod = "";

        public int IdModul
        {
            get { return idModul; }
            set { idModul = value; }
        }

        /// <summary>
        /// 0 = modul nejvyšší úrovně
        /// </summary>
        public int IdParent
        {
            get { return idParent; }
            set { idParent = value; }
        }

        public string NameModul
        {
            get { return nameModul; }
            set { nameModul = value; }
        }

        /// <summary>
        /// GetModulListWithIdParent keeps the order of its input list and does not sort by this
        /// value.
        /// </summary>
        public int OrderModul
        {
            get { return orderModul; }
            set { orderModul = value; }
        }

        public int UserAdd
        {
            get { return userAdd; }
            set { userAdd = value; }
        }

        public int UserMod
        {
            get { return userMod; }
            set { userMod = value; }
        }

        public DateTime DateAdd
        {
            get { return dateAdd; }
            set { dateAdd = value; }
        }

        public DateTime DateMod
        {
            get { return dateMod; }
            set { dateMod = value; }
        }

        public string SqlQuery
        {
            get { return sqlQuery; }
            set { sqlQuery = value; }
        }

        public string NameApplication
        {
            get { return nameApplication; }
            set { nameApplication = value; }
        }

        public string ParametersApp
        {
            get { return parametersApp; }
            set { parametersApp = value; }
        }

        public string UserNameAdd
        {
            get { return userNameAdd; }
            set { userNameAdd = value; }
        }

        public string UserNameMod
        {
            get { return userNameMod; }
            set { userNameMod = value; }
        }

        /// <summary>
        /// Najde uzel modulu podle id; id modulu nese ImageIndex uzlu, kořen má 0
        /// </summary>
        /// <param name="lstTreeNode">seznam uzlů</param>
        /// <param name="idModul">id hledaného modulu</param>
        /// <returns>uzel nebo null</returns>
        public static TreeNode GetTreeNodeIdModul(List<TreeNode> lstTreeNode, int idModul)
        {
            foreach (TreeNode treeNode in lstTreeNode)
            {
                // A linear scan where the first node with a matching ImageIndex wins, so among
                // duplicate values the later nodes are never returned.
                if (treeNode.ImageIndex == idModul)
                    return treeNode;
            }
            // Reached for an empty list or when no node matches, so callers must handle null.
            return null;
        }

        /// <summary>
        /// Vrátí moduly s daným rodičem v pořadí seznamu
        /// </summary>
        /// <param name="lstModul">seznam modulů</param>
        /// <param name="idParent">id rodiče</param>
        /// <returns></returns>
        public static List<Modul> GetModulListWithIdParent(List<Modul> lstModul, int idParent)
        {
            // Each call builds a new list and leaves the input unchanged. Example: modules A
            // (parent 0), B (parent 3) and C (parent 0) with idParent 0 give [A, C] in that order.
            List<Modul> lstVysledek = new List<Modul>();
            foreach (Modul modul in lstModul)
            {
                if (modul.IdParent == idParent)
                    lstVysledek.Add(modul);
            }
            return lstVysledek;
        }
    }
}
