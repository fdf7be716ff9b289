/*
 * Simulates a basketball match between two teams and fills in box-score statistics for each player
 * and each team. SimulerMatch rates each side from its players' averages plus random noise, picks
 * a winner and draws both final scores. TrouverStatPrelim draws team totals for fouls, free
 * throws, turnovers, steals and blocks. StatIndiv then sets playing time and spreads those totals
 * and the score across the players, ending with shots, assists and rebounds, so it relies on both
 * earlier calls. All of them assume Equipes holds the home team at index 0 and the away team at
 * index 1, take every random value from the shared generator q, and log exceptions through
 * Monitoring.Exception instead of throwing.
 */
using System;
using System.Collections;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014_METIER.Matchs.Simule
{
    /// <summary>
    /// Simulation d'un match
    /// </summary>
    public class MatchSimule : Match
    {

        #region Variables

        public static object _lock = new object();
        /// <summary>
        /// Index 0 is treated as the home side and index 1 as the away side throughout: home gets
        /// the 1.05 factor in SimulerMatch and its score goes to ScoreHome. The constructor does
        /// not set this array, so it must be assigned before any simulation method runs.
        /// </summary>
        private EquipeMatchSimule[] _equipes;
        /// <summary>
        ///  Equipes du match
        /// </summary>
        public EquipeMatchSimule[] Equipes
        {  
            get { return _equipes; }
            set { _equipes = value; }
        }

        /// <summary>
        /// Score de l'équipe à domicile
        /// </summary>
        public int ScoreHome;

        /// <summary>
        /// Score de l'équipe en extérieur
        /// </summary>
        public int ScoreAway;

        /// <summary>
        /// Homme du match de la rencontre
        /// </summary>
        public int HommeDuMatch;

        /// <summary>
        /// Durée d'un Quart-temps
        /// </summary>
        public int QTTime;

        /// <summary>
        /// Nombre de fautes autorisées par joueurs avant le fautes flagrantes
        /// </summary>
        public int FauteMax = 5;

        /// <summary>
        /// Compared with 1 to widen the random noise in SimulerMatch, and with 0 in the NBA
        /// playing-time rule of FaireTempsdeJeu.
        /// </summary>
        public int coupe;

        public int paysid;

        /// <summary>
        /// Compared against Championnats_CONSTANTES.ID_NBA to choose score ranges, minute totals
        /// and the number of missed shots; a value of 0 makes those choices depend on both teams'
        /// ChampionnatId instead.
        /// </summary>
        public int competitionid;

        public int _matchId;

        public int journee;

        public bool Playoff;

        public bool continuer = true;

        public DateTime dateaujourdhui;

        /// <summary>
        /// Single generator behind every draw in the class, including the helpers that receive it
        /// as a parameter; Next(min, max) excludes max, so Next(1, 6) yields 1 to 5.
        /// </summary>
        public Random q;

        #endregion


        #region Methodes

        /// <summary>
        /// Constructeur du match simulé, définition de la durée d'un match
        /// </summary>
        /// <param name="QT">Durée d'un quart-temps en min</param>
        /// <param name="faute">Fautes max</param>
        public MatchSimule(CalendrierMatch cm, int QT, int faute)
            : base(cm)
        {
            ObjetMatch = cm;
            // FauteMax replaces its default of 5 with the caller's limit; QTTime is in minutes and
            // is turned into a match length in milliseconds later as QTTime * 4 * 60000.
            FauteMax = faute;
            QTTime = QT;
            _matchId = cm.match_id;
            competitionid = ObjetMatch.competitionId;
            paysid = ObjetMatch.pays_id;
            coupe = ObjetMatch.coupe;
            journee = ObjetMatch.journe;
            dateaujourdhui = ObjetMatch.date;
            q = new Random((int)DateTime.Now.Ticks);
        }

        /// <summary>
        /// On simule les scores du match
        /// </summary>
        public void SimulerMatch()
        {
            // Only the comparison of the two ratings in notematch is used: it picks the winner,
            // whose score is drawn first, and the loser's score is derived from it. If an
            // exception is logged, ScoreHome and ScoreAway keep whatever they held.
            try
            {
                double[] notematch = new double[2];
                for (int i = 0; i <= 1; i++)
                {
                    notematch[i] = 0;
                    double avantage = 1;
                    double bonnee = 1;
                    // Only the home side (index 0) gets the 5% multiplier, and it applies to every
                    // player's note.
                    if (i == 0)
                    {
                        avantage = 1.05;
                    }
                    int j = 0;
                    // The bench multiplier bonnee grows with roster size: 6 players give 1.01 to
                    // 1.05, 7 give 1.03 to 1.07, 8 give 1.04 to 1.08, 9 give 1.05 to 1.09 and more
                    // than 9 give 1.06 to 1.10. With 5 or fewer it stays at 1, and it only ever
                    // applies to players past index 4.
                    if (this.Equipes[i].NbJoueur == 6)
                    {
                        int taux = q.Next(1, 6);
                        taux = taux + 100;
                        bonnee = taux / 100.0;
                    }
                    else if (this.Equipes[i].NbJoueur == 7)
                    {
                        int taux = q.Next(3, 8);
                        taux = taux + 100;
                        bonnee = taux / 100.0;
                    }
                    else if (this.Equipes[i].NbJoueur == 8)
                    {
                        int taux = q.Next(4, 9);
                        taux = taux + 100;
                        bonnee = taux / 100.0;
                    }
                    else if (this.Equipes[i].NbJoueur == 9)
                    {
                        int taux = q.Next(5, 10);
                        taux = taux + 100;
                        bonnee = taux / 100.0;
                    }
                    else if (this.Equipes[i].NbJoueur > 9)
                    {
                        int taux = q.Next(6, 11);
                        taux = taux + 100;
                        bonnee = taux / 100.0;
                    }

                    while (j < this.Equipes[i].NbJoueur)
                    {
                        int part = 0;
                        // Indices 0 to 4 are the starters and get a base share of 32%. Bench
                        // players start at 0%, so their share comes only from the noise below.
                        if (j <= 4)
                        {
                            part = 32;
                        }


                        // Next(-9, 9) gives -9 to 8, so a starter weighs 0.23 to 0.40 of his
                        // Moyenne and a bench player -0.09 to 0.08, which can make a bench note
                        // negative. Example: a starter with Moyenne 60 and a draw of +3 gives 0.35
                        // * 60 = 21; times 1.05 at home that is 22.05, and a league draw of +1
                        // makes 23.05.
                        double test = part + q.Next(-9, 9);
                        test = test / 100;
                        double note = test * (this.Equipes[i].Joueurs[j].ObjetJoueur.Moyenne);
                        if (j <= 4)
                        {
                            note = note * avantage;
                            // In a cup game (coupe == 1) each starter gets -3 to 3 instead of -1
                            // to 1, which widens the spread between the two ratings.
                            if (coupe == 1)
                            {
                                note = note + q.Next(-3, 4);
                            }
                            else
                            {
                                note = note + q.Next(-1, 2);
                            }
                        }
                        else
                        {
                            note = note * avantage * bonnee;
                        }
                        notematch[i] = notematch[i] + note;
                        j++;
                    }
                    // Team-wide noise from two draws, -3 to 3 and -1 to 1, so -4 to 4 in all.
                    notematch[i] = notematch[i] + (q.Next(-3, 4) + q.Next(-1, 2));

                    // Own average minus the opponent's, so a negative value means this side is
                    // weaker; the second assignment flips the sign for the away side.
                    double differencemoyenne = this.Equipes[0].Moyennej - this.Equipes[1].Moyennej;
                    if (i == 1)
                    {
                        differencemoyenne = this.Equipes[1].Moyennej - this.Equipes[0].Moyennej;
                    }
                    // In a cup game, a side weaker by more than 2.5 gets an extra -15 to 19, a
                    // swing far larger than the per-player noise.
                    if (coupe == 1 && differencemoyenne < -2.5)
                    {
                        notematch[i] += q.Next(-15, 20);
                    }
                }
                int typejeu = 0;
                // Away wins only with a strictly higher rating, so a tie goes to home. The
                // winner's score must be stored before ScoreFinalPerdant runs, because that method
                // may raise it and write it straight back to ScoreHome or ScoreAway.
                if (notematch[1] > notematch[0])
                {
                    // Only the winning coach's TypeJeu sets the score range; the losing side's
                    // style plays no part.
                    typejeu = this.Equipes[1].ObjetCoach.TypeJeu;
                    ScoreAway = ScoreFinalVainc(typejeu);
                    ScoreHome = ScoreFinalPerdant(ScoreAway, 1, 0);
                }
                else
                {
                    typejeu = this.Equipes[0].ObjetCoach.TypeJeu;
                    ScoreHome = ScoreFinalVainc(typejeu);
                    ScoreAway = ScoreFinalPerdant(ScoreHome, 0, 1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme dans la simulation des matchs", e);
            }
        }

        /// <summary>
        /// Stats spécifiques pour chaque joeur et pour chaque équipe
        /// </summary>
        public void StatIndiv()
        {
            // Reads ScoreHome and ScoreAway from SimulerMatch and the NbBP, NbFaute, NbInt,
            // NbContre and NbLf counts from TrouverStatPrelim, so both must run first. Only the
            // team Stats objects are replaced here; player Stats are used as they stand, except
            // Minute, which FaireTempsdeJeu sets.
            try
            {
                this.Equipes[0].Stats = new StatsEquipes();
                this.Equipes[1].Stats = new StatsEquipes();

                // Minutes must exist before the pick lists are built, because every list weight
                // depends on them.
                this.FaireTempsdeJeu();
                for (int h = 0; h <= 1; h++)
                {
                    // Proba holds player indices, each repeated in proportion to playing time, so
                    // a uniform pick from it is a pick weighted by time played. Example: with
                    // QTTime 10 the match lasts 2,400,000 ms, and a player with 1,800,000 ms
                    // played 75%, so index i is added 2 * 75 = 150 times.
                    ArrayList Proba = new ArrayList();
                    int points = 0;
                    if (h == 0)
                        points = this.ScoreHome;
                    else
                        points = this.ScoreAway;
                    int pointsaumoins = points / this.Equipes[h].NbJoueur;
                    int i = 0;
                    // Full match length in milliseconds, the unit Stats.Minute uses.
                    double temps = this.QTTime * 4 * 60000;
                    while (i < this.Equipes[h].NbJoueur)
                    {
                        double temp = this.Equipes[h].Joueurs[i].Stats.Minute;
                        double tps = temp / temps;
                        tps = tps * 100;
                        // Flooring the percentage gives no entries to a player under 1% of the
                        // match or one zeroed by VerifierMinute, so such a player can receive none
                        // of the stats below.
                        double tpsdj = Math.Floor(tps);
                        int nb = Convert.ToInt32(Math.Round(2 * tpsdj, 0));
                        for (int tirage = 0; tirage < nb; tirage++)
                        {
                            Proba.Add(i);
                        }
                        i++;
                    }


                    // The order matters. FaireLF records drawn fouls that FaireResteFp then tops
                    // up; free throws and and-ones add to Stats.Points before FairePoints fills up
                    // to the score; and FairePoints ends with FaireRebond, which sizes the misses
                    // from the attempts already recorded. An empty Proba makes every pick throw,
                    // and each Faire method logs that and skips its stat.
                    FaireBP(h, Proba);
                    // FaireFaute overwrites this team's NbFaute with its recorded foul total. For
                    // home that happens before FaireResteFp(1) reads it, while the away side's
                    // NbFaute is still the drawn target when FaireResteFp(0) reads it.
                    FaireFaute(h, Proba);
                    FaireInt(h, Proba);
                    FaireContre(h, Proba);
                    FaireLF(h, Proba);
                    FaireResteFp(h, Proba);
                    FairePoints(h, Proba);

                    // Win is true only for the strictly higher score.
                    bool win = h == 0 && ScoreHome > ScoreAway || h == 1 && ScoreAway > ScoreHome;
                    Equipes[h].CalculerEvaluation(win);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Erreur lors de la génération des stats indiv", e);
            }

        }

        /// <summary>
        /// On détermine les statistiques préliminaires de chaque équipe
        /// </summary>
        public void TrouverStatPrelim()
        {
            // Home counts come straight from the TypeJeu tables, and away counts are then bent to
            // fit them, so home must be handled first, as the loop order ensures.
            try
            {
                for (int h = 0; h <= 1; h++)
                {
                    int typejeu = this.Equipes[h].ObjetCoach.TypeJeu;
                    if (h == 0)
                    {
                        this.Equipes[h].NbFaute = TrouverNbFaute(typejeu, q);
                        this.Equipes[h].NbLf = TrouverNbLF(typejeu, q);
                        this.Equipes[h].NbBP = TrouverNbBP(typejeu, q);
                        this.Equipes[h].NbInt = TrouverNbInt(typejeu, q);
                        this.Equipes[h].NbContre = TrouverNbContre(typejeu, q);
                    }
                    else
                    {
                        this.Equipes[h].NbFaute = TrouverNbFaute(typejeu, q);
                        // Away fouls rise in steps of 5 to 9 until they reach half the home free
                        // throws, halved with integer division. Example: home NbLf 21 sets a floor
                        // of 10, so 7 fouls become 12 to 16 after one step.
                        while (this.Equipes[h].NbFaute < this.Equipes[0].NbLf / 2)
                        {
                            this.Equipes[h].NbFaute = this.Equipes[h].NbFaute + q.Next(5, 10);
                        }
                        this.Equipes[h].NbLf = TrouverNbLF(typejeu, q);
                        // Away free throws shrink by 4 to 7 while half of them exceed the home
                        // fouls. A small home foul count can push NbLf to zero or below, which
                        // FaireLF treats as no free throws.
                        while (this.Equipes[h].NbLf / 2 > this.Equipes[0].NbFaute)
                        {
                            this.Equipes[h].NbLf = this.Equipes[h].NbLf - q.Next(4, 8);
                        }
                        // Turnovers and steals mirror each other: away loses the ball 1 to 3 times
                        // more often than home steals it, and away steals 1 to 4 times fewer than
                        // home loses it, since Next(-4, 0) gives -4 to -1.
                        this.Equipes[h].NbBP = this.Equipes[0].NbInt + q.Next(1, 4);
                        this.Equipes[h].NbInt = this.Equipes[0].NbBP + q.Next(-4, 0);
                        this.Equipes[h].NbContre = TrouverNbContre(typejeu, q);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver les stats préliminaires", e);
            }
        }

        /// <summary>
        /// On calcule le nombre de points par équipes
        /// </summary>
        private int ScoreFinalVainc(int typejeu)
        {
            // Returns 0 if an exception is logged.
            int Scorefinal = 0;
            try
            {
                // The second table is used when competitionid is the NBA id, or when it is 0 and
                // both teams' ChampionnatId is the NBA id; every other case uses the lower first
                // table.
                if (competitionid != Championnats_CONSTANTES.ID_NBA && (competitionid != 0 || this.Equipes[0].ObjetEquipe.ChampionnatId != Championnats_CONSTANTES.ID_NBA || this.Equipes[1].ObjetEquipe.ChampionnatId != Championnats_CONSTANTES.ID_NBA))
                {
                    // Each TypeJeu sets a base draw plus an adjustment. Because Next excludes its
                    // upper bound, TypeJeu 0 gives 67 to 74 plus -1 to 5, so 66 to 79. Any value
                    // outside 0 to 4 takes the last branch: 77 to 89 plus -4 to 7.
                    if (typejeu == 0)
                    {
                        Scorefinal = q.Next(67, 75);
                        Scorefinal = Scorefinal + q.Next(-1, 6);
                    }
                    else if (typejeu == 1)
                    {
                        Scorefinal = q.Next(69, 77);
                        Scorefinal = Scorefinal + q.Next(-3, 7);
                    }
                    else if (typejeu == 2)
                    {
                        Scorefinal = q.Next(70, 80);
                        Scorefinal = Scorefinal + q.Next(-3, 7);
                    }
                    else if (typejeu == 3)
                    {
                        Scorefinal = q.Next(71, 80);
                        Scorefinal = Scorefinal + q.Next(-3, 7);
                    }
                    else if (typejeu == 4)
                    {
                        Scorefinal = q.Next(75, 89);
                        Scorefinal = Scorefinal + q.Next(-4, 8);
                    }
                    else
                    {
                        Scorefinal = q.Next(77, 90);
                        Scorefinal = Scorefinal + q.Next(-4, 8);

                    }


                }
                else
                {
                    // NBA ranges run from 85 to 107 for TypeJeu 0 up to 105 to 126 for the last
                    // branch, each plus -3 to 3.
                    if (typejeu == 0)
                    {
                        Scorefinal = q.Next(85, 108);
                        Scorefinal = Scorefinal + q.Next(-3, 4);
                    }
                    else if (typejeu == 1)
                    {
                        Scorefinal = q.Next(90, 110);
                        Scorefinal = Scorefinal + q.Next(-3, 4);
                    }
                    else if (typejeu == 2)
                    {
                        Scorefinal = q.Next(95, 115);
                        Scorefinal = Scorefinal + q.Next(-3, 4);
                    }
                    else if (typejeu == 3)
                    {
                        Scorefinal = q.Next(97, 120);
                        Scorefinal = Scorefinal + q.Next(-3, 4);
                    }
                    else if (typejeu == 4)
                    {
                        Scorefinal = q.Next(101, 125);
                        Scorefinal = Scorefinal + q.Next(-3, 4);
                    }
                    else
                    {
                        Scorefinal = q.Next(105, 127);
                        Scorefinal = Scorefinal + q.Next(-3, 4);

                    }
                }


            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le score final", e);
            }
            return Scorefinal;
        }

        /// <summary>
        /// Derives the loser's score as the winner's minus a margin that grows with the Moyennej
        /// gap between ranggagnant and rangperdant. In the widest case it also raises the winner's
        /// score and stores it directly in ScoreHome or ScoreAway, so the caller must have assigned
        /// the winner's score already. Returns 0 if an exception is logged.
        /// </summary>
        private int ScoreFinalPerdant(int scoregagnant, int ranggagnant, int rangperdant)
        {
            int Scorefinal = 0;
            try
            {
                if (competitionid != Championnats_CONSTANTES.ID_NBA && (competitionid != 0 || this.Equipes[0].ObjetEquipe.ChampionnatId != Championnats_CONSTANTES.ID_NBA || this.Equipes[1].ObjetEquipe.ChampionnatId != Championnats_CONSTANTES.ID_NBA))
                {
                    // taille = (100 + ecart * 15..29) / 100 is rounded up and multiplied by 5, so
                    // the margin moves in steps of 5. Example: ecart 2 with a draw of 20 gives
                    // 1.4, ceiling 2, margin 10; an ecart of 0 gives exactly 1 and a margin of 5.
                    double ecart = this.Equipes[ranggagnant].Moyennej - this.Equipes[rangperdant].Moyennej;
                    double taille = 100 + ecart * q.Next(15, 30);
                    taille = taille / 100;
                    int marge = 5 * Convert.ToInt32(Math.Ceiling(taille));
                    // A winner with a lower or equal average can make taille zero or negative. For
                    // example, ecart -10 with a draw of 20 gives 0, and the margin becomes a
                    // one-point win.
                    if (marge <= 0)
                    {
                        marge = 1;
                    }
                    else if (marge < 10)
                    {
                        marge = marge + q.Next(0, 10);
                    }
                    else if (marge <= 20)
                    {
                        marge = marge + q.Next(-2, 5);
                    }
                    else if (marge > 20)
                    {
                        marge = q.Next(16, 25);
                        scoregagnant = scoregagnant + q.Next(5, 10);
                        if (ranggagnant == 0)
                        {
                            ScoreHome = scoregagnant;
                        }
                        else
                        {
                            ScoreAway = scoregagnant;
                        }
                    }
                    else if (marge > 30)
                    {
                        marge = q.Next(25, 36);
                        scoregagnant = scoregagnant + q.Next(8, 13);
                        if (ranggagnant == 0)
                        {
                            ScoreHome = scoregagnant;
                        }
                        else
                        {
                            ScoreAway = scoregagnant;
                        }
                    }
                    // Every branch leaves the margin at 1 or more, so the loser always ends
                    // strictly below the winner.
                    Scorefinal = scoregagnant - marge;
                }
                else
                {
                    // Same scheme with a 15 to 44 draw and steps of 6. Example: ecart 2 with a
                    // draw of 30 gives 1.6, ceiling 2, margin 12, which then moves by -2 to 4.
                    double ecart = this.Equipes[ranggagnant].Moyennej - this.Equipes[rangperdant].Moyennej;
                    double taille = 100 + ecart * q.Next(15, 45);
                    taille = taille / 100;
                    int marge = 6 * Convert.ToInt32(Math.Ceiling(taille));
                    if (marge <= 0)
                    {
                        marge = 1;
                    }
                    else if (marge < 10)
                    {
                        marge = marge + q.Next(0, 10);
                    }
                    else if (marge <= 20)
                    {
                        marge = marge + q.Next(-2, 5);
                    }
                    else if (marge > 20)
                    {
                        marge = q.Next(16, 25);
                        scoregagnant = scoregagnant + q.Next(5, 10);
                        if (ranggagnant == 0)
                        {
                            ScoreHome = scoregagnant;
                        }
                        else
                        {
                            ScoreAway = scoregagnant;
                        }
                    }
                    else if (marge > 30)
                    {
                        marge = q.Next(25, 36);
                        scoregagnant = scoregagnant + q.Next(8, 13);
                        if (ranggagnant == 0)
                        {
                            ScoreHome = scoregagnant;
                        }
                        else
                        {
                            ScoreAway = scoregagnant;
                        }
                    }
                    Scorefinal = scoregagnant - marge;
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour le score final du perdant", e);
            }
            return Scorefinal;
        }

        /// <summary>
        /// Sets each player's Stats.Minute in milliseconds so that the team total ends at exactly
        /// minmin minutes, five players times the game length.
        /// </summary>
        private void FaireTempsdeJeu()
        {
            try
            {
                // With the defaults, a starter of team-average level gets about 20 * 1.4 = 28
                // minutes, a game lasts 40 minutes and the team shares 200 minutes. The NBA case
                // uses 26, 48 and 240; it applies when competitionid is the NBA id in a non-cup
                // game, or when it is 0 and both teams are NBA.
                int dureetitu = 20;
                int maxmin = 40;
                int minmin = 200;

                if (competitionid == Championnats_CONSTANTES.ID_NBA && coupe == 0 || competitionid == 0 && this.Equipes[0].ObjetEquipe.ChampionnatId == Championnats_CONSTANTES.ID_NBA && this.Equipes[1].ObjetEquipe.ChampionnatId == Championnats_CONSTANTES.ID_NBA)
                {
                    dureetitu = 26;
                    minmin = 240;
                    maxmin = 48;
                }

                for (int h = 0; h <= 1; h++)
                {
                    int j = 0;
                    int maxtime = maxmin * 60000;
                    int mintime = minmin * 60000;
                    if (this.Equipes[h].NbJoueur == 5)
                    {
                        this.Equipes[h].Joueurs[0].Stats.Minute = maxtime;
                        this.Equipes[h].Joueurs[1].Stats.Minute = maxtime;
                        this.Equipes[h].Joueurs[2].Stats.Minute = maxtime;
                        this.Equipes[h].Joueurs[3].Stats.Minute = maxtime;
                        this.Equipes[h].Joueurs[4].Stats.Minute = maxtime;
                    }
                    while (j < this.Equipes[h].NbJoueur)
                    {
                        // Starters get a factor of 1.4 and bench players 0.6. A player whose
                        // Moyenne exceeds the team's Moyennej by more than EcartMoyen gets a
                        // further 10% to 25%.
                        double cplusformule = 1;
                        if (j < 5)
                        {
                            cplusformule = 1.4;
                        }
                        else
                        {
                            cplusformule = 0.6;
                        }
                        double ecart = this.Equipes[h].Joueurs[j].ObjetJoueur.Moyenne - this.Equipes[h].Moyennej;
                        if (ecart > this.Equipes[h].EcartMoyen)
                        {
                            cplusformule = cplusformule * (100 + q.Next(10, 26)) / 100;
                        }
                        // Minutes scale with the player's Moyenne relative to the team's. Example:
                        // a starter with Moyenne 66 in a team at 60 gives 1.1 * 1.4 = 1.54, times
                        // 20 = 30.8 minutes, stored as 1,848,000 ms before VerifierMinute clamps
                        // it.
                        double tps = (this.Equipes[h].Joueurs[j].ObjetJoueur.Moyenne / this.Equipes[h].Moyennej);
                        tps = tps * cplusformule;
                        double temps = dureetitu * tps;
                        double z = Math.Round(temps, 2);
                        this.Equipes[h].Joueurs[j].Stats.Minute = Convert.ToInt32(Math.Round((z * 60000), 0));
                        this.VerifierMinute(h, maxtime, j, q);
                        // After each player's value is set, the whole team is pushed to exactly
                        // mintime by adding or removing time on random players. Players after j
                        // can receive time here that is replaced on their own turn, so the total
                        // is final only after the last player's pass.
                        while (CompterMinute(h) != mintime)
                        {
                            int valeursec = CompterMinute(h);
                            int ajout = mintime - valeursec;
                            // Over the target, a random player loses the whole excess when it is
                            // under 80,000 ms, otherwise 80,000 ms. This happens only if the
                            // player keeps at least 20,000 ms; if not, the pick is skipped and the
                            // loop draws again.
                            if (valeursec > mintime)
                            {
                                int alea = this.q.Next(0, this.Equipes[h].NbJoueur);
                                if (ajout > -80000)
                                {
                                    if (this.Equipes[h].Joueurs[alea].Stats.Minute + ajout >= 20000)
                                    {
                                        this.Equipes[h].Joueurs[alea].Stats.Minute = this.Equipes[h].Joueurs[alea].Stats.Minute + ajout;
                                    }

                                }
                                else
                                {
                                    if ((this.Equipes[h].Joueurs[alea].Stats.Minute - 80000) >= 20000)
                                    {
                                        this.Equipes[h].Joueurs[alea].Stats.Minute = this.Equipes[h].Joueurs[alea].Stats.Minute - 80000;

                                    }
                                }

                            }
                            else if (valeursec < mintime)
                            {
                                // Under the target, a deficit under 150,000 ms goes to one player,
                                // with up to 50 picks tried to find one who stays within maxtime.
                                // Larger deficits are filled 150,000 ms at a time, on a player who
                                // has that much room. Capping at maxtime leaves the rest for the
                                // next pass.
                                int alea = this.q.Next(0, this.Equipes[h].NbJoueur);
                                if (ajout < 150000)
                                {
                                    int essai = 0;
                                    while (this.Equipes[h].Joueurs[alea].Stats.Minute + ajout > maxtime && essai < 50)
                                    {
                                        alea = this.q.Next(0, this.Equipes[h].NbJoueur);
                                        essai++;
                                    }
                                    this.Equipes[h].Joueurs[alea].Stats.Minute = this.Equipes[h].Joueurs[alea].Stats.Minute + ajout;
                                    if (this.Equipes[h].Joueurs[alea].Stats.Minute > maxtime)
                                    {
                                        this.Equipes[h].Joueurs[alea].Stats.Minute = maxtime;
                                    }
                                }
                                else
                                {
                                    while (this.Equipes[h].Joueurs[alea].Stats.Minute + 150000 > maxtime)
                                    {
                                        alea = this.q.Next(0, this.Equipes[h].NbJoueur);
                                    }
                                    this.Equipes[h].Joueurs[alea].Stats.Minute = this.Equipes[h].Joueurs[alea].Stats.Minute + 150000;
                                    if (this.Equipes[h].Joueurs[alea].Stats.Minute > maxtime)
                                    {
                                        this.Equipes[h].Joueurs[alea].Stats.Minute = maxtime;
                                    }
                                }


                            }
                        }

                        j++;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour gérer le temps de jeu des joueurs", e);
            }
        }

        /// <summary>
        /// Hands out NbBP turnovers one at a time to players picked from Proba by time played; a
        /// zero or negative NbBP gives none.
        /// </summary>
        private void FaireBP(int h, ArrayList Proba)
        {
            try
            {
                int i = 0;
                Statistiques sbp = new Statistiques { BallePerdue = 1 };
                while (i < this.Equipes[h].NbBP)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    this.AjouterStatistiques(sbp, h, (int)Proba[alea], true);
                    i++;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les BP", e);
            }
        }

        /// <summary>
        /// A pick is accepted only on a one-in-three draw and only if the player has fewer than
        /// FauteMax fouls. Fifty rejected picks end the loop, so fewer than NbFaute fouls can be
        /// handed out. NbFaute is then replaced by the team's Stats._Faute, so FaireResteFp and the
        /// opponent read the count actually given.
        /// </summary>
        private void FaireFaute(int h, ArrayList Proba)
        {
            try
            {
                int i = 0;
                Statistiques sfte = new Statistiques { Faute = 1 };
                int argh = 50;
                int argh2 = 0;
                while (i < this.Equipes[h].NbFaute && argh2 < argh)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    int ind = Equipes[h].Joueurs[(int)Proba[alea]].Stats.Faute;
                    if (ind < FauteMax && q.Next(0, 3) == 1)
                    {
                        this.AjouterStatistiques(sfte, h, (int)Proba[alea], true);
                        i = i + 1;
                    }
                    else
                    {
                        argh2++;
                    }
                }
                Equipes[h].NbFaute = Equipes[h].Stats._Faute;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les Fautes", e);
            }
        }

        /// <summary>
        /// Keeps picking until NbInt steals are credited, with no cap on tries. Because the checks
        /// are or-ed left to right, a player with InterceptionMatch above 15 gets four chances per
        /// pick: 1/2, then 3/5, then 2/5, then the 2/7 fallback. A player at 10 or below gets only
        /// the 2/7 fallback.
        /// </summary>
        private void FaireInt(int h, ArrayList Proba)
        {
            try
            {
                int i = 0;
                Statistiques sint = new Statistiques { Interception = 1 };
                while (i < this.Equipes[h].NbInt)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    int difference = this.Equipes[h].Joueurs[(int)Proba[alea]].ObjetJoueur.Attributs.InterceptionMatch;
                    if ((difference > 15 && q.Next(0, 2) == 0) || (difference > 13 && q.Next(0, 5) <= 2) || (difference > 10 && q.Next(0, 5) <= 1) || (q.Next(0, 7) <= 1))
                    {
                        this.AjouterStatistiques(sint, h, (int)Proba[alea], true);
                        i = i + 1;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les interceptions", e);
            }
        }

        /// <summary>
        /// ContreMatch above 15 always passes. Above 13 a pick passes with 2/3, then 2/5, then the
        /// 2/7 fallback; above 10 with 2/5, then 2/7; others with 2/7 only. As with steals, the
        /// number of tries is not capped.
        /// </summary>
        private void FaireContre(int h, ArrayList Proba)
        {
            try
            {
                int i = 0;
                Statistiques scon = new Statistiques { Contre = 1 };
                while (i < this.Equipes[h].NbContre)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    int difference = this.Equipes[h].Joueurs[(int)Proba[alea]].ObjetJoueur.Attributs.ContreMatch;
                    if (difference > 15 || (difference > 13 && q.Next(0, 3) <= 1) || (difference > 10 && q.Next(0, 5) <= 1) || q.Next(0, 7) <= 1)
                    {
                        this.AjouterStatistiques(scon, h, (int)Proba[alea], true);
                        i = i + 1;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les contres", e);
            }
        }

        /// <summary>
        /// Each pass credits a drawn foul to a picked player, then gives either a two-shot trip (7
        /// chances in 9) or an and-one basket plus one free throw. The counter i counts free throw
        /// attempts, so a two-shot trip started at NbLf - 1 ends one above NbLf. Made free throws
        /// and and-one baskets add to team Points, which FairePoints later counts toward the score.
        /// </summary>
        private void FaireLF(int h, ArrayList Proba)
        {
            try
            {
                int i = 0;
                Statistiques sfp = new Statistiques { FauteProvoquee = 1 };
                Statistiques slf = new Statistiques { LfReussi = 1, LfTente = 1, Points = 1 };
                Statistiques slf2 = new Statistiques { LfReussi = 0, LfTente = 1 };
                while (i < this.Equipes[h].NbLf)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    this.AjouterStatistiques(sfp, h, (int)Proba[alea], true);

                    int argh2 = q.Next(0, 9);
                    if (argh2 < 7)
                    {
                        for (int e = 1; e <= 2; e++)
                        {
                            // Success test: diff = LFMatch / 10 * 100 - 100 + 0..29. A negative
                            // diff gives coef 0.85, otherwise coef is 1 + diff / 100, and the shot
                            // is made when coef * 9..14 plus -2..3 exceeds 10.97. Example: LFMatch
                            // 20 gives diff 100 to 129 and coef of at least 2, so even the lowest
                            // roll, 2 * 9 - 2 = 16, is made.
                            double diff = this.Equipes[h].Joueurs[(int)Proba[alea]].ObjetJoueur.Attributs.LFMatch / 10;
                            diff = diff * 100;
                            diff = diff - 100 + q.Next(0, 30);
                            double coef = 1;
                            if (diff < 0)
                            {
                                coef = 0.85;
                            }
                            else
                            {
                                coef = 1 + diff / 100;
                            }
                            double tire = coef * q.Next(9, 15) + q.Next(-2, 4);
                            if (tire > 10.97)
                            {
                                this.AjouterStatistiques(slf, h, (int)Proba[alea], true);
                                i++;
                            }
                            else
                            {

                                this.AjouterStatistiques(slf2, h, (int)Proba[alea], true);
                                i++;
                            }
                        }
                    }
                    else
                    {
                        // In 18 of 20 and-ones the basket is a plain two. In the other 2 it is
                        // also counted as a made three-point attempt, while still adding 2 points.
                        int alea2 = q.Next(0, 20);
                        if (alea2 < 18)
                        {
                            Statistiques sfo = new Statistiques { Points = 2, TirReussi = 1, TirTente = 1 };
                            this.AjouterStatistiques(sfo, h, (int)Proba[alea], true);
                        }
                        else
                        {
                            Statistiques sfo = new Statistiques { Points = 2, TirReussi = 1, TirTente = 1, TroisPtsReussi = 1, TroisPtsTente = 1 };
                            this.AjouterStatistiques(sfo, h, (int)Proba[alea], true);
                        }

                        double diff = this.Equipes[h].Joueurs[(int)Proba[alea]].ObjetJoueur.Attributs.LFMatch / 10;
                        diff = diff * 100;
                        diff = diff - 100 + q.Next(0, 30);
                        double coef = 1;
                        if (diff < 0)
                        {
                            coef = 0.85;
                        }
                        else
                        {
                            coef = 1 + diff / 100;
                        }
                        double tire = coef * q.Next(9, 15) + q.Next(-2, 4);
                        // Same free throw test as the two-shot trip, with a threshold of 11
                        // instead of 10.97.
                        if (tire > 11)
                        {
                            this.AjouterStatistiques(slf, h, (int)Proba[alea], true);
                            i++;
                        }
                        else
                        {
                            this.AjouterStatistiques(slf2, h, (int)Proba[alea], true);
                            i++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les LF", e);
            }
        }

        private void FaireResteFp(int h, ArrayList Proba)
        {
            try
            {
                // i starts from the fouls drawn on free-throw trips. Further drawn fouls are added
                // up to the opponent's NbFaute.
                int i = this.Equipes[h].Stats._FauteProvoquee;
                int nb = 0;
                // The opponent's NbFaute sets the target. For the home side this is still the away
                // side's drawn value; for the away side it is the home fouls already recorded by
                // FaireFaute. If free throw trips have already reached it, nothing is added.
                if (h == 0)
                {
                    nb = this.Equipes[1].NbFaute;
                }
                else
                {
                    nb = this.Equipes[0].NbFaute;
                }
                Statistiques sfp = new Statistiques { FauteProvoquee = 1 };
                while (i < nb)
                {
                    int alea = this.q.Next(0, Proba.Count);
                    this.AjouterStatistiques(sfp, h, (int)Proba[alea], true);
                    i++;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire le reste des fautes provoquées", e);
            }
        }

        /// <summary>
        /// Builds three weighted pick lists, then adds made baskets for team h until its
        /// Stats.Points reaches ScoreHome or ScoreAway, giving each basket a chance of an assist.
        /// It finishes by handing the missed shots and rebounds to FaireRebond.
        /// </summary>
        private void FairePoints(int h, ArrayList Proba)
        {
            int posejoueur = 0;
            try
            {
                ArrayList ProbaRebondDef = new ArrayList();
                ArrayList ProbaRebondOff = new ArrayList();
                ArrayList ProbaPD = new ArrayList();
                int points = 0;
                int h2 = 0;
                if (h == 0)
                {
                    points = this.ScoreHome;
                    h2 = 1;
                }
                else
                {
                    points = this.ScoreAway;
                    h2 = 0;
                }
                int i2 = 0;
                double temps = this.QTTime * 4 * 60000;
                try
                {
                    try
                    {
                        // Defensive rebound list for team h: weight = cplus * RebondDefMatch / 5 *
                        // floor(percent played). cplus is 1.6 for starters, then times 0.8 for a
                        // guard, 2.7 for a pivot or 2 for an interior player at aptitude 80 or
                        // more, with the first matching aptitude winning.
                        while (i2 < this.Equipes[h].NbJoueur)
                        {
                            double cplus = 1;
                            if (i2 < 5)
                            {
                                cplus = 1.6;
                            }
                            if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80 || this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80)
                            {
                                cplus = cplus * 0.8;
                            }
                            else if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                            {
                                cplus = cplus * 2.7;
                            }
                            else if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80)
                            {
                                cplus = cplus * 2;
                            }
                            double calc = cplus * this.Equipes[h].Joueurs[i2].ObjetJoueur.Attributs.RebondDefMatch / 5;
                            double temp = this.Equipes[h].Joueurs[i2].Stats.Minute;
                            double tps = temp / temps;
                            tps = tps * 100;
                            double tpsdj = Math.Floor(tps);
                            int nb = Convert.ToInt32(Math.Round(calc * tpsdj, 0));
                            for (int tirage = 0; tirage < nb; tirage++)
                            {
                                ProbaRebondDef.Add(i2);
                            }
                            i2++;
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour les générer les probas rebond def", e);
                    }
                    i2 = 0;
                    try
                    {
                        // Offensive rebound list built from the other team h2, because FaireRebond
                        // credits offensive rebounds on team h's misses to h2. cplus is 1.4 for
                        // starters, then times 0.95 for a guard, 1.3 for an ailier, 3 for a pivot
                        // or 2 for an interior player.
                        while (i2 < this.Equipes[h2].NbJoueur)
                        {
                            double cplus = 1;
                            if (i2 < 5)
                            {
                                cplus = 1.4;
                            }
                            if (this.Equipes[h2].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80 || this.Equipes[h2].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80)
                            {
                                cplus = cplus * 0.95;
                            }
                            else if (this.Equipes[h2].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80)
                            {
                                cplus = cplus * 1.3;

                            }
                            else if (this.Equipes[h2].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                            {
                                cplus = cplus * 3;
                            }
                            else if (this.Equipes[h2].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80)
                            {
                                cplus = cplus * 2;
                            }
                            double calc = cplus * this.Equipes[h2].Joueurs[i2].ObjetJoueur.Attributs.RebondOffMatch / 5;
                            double temp = this.Equipes[h2].Joueurs[i2].Stats.Minute;
                            double tps = temp / temps;
                            tps = tps * 100;
                            double tpsdj = Math.Floor(tps);
                            int nb = Convert.ToInt32(Math.Round(calc * tpsdj, 0));
                            for (int tirage = 0; tirage < nb; tirage++)
                            {
                                ProbaRebondOff.Add(i2);
                            }
                            i2++;
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour les générer les probas rebond off", e);
                    }
                    i2 = 0;
                    try
                    {
                        // Assist list for team h: base 1.2, or 1.4 for starters, times 4 for a
                        // meneur, 2 for an arriere or 0.8 for a pivot, then multiplied by
                        // PasseMatch / 7 and CollectifMatch / 7. Example: a starting meneur with
                        // both attributes at 14 who played 75% gives 1.4 * 4 * 2 * 2 * 75 = 1,680
                        // entries.
                        while (i2 < this.Equipes[h].NbJoueur)
                        {
                            double cplus = 1.2;
                            if (i2 < 5)
                            {
                                cplus = 1.4;
                            }
                            if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80)
                            {
                                cplus = cplus * 4;
                            }
                            else if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80)
                            {
                                cplus = cplus * 2;
                            }
                            else if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                            {
                                cplus = cplus * 0.8;

                            }
                            else if (this.Equipes[h].Joueurs[i2].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80)
                            {
                                cplus = cplus * 1;
                            }
                            double calc = cplus * this.Equipes[h].Joueurs[i2].ObjetJoueur.Attributs.PasseMatch / 7;
                            calc = calc * this.Equipes[h].Joueurs[i2].ObjetJoueur.Attributs.CollectifMatch / 7;
                            double temp = this.Equipes[h].Joueurs[i2].Stats.Minute;
                            double tps = temp / temps;
                            tps = tps * 100;

                            double tpsdj = Math.Floor(tps);
                            int nb = Convert.ToInt32(Math.Round(calc * tpsdj, 0));
                            for (int tirage = 0; tirage < nb; tirage++)
                            {
                                ProbaPD.Add(i2);
                            }
                            i2++;
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour les générer les probas PD", e);
                    }
                }
                catch (Exception e)
                {
                    Monitoring.Exception("Probleme pour générer les probas rebonds", e);
                }


                // Any list left empty, for instance when every weight rounds to zero, is replaced
                // by a fixed spread over indices 0 to 4.
                ProbaRebondOff = VerifierProbas(h, ProbaRebondOff);
                ProbaRebondDef = VerifierProbas(h, ProbaRebondDef);
                ProbaPD = VerifierProbasPD(h, ProbaPD);

                // Free throws and and-ones already count toward Points, so this loop fills only
                // the rest. A remaining 4, 3 or 2 is closed with a 2, a 3 and a 2. A remaining 1,
                // or any gap above 4, draws a 2 or a 3 from the shooter's profile, so with 1 left
                // the loop still adds 2 or 3.
                while (this.Equipes[h].Stats.Points < points)
                {

                    int alea = this.q.Next(0, Proba.Count);
                    int alea2 = (int)Proba[alea];
                    if (points - this.Equipes[h].Stats.Points == 4)
                    {
                        Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1, TroisPtsTente = 0, TroisPtsReussi = 0 };
                        this.AjouterStatistiques(spt, h, alea2, true);
                    }
                    else if (points - this.Equipes[h].Stats.Points == 3)
                    {

                        Statistiques spt = new Statistiques { Points = 3, TirTente = 1, TirReussi = 1, TroisPtsTente = 1, TroisPtsReussi = 1 };
                        this.AjouterStatistiques(spt, h, alea2, true);

                    }
                    else if (points - this.Equipes[h].Stats.Points == 2)
                    {

                        Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1 };
                        this.AjouterStatistiques(spt, h, alea2, true);
                    }
                    else
                    {

                        // Chance of a three by shooter profile: an inside threat (TirInterieur,
                        // Penetration or DeuxPts above 10) who also has TroisPts above 10 makes a
                        // three 4 times in 12, inside only 2 in 11, threes only 6 in 15, and
                        // neither 2 in 12.
                        if ((this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.TirInterieurMatch > 10 || this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.PenetrationMatch > 10 || this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.DeuxPtsMatch > 10) && this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.TroisPtsMatch > 10)
                        {
                            int accroche = this.q.Next(0, 12);
                            if (accroche <= 3)
                            {
                                Statistiques spt = new Statistiques { Points = 3, TirTente = 1, TirReussi = 1, TroisPtsTente = 1, TroisPtsReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                            else
                            {

                                Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                        }
                        else if (this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.TirInterieurMatch > 10 || this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.PenetrationMatch > 10 || this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.DeuxPtsMatch > 10)
                        {
                            int accroche = this.q.Next(0, 11);
                            if (accroche <= 1)
                            {
                                Statistiques spt = new Statistiques { Points = 3, TirTente = 1, TirReussi = 1, TroisPtsTente = 1, TroisPtsReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);

                            }
                            else
                            {

                                Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                        }
                        else if (this.Equipes[h].Joueurs[alea2].ObjetJoueur.Attributs.TroisPtsMatch > 10)
                        {
                            int accroche = this.q.Next(0, 15);
                            if (accroche <= 5)
                            {
                                Statistiques spt = new Statistiques { Points = 3, TirTente = 1, TirReussi = 1, TroisPtsTente = 1, TroisPtsReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                            else
                            {
                                Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                        }
                        else
                        {
                            int accroche = this.q.Next(0, 12);
                            if (accroche <= 1)
                            {
                                Statistiques spt = new Statistiques { Points = 3, TirTente = 1, TirReussi = 1, TroisPtsTente = 1, TroisPtsReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                            else
                            {
                                Statistiques spt = new Statistiques { Points = 2, TirTente = 1, TirReussi = 1 };
                                this.AjouterStatistiques(spt, h, alea2, true);
                            }
                        }
                    }


                    try
                    {
                        // An assist is added 3 times in 5. The passer comes from ProbaPD and is
                        // redrawn up to 15 times while it matches the scorer; if all 15 redraws
                        // match, no assist is given.
                        int pourcentagepd = q.Next(0, 5);
                        if (pourcentagepd <= 2)
                        {


                            posejoueur = this.q.Next(0, ProbaPD.Count);
                            int jusqu = 0;
                            while ((int)ProbaPD[posejoueur] == alea2 && jusqu < 15)
                            {
                                posejoueur = this.q.Next(0, ProbaPD.Count);
                                jusqu++;
                            }
                            if (jusqu < 15)
                            {
                                Statistiques spd = new Statistiques { PasseDecisive = 1 };
                                this.AjouterStatistiques(spd, h, (int)ProbaPD[posejoueur], true);
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        // After logging, the catch repeats the same assist pick once more.
                        Monitoring.Exception("Probleme pour mettre la PD", e);

                        posejoueur = this.q.Next(0, ProbaPD.Count);
                        int jusqu = 0;
                        while ((int)ProbaPD[posejoueur] == alea2 && jusqu < 15)
                        {
                            posejoueur = this.q.Next(0, ProbaPD.Count);
                            jusqu++;
                        }
                        if (jusqu < 15)
                        {
                            Statistiques spd = new Statistiques { PasseDecisive = 1 };
                            this.AjouterStatistiques(spd, h, (int)ProbaPD[posejoueur], true);
                        }
                    }
                }
                // Runs after all made baskets, because the number of misses is derived from them.
                this.FaireRebond(h, Proba, ProbaRebondDef, ProbaRebondOff);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les tirs !", e);
            }
        }

        /// <summary>
        /// Fallback for an empty rebound list: index 0 once, 1 twice, 2 three times, 3 seven times
        /// and 4 eleven times, so the players at indices 3 and 4 take most rebounds.
        /// </summary>
        private ArrayList VerifierProbas(int h, ArrayList ProbaRebond)
        {
            if (ProbaRebond.Count == 0)
            {
                ProbaRebond.Add(0);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(2);
                ProbaRebond.Add(2);
                ProbaRebond.Add(2);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
            }
            return ProbaRebond;
        }

        /// <summary>
        /// Fallback for an empty assist list: index 0 twelve times, 1 seven times, 2 four times, 3
        /// three times and 4 twice, so the player at index 0 gets most assists.
        /// </summary>
        private ArrayList VerifierProbasPD(int h, ArrayList ProbaRebond)
        {
            if (ProbaRebond.Count == 0)
            {
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(0);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(1);
                ProbaRebond.Add(2);
                ProbaRebond.Add(2);
                ProbaRebond.Add(2);
                ProbaRebond.Add(2);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(3);
                ProbaRebond.Add(4);
                ProbaRebond.Add(4);
            }
            return ProbaRebond;
        }

        /// <summary>
        /// Adds missed shots for team h until its attempts reach a target derived from the made
        /// shots, and follows each miss with one rebound.
        /// </summary>
        private void FaireRebond(int h, ArrayList Proba, ArrayList ProbaRebondDef, ArrayList ProbaRebondOff)
        {
            int posejoueur = 0;
            int rand = 0;
            int i = 0;
            int h2 = 0;
            try
            {
                if (h == 0)
                {
                    h2 = 1;
                }
                else
                {
                    h2 = 0;
                }
                // The target is about twice the made shots, plus -7..6, -1..2 and -2..4, so -10 to
                // 12 in all; NBA matches add a further 11 to 15. Example: 30 made shots and a net
                // draw of 0 give a minimum of 60 attempts, so 30 misses.
                int tpts = this.Equipes[h].Stats._TirTente;
                int alea = this.q.Next(-7, 7);
                int alea2 = q.Next(-1, 3);
                int alea3 = q.Next(-2, 5);

                int minimum = tpts * 2 + alea + alea2 + alea3;
                if (competitionid == Championnats_CONSTANTES.ID_NBA || (competitionid == 0 && this.Equipes[0].ObjetEquipe.ChampionnatId == Championnats_CONSTANTES.ID_NBA && this.Equipes[1].ObjetEquipe.ChampionnatId == Championnats_CONSTANTES.ID_NBA))
                {
                    int alea178 = q.Next(11, 16);
                    minimum = minimum + alea178;
                }
                // Caps the team's three-point attempts, made ones included, at 14 to 32; once the
                // cap is reached, every further miss is a two.
                int trioTent = q.Next(14, 33);
                while (this.Equipes[h].Stats._TirTente < minimum )
                {
                    // Each miss goes to a shooter picked from Proba, the same time-weighted list
                    // used for made shots.
                    rand = this.q.Next(0, Proba.Count);
                    try
                    {
                        i = (int)Proba[rand];
                        // Share of misses taken from three by profile: inside and three 4 in 11,
                        // inside only 3 in 11, three only 6 in 14, neither 2 in 11.
                        if ((this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.TirInterieurMatch > 10 || this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.PenetrationMatch > 10 || this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.DeuxPtsMatch > 10) && this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.TroisPtsMatch > 10)
                        {
                            int suite = q.Next(0, 11);
                            if (suite <= 3 && this.Equipes[h].Stats._TroisPtsTente < trioTent)
                            {
                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0, TroisPtsTente = 1, TroisPtsReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                            else
                            {

                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                        }
                        else if (this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.TirInterieurMatch > 10 || this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.PenetrationMatch > 10 || this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.DeuxPtsMatch > 10)
                        {
                            int suite = q.Next(0, 11);
                            if (suite <= 2 && this.Equipes[h].Stats._TroisPtsTente < trioTent)
                            {
                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0, TroisPtsTente = 1, TroisPtsReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);

                            }
                            else
                            {

                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                        }
                        else if (this.Equipes[h].Joueurs[i].ObjetJoueur.Attributs.TroisPtsMatch > 10)
                        {
                            int suite = q.Next(0, 14);
                            if (suite <= 5 && this.Equipes[h].Stats._TroisPtsTente < trioTent)
                            {
                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0, TroisPtsTente = 1, TroisPtsReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                            else
                            {

                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                        }
                        else
                        {
                            int suite = q.Next(0, 11);
                            if (suite <= 1 && this.Equipes[h].Stats._TroisPtsTente < trioTent)
                            {
                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0, TroisPtsTente = 1, TroisPtsReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                            else
                            {
                                Statistiques spt = new Statistiques { Points = 0, TirTente = 1, TirReussi = 0 };
                                this.AjouterStatistiques(spt, h, i, true);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour ajouter les tirs ratés", e);
                    }
                    // Each miss yields one rebound: 4 times in 17 an offensive rebound for the
                    // other team h2 from ProbaRebondOff, otherwise a defensive rebound for team h
                    // from ProbaRebondDef.
                    int alea6 = q.Next(0, 17);
                    if (alea6 <= 3)
                    {
                        try
                        {
                            posejoueur = this.q.Next(0, ProbaRebondOff.Count);
                            Statistiques srb = new Statistiques { RebondOff = 1 };
                            this.AjouterStatistiques(srb, h2, (int)ProbaRebondOff[posejoueur], true);
                        }
                        catch (Exception e)
                        {
                            Monitoring.Exception("Probleme pour le rebond off", e);
                        }
                    }
                    else
                    {
                        try
                        {
                            posejoueur = this.q.Next(0, ProbaRebondDef.Count);
                            Statistiques srb = new Statistiques { RebondDef = 1 };
                            this.AjouterStatistiques(srb, h, (int)ProbaRebondDef[posejoueur], true);
                        }
                        catch (Exception e)
                        {
                            Monitoring.Exception("Probleme pour le rebond def", e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire les Rebonds !", e);
            }
        }

        /// <summary>
        /// Adds one Statistiques delta to the player and, when stats_equipes is true, to the team.
        /// Every call in this class passes true, so the team Stats read back by FaireFaute,
        /// FairePoints and FaireRebond are fed by the same deltas. Delta objects such as sbp are
        /// reused across calls.
        /// </summary>
        private void AjouterStatistiques(Statistiques _stats, int rang_equipe, int rang_joueur, bool stats_equipes)
        {
            try
            {
                this.Equipes[rang_equipe].Joueurs[rang_joueur].AddStat(_stats);
                if (stats_equipes)
                    this.Equipes[rang_equipe].AddStat(_stats);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Team total of Stats.Minute in milliseconds. Returns 0 if an exception is logged, which
        /// the balancing loop in FaireTempsdeJeu then treats as a full deficit.
        /// </summary>
        private int CompterMinute(int h)
        {
            int total = 0;
            try
            {
                for (int i = 0; i < this.Equipes[h].NbJoueur; i++)
                {
                    total = total + this.Equipes[h].Joueurs[i].Stats.Minute;
                }
                return total;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour compter les minutes", e);
                return 0;
            }
        }

        /// <summary>
        /// Under 20,000 ms a player is set to 0 and so drops out of every pick list. Above max
        /// minus a random 80,000 to 199,999 ms, the value is replaced by max minus a fresh draw
        /// from that range. Example: max 2,400,000, value 2,350,000 and a draw of 100,000 give a
        /// threshold of 2,300,000; a second draw of 150,000 sets 2,250,000.
        /// </summary>
        private void VerifierMinute(int h, int max, int i, Random q)
        {
            try
            {
                if (this.Equipes[h].Joueurs[i].Stats.Minute < 20000)
                {
                    this.Equipes[h].Joueurs[i].Stats.Minute = 0;
                }
                else if (this.Equipes[h].Joueurs[i].Stats.Minute > max - q.Next(80000, 200000))
                {
                    this.Equipes[h].Joueurs[i].Stats.Minute = max - q.Next(80000, 200000);
                }
                if (this.Equipes[h].Joueurs[i].Stats.Minute > max)
                {
                    this.Equipes[h].Joueurs[i].Stats.Minute = max - 80000;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pou verifier les minutes", e);
            }
        }

        /// <summary>
        /// Fouls fall as TypeJeu rises: 0 gives 22 to 31 plus -3 to 3, so 19 to 34, down to 15 to
        /// 24 plus -3 to 3 for TypeJeu 4. Any other value leaves 0, because the switch has no
        /// default.
        /// </summary>
        private int TrouverNbFaute(int typejeu, Random q)
        {
            int Faute = 0;
            try
            {
                switch (typejeu)
                {
                    case 0:
                        Faute = q.Next(22, 32);
                        Faute = Faute + q.Next(-3, 4);
                        break;
                    case 1:
                        Faute = q.Next(20, 30);
                        Faute = Faute + q.Next(-3, 4);
                        break;
                    case 2:
                        Faute = q.Next(18, 28);
                        Faute = Faute + q.Next(-3, 4);
                        break;
                    case 3:
                        Faute = q.Next(16, 26);
                        Faute = Faute + q.Next(-3, 4);
                        break;
                    case 4:
                        Faute = q.Next(15, 25);
                        Faute = Faute + q.Next(-3, 4);
                        break;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme trouver Nb faute", e);
            }
            return Faute;
        }

        /// <summary>
        /// Free throws rise with TypeJeu: 12 to 19 for 0, up to 18 to 25 for 3 and 4, each plus -3
        /// to 3; other values give 0.
        /// </summary>
        private int TrouverNbLF(int typejeu, Random q)
        {
            int Flf = 0;
            try
            {
                switch (typejeu)
                {
                    case 0:
                        Flf = q.Next(12, 20);
                        Flf = Flf + q.Next(-3, 4);
                        break;

                    case 1:
                        Flf = q.Next(14, 22);
                        Flf = Flf + q.Next(-3, 4);
                        break;

                    case 2:
                        Flf = q.Next(16, 25);
                        Flf = Flf + q.Next(-3, 4);
                        break;

                    case 3:
                        Flf = q.Next(18, 26);
                        Flf = Flf + q.Next(-3, 4);
                        break;

                    case 4:
                        Flf = q.Next(18, 26);
                        Flf = Flf + q.Next(-3, 4);
                        break;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme trouver Nb faute", e);
            }
            return Flf;
        }

        /// <summary>
        /// Turnovers rise with TypeJeu: 8 to 12 for 0, up to 11 to 19 for 4, each plus -2 to 2;
        /// other values give 0.
        /// </summary>
        private int TrouverNbBP(int typejeu, Random q)
        {
            int Fbp = 0;
            try
            {
                switch (typejeu)
                {
                    case 0:
                        Fbp = q.Next(8, 13);
                        Fbp = Fbp + q.Next(-2, 3);
                        break;

                    case 1:
                        Fbp = q.Next(8, 15);
                        Fbp = Fbp + q.Next(-2, 3);
                        break;

                    case 2:
                        Fbp = q.Next(9, 16);
                        Fbp = Fbp + q.Next(-2, 3);
                        break;

                    case 3:
                        Fbp = q.Next(11, 17);
                        Fbp = Fbp + q.Next(-2, 3);

                        break;

                    case 4:
                        Fbp = q.Next(11, 20);
                        Fbp = Fbp + q.Next(-2, 3);
                        break;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme trouver Nb faute", e);
            }
            return Fbp;
        }

        /// <summary>
        /// Steals fall with TypeJeu: 7 to 11 for 0 and 1, 6 to 10 for 2, and 5 to 9 for 3 and 4,
        /// each plus -2 to 2; other values give 0.
        /// </summary>
        private int TrouverNbInt(int typejeu, Random q)
        {
            int Fint = 0;
            try
            {
                switch (typejeu)
                {
                    case 0:
                        Fint = q.Next(7, 12);
                        Fint = Fint + q.Next(-2, 3);
                        break;

                    case 1:
                        Fint = q.Next(7, 12);
                        Fint = Fint + q.Next(-2, 3);
                        break;

                    case 2:
                        Fint = q.Next(6, 11);
                        Fint = Fint + q.Next(-2, 3);
                        break;

                    case 3:
                        Fint = q.Next(5, 10);
                        Fint = Fint + q.Next(-2, 3);
                        break;

                    case 4:
                        Fint = q.Next(5, 10);
                        Fint = Fint + q.Next(-2, 3);
                        break;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme trouver Nb faute", e);
            }
            return Fint;
        }

        /// <summary>
        /// Blocks ignore TypeJeu: 3 to 5 plus -1 to 1, so 2 to 6.
        /// </summary>
        private int TrouverNbContre(int typejeu, Random q)
        {
            int Fcon = 0;
            try
            {
                Fcon = q.Next(3, 6);
                Fcon = Fcon + q.Next(-1, 2);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme trouver Nb faute", e);
            }
            return Fcon;
        }

        #endregion
    }
}
