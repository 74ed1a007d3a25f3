/*
 * Carries one role's permissions on one module: IdRole and IdModul name the pair, and six flags
 * say what the role may do with that module. Nothing here enforces the flags; the class is a plain
 * mutable record.
 */
namespace CommonPruzkumnik
{
    /// <summary>
    /// Práva role na modul (tabulka Rights)
    /// </summary>
    public class Rights
    {
        private int idRights;
        private int idRole;
        private int idModul;
        /// <summary>
        /// Every flag starts false, so a Rights object that is constructed but not filled in grants
        /// nothing.
        /// </summary>
        private bool visible;
        private bool adding;
        private bool edit;
        private bool remove;
        private bool printing;
        private bool specialFiltration;

        public int IdRights
        {
            get { return idRights; }
            set { idRights = value; }
        }

        public int IdRole
        {
            get { return idRole; }
            set { idRole = value; }
        }

        public int IdModul
        {
            get { return idModul; }
            set { idModul = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool Adding
        {
            get { return adding; }
            set { adding = value; }
        }

        public bool Edit
        {
            get { return edit; }
            set { edit = value; }
        }

        public bool Remove
        {
            get { return remove; }
            set { remove = value; }
        }

        public bool Printing
        {
            get { return printing; }
            set { printing = value; }
        }

        public bool SpecialFiltration
        {
            get { return specialFiltration; }
            set { specialFiltration = value; }
        }
    }
}
