/*
 * Holds one transfer entry for display. The constructor takes a player id, a team id, dates, an
 * amount, a brush and an action code. It looks up the player and the team once through the service
 * classes and caches the player's star value and the team's short name. Most getters return those
 * stored values. EquipeJoueurStr, Poste and Nationalite call the services again on every read.
 */
using System;
using System.Globalization;

using System.Windows.Media;

using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.PaysSVC;
using Transverse.Helper;

namespace BPM2014
{
    public class ListePageTransfert
    {
        private Joueur _joueur=null;
        private Equipe _equipe;
        private string _valeur;
        private string _poste;
        private DateTime _date_emission;
        private Brush BackColor;
        private int _action;
        private int _montant;
        private DateTime _date_fin;
        private int _idt;
        private string _nomEquipe;

        public ListePageTransfert(int _idj, DateTime _date_emission, int _montant, DateTime _date_fin, int _idt, Brush bc,int ac)
        {
            this._idt = _idt;
            this._date_fin = _date_fin;
            this._montant = _montant;
            this._date_emission = _date_emission;

            // The result is dereferenced on the next line, so construction assumes the id resolves
            // to a player.
            this._joueur = Joueurs_SVC.RechercherJoueurParId(_idj, false);
            _valeur = _joueur.getEtoilesSources();

            // The same _idt is stored for Idt and used to look up the team, so Equipe and
            // NomEquipe always describe the team with that id.
            this._equipe = Equipes_SVC.RechercherEquipeParId(_idt, false);
            this._nomEquipe = _equipe.NomCourtEquipe;

            BackColor = bc;
            _action = ac;
        }

       
        public Equipe Equipe
        {
            get{ return _equipe;}
        }

        public string EquipeJoueurStr
        {
            // Uses the player's own current team id, not _idt, so this can name a different team
            // than NomEquipe. It is looked up again on each read.
            get { return Equipes_SVC.RechercherNomCourtEquipe(_joueur.EtatCivil.IdEquipe, false); }
        }


        public Joueur Joueur
        {
            get { return _joueur; }
        }
     
        public Brush Back
        { get { return BackColor; }}

        public int Idj { get { return _joueur.EtatCivil.IdJoueur; } }
        public string NomJoueur { get { return _joueur.EtatCivil.NomCourt; } }
        
        public string Poste
        {
             get { return Joueurs_SVC.GetPosteString(_joueur.Aptitudes); }
        }
      
        public string Nationalite
        {
            get { return Pays_SVC.GetDrapeauLink(_joueur.EtatCivil.Nationalite); }
        }

        public string DateEmissionStr
        {
            // "d" gives the current culture's short date pattern, with no time part.
            get { return _date_emission.ToString("d", CultureInfo.CurrentCulture); }
        }
        public string DateFinPretStr
        {
            get { return _date_fin.ToString("d", CultureInfo.CurrentCulture); }
        }

        public string Valeur
        {
            get { return _valeur; }
        }

        public DateTime DateEmission
        {
            get { return _date_emission; }
        }

        public DateTime DateFinPret
        {
            get { return _date_fin; }
        }
        public int Montant
        {
            get { return _montant; }
        }

        public string MontantStr
        {
            // Appends the currency abbreviation after a space to the formatted amount.
            get { return Utils.Pointf(_montant) + " " + Calculs.DeviseStrAbrev(); }
        }
        public int Idt
        {
            get { return _idt; }
        }

        public string NomEquipe
        {
            get { return _nomEquipe; }
        }

        public int Action
        {
            get { return _action; }
        }
    }
}
