/*
 * Holds one player's ratings as doubles and offers them in three forms: raw through read/write
 * properties, rounded up to whole numbers through the read-only ...Match properties, and averaged
 * by theme (attack, defense, mental, physical). A shared index from 0 to 21 lets callers read a
 * rating with GetAttribut or change one with Update. When Update is given a connection, it also
 * writes the new value to the DYN_joueur table. IdJoueur supplies the row key for that write, so
 * it has to be set before Update is called with a connection. IsModified is a flag that callers
 * set and read; no method here changes it.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using Transverse.Helper;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Marked serializable so the runtime's formatters can store every instance field, private ones
    /// included.
    /// </summary>
    [Serializable]
    public class JoueurAttributs
    {
        #region "Déclaration des attributs des joueurs"
        private int _joueur_id;
        /// <summary>
        /// Starts false and changes only through the IsModified setter.
        /// </summary>
        private bool _isModified = false;

        /// <summary>
        /// Déclaration des attributs standards
        /// </summary>
        protected double attribut_3_points;
        /// <summary>
        /// Every rating defaults to 0.0 until it is set through its property or through Update;
        /// fractions are kept as they are, and only the ...Match properties round them.
        /// </summary>
        protected double attribut_2_ponts;
        protected double attribut_lancer_franc;
        protected double attribut_defense_int;
        protected double attribut_defense_ext;
        protected double attribut_interception;
        protected double attribut_rebond_def;
        protected double attribut_rebond_off;
        protected double attribut_dribble;
        protected double attribut_passe;
        protected double attribut_penetration;
        protected double attribut_contre;
        protected double attribut_tir_interieur;
        protected double attribut_collectif;
        protected double attribut_sang_froid;
        protected double attribut_placement;
        protected double attribut_influence;
        protected double attribut_vitesse;
        protected double attribut_endurance;
        protected double attribut_detente;
        protected double attribut_puissance;

        /// <summary>
        /// Déclaration des attributs cachés
        /// </summary>
        protected double cache_potentiel;
        /// <summary>
        /// cache_potentiel and cache_motivation each have two public properties (PotentielDouble
        /// and Attribut_potentiel, MotivationDouble and Attribut_motivation), so writing through
        /// either name changes the same field.
        /// </summary>
        protected double cache_frequence_blessure;
        protected double cache_motivation;
        /// <summary>
        /// Although grouped with the hidden values, attribut_experience feeds GetMoyenneMental,
        /// attribut_creation_shoot feeds GetMoyenneAttaque, and attribut_acc and
        /// attribut_explosivite feed GetMoyennePhysique.
        /// </summary>
        protected double attribut_experience;
        protected double attribut_creation_shoot;
        /// <summary>
        /// attribut_cache_prise_decision, cache_potentiel, cache_motivation and
        /// cache_frequence_blessure enter none of the four averages.
        /// </summary>
        protected double attribut_cache_prise_decision;
        protected double attribut_cache_regularite;
        protected double attribut_explosivite;
        protected double attribut_acc;


        /// <summary>
        /// No check on the value; Update binds it in its WHERE clause, so an unset or wrong id
        /// makes the UPDATE reach a different row or none.
        /// </summary>
        public int IdJoueur
        {
            get { return _joueur_id; }
            set { _joueur_id = value; }
        }
        public bool IsModified    
        {
            get { return _isModified; }
            set { _isModified = value; }
        }
        /// <summary>
        /// Same backing field as Attribut_potentiel; the two names are interchangeable.
        /// </summary>
        public double PotentielDouble
        {
            get { return cache_potentiel; }
            set { cache_potentiel = value; }
        }
        /// <summary>
        /// Same backing field as Attribut_motivation.
        /// </summary>
        public double MotivationDouble
        {
            get { return cache_motivation; }
            set { cache_motivation = value; }
        }
            /// <summary>
            /// Atributs standards
            /// </summary>
        public double Attribut_3_points
        {
            get { return attribut_3_points; }
            set { attribut_3_points = value; }
        }
        /// <summary>
        /// Index 7 in Update and GetAttribut.
        /// </summary>
        public double Attribut_2_ponts
        {
            get { return attribut_2_ponts; }
            set { attribut_2_ponts = value; }
        }
        public double Attribut_penetration
        {
            get { return attribut_penetration; }
            set { attribut_penetration = value; }
        }
        public double Attribut_tir_interieur
        {
            get { return attribut_tir_interieur; }
            set { attribut_tir_interieur = value; }
        }
        public double Attribut_lancer_franc
        {
            get { return attribut_lancer_franc; }
            set { attribut_lancer_franc = value; }
        }
        public double Attribut_defense_int
        {
            get { return attribut_defense_int; }
            set { attribut_defense_int = value; }
        }
        public double Attribut_defense_ext
        {
            get { return attribut_defense_ext; }
            set { attribut_defense_ext = value; }
        }
        public double Attribut_interception
        {
            get { return attribut_interception; }
            set { attribut_interception = value; }
        }
        public double Attribut_rebond_def
        {
            get { return attribut_rebond_def; }
            set { attribut_rebond_def = value; }
        }
        public double Attribut_rebond_off
        {
            get { return attribut_rebond_off; }
            set { attribut_rebond_off = value; }
        }
        public double Attribut_dribble
        {
            get { return attribut_dribble; }
            set { attribut_dribble = value; }
        }
        public double Attribut_passe
        {
            get { return attribut_passe; }
            set { attribut_passe = value; }
        }
        public double Attribut_contre
        {
            get { return attribut_contre; }
            set { attribut_contre = value; }
        }
        /// <summary>
        /// Has no index in Update or GetAttribut, so it can only change through this setter and
        /// this class never writes it to the database.
        /// </summary>
        public double Attribut_collectif
        {
            get { return attribut_collectif; }
            set { attribut_collectif = value; }
        }
        public double Attribut_sang_froid
        {
            get { return attribut_sang_froid; }
            set { attribut_sang_froid = value; }
        }
        public double Attribut_placement
        {
            get { return attribut_placement; }
            set { attribut_placement = value; }
        }
        /// <summary>
        /// Like Attribut_collectif, this rating has no index in Update or GetAttribut.
        /// </summary>
        public double Attribut_influence
        {
            get { return attribut_influence; }
            set { attribut_influence = value; }
        }
        public double Attribut_vitesse
        {
            get { return attribut_vitesse; }
            set { attribut_vitesse = value; }
        }
        public double Attribut_endurance
        {
            get { return attribut_endurance; }
            set { attribut_endurance = value; }
        }
        public double Attribut_detente
        {
            get { return attribut_detente; }
            set { attribut_detente = value; }
        }
        public double Attribut_puissance
        {
            get { return attribut_puissance; }
            set { attribut_puissance = value; }
        }
        /// <summary>
        /// Attributs cachés
        /// </summary>
        public double Attribut_potentiel
        {
            get { return cache_potentiel; }
            set { cache_potentiel = value; }
        }
        public double Attribut_frequence_blessure
        {
            get { return cache_frequence_blessure; }
            set { cache_frequence_blessure = value; }
        }
        public double Attribut_motivation
        {
            get { return cache_motivation; }
            set { cache_motivation = value; }
        }
        /// <summary>
        /// Experience, creation_shoot and prise_decision likewise have no index in Update or
        /// GetAttribut.
        /// </summary>
        public double Attribut_experience
        {
            get { return attribut_experience; }
            set { attribut_experience = value; }
        }
        public double Attribut_creation_shoot
        {
            get { return attribut_creation_shoot; }
            set { attribut_creation_shoot = value; }
        }
        public double Attribut_prise_decision
        {
            get { return attribut_cache_prise_decision; }
            set { attribut_cache_prise_decision = value; }
        }
        /// <summary>
        /// Backed by attribut_cache_regularite, which is index 15 in Update and GetAttribut and
        /// part of GetMoyenneMental.
        /// </summary>
        public double Attribut_regularite
        {
            get { return attribut_cache_regularite; }
            set { attribut_cache_regularite = value; }
        }
        public double Attribut_explosivite
        {
            get { return attribut_explosivite; }
            set { attribut_explosivite = value; }
        }
        public double Attribut_acc
        {
            get { return attribut_acc; }
            set { attribut_acc = value; }
        }
        /// <summary>
        /// Mean of eight ratings, including the hidden attribut_creation_shoot, rounded to one
        /// decimal: a sum of 97 gives 12.125, returned as 12.1.
        /// </summary>
        public double GetMoyenneAttaque()
        {
            // The divisor is fixed, so unset ratings count as 0 and pull the mean down instead of
            // being skipped; all zeros give 0.0.
            double somme = attribut_creation_shoot + attribut_2_ponts + attribut_3_points + attribut_lancer_franc + attribut_dribble + attribut_passe + attribut_penetration + attribut_tir_interieur;
            return Math.Round(somme / 8, 1);
        }
        /// <summary>
        /// Mean of the six defensive ratings, offensive rebound included; values 10, 12, 14, 8, 9
        /// and 11 sum to 64, so 10.666... is returned as 10.7.
        /// </summary>
        public double GetMoyenneDefense()
        {
            double somme = attribut_defense_ext + attribut_defense_int + attribut_interception + attribut_rebond_def + attribut_rebond_off + attribut_contre;
            return Math.Round(somme / 6, 1);
        }
        /// <summary>
        /// Mixes four standard mental ratings with attribut_cache_regularite and
        /// attribut_experience, divides by 6 and rounds to one decimal.
        /// </summary>
        public double GetMoyenneMental()
        {
            double somme = attribut_collectif + attribut_sang_froid + attribut_placement + attribut_influence + attribut_cache_regularite + attribut_experience;
            return Math.Round(somme / 6, 1);
        }
        /// <summary>
        /// Adds attribut_acc and attribut_explosivite to the four standard physical ratings; a sum
        /// of 75 divided by 6 gives 12.5.
        /// </summary>
        public double GetMoyennePhysique()
        {
            double somme = attribut_vitesse + attribut_endurance + attribut_detente + attribut_puissance + attribut_acc + attribut_explosivite;
            return Math.Round(somme / 6, 1);
        }
         #endregion

        #region "Arrondis pour match"
        /// <summary>
        /// Every ...Match property rounds up with Math.Ceiling before converting: 12.1 and 12.9
        /// both become 13, 12.0 stays 12 and -0.5 becomes 0. Convert.ToInt32 throws
        /// OverflowException for NaN or for values outside the int range.
        /// </summary>
        public int TroisPtsMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_3_points)); }
        }
        public int DeuxPtsMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_2_ponts)); }
        }
        public int LFMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_lancer_franc)); }
        }
        /// <summary>
        /// These values are computed on each read, not stored, so they follow any later change to
        /// the raw rating.
        /// </summary>
        public int DefenseIntMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_defense_int)); }
        }
        public int DefenseExtMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_defense_ext)); }
        }
        public int InterceptionMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_interception)); }
        }
        public int RebondDefMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_rebond_def)); }
        }
        public int RebondOffMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_rebond_off)); }
        }
        public int DribbleMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_dribble)); }
        }
        public int PasseMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_passe)); }
        }
        public int PenetrationMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_penetration)); }
        }
        public int ContreMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_contre)); }
        }
        public int TirInterieurMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_tir_interieur)); }
        }
        public int CollectifMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_collectif)); }
        }
        public int SangFroidMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_sang_froid)); }
        }
        public int PlacementMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_placement)); }
        }
        public int InfluenceMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_influence)); }
        }
        public int VitesseMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_vitesse)); }
        }
        public int EnduranceMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_endurance)); }
        }
        public int DetenteMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_detente)); }
        }
        public int PuissanceMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_puissance)); }
        }
        #endregion

        #region "Arrondis pour match (Attributs cachés)"
        /// <summary>
        /// Same round-up conversion for the hidden ratings; reading one never changes the stored
        /// double.
        /// </summary>
        public int ExperienceMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_experience)); }
        }
        public int CreationMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_creation_shoot)); }
        }
        public int ExplosiviteMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_explosivite)); }
        }
        public int AccMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_acc)); }
        }
        /// <summary>
        /// Reads cache_potentiel, rounded up like the other match values.
        /// </summary>
        public int PotentielMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(cache_potentiel)); }
        }
        public int MotivationMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(cache_motivation)); }
        }
        /// <summary>
        /// Reads attribut_cache_prise_decision, which Update and GetAttribut cannot reach.
        /// </summary>
        public int PriseDecisionMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_cache_prise_decision)); }
        }
        public int RegulariteMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(attribut_cache_regularite)); }
        }
        /// <summary>
        /// Any fraction above a whole number counts as the next point, so 2.01 reads as 3.
        /// </summary>
        public int FrequenceBlessureMatch
        {
            get { return Convert.ToInt32(Math.Ceiling(cache_frequence_blessure)); }
        }
        #endregion



        #region "Update un attributs"
        /// <summary>
        /// Sets the rating chosen by attribut to note, then, when connev is not null, writes note
        /// to this player's row in DYN_joueur. An index outside 0 to 21 leaves every field
        /// unchanged. The field is assigned before the SQL runs, so a failed write still leaves the
        /// new value in memory. Any exception goes to Monitoring.Exception and is not rethrown.
        /// </summary>
        public void Update(int attribut, double note, SqlCeConnection connev)
        {
            try
            {
                // This numbering must stay in step with the switch in GetAttribut, which maps each
                // index to the same field.
                switch (attribut)
                {
                    case 0: attribut_placement = note; break;
                    case 1: attribut_defense_int = note; break;
                    case 2: attribut_defense_ext = note; break;
                    case 3: attribut_interception = note; break;
                    case 4: attribut_rebond_off = note; break;
                    case 5: attribut_rebond_def = note; break;
                    case 6: attribut_3_points = note; break;
                    case 7: attribut_2_ponts = note; break;
                    case 8: attribut_lancer_franc = note; break;
                    case 9: attribut_dribble = note; break;
                    case 10: attribut_passe = note; break;
                    case 11: attribut_penetration = note; break;
                    case 12: attribut_tir_interieur = note; break;
                    case 13: attribut_contre = note; break;
                    case 14: attribut_sang_froid = note; break;
                    case 15: attribut_cache_regularite = note; break;
                    case 16: attribut_vitesse = note; break;
                    case 17: attribut_endurance = note; break;
                    case 18: attribut_detente = note; break;
                    case 19: attribut_puissance = note; break;
                    case 20: attribut_acc = note; break;
                    case 21: attribut_explosivite = note; break;
                }
                // With a null connection, the change is made in memory only.
                if (connev != null)
                {
                    // The column name is taken from Joueur.Attribut_x at the same index and joined
                    // into the command text, while note and the id are bound as parameters.
                    // Attribut_x must list columns in the same order as the switch above, or
                    // memory and database end up holding different attributes.
                    IDbCommand cmd = new SqlCeCommand("UPDATE DYN_joueur SET " + BPM2014_METIER.Joueurs.Joueur.Attribut_x[attribut] + "=@note WHERE joueur_id=@joueur_id", connev);
                    // SqlDbType.Float is a 64-bit floating value, matching the double kept in
                    // memory.
                    SqlCeParameter p = new SqlCeParameter("@note", SqlDbType.Float); p.Value = note; cmd.Parameters.Add(p);
                    SqlCeParameter pId = new SqlCeParameter("@joueur_id", SqlDbType.Int); pId.Value = this.IdJoueur; cmd.Parameters.Add(pId);
                    // The affected-row count is ignored, so an id with no matching row changes
                    // nothing and raises no error.
                    cmd.ExecuteNonQuery(); cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour mettre à jour un attribut,", ex);
            }
        }
        #endregion

        /// <summary>
        /// Read counterpart of Update, using the same numbering, so GetAttribut(7) returns
        /// attribut_2_ponts. An index outside 0 to 21 returns 0, which looks the same as a rating
        /// that really is 0.
        /// </summary>
        public double GetAttribut(int attribut)
        {
            double val_to_return = 0;
            switch (attribut)
            {
                case 0: val_to_return = attribut_placement; break;
                case 1: val_to_return = attribut_defense_int; break;
                case 2: val_to_return = attribut_defense_ext; break;
                case 3: val_to_return = attribut_interception; break;
                case 4: val_to_return = attribut_rebond_off; break;
                case 5: val_to_return = attribut_rebond_def; break;
                case 6: val_to_return = attribut_3_points; break;
                case 7: val_to_return = attribut_2_ponts; break;
                case 8: val_to_return = attribut_lancer_franc; break;
                case 9: val_to_return = attribut_dribble; break;
                case 10: val_to_return = attribut_passe; break;
                case 11: val_to_return = attribut_penetration; break;
                case 12: val_to_return = attribut_tir_interieur; break;
                case 13: val_to_return = attribut_contre; break;
                case 14: val_to_return = attribut_sang_froid; break;
                case 15: val_to_return = attribut_cache_regularite; break;
                case 16: val_to_return = attribut_vitesse; break;
                case 17: val_to_return = attribut_endurance; break;
                case 18: val_to_return = attribut_detente; break;
                case 19: val_to_return = attribut_puissance; break;
                case 20: val_to_return = attribut_acc; break;
                case 21: val_to_return = attribut_explosivite; break;
            }
            return val_to_return;
        }

    }
}
