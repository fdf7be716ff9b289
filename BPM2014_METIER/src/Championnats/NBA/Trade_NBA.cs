/*
 * Holds a trade between up to three teams (idt1, idt2, idt3) and its list of TradeJoueur_NBA
 * entries, each moving one player (idj) or one draft pick (id_draft) from an emitting team to a
 * receiving team. A trade is built from a data reader, which then queries DYN_trade_joueur for its
 * entries; from an EF DYN_trade with its navigation collection; or empty, for manual entry. The
 * editing methods change team slots and entries in memory only, and TradeJoueur_NBA.Supprimer is
 * the one place here that writes to the database. The try/catch blocks hand exceptions to
 * Monitoring.Exception and swallow them, so a failed build leaves a partly filled object instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using WELVIVO;
using Transverse;
using Transverse.Helper;
using System.Data;
using System.Data.SqlServerCe;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;

namespace BPM2014_METIER.Championnats.NBA
{
    public class Trade_NBA
    {
        #region Champs
        private int id;
        private int idt1;
        private int idt2;
        private int idt3;
        /// <summary>
        /// The three acceptance flags are set per team slot and start at 0 unless a constructor or
        /// setter gives another value.
        /// </summary>
        private int accepte_idt1 = 0;
        private int accepte_idt2 = 0;
        private int accepte_idt3 = 0;
        private DateTime date;
        /// <summary>
        /// Starts at 0, and the manual constructor sets it to 0 again.
        /// </summary>
        private int etat = 0;
        public bool isTradeValide = false;

        /// <summary>
        /// Every constructor creates this list, so it is null only if the setter replaces it or a
        /// reader column fails before it is assigned.
        /// </summary>
        private List<TradeJoueur_NBA> listeJoueurs;

        #endregion champs

        #region Prop
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int Idt1
        {
            get { return idt1; }
            set { idt1 = value; }
        }
        public int Idt2
        {
            get { return idt2; }
            set { idt2 = value; }
        }
        public int Idt3
        {
            get { return idt3; }
            set { idt3 = value; }
        }
        public int Accepte_idt1
        {
            get { return accepte_idt1; }
            set { accepte_idt1 = value; }
        }
        public int Accepte_idt2
        {
            get { return accepte_idt2; }
            set { accepte_idt2 = value; }
        }
        public int Accepte_idt3
        {
            get { return accepte_idt3; }
            set { accepte_idt3 = value; }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public int Etat
        {
            get { return etat; }
            set { etat = value; }
        }
        public List<TradeJoueur_NBA> ListeJoueurs
        {
            get { return listeJoueurs; }
            set { listeJoueurs = value; }
        }

        #endregion Prop

        #region Constructeurs
        //utilise pour les messagerie sinon c le constructeur EF qui est utilisé dans la majorité des  cas
        public Trade_NBA(IDataReader r,SqlCeConnection connev)
        {
            try
            {
                bool shouldCloseConn = connev == null;   // Save of state => should the connection be closed at the end of the method
                if (shouldCloseConn)                    // This allows to not ask a connection all the time --> perf increase
                {
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                }
                // Each column goes through Convert.ToInt32, so a DBNull throws and jumps to the
                // catch, leaving every field after it at its default, including listeJoueurs if id
                // or an idt column fails.
                id = Convert.ToInt32(r["id"]);
                idt1 = Convert.ToInt32(r["idt1"]);
                idt2 = Convert.ToInt32(r["idt2"]);
                idt3 = Convert.ToInt32(r["idt3"]);
                listeJoueurs = new List<TradeJoueur_NBA>();
                accepte_idt1 = Convert.ToInt32(r["accepte_idt1"]);
                accepte_idt2 = Convert.ToInt32(r["accepte_idt2"]);
                accepte_idt3 = Convert.ToInt32(r["accepte_idt3"]);
                date = Convert.ToDateTime(r["date"]);
                etat = Convert.ToInt32(r["etat"]);

                // recuperation des listeJoueurs depuis BDD
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_trade_joueur WHERE id_trade=@id_trade", connev);
                // The query runs on connev, which is either the caller's open connection or the
                // one opened above, and the rows are filtered by the id just read.
                cmd.Parameters.AddWithValue("@id_trade", id);
                IDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    listeJoueurs.Add(new TradeJoueur_NBA(rdr));
                }
                // The reader is disposed before any close; a connection passed in by the caller
                // stays open for its next use.
                rdr.Dispose();
                if (shouldCloseConn) // Close connection if needed --> perf increase
                {
                    connev.Close();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le constructeur de trade depuis la bdd,",e);
            }
        }
        public Trade_NBA(DYN_trade dt)
        {
            try
            {
                // Nullable columns are read with .Value, which throws InvalidOperationException on
                // null, so one null column stops the copy and leaves the later fields unset.
                id = dt.id;
                idt1 = dt.idt1.Value;
                idt2 = dt.idt2.Value;
                idt3 = dt.idt3.Value;
                listeJoueurs = new List<TradeJoueur_NBA>();
                accepte_idt1 = dt.accepte_idt1.Value;
                accepte_idt2 = dt.accepte_idt2.Value;
                accepte_idt3 = dt.accepte_idt3.Value;
                date = dt.date.Value;
                etat = dt.etat.Value;
                // on recupere les listeJoueurs en bdd
                foreach (DYN_trade_joueur item in dt.DYN_trade_joueur)
                {
                    // One entry is created for each row in the navigation collection, so no
                    // separate query is run here.
                    listeJoueurs.Add(new TradeJoueur_NBA(item));
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le constructeur de trade depuis EF,", e);
            }
        }
        public Trade_NBA(int _idt1, int _idt2,int _idt3, int _accepte_idt1, int _accepte_idt2, int _accepte_idt3, DateTime _date,int _etat)
        {
            // An id of 0 marks a trade that has no database row yet; entries added later copy this
            // id.
            id = 0;
            idt1 = _idt1;
            idt2 = _idt2;
            idt3 = _idt3;
            listeJoueurs = new List<TradeJoueur_NBA>();
            accepte_idt1 = _accepte_idt1;
            accepte_idt2 = _accepte_idt2;
            accepte_idt3 = _accepte_idt3;
            date = _date;
            etat = _etat;
        }
        /// <summary>
        /// Only the list and Etat are set, so all team slots and flags stay 0 and the date keeps
        /// its default until the caller fills them.
        /// </summary>
        public Trade_NBA()//Constructeur pour le trade saisi en mode manuel
        {
            ListeJoueurs = new List<TradeJoueur_NBA>();
            Etat = 0;
        }
        #endregion Constructeurs

        #region Methodes
        /// <summary>
        /// Index 0, 1 and 2 write idt1, idt2 and idt3; any other index changes nothing.
        /// </summary>
        public void UpdateEquipeFromIndex(int _index, Equipe _me)
        {
            switch (_index)
            {
                case 0:
                    idt1 = _me.IdEquipe;
                    break;
                case 1:
                    idt2 = _me.IdEquipe;
                    break;
                case 2:
                    idt3 = _me.IdEquipe;
                    break;
                default:
                    break;
            }
        }
        public void SupprimerEquipe(int _index)
        {
            try
            {
                // idTemp starts as idt2 and becomes idt3 only for index 2; every entry sent from
                // or received by that team is then dropped.
                int idTemp = Idt2;
                if (_index == 2)
                {
                    idTemp = idt3;
                }
                // After RemoveAt the next element moves into slot i, so i-- makes it get checked;
                // for [A, B, C] with A and B matching, A goes at i=0, i returns to 0 and B is
                // removed too.
                for (int i = 0; i < listeJoueurs.Count; i++)
                {
                    if (listeJoueurs[i].IdtEmet == idTemp || listeJoueurs[i].IdtRecep == idTemp)
                    {
                        listeJoueurs.RemoveAt(i);
                        i--;
                    }
                }
                // Removing slot 1 shifts the third team down so the filled slots stay contiguous:
                // with idt2=5 and idt3=9 the result is idt2=9 and idt3=0.
                if (_index == 1)
                {
                    idt2 = 0;
                    if (idt3 > 0)
                    {
                        idt2 = idt3;
                        idt3 = 0;
                    }
                }
                else if (_index == 2)
                {
                    idt3 = 0;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour supprimer l'equipe du trade,", e);
            }
        }

        /// <summary>
        /// The entry takes the trade's current id (0 while unsaved) and id_draft 0, which marks it
        /// as a player move.
        /// </summary>
        public void AjouterJoueur(Joueur _joueur, int _idt_emet, int _idt_recep)
        {
            try
            {
                listeJoueurs.Add(new TradeJoueur_NBA(id, _joueur.EtatCivil.IdJoueur, 0, _idt_emet, _idt_recep));
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour ajouter un joueur au trade,", e);
            }
        }
        /// <summary>
        /// idj is 0 here, which marks the entry as a pick move.
        /// </summary>
        public void AjouterDraft(int id_draft, int _idt_emet, int _idt_recep)
        {
            try
            {
                listeJoueurs.Add(new TradeJoueur_NBA(id, 0, id_draft, _idt_emet, _idt_recep));
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour ajouter un pick au trade,", e);
            }
        }

        public bool IsPickPresent(DYN_draft_pick draft_pick)
        {

            for (int i = 0; i < listeJoueurs.Count;i++ )
            {
                // The > 0 test skips player entries, whose IdDraft is 0, so a pick with id 0 never
                // matches.
                if( listeJoueurs[i].IdDraft >0 && listeJoueurs[i].IdDraft==draft_pick.id)
                {
                    return true;
                }    
            }

            return false;
        }

        public bool IsJoueurPresent(int idj)
        {
            for (int i = 0; i < listeJoueurs.Count; i++)
            {
                // The > 0 test skips pick entries, whose Idj is 0, so an idj of 0 always returns
                // false.
                if (listeJoueurs[i].Idj > 0 && listeJoueurs[i].Idj == idj)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Methodes
    }
    /// <summary>
    /// One line of a trade: either a player (idj &gt; 0) or a draft pick (id_draft &gt; 0), moving
    /// from idt_emet to idt_recep, stored as a DYN_trade_joueur row.
    /// </summary>
    public class TradeJoueur_NBA
    {
        #region Champs
        private int id;
        private int id_trade;
        private int idj;
        private int id_draft;
        private int idt_emet;
        private int idt_recep;
        #endregion Champs

        #region Prop
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int IdTrade
        {
            get { return id_trade; }
            set { id_trade = value; }
        }
        public int Idj
        {
            get { return idj; }
            set { idj = value; }
        }
        public int IdDraft
        {
            get { return id_draft; }
            set { id_draft = value; }
        }
        public int IdtEmet
        {
            get { return idt_emet; }
            set { idt_emet = value; }
        }
        public int IdtRecep
        {
            get { return idt_recep; }
            set { idt_recep = value; }
        }
        #endregion Prop

        #region Constructeurs
        public TradeJoueur_NBA(IDataReader r)
        {
            try
            {
                id = Convert.ToInt32(r["id"]);
                id_trade = Convert.ToInt32(r["id_trade"]);
                id_draft = Convert.ToInt32(r["id_draft"]);
                idj = Convert.ToInt32(r["idj"]);
                idt_emet = Convert.ToInt32(r["idt_emet"]);
                idt_recep = Convert.ToInt32(r["idt_recep"]);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le constructeur de tradeJoueur depuis la BDD,", e);
            }
        }
        public TradeJoueur_NBA(DYN_trade_joueur dtj)
        {
            try
            {
                id = dtj.id;
                id_trade = dtj.id_trade.Value;
                id_draft = dtj.id_draft.Value;
                idj = dtj.idj.Value;
                idt_emet = dtj.idt_emet.Value;
                idt_recep = dtj.idt_recep.Value;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le constructeur de tradeJoueur depuis la BDD,", e);
            }
        }
        /// <summary>
        /// The arguments come in the order trade, player, pick, emitter, receiver; pass 0 for
        /// whichever of player or pick is not used.
        /// </summary>
        public TradeJoueur_NBA(int idTrade, int _idj, int _idDraft, int _idt_emet, int _idt_recep)
        {
            id = 0;
            id_trade = idTrade;
            id_draft = _idDraft;
            idj = _idj;
            idt_emet = _idt_emet;
            idt_recep = _idt_recep;
        }
        public TradeJoueur_NBA()
        {
            id = 0;
            idj = 0;
            IdDraft = 0;
            idt_emet = 0;
            idt_recep = 0;
            id_trade = 0;
        }
        #endregion Constructeurs

        #region Methodes
        /// <summary>
        /// The caller must pass an open connection, which is not closed here; the row is matched on
        /// id, so an entry never saved (id 0) targets id 0.
        /// </summary>
        public void Supprimer(SqlCeConnection connev)
        {
            try
            {
                SqlCeCommand cmdProp = new SqlCeCommand("DELETE FROM DYN_trade_joueur WHERE id=@id", connev);
                cmdProp.Parameters.AddWithValue("@id", id);
                cmdProp.ExecuteNonQuery();
                cmdProp.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        #endregion Methodes
    }
}
