using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using BPM2014_METIER.Contrats;
using Transverse;
using CONSTANTES.Championnats;
using Helper = Transverse.Helper;


namespace BPM2014_METIER.Championnats
{
    /// <summary>
    /// Classe contenant les infos d'un championnat au moment de la sauvegarde
    /// </summary>
    public class Championnat
    {
        /// <summary>
        /// Fields read from DYN_championnats; type decides pro (0), junior (-1) or hopeful (above
        /// 0, holding the pro league id).
        /// </summary>
        public int id;
        public int championnats_pays;
        public string nom_ligue = "";
        public string Abrev_champ = "";
        public string NomChamp = "";
        protected int sexe;
        public int Sexe { get { return sexe; } }
        public int Division;
        public int creation;
        public int SousLigue;
        public int joue;
        public int reputation;
        protected int type;
        private int id_championnat_espoir;

        public string president = "";
        public string AbrevLogo = "";

        /// <summary>
        /// le championnat est créé à partie d'une donnée de DYN_championnats
        /// </summary>
        /// <param name="r"></param>
        public Championnat(IDataReader r, SqlCeConnection connev, int annee)
        {
            try
            {
                id = Convert.ToInt32(r["id"]);
                championnats_pays = Convert.ToInt32(r["championnat_pays"]);
                nom_ligue = Convert.ToString(r["nom_ligue"]);
                Abrev_champ = Convert.ToString(r["abreviation_championnat"]);
                NomChamp = Convert.ToString(r["nom_championnat"]);
                Division = Convert.ToInt32(r["division"]);
                sexe = Convert.ToInt32(r["sexe"]);
                type = Convert.ToInt32(r["type"]);
                // Optional columns are each read in their own try so one missing column only
                // resets that field to its default.
                try
                {
                    reputation = Convert.ToInt32(r["reputation"]);
                }
                catch
                {
                    reputation = 1;
                }
                try
                {
                    creation = Convert.ToInt32(r["creation"]);
                }
                catch
                {
                    // A missing creation year defaults to 1960.
                    creation = 1960;
                }
                try
                {
                    president = Convert.ToString(r["president"]);
                }
                catch
                {
                    president = "";
                }
                try
                {
                    AbrevLogo = Convert.ToString(r["abreviation_logo"]);
                }
                catch
                {
                    AbrevLogo = "";
                }
                try
                {
                    SousLigue = Convert.ToInt32(r["sous_ligue"]);
                }
                catch
                {
                    SousLigue = 0;
                }
                try
                {
                    joue = Convert.ToInt32(r["joue"]);
                }
                catch
                {
                    joue = 0;
                }

                SqlCeCommand commandext = new SqlCeCommand("SELECT * FROM DYN_regles WHERE ligue_id=@ligue_id", connev);
                commandext.Parameters.AddWithValue("@ligue_id", this.id);
                IDataReader rext = commandext.ExecuteReader();
                // If several rule rows share this ligue_id, the last one read wins.
                while (rext.Read())
                {
                    regles = new Championnat_regles(rext);

                }
                rext.Dispose();
                // Without a rule row, default rules are built: 10 per quarter, 5 fouls, 7 between
                // matches, start on 1 October 2011.
                if (regles == null)
                {

                    regles = new Championnat_regles(id, 10, 5, 100, 100, 2, 2, 2, 2, 0, 3, 3, 1, 1, 0, 0, 7, new DateTime(2011, 10, 1));
                }
                // Must run after id is set, since the team query filters on it.
                RemplirListeEquipe(connev, annee);
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        public Championnat_regles regles; //Contient les infos de règles pour le championnat de la ligue

        #region Championnat's teams
        /// <summary>
        /// List des équipes participants au championnat ou à la coupe
        /// </summary>
        public List<int> ListEquipes;
        #region Misc
        /// <summary>
        /// Lie un Championnat Espoir à un Championnat Pro
        /// </summary>
        /// <param name="idc_espoir"></param>
        public void AjouterChampionnatEspoirToChampionnatPro(int idc_espoir)
        {
            id_championnat_espoir = idc_espoir;
        }
        #endregion
        /// <summary>
        /// permet de remplire la liste des équipes participantes à ce championnat ou à cette coupe
        /// </summary>
        /// <param name="connev"></param>
        public void RemplirListeEquipe(SqlCeConnection connev, int date_actuelle_year)
        {
            try
            {
                ListEquipes = new List<int>();

                #region championnat ou ligue
                // Ids 47, 49 and 50 are European cups whose entrants come from the qualification
                // table, not from the team table.
                if (id == Championnats_CONSTANTES.ID_EUROLEAGUE || id == Championnats_CONSTANTES.ID_EUROCUP || id == Championnats_CONSTANTES.ID_EUROCHALLENGE)//coupe d'Europe
                {
                    int annee = date_actuelle_year;
                    // The qualified clubs are filed under the season's first year, which the callers
                    // pass (MemoireService: Calculs.GetAnneeDebut, so that a game in January to June
                    // reads the season's clubs, not the next one's). Any value under 7 steps the year
                    // back by one; that only changes values that are not full years.
                    if (date_actuelle_year < 7)
                    {
                        annee--;
                    }
                    SqlCeCommand commandext = new SqlCeCommand("SELECT * FROM DYN_qualifie_coupe_europe WHERE annee=@annee AND coupe_id=@coupe_id", connev);
                    commandext.Parameters.AddWithValue("@annee", annee);
                    commandext.Parameters.AddWithValue("@coupe_id", this.id);
                    IDataReader rext = commandext.ExecuteReader();
                    while (rext.Read())
                    {
                        ListEquipes.Add((int)rext["id_equipe"]);
                    }
                    rext.Dispose();

                }
                else//championnat
                {
                    SqlCeCommand commandext = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE championnat_id=@championnat_id", connev);
                    commandext.Parameters.AddWithValue("@championnat_id", this.id);
                    IDataReader rext = commandext.ExecuteReader();
                    while (rext.Read())
                    {
                        ListEquipes.Add((int)rext["id_equipe"]);
                    }
                    rext.Dispose();
                }
                #endregion

            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour get les équipes qualifiées pour ce championnat,", e);
            }

        }
        /// <summary>
        /// Clear la liste d'équipes
        /// </summary>
        public void ClearListeEquipe()
        {
            ListEquipes = new List<int>();
        }
        #endregion
        #region types de championnats
        /// <summary>
        /// Id du championnat espoir dans le cas où ce championnat est de niveau pro 
        /// (à mettre à jour avec la liste des championnats espoir avant d'appeller cette méthode)
        /// </summary>
        /// <value></value>
        public int IdChampionnatEspoir
        {
            // Returns 0 for any league that is not pro, even when a hopeful id was stored.
            get
            {
                if (type == 0 && id_championnat_espoir > 0)
                {
                    return id_championnat_espoir;
                }
                return 0;
            }
            set { id_championnat_espoir = value; }
        }

        /// <summary>
        /// Id du championnat pro dans le cas où ce championnat est un championnat espoir
        /// </summary>
        /// <value></value>
        public int IdChampionnatPro
        {
            // A hopeful league stores its pro league id in type, so type itself is returned; 0 or
            // -1 gives 0.
            get
            {
                if (type > 0)
                {
                    return type;
                }
                return 0;
            }
        }
        /// <summary>
        /// Throws if ListEquipes was never filled. Duplicates in the list do not change the result.
        /// </summary>
        public bool IsEquipePresente(int idt)
        {
            bool present = false;
            for (int i = 0; i < this.ListEquipes.Count; i++)
            {
                if (this.ListEquipes[i] == idt)
                {
                    present = true;
                }
            }
            return present;
        }
        #endregion

        #region propriétes
      
        /// <summary>
        /// Abbréviation du championnat
        /// </summary>
        /// <value>Abbréviation du championnat</value>
        public string AbrevChamp { get { return Abrev_champ; } }
        /// <summary>
        /// Nom complet du championnat
        /// </summary>
        /// <value>Nom complet du championnat</value>
        public string NomChampionnat { get { return NomChamp; } }

        /// <summary>
        /// Détermine si ce championnat est un championnat espoir ou junior
        /// </summary>
        /// <value></value>
        public bool isChampionnatEspoir { get { return type >= 1; } }
        /// <summary>
        /// Détermine si ce championnat est un championnat professionnel
        /// </summary>
        /// <value></value>
        public bool IsChampionnatPro { get { return type == 0; } }
        /// <summary>
        /// Détermine si ce championnat est un championnat jeune
        /// </summary>
        /// <value></value>
        public bool IsChampionnatJeune { get { return type == -1; } }


        /// <summary>
        /// Same effect as the IdChampionnatEspoir setter and
        /// AjouterChampionnatEspoirToChampionnatPro.
        /// </summary>
        public void SetIdChampionnatEspoir(int id_championnat_espoir)
        {
            this.id_championnat_espoir = id_championnat_espoir;
        }
        #endregion
    }
}
