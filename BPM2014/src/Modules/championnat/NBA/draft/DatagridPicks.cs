/*
 * Wraps one draft pick together with the name of the team it first belonged to, as a single
 * object, presumably for a grid row. The constructor sets both values, and the properties read and
 * replace them directly with no checks.
 */
using System.Data.SqlServerCe;
using System.Windows.Controls;
namespace BPM2014.Modules.championnat.NBA.draft
{
    public class DatagridPicks
    {
        private WELVIVO.DYN_draft_pick _pick;
        public WELVIVO.DYN_draft_pick Pick 
        {
            get { return _pick; }
            set { _pick = value; }
        }

        private string _nomEquipeInitiale;
        public string NomEquipeInitiale
        {
            get { return _nomEquipeInitiale; }
            set { _nomEquipeInitiale = value; }
        }

        public DatagridPicks(WELVIVO.DYN_draft_pick ddp, string nomEquipeInitiale)
        {
            this._pick = ddp;
            this._nomEquipeInitiale = nomEquipeInitiale;
        }
    }
}
