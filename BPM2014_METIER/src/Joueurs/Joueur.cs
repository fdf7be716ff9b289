/*
 * Builds a player from a DYN_joueur record: the constructor copies the row into civil-status,
 * aptitude, attribute, mental and moral parts, then either reuses the stored average and value or
 * recomputes them through CalculerMoyenneJoueur. That method averages the attributes and passes
 * them to CalculValeurJoueur, which weights them by the player's main position, scales by
 * CalculCoeffTailleSurValeur for the height, and maps the raw product onto an exponential curve.
 * The display getters consult the AfficherNotes object held in AffichageNotes, which has to be
 * assigned before they are read, and return 0 for any rating it hides.
 */
using System;
using WELVIVO;
using System.IO;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Player built from a DYN_joueur record; rating getters return 0 when the AfficherNotes rules
    /// say the value is hidden, while Moyenne, Valeur and Regularite always return the real figure.
    /// </summary>
    [Serializable]
    public class Joueur
    {

        /// <summary>
        /// Holds name, birth data, height, sex and renown; the constructor fills it first, and its
        /// DateNaissance later feeds the age computation.
        /// </summary>
        protected JoueurEtatCivilComplet _etatCivil;
        /// <summary>
        /// Position aptitudes and handedness, plus Moyenne and Valeur, which the constructor either
        /// copies from the row or sets through CalculerMoyenneJoueur.
        /// </summary>
        protected JoueurAptitudes _aptitudes;
        /// <summary>
        /// Raw ratings as stored, hidden ones included (potential, injury frequency, motivation,
        /// decision making, regularity); every rating getter reads from here.
        /// </summary>
        protected JoueurAttributs _attributs;
        /// <summary>
        /// Morale and form; built with a fallback to full form when the linked form row cannot be
        /// read.
        /// </summary>
        protected JoueurMoral _moral;
        /// <summary>
        /// Visibility rules for the ratings; the constructor does not set it, so it must be
        /// assigned through AffichageNotes before any getter that checks visibility, or that getter
        /// throws NullReferenceException.
        /// </summary>
        protected AfficherNotes _AffichageNotes;
        /// <summary>
        /// Character traits, copied from nullable columns of the row.
        /// </summary>
        protected JoueurMental _mental;
        /// <summary>
        /// Starts as an empty JoueurContrat; no contract data is read from the row here.
        /// </summary>
        private JoueurContrat _contrat;
        /// <summary>
        /// Status code copied unchanged from dj.statut.
        /// </summary>
        protected int _statut;
        /// <summary>
        /// Injury flag read from the nullable dj.blesse column; a null there aborts construction.
        /// </summary>
        private int blesse;

        public JoueurEtatCivilComplet EtatCivil
        {
            get { return _etatCivil; }
            set { _etatCivil = value; }
        }
        public JoueurAptitudes Aptitudes
        {
            get { return _aptitudes; }
            set { _aptitudes = value; }
        }
        public JoueurAttributs Attributs
        {
            get { return _attributs; }
            set { _attributs = value; }
        }
        public JoueurMoral MoralJoueur
        {
            get { return _moral; }
            set { _moral = value; }
        }
        /// <summary>
        /// Assigning this replaces the rules used by every rating getter, MoyenneAffichage,
        /// ValeurAffichage and the star icon at once.
        /// </summary>
        public AfficherNotes AffichageNotes
        {
            get { return _AffichageNotes; }
            set { _AffichageNotes = value; }
        }
        public JoueurMental Mental
        {
            get { return _mental; }
            set { _mental = value; }
        }
        public JoueurContrat ContratDuJoueur
        {
            get { return _contrat; }
            set { _contrat = value; }
        }
        public int Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }
        public int Blesse
        {
            get { return blesse; }
            set { blesse = value; }
        }


        /// <summary>
        /// Returns a star icon path next to the executing assembly when the value is visible,
        /// otherwise a transparent image, so the layout keeps the same slot either way.
        /// </summary>
        public string getEtoilesSources()
        {
            // GetValeurVisible needs at least 13 of the 26 visibility flags set; the star count
            // comes from Utils.NbEtoiles on the real average in Aptitudes, not on
            // MoyenneAffichage.
            if (_AffichageNotes.GetValeurVisible())
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\decor\icones\etoile" + Utils.NbEtoiles(Aptitudes.Moyenne) + ".png";
            else
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\transp.png";
        }

        /// <summary>
        /// Each rating getter rounds up, so 54.1 shows as 55; a hidden rating shows as 0, which a
        /// caller cannot tell apart from a real zero.
        /// </summary>
        public int TroisPts
        {
            // Index 0 sits at position 0 of the attack indexes, so this follows the first attack
            // flag, the one loaded from attribut_3_points.
            get
            {
                // The index passed to GetVisibiliteAttribut is a fixed slot per attribute, 0 to 24
                // in this property order; it does not follow the order of Attribut_x.
                if (_AffichageNotes.GetVisibiliteAttribut(0))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_3_points));
                else return 0;
            }
        }
        public int DeuxPts
        {
            get
            {
                // Index 1 is position 1 of the attack indexes, so DeuxPts follows the second
                // attack flag, loaded from attribut_2_ponts.
                if (_AffichageNotes.GetVisibiliteAttribut(1))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_2_ponts));
                else return 0;
            }
        }
        public int LF
        {
            get
            {
                // Index 2 is position 2 of the attack indexes, the flag loaded from
                // attribut_lancer_franc.
                if (_AffichageNotes.GetVisibiliteAttribut(2))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_lancer_franc));
                else return 0;
            }
        }
        public int DefenseInt
        {
            get
            {
                // Index 3 is the first entry of the defence indexes, so DefenseInt follows the
                // first defence flag; indexes 3 to 7 map to defence positions 0 to 4 in turn.
                if (_AffichageNotes.GetVisibiliteAttribut(3))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_defense_int));
                else return 0;

            }
        }
        public int DefenseExt
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(4))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_defense_ext));
                else return 0;
            }
        }
        public int Interception
        {
            get
            {
                // Index 5 is position 2 of the defence indexes, the flag loaded from
                // attribut_interception.
                if (_AffichageNotes.GetVisibiliteAttribut(5))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_interception));
                else return 0;
            }
        }
        public int RebondDef
        {
            get
            {
                // Index 6 is position 3 of the defence indexes, loaded from attribut_rebond_def;
                // index 7 below takes position 4, the offensive rebound.
                if (_AffichageNotes.GetVisibiliteAttribut(6))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_rebond_def));
                else return 0;
            }
        }
        public int RebondOff
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(7))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_rebond_off));
                return 0;
            }
        }
        public int Dribble
        {
            get
            {
                // Index 8 is found at position 3 of the attack indexes, so the attack flags are
                // reached by 0, 1, 2, then 8, 9, 10, 12 and 22 rather than by consecutive numbers.
                if (_AffichageNotes.GetVisibiliteAttribut(8))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_dribble));
                return 0;
            }
        }
        public int Passe
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(9))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_passe));
                return 0;
            }
        }
        public int Penetration
        {
            get
            {
                // Index 10 is position 5 of the attack indexes, the flag loaded from
                // attribut_penetration.
                if (_AffichageNotes.GetVisibiliteAttribut(10))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_penetration));
                return 0;
            }
        }
        public int Contre
        {
            get
            {
                // Index 11 is the last defence entry, position 5, loaded from attribut_contre.
                if (_AffichageNotes.GetVisibiliteAttribut(11))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_contre));
                else return 0;
            }
        }
        public int TirInterieur
        {
            get
            {
                // Index 12 is position 6 of the attack indexes, the flag loaded from
                // attribut_tir_interieur.
                if (_AffichageNotes.GetVisibiliteAttribut(12))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_tir_interieur));
                else return 0;
            }
        }
        public int Collectif
        {
            get
            {
                // Index 13 is the first mental entry, so Collectif follows the first mental flag.
                if (_AffichageNotes.GetVisibiliteAttribut(13))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_collectif));
                else return 0;
            }
        }
        public int SangFroid
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(14))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_sang_froid));
                else return 0;
            }
        }
        public int Placement
        {
            get
            {
                // Index 15 is position 2 of the mental indexes, loaded from attribut_placement.
                if (_AffichageNotes.GetVisibiliteAttribut(15))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_placement));
                else return 0;
            }
        }
        public int Influence
        {
            get
            {
                // Index 16 is position 3 of the mental indexes, loaded from attribut_influence.
                if (_AffichageNotes.GetVisibiliteAttribut(16))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_influence));
                else return 0;
            }
        }
        public int Vitesse
        {
            get
            {
                // Index 17 is the first physical entry, loaded from attribut_vitesse; 18 to 20
                // follow at physical positions 1 to 3.
                if (_AffichageNotes.GetVisibiliteAttribut(17))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_vitesse));
                else return 0;
            }
        }
        public int Endurance
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(18))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_endurance));
                else return 0;
            }
        }
        public int Detente
        {
            get
            {
                // Index 19 is position 2 of the physical indexes, loaded from attribut_detente.
                if (_AffichageNotes.GetVisibiliteAttribut(19))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_detente));
                else return 0;
            }
        }
        public int Puissance
        {
            get
            {
                if (_AffichageNotes.GetVisibiliteAttribut(20))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_puissance));
                else return 0;
            }
        }
        public int Experience
        {
            get
            {
                // Index 21 is position 4 of the mental indexes; the last mental flag, for
                // regularity, is indexed -1, so no getter reaches it and Regularite below skips
                // the check.
                if (_AffichageNotes.GetVisibiliteAttribut(21))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_experience));
                else return 0;
            }
        }
        public int Creation
        {
            get
            {
                // Index 22 is the last attack entry, position 7, loaded from
                // attribut_creation_shoot.
                if (_AffichageNotes.GetVisibiliteAttribut(22))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_creation_shoot));
                else return 0;
            }
        }
        public int Explosivite
        {
            get
            {
                // Index 23 is position 4 of the physical indexes, loaded from
                // attribut_explosivite.
                if (_AffichageNotes.GetVisibiliteAttribut(23))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_explosivite));
                else return 0;
            }
        }
        public int Acc
        {
            get
            {
                // Index 24, the highest any getter uses, is the last physical entry, loaded from
                // attribut_acc.
                if (_AffichageNotes.GetVisibiliteAttribut(24))
                    return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_acc));
                else return 0;
            }
        }
        /// <summary>
        /// Regularite has no visibility check and is always returned rounded up.
        /// </summary>
        public int Regularite
        {
            get
            {

                return Convert.ToInt32(Math.Ceiling(Attributs.Attribut_regularite));
            }
        }
        public int MoyenneAffichage
        {
            get
            {
                // Same 13-of-26 rule as the star icon: with 12 flags set this returns 0 even for
                // an average of 70.3; when visible, 60.01 shows as 61.
                if (_AffichageNotes.GetValeurVisible())
                    return Convert.ToInt32(Math.Ceiling(Aptitudes.Moyenne));
                else return 0;
            }
        }
        /// <summary>
        /// Moyenne ignores visibility; use MoyenneAffichage for anything shown on screen.
        /// </summary>
        public int Moyenne
        {
            get
            {
                // Rounded up like the other getters: an average of 60.01 gives 61, while 60.00
                // stays 60.
                return Convert.ToInt32(Math.Ceiling(Aptitudes.Moyenne));
            }
        }
        /// <summary>
        /// The value is cast through Convert.ToInt32 before widening to long, so a value above
        /// Int32.MaxValue throws OverflowException here.
        /// </summary>
        public long ValeurAffichage
        {
            get
            {
                // Returns 0 under the same rule as MoyenneAffichage, so value and average are
                // shown or hidden together.
                if (_AffichageNotes.GetValeurVisible())
                    return Convert.ToInt32(Math.Ceiling((double)Aptitudes.Valeur));
                else return 0;
            }
        }
        /// <summary>
        /// Same Int32 conversion as ValeurAffichage, without the visibility check.
        /// </summary>
        public long Valeur
        {
            get
            {
                return Convert.ToInt32(Math.Ceiling((double)Aptitudes.Valeur));
            }
        }


        /// <summary>
        /// Column names of attributes; the order differs from both the getter indexes and the
        /// average formula, and it includes the hidden regularity column but not experience,
        /// influence or shot creation.
        /// </summary>
        public static string[] Attribut_x = new string[] { 
            "attribut_placement",
             "attribut_defense_int",
             "attribut_defense_ext",
             "attribut_interception",
             "attribut_rebond_off",
             "attribut_rebond_def",
             "attribut_3_points",
             "attribut_2_ponts",
             "attribut_lancer_franc",
             "attribut_dribble",
              "attribut_passe",
              "attribut_penetration",
               "attribut_tir_interieur",
                "attribut_contre",
                 "attribut_sang_froid",
                 "attribut_cache_regularite",
                  "attribut_collectif",
                   "attribut_vitesse",
                   "attribut_endurance",
                   "attribut_detente",
                   "attribut_puissance",
                    "attribut_acc",
                    "attribut_explosivite" };

        #region Constructeur







        /// <summary>
        /// Any exception in the constructor is logged and then thrown again, so no partly filled
        /// object is returned.
        /// </summary>
        public Joueur(DYN_joueur dj, DateTime date_actuelle)
        {

            // The try covers every step, so the first failing column ends construction; the catch
            // logs with the constructor's name and rethrows.
            try
            {

                #region Etat Civil

                // Civil status is assembled in a local and stored in _etatCivil only after all its
                // fields are set.
                JoueurEtatCivilComplet jec = new JoueurEtatCivilComplet();
                // The player id is copied into several parts (civil status, aptitudes, mental,
                // moral) so each part carries it on its own.
                jec.IdJoueur = dj.joueur_id;
                jec.IdEquipe = dj.team_id;
                // The nullable columns are read with .Value, which throws
                // InvalidOperationException on a null and stops the rest of construction.
                jec.Couleur_peau = dj.couleur.Value;
                // An impossible stored date, such as a 31st in a 30-day month, throws
                // ArgumentOutOfRangeException.
                jec.DateNaissance = new DateTime(dj.annee_naissance, dj.mois_naissance, dj.jour_naissance);
                jec.Joueur_nom = dj.joueur_nom;
                jec.Joueur_prenom = dj.joueur_prenom;
                jec.Lieu_naissance = dj.lieu_naissance;
                jec.Nationalite = dj.nationalite;
                jec.Nationalite_bis = dj.nationalite_bis.Value;
                jec.Nb_annee_nba = dj.nb_annee_nba.Value;
                jec.Poids = dj.poids.Value;
                // Sexe later decides whether CalculerMoyenneJoueur scales the value by 0.52.
                jec.Sexe = dj.sexe;
                // Taille is the height passed to the value formula and to
                // CalculCoeffTailleSurValeur.
                jec.Taille = dj.taille;
                // Both renown columns go through .Value, so both must be non-null here.
                jec.Renomee_monde = dj.renomee_monde.Value;
                jec.Renomee_nationale = dj.renomee_nationale.Value;
                jec.Retraite = dj.retraite.Value;
                _etatCivil = jec;

                #endregion

                #region Contrat du Joueur

                _contrat = new JoueurContrat();

                #endregion

                #region Aptitudes Joueur

                // These aptitudes drive the value formula: 80 or more counts a position toward the
                // profile multiplier, and exactly 100 picks the weight set; the two handedness
                // columns must be non-null.
                _aptitudes = new JoueurAptitudes()
                {
                    Aptitude_ailier = dj.aptitude_ailier,
                    Aptitude_arriere = dj.aptitude_arriere,
                    Aptitude_interieur = dj.aptitude_interieur,
                    Aptitude_meneur = dj.aptitude_meneur,
                    Aptitude_pivot = dj.aptitude_pivot,
                    Main_droite = dj.main_droite.Value,
                    Main_gauche = dj.main_gauche.Value,
                    Joueur_id = dj.joueur_id
                };

                #endregion

                #region Attributs Joueur

                // Every rating is copied, hidden ones included; the cache_ columns are renamed
                // here (cache_potentiel to Attribut_potentiel, cache_motivation to
                // Attribut_motivation, cache_frequence_blessure to Attribut_frequence_blessure),
                // and within this class they are read only by the value formula.
                _attributs = new JoueurAttributs()
                {
                    Attribut_3_points = dj.attribut_3_points,
                    Attribut_2_ponts = dj.attribut_2_ponts,
                    Attribut_lancer_franc = dj.attribut_lancer_franc,
                    Attribut_defense_int = dj.attribut_defense_int,
                    Attribut_defense_ext = dj.attribut_defense_ext,
                    Attribut_interception = dj.attribut_interception,
                    Attribut_rebond_def = dj.attribut_rebond_def,
                    Attribut_rebond_off = dj.attribut_rebond_off,
                    Attribut_dribble = dj.attribut_dribble,
                    Attribut_passe = dj.attribut_passe,
                    Attribut_penetration = dj.attribut_penetration,
                    Attribut_contre = dj.attribut_contre,
                    Attribut_tir_interieur = dj.attribut_tir_interieur,
                    Attribut_collectif = dj.attribut_collectif,
                    Attribut_sang_froid = dj.attribut_sang_froid,
                    Attribut_placement = dj.attribut_placement,
                    Attribut_influence = dj.attribut_influence,
                    Attribut_vitesse = dj.attribut_vitesse,
                    Attribut_endurance = dj.attribut_endurance,
                    Attribut_detente = dj.attribut_detente,
                    Attribut_puissance = dj.attribut_puissance,
                    Attribut_potentiel = dj.cache_potentiel,
                    Attribut_frequence_blessure = dj.cache_frequence_blessure,
                    Attribut_motivation = dj.cache_motivation,
                    Attribut_experience = dj.attribut_experience,
                    Attribut_creation_shoot = dj.attribut_creation_shoot,
                    Attribut_prise_decision = dj.attribut_cache_prise_decision,
                    Attribut_regularite = dj.attribut_cache_regularite,
                    Attribut_explosivite = dj.attribut_explosivite,
                    Attribut_acc = dj.attribut_acc

                };

                #endregion
                // Runs after the civil status is filled, because it needs DateNaissance.
                _etatCivil.CalculerAge(date_actuelle);
                #region Mentalité Joueur

                // Each of these nullable columns must be filled; a null throws and the outer catch
                // logs and rethrows.
                _mental = new JoueurMental()
                {
                    IdJoueur = dj.joueur_id,
                    Mental = dj.mental.Value,
                    Caractere_comportement = dj.caractere_comportement.Value,
                    Caractere_mental = dj.caractere_mental.Value,
                    Type_joueur = dj.type_joueur.Value,
                    Caractere_jeu = dj.caractere_jeu.Value,
                    Loyaute = dj.loyaute.Value
                };

                #endregion
                blesse = dj.blesse.Value;
                #region Moral et Forme du Joueur

                // When the linked DYN_joueur_forme row is missing or a field is null, this falls
                // back to full form (100.0) with the last physical set to the current date.
                try
                {
                    // A null DYN_joueur_forme link, or a null forme or dernier_physique, throws
                    // here and sends control to the fallback below.
                    _moral = new JoueurMoral
                    {
                        IdJoueur = dj.joueur_id,
                        Moral_entrainement = dj.moral_entrainement.Value,
                        Moral_poste = dj.moral_poste.Value,
                        Moral_tempsjeu = dj.moral_tempsjeu.Value,
                        JoueurForme = dj.DYN_joueur_forme.forme.Value,
                        DernierPhysique = dj.DYN_joueur_forme.dernier_physique.Value,
                    };
                }
                catch
                {
                    // The three morale columns are read again without protection, so a null in one
                    // of them throws from this catch, and the outer catch logs and rethrows.
                    _moral = new JoueurMoral
                    {
                        IdJoueur = dj.joueur_id,
                        Moral_entrainement = dj.moral_entrainement.Value,
                        Moral_poste = dj.moral_poste.Value,
                        Moral_tempsjeu = dj.moral_tempsjeu.Value,
                        JoueurForme = 100.0,
                        DernierPhysique = date_actuelle
                    };
                }

                #endregion
                #region Statut du Joueur

                _statut = dj.statut;

                #endregion

                // A stored average above zero is reused as is, along with the stored value; the
                // value then must not be null, or .Value throws and construction fails. An
                // absent or zero average is recomputed from the attributes.
                if (dj.moyenne.HasValue && dj.moyenne > 0)
                {
                    // Civil status and aptitudes each keep a copy of the average; both branches
                    // set the two so they agree.
                    EtatCivil.Moyenne = dj.moyenne.Value;
                    Aptitudes.Moyenne = dj.moyenne.Value;
                    Aptitudes.Valeur = dj.joueur_valeur.Value;
                }
                else
                {
                    // Recomputes average and value; that method only logs on failure, so
                    // construction still succeeds with Moyenne and Valeur left unset.
                    CalculerMoyenneJoueur();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Joueur > Constructeur Joueur(DYN_joueur dj)");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Sets the average and market value from the attributes; on failure it only logs, and the
        /// earlier Moyenne and Valeur stay as they were.
        /// </summary>
        public void CalculerMoyenneJoueur()
        {
            // Moyenne and Valeur are assigned only at the end, after CalculValeurJoueur has
            // returned, so a failure midway leaves both untouched.
            try
            {

                // Sums 26 attributes; influence, regularity and experience count here even though
                // Attribut_x leaves some out.
                double moyenne = (double)(Attributs.Attribut_experience +
               Attributs.Attribut_regularite +
               Attributs.Attribut_influence +
               Attributs.Attribut_placement +
               Attributs.Attribut_sang_froid +
               Attributs.Attribut_collectif +
               Attributs.Attribut_explosivite +
               Attributs.Attribut_acc +
               Attributs.Attribut_puissance +
               Attributs.Attribut_detente +
               Attributs.Attribut_endurance +
               Attributs.Attribut_vitesse +
               Attributs.Attribut_contre +
               Attributs.Attribut_rebond_def +
               Attributs.Attribut_rebond_off +
               Attributs.Attribut_interception +
               Attributs.Attribut_defense_ext +
               Attributs.Attribut_defense_int +
               Attributs.Attribut_creation_shoot +
               Attributs.Attribut_tir_interieur +
               Attributs.Attribut_penetration +
               Attributs.Attribut_passe +
               Attributs.Attribut_dribble +
               Attributs.Attribut_3_points +
               Attributs.Attribut_2_ponts +
               Attributs.Attribut_lancer_franc);

                // Average over the 26 terms, rounded to two places: a total of 1560 gives 60.00.
                moyenne = Math.Round(moyenne / 26, 2);

                // The value is 13 times the result of CalculValeurJoueur, truncated to int first;
                // a very high result overflows int, since the cast is unchecked.
                int v = 13 * (int)CalculValeurJoueur(moyenne, EtatCivil.Taille,
                             Aptitudes.Aptitude_meneur,
                             Aptitudes.Aptitude_arriere,
                             Aptitudes.Aptitude_ailier,
                             Aptitudes.Aptitude_interieur,
                             Aptitudes.Aptitude_pivot,
                             Attributs.Attribut_3_points,
                             Attributs.Attribut_2_ponts,
                             Attributs.Attribut_lancer_franc,
                             Attributs.Attribut_dribble,
                             Attributs.Attribut_passe,
                             Attributs.Attribut_penetration,
                             Attributs.Attribut_tir_interieur,
                              Attributs.Attribut_creation_shoot,
                             Attributs.Attribut_defense_int,
                             Attributs.Attribut_defense_ext,
                             Attributs.Attribut_interception,
                             Attributs.Attribut_rebond_off,
                             Attributs.Attribut_rebond_def,
                             Attributs.Attribut_contre,
                             Attributs.Attribut_vitesse,
                             Attributs.Attribut_endurance,
                             Attributs.Attribut_detente,
                             Attributs.Attribut_puissance,
                             Attributs.Attribut_acc,
                             Attributs.Attribut_explosivite,
                             Attributs.Attribut_collectif,
                             Attributs.Attribut_sang_froid,
                             Attributs.Attribut_placement,
                             Attributs.Attribut_influence,
                             Attributs.Attribut_regularite,
                             Attributs.Attribut_experience,
                             Attributs.Attribut_motivation,
                             Attributs.Attribut_potentiel,
                             Attributs.Attribut_frequence_blessure);

                // This parameter is set but never added to a command.
                System.Data.SqlServerCe.SqlCeParameter p = new System.Data.SqlServerCe.SqlCeParameter("@moy", System.Data.SqlDbType.Float);
                p.Value = moyenne;

                // Stored with two decimals, while the getters round up to whole numbers.
                Aptitudes.Moyenne = moyenne;
                // EtatCivil gets the same rounded average, keeping both copies equal as the
                // constructor does.
                EtatCivil.Moyenne = moyenne;
                // When Sexe is 1 the value is scaled by 0.52 and rounded, so 1 300 000 becomes 676
                // 000.
                if (EtatCivil.Sexe == 1)
                {
                    Aptitudes.Valeur = Convert.ToInt32(Math.Round((v) * 0.52, 0));
                }
                else
                {
                    // Otherwise the value is exactly 13 times the truncated formula result: a
                    // result of 12 193 becomes 158 509.
                    Aptitudes.Valeur = v;

                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour calculer la moyenne", e);
            }

        }


        #endregion

        /// <summary>
        /// Market value from the average, the height and a weighted sum of attributes with weights
        /// set by position; the result is 12192.57 × e^(0.0001 × raw), rounded to a whole number.
        /// </summary>
        public static double CalculValeurJoueur(double moyenne, int taille, int Meneur, int Arriere, int Ailier, int Interieur, int Pivot, double Troipt, double Deupt, double Lf, double Dribble, double Passe, double Penetration, double Tirint, double CreationTir, double Defint, double Defext, double Inter, double Reboff, double Rebdef, double contre, double vitesse, double Endurance, double Detente, double Puissance, double Acc, double Explo, double Collectif, double Sangfroid, double Placement, double Influence, double Regularite, double Experience, double Motiv, double Potentiel, double FrequenceBlessure)

        {
            // Holds the raw weighted product until the exponential step; poste is always 1 to 5,
            // so one of the cases always assigns it.
            double valeur = 0;
            int poste = 1;
            int nb5 = 0;
            double profil = 1;
            // nb5 counts the positions with an aptitude of 80 or more; the first test assigns 1
            // instead of adding, but it runs first so the count stays right.
            if (Meneur >= 80) nb5 = 1;
            // Example: aptitudes 85, 90, 60, 40 and 30 give nb5 = 2, so profil becomes 1.2.
            if (Arriere >= 80) nb5++;
            if (Ailier >= 80) nb5++;
            if (Interieur >= 80) nb5++;
            if (Pivot >= 80) nb5++;
            // More positions played well gives a higher multiplier, from 1 for one position up to
            // 2 for five. With none, profil stays 1.
            switch (nb5)
            {
                case 1:
                    profil = 1;
                    break;
                case 2:
                    profil = 1.2;
                    break;
                case 3:
                    profil = 1.4;
                    break;
                case 4:
                    profil = 1.7;
                    break;
                case 5:
                    // profil multiplies the whole raw product before the exponential, so its
                    // effect grows with raw size: raw 5 000 gives about 20 102, and the same
                    // player at profil 2 reaches raw 10 000 and about 33 143.
                    profil = 2;
                    break;
            }

            // The first position at exactly 100 wins, in order meneur to pivot; with none at 100
            // the weights for position 1 are used.
            if (Meneur == 100) poste = 1;
            else if (Arriere == 100) poste = 2;
            else if (Ailier == 100) poste = 3;
            else if (Interieur == 100) poste = 4;
            else if (Pivot == 100) poste = 5;
            // Example: meneur 95 and arriere 100 give poste 2; meneur 100 and pivot 100 give poste
            // 1, since the first match wins. In every case sang-froid, influence, regularity,
            // experience, motivation and potential weigh 10, 7, 10, 6, 5 and 10, endurance 7 and
            // placement 3.
            switch (poste)
            {
                case (1):
                    // Raw = profil × average × height coefficient / 100 × weighted sum. Injury
                    // frequency is subtracted, so a raw value below zero still gives a result
                    // above zero once passed through the exponential.
                    valeur = profil * moyenne * CalculCoeffTailleSurValeur(taille, poste) / 100 * (
                        Troipt * 5
                    + Deupt * 6
                    + Lf * 6
                    + Dribble * 8
                     + Passe * 8
                      + Penetration * 7
                       + Tirint
                        + CreationTir * 3
                         + Defint
                          + Defext * 5
                           + Inter * 3
                            + Reboff
                             + Rebdef * 2
                              + contre
                               + vitesse * 5
                                + Endurance * 7
                                 + Detente * 2
                                  + Puissance
                                   + Acc * 4
                                    + Explo * 3
                                     + Collectif * 10
                                      + Sangfroid * 10
                                       + Placement * 3
                                        + Influence * 7
                                         + Regularite * 10
                                          + Experience * 6
                                           + Motiv * 5
                                            + Potentiel * 10
                                             - FrequenceBlessure * 10);
                    break;
                case (2):
                    // Case 2 raises three-point, two-point, free-throw and penetration weights
                    // over case 1 and lowers collective play from 10 to 7.
                    valeur = profil * moyenne * CalculCoeffTailleSurValeur(taille, poste) / 100 * (
                        Troipt * 6 +
                        Deupt * 7
                        + Lf * 8
                        + Dribble * 6
                         + Passe * 5
                          + Penetration * 8
                           + Tirint
                            + CreationTir * 4
                             + Defint
                              + Defext * 5
                               + Inter * 4
                                + Reboff * 2
                                 + Rebdef * 2
                                  + contre
                                   + vitesse * 5
                                    + Endurance * 7
                                     + Detente * 3
                                      + Puissance
                                       + Acc * 4
                                        + Explo * 3
                                         + Collectif * 7
                                          + Sangfroid * 10
                                           + Placement * 3
                                            + Influence * 7
                                             + Regularite * 10
                                              + Experience * 6
                                               + Motiv * 5
                                                + Potentiel * 10
                                                 - FrequenceBlessure * 10);
                    break;
                case (3):
                    // Case 3 raises shooting and defensive rebound (5) and lowers dribble, passing
                    // and collective play to 4, 4 and 2.
                    valeur = profil * moyenne * CalculCoeffTailleSurValeur(taille, poste) / 100 * (
                        Troipt * 7
                    + Deupt * 8
                     + Lf * 9
                      + Dribble * 4
                       + Passe * 4
                        + Penetration * 8
                         + Tirint * 3
                          + CreationTir * 4
                           + Defint * 2
                            + Defext * 5
                             + Inter * 4
                              + Reboff * 2
                               + Rebdef * 5
                                + contre
                                 + vitesse * 5
                                  + Endurance * 7
                                   + Detente * 4
                                    + Puissance
                                     + Acc * 3
                                      + Explo * 2
                                       + Collectif * 2
                                        + Sangfroid * 10
                                         + Placement * 3
                                          + Influence * 7
                                           + Regularite * 10
                                            + Experience * 6
                                             + Motiv * 5
                                              + Potentiel * 10
                                               - FrequenceBlessure * 10);
                    break;
                case (4):
                    // Case 4 favours inside shot (8), offensive and defensive rebounds (6 and 9)
                    // and inside defence (5), with dribble at 1.
                    valeur = profil * moyenne * CalculCoeffTailleSurValeur(taille, poste) / 100 * (Troipt * 3
                        + Deupt * 8
                         + Lf * 8
                          + Dribble * 1
                           + Passe * 3
                            + Penetration * 3
                             + Tirint * 8
                              + CreationTir * 4
                               + Defint * 5
                                + Defext * 2
                                 + Inter * 4
                                  + Reboff * 6
                                   + Rebdef * 9
                                    + contre * 4
                                     + vitesse * 2
                                      + Endurance * 7
                                       + Detente * 4
                                        + Puissance * 3
                                         + Acc * 3
                                          + Explo * 2
                                           + Collectif * 2
                                            + Sangfroid * 10
                                             + Placement * 3
                                              + Influence * 7
                                               + Regularite * 10
                                                + Experience * 6
                                                 + Motiv * 5
                                                  + Potentiel * 10
                                                   - FrequenceBlessure * 10);
                    break;
                case (5):
                    // Case 5 pushes the inside profile further: inside shot 9, defensive rebound
                    // 10, block 5 and power 5, with speed, dribble and explosiveness at 1.
                    valeur = profil * moyenne * CalculCoeffTailleSurValeur(taille, poste) / 100 * (Troipt * 2
                        + Deupt * 7
                         + Lf * 9
                          + Dribble * 1
                           + Passe * 3
                            + Penetration * 2
                             + Tirint * 9
                              + CreationTir * 3
                               + Defint * 6
                                + Defext * 1
                                 + Inter * 4
                                  + Reboff * 7
                                   + Rebdef * 10
                                    + contre * 5
                                     + vitesse * 1
                                      + Endurance * 7
                                       + Detente * 4
                                        + Puissance * 5
                                         + Acc * 2
                                          + Explo * 1
                                           + Collectif * 2
                                            + Sangfroid * 10
                                             + Placement * 3
                                              + Influence * 7
                                               + Regularite * 10
                                                + Experience * 6
                                                 + Motiv * 5
                                                  + Potentiel * 10
                                                   - FrequenceBlessure * 10);
                    break;

            }
            // Exponential scale: raw 0 gives 12 193, raw 10 000 gives about 33 143.
            valeur = Math.Round(12192.57 * Math.Exp(0.0001 * valeur), 0);

            // Each extra 1 000 of raw multiplies the result by about 1.105 (e^0.1); Math.Round
            // leaves no fraction, so the int cast in CalculerMoyenneJoueur loses nothing for
            // results within int range.
            return valeur;
        }
        /// <summary>
        /// Height multiplier per position, rounded to two decimals; e.g. position 1 at height 190
        /// gives 0.359 × e^5.833 ≈ 122.52. An unknown position gives 0, and the value then falls to
        /// 12 193.
        /// </summary>
        public static double CalculCoeffTailleSurValeur(int taille, int poste)
        {

            // Stays 0 for a poste outside 1 to 5; CalculValeurJoueur itself only passes 1 to 5.
            double coeffValeur = 0;
            // The exponent sets the growth per centimetre: about 2.7% for position 2, 3.1% for 1,
            // 3.8% for 3 and 4, and 4.7% for 5, so height weighs most for position 5.
            switch (poste)
            {
                case 1: coeffValeur = (0.359 * Math.Exp(0.0307 * taille)); break;
                case 2: coeffValeur = (0.7092 * Math.Exp(0.0262 * taille)); break;
                // Example: height 200 gives 0.0672 × e^7.46, about 116.73.
                case 3: coeffValeur = (0.0672 * Math.Exp(0.0373 * taille)); break;
                case 4: coeffValeur = (0.0592 * Math.Exp(0.037 * taille)); break;
                // Example: height 210 gives 0.0089 × e^9.576, about 128.29.
                case 5: coeffValeur = (0.0089 * Math.Exp(0.0456 * taille)); break;

            }
            // Rounding happens before the coefficient enters the raw product, so a coefficient of
            // 116.733 is used as 116.73.
            coeffValeur = Math.Round(coeffValeur, 2);
            return coeffValeur;

        }





    }
}
