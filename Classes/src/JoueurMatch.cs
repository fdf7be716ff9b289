/*
 * Holds one player's full record for a saved game, loads it from and writes it to the JoueurMatch
 * table of a SQL Server Compact database, and derives the player's average and value. An instance
 * is built from explicit values with id 0, from the current row of an IDataReader, or as a
 * field-by-field copy of another instance. Persist inserts the row when id is 0 and stores the
 * generated identity in id, or otherwise updates the row with that id, so later calls on the same
 * object update rather than insert. getMoyenne recomputes moyenne and joueur_valeur through
 * Calculint and CalculTaille, so it must run before Persist when those two columns should match
 * the current attributes.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Classes
{
	//Cette classe permet de sauvegarder un joueur pour une partie sauvegardée.
	[Serializable]
	public class JoueurMatch
	{
		/// <summary>
		/// Row key in the JoueurMatch table. 0 means the player has not been inserted yet: Persist
		/// uses that value to choose INSERT over UPDATE, then overwrites it with the identity the
		/// database generated.
		/// </summary>
		public int id;
		/// <summary>
		/// id_equipe and id_partie are stored as ordinary columns. The UPDATE rewrites both, so
		/// changing them on an already saved player moves its existing row instead of creating a
		/// new one.
		/// </summary>
		public int id_equipe;
		public int id_partie;
		public string joueur_nom;
		public string joueur_prenom;
		public int jour_naissance;
		public int mois_naissance;
		public int annee_naissance;
		public int age;
		public int nationalite;
		public int taille;
		public int nationalite_bis;
		public string lieu_naissance;
		public int poids;
		public int aptitude_meneur;
		public int aptitude_arriere;
		public int aptitude_ailier;
		public int aptitude_interieur;
		public int aptitude_pivot;
		/// <summary>
		/// main_droite and main_gauche are loaded, copied and saved, but they take no part in
		/// getMoyenne or Calculint.
		/// </summary>
		public int main_droite;
		public int main_gauche;
		public int attribut_3_points;
		public int attribut_2_ponts;
		public int attribut_lancer_franc;
		public int attribut_defense_int;
		public int attribut_defense_ext;
		public int attribut_interception;
		public int attribut_rebond_def;
		public int attribut_rebond_off;
		public int attribut_dribble;
		public int attribut_passe;
		public int attribut_penetration;
		public int attribut_contre;
		public int attribut_tir_interieur;
		public int attribut_collectif;
		public int attribut_sang_froid;
		public int attribut_placement;
		public int attribut_influence;
		public int attribut_vitesse;
		public int attribut_endurance;
		public int attribut_detente;
		public int attribut_puissance;
		/// <summary>
		/// The cache_ fields are left out of the 26-value average in getMoyenne, but they feed
		/// Calculint: cache_potentiel adds with weight 10 and cache_frequence_blessure subtracts
		/// with weight 10 in every position.
		/// </summary>
		public int cache_potentiel;
		public int cache_frequence_blessure;
		public int cache_motivation;
		public int attribut_experience;
		public int attribut_creation_shoot;
		public int attribut_cache_prise_decision;
		public int attribut_cache_regularite;
		public int attribut_explosivite;
		public int attribut_acc;
		public int mental;
		public int caractere_comportement;
		public int caractere_mental;
		public int type_joueur;
		public int caractere_jeu;
		/// <summary>
		/// moyenne and joueur_valeur start at 0 and are only recomputed by getMoyenne. The
		/// constructors keep whatever value they are given, read or copied.
		/// </summary>
		public double moyenne=0;
		public long joueur_valeur=0;

		//Constructeur d'un joueur avec les paramètres
		public JoueurMatch(int aid_equipe,int aid_partie, string nom, string prenom, int jnaissance,int mnaissance,int anaissance,
		                   int aage,int anat,int anat2,int ataille,string lnaissance,int apoids,
		                   int meneur,int arriere,int ailier,int interieur,int pivot,
		                   int droite, int gauche, int troisPts, int deuxpts, int lf, int dint, int dext, int interception, int rdef, int roff, int adribble, int apasse,int adrive, int acontre, int tirinterieur,
		                   int collectif, int sf, int placement, int influence, int vitesse, int endurance, int detente, int puissance, int potentiel, int frequence, int motivation, int experience, int creationshoot,
		                   int prisedec, int regularite, int explosivite,int acc,
		                   int carcmental, int comportement, int amental, int type, int jeu, double amoyenne, long valeur)
		{
			//Affectation de toutes les variables
			try
			{
				// id is set to 0 whatever the other arguments are, so the first Persist on this
				// object performs an INSERT.
				this.id_equipe=aid_equipe;
				this.id_partie=aid_partie;
				this.id=0;
				this.joueur_nom=nom;
				this.joueur_prenom=prenom;
				this.jour_naissance=jnaissance;
				this.mois_naissance=mnaissance;
				this.annee_naissance=anaissance;
				this.age=aage;
				this.nationalite=anat;
				this.taille=ataille;
				this.nationalite_bis=anat2;
				this.lieu_naissance=lnaissance;
				this.poids=apoids;
				this.aptitude_meneur=meneur;
				this.aptitude_arriere=arriere;
				this.aptitude_ailier=ailier;
				this.aptitude_interieur=interieur;
				this.aptitude_pivot=pivot;
				this.main_droite=droite;
				this.main_gauche=gauche;
				this.attribut_3_points=troisPts;
				this.attribut_2_ponts=deuxpts;
				this.attribut_lancer_franc=lf;
				this.attribut_defense_int=dint;
				this.attribut_defense_ext=dext;
				this.attribut_interception=interception;
				this.attribut_rebond_def=rdef;
				this.attribut_rebond_off=roff;
				this.attribut_dribble=adribble;
				this.attribut_passe=apasse;
				this.attribut_penetration=adrive;
				this.attribut_contre=acontre;
				this.attribut_tir_interieur=tirinterieur;
				this.attribut_collectif=collectif;
				this.attribut_sang_froid=sf;
				this.attribut_placement=placement;
				this.attribut_influence=influence;
				this.attribut_vitesse=vitesse;
				this.attribut_endurance=endurance;
				this.attribut_detente=detente;
				this.attribut_puissance=puissance;
				this.cache_potentiel=potentiel;
				this.cache_frequence_blessure=frequence;
				this.cache_motivation=motivation;
				this.attribut_experience=experience;
				this.attribut_creation_shoot=creationshoot;
				this.attribut_cache_prise_decision=prisedec;
				this.attribut_cache_regularite=regularite;
				this.attribut_explosivite=explosivite;
				this.attribut_acc=acc;
				// The last parameters are not in field order. amental goes to mental, comportement
				// to caractere_comportement and carcmental to caractere_mental, so callers must
				// pass them as carcmental, comportement, amental.
				this.mental=amental;
				this.caractere_comportement=comportement;
				this.caractere_mental=carcmental;
				this.type_joueur=type;
				this.caractere_jeu=jeu;
				// The average and value are taken as passed and are not recomputed here.
				this.moyenne=amoyenne;
				this.joueur_valeur=valeur;
			}
			catch(Exception e)
			{ System.Console.WriteLine("Probleme pour le constructeur de JoueurMatch," +e.Message);
			}
		}

		/// <summary>
		/// Reads the reader's current row by column name, so the reader must already be on a row
		/// and must expose every column read below. A DBNull in a numeric column makes Convert
		/// throw, and the catch only prints the message. Fields before the failing column keep
		/// their read values, later ones keep their defaults, and the object is still returned.
		/// </summary>
		public JoueurMatch (IDataReader r)
		{
			//affectation de manière générale et succesive toutes les variables
			try{
				this.id=Convert.ToInt32(r["id"]);
				this.id_equipe=Convert.ToInt32(r["id_equipe"]);
				this.id_partie=Convert.ToInt32 (r["id_partie"]);
				// Convert.ToString turns a DBNull name into an empty string rather than throwing,
				// unlike the numeric columns.
				this.joueur_nom=Convert.ToString(r["joueur_nom"]);
				this.joueur_prenom=Convert.ToString(r["joueur_prenom"]);
				this.jour_naissance=Convert.ToInt32(r["jour_naissance"]);
				this.mois_naissance=Convert.ToInt32(r["mois_naissance"]);
				this.annee_naissance=Convert.ToInt32(r["annee_naissance"]);
				this.age=Convert.ToInt32(r["age"]);
				this.nationalite=Convert.ToInt32(r["nationalite"]);
				this.taille=Convert.ToInt32(r["taille"]);
				this.nationalite_bis=Convert.ToInt32(r["nationalite_bis"]);
				this.lieu_naissance=Convert.ToString(r["lieu_naissance"]);
				this.poids=Convert.ToInt32(r["poids"]);
				this.aptitude_meneur=Convert.ToInt32(r["aptitude_meneur"]);
				this.aptitude_arriere=Convert.ToInt32(r["aptitude_arriere"]);
				this.aptitude_ailier=Convert.ToInt32(r["aptitude_ailier"]);
				this.aptitude_interieur=Convert.ToInt32(r["aptitude_interieur"]);
				this.aptitude_pivot=Convert.ToInt32(r["aptitude_pivot"]);
				this.main_droite=Convert.ToInt32(r["main_droite"]);
				this.main_gauche=Convert.ToInt32(r["main_gauche"]);
				this.attribut_3_points=Convert.ToInt32(r["attribut_3_points"]);
				this.attribut_2_ponts=Convert.ToInt32(r["attribut_2_ponts"]);
				this.attribut_lancer_franc=Convert.ToInt32(r["attribut_lancer_franc"]);
				this.attribut_defense_int=Convert.ToInt32(r["attribut_defense_int"]);
				this.attribut_defense_ext=Convert.ToInt32(r["attribut_defense_ext"]);
				this.attribut_interception=Convert.ToInt32(r["attribut_interception"]);
				this.attribut_rebond_def=Convert.ToInt32(r["attribut_rebond_def"]);
				this.attribut_rebond_off=Convert.ToInt32(r["attribut_rebond_off"]);
				this.attribut_dribble=Convert.ToInt32(r["attribut_dribble"]);
				this.attribut_passe=Convert.ToInt32(r["attribut_passe"]);
				this.attribut_penetration=Convert.ToInt32(r["attribut_penetration"]);
				this.attribut_contre=Convert.ToInt32(r["attribut_contre"]);
				this.attribut_tir_interieur=Convert.ToInt32(r["attribut_tir_interieur"]);
				this.attribut_collectif=Convert.ToInt32(r["attribut_collectif"]);
				this.attribut_sang_froid=Convert.ToInt32(r["attribut_sang_froid"]);
				this.attribut_placement=Convert.ToInt32(r["attribut_placement"]);
				this.attribut_influence=Convert.ToInt32(r["attribut_influence"]);
				this.attribut_vitesse=Convert.ToInt32(r["attribut_vitesse"]);
				this.attribut_endurance=Convert.ToInt32(r["attribut_endurance"]);
				this.attribut_detente=Convert.ToInt32(r["attribut_detente"]);
				this.attribut_puissance=Convert.ToInt32(r["attribut_puissance"]);
				this.cache_potentiel=Convert.ToInt32(r["cache_potentiel"]);
				this.cache_frequence_blessure=Convert.ToInt32(r["cache_frequence_blessure"]);
				this.cache_motivation=Convert.ToInt32(r["cache_motivation"]);
				this.attribut_experience=Convert.ToInt32(r["attribut_experience"]);
				this.attribut_creation_shoot=Convert.ToInt32(r["attribut_creation_shoot"]);
				this.attribut_cache_prise_decision=Convert.ToInt32(r["attribut_cache_prise_decision"]);
				this.attribut_cache_regularite=Convert.ToInt32(r["attribut_cache_regularite"]);
				this.attribut_explosivite=Convert.ToInt32(r["attribut_explosivite"]);
				this.attribut_acc=Convert.ToInt32(r["attribut_acc"]);
				this.mental=Convert.ToInt32(r["mental"]);
				this.caractere_comportement=Convert.ToInt32(r["caractere_comportement"]);
				this.caractere_mental=Convert.ToInt32(r["caractere_mental"]);
				this.type_joueur=Convert.ToInt32(r["type_joueur"]);
				this.caractere_jeu=Convert.ToInt32(r["caractere_jeu"]);
				// moyenne and joueur_valeur are read as double and long to match their field
				// types, so the stored values are kept rather than recomputed.
				this.moyenne=Convert.ToDouble(r["moyenne"]);
				this.joueur_valeur=Convert.ToInt64(r["joueur_valeur"]);
			}
			catch(Exception e)
			{ System.Console.WriteLine("Probleme pour le constructeur depuis la BDD de JoueurMatch," +e.Message);
			}
		}
		/// <summary>
		/// Copies every field, id included, so the copy refers to the same database row and
		/// persisting it updates that row. Set id to 0 on the copy to save it as a new player.
		/// Strings are shared references, which is harmless because .NET strings are immutable. A
		/// null argument throws inside the try, is only printed, and leaves the object with default
		/// values.
		/// </summary>
		public JoueurMatch (JoueurMatch j){

			//Constructeur par copie d'un jouuer en prenant toutes les variables du joueur passés
			try{
				this.id=j.id;
				this.id_equipe=j.id_equipe;
				this.id_partie=j.id_partie;
				this.joueur_nom=j.joueur_nom;
				this.joueur_prenom=j.joueur_prenom;
				this.jour_naissance=j.jour_naissance;
				this.mois_naissance=j.mois_naissance;
				this.annee_naissance=j.annee_naissance;
				this.age=j.age;
				this.nationalite=j.nationalite;
				this.taille=j.taille;
				this.nationalite_bis=j.nationalite_bis;
				this.lieu_naissance=j.lieu_naissance;
				this.poids=j.poids;
				this.aptitude_meneur=j.aptitude_meneur;
				this.aptitude_arriere=j.aptitude_arriere;
				this.aptitude_ailier=j.aptitude_ailier;
				this.aptitude_interieur=j.aptitude_interieur;
				this.aptitude_pivot=j.aptitude_pivot;
				this.main_droite=j.main_droite;
				this.main_gauche=j.main_gauche;
				this.attribut_3_points=j.attribut_3_points;
				this.attribut_2_ponts=j.attribut_2_ponts;
				this.attribut_lancer_franc=j.attribut_lancer_franc;
				this.attribut_defense_int=j.attribut_defense_int;
				this.attribut_defense_ext=j.attribut_defense_ext;
				this.attribut_interception=j.attribut_interception;
				this.attribut_rebond_def=j.attribut_rebond_def;
				this.attribut_rebond_off=j.attribut_rebond_off;
				this.attribut_dribble=j.attribut_dribble;
				this.attribut_passe=j.attribut_passe;
				this.attribut_penetration=j.attribut_penetration;
				this.attribut_contre=j.attribut_contre;
				this.attribut_tir_interieur=j.attribut_tir_interieur;
				this.attribut_collectif=j.attribut_collectif;
				this.attribut_sang_froid=j.attribut_sang_froid;
				this.attribut_placement=j.attribut_placement;
				this.attribut_influence=j.attribut_influence;
				this.attribut_vitesse=j.attribut_vitesse;
				this.attribut_endurance=j.attribut_endurance;
				this.attribut_detente=j.attribut_detente;
				this.attribut_puissance=j.attribut_puissance;
				this.cache_potentiel=j.cache_potentiel;
				this.cache_frequence_blessure=j.cache_frequence_blessure;
				this.cache_motivation=j.cache_motivation;
				this.attribut_experience=j.attribut_experience;
				this.attribut_creation_shoot=j.attribut_creation_shoot;
				this.attribut_cache_prise_decision=j.attribut_cache_prise_decision;
				this.attribut_cache_regularite=j.attribut_cache_regularite;
				this.attribut_explosivite=j.attribut_explosivite;
				this.attribut_acc=j.attribut_acc;
				this.mental=j.mental;
				this.caractere_comportement=j.caractere_comportement;
				this.caractere_mental=j.caractere_mental;
				this.type_joueur=j.type_joueur;
				this.caractere_jeu=j.caractere_jeu;
				this.moyenne=j.moyenne;
				this.joueur_valeur=j.joueur_valeur;
			}
			catch (Exception e){
				System.Console.WriteLine("Probleme pour le constructeur par copie de JoueurMatch," +e.Message);
			}
		}

		//Fonction qui permet de sauvegarder un joueur pour une partie dans la base de données
		public void Persist (SqlCeConnection connev)
		{
			//Grace à des requettes SQL
			try{
				// An id of 0 means a new row: INSERT it, then read back the generated key. Any
				// other id updates the row with that key. If no row has that id, the UPDATE
				// changes nothing and raises no error.
				if (id==0)
				{
					// Integer and long fields are concatenated straight into the SQL text, while
					// the three strings and moyenne go through the @jnom, @jprenom, @lieu and @moy
					// parameters. When a column is added, the column list and the VALUES list must
					// stay in the same order.
					IDbCommand command = new SqlCeCommand ("INSERT INTO JoueurMatch (id_equipe,id_partie,joueur_nom, joueur_prenom, jour_naissance, mois_naissance, annee_naissance, age, nationalite, taille, nationalite_bis, lieu_naissance, poids, aptitude_meneur, aptitude_arriere, aptitude_ailier, aptitude_interieur, aptitude_pivot, main_droite, main_gauche, attribut_3_points, attribut_2_ponts, attribut_lancer_franc, attribut_defense_int, attribut_defense_ext, attribut_interception, attribut_rebond_def, attribut_rebond_off, attribut_dribble, attribut_passe, attribut_penetration, attribut_contre, attribut_tir_interieur, attribut_collectif, attribut_sang_froid, attribut_placement, attribut_influence, attribut_vitesse, attribut_endurance, attribut_detente, attribut_puissance, cache_potentiel, cache_frequence_blessure, cache_motivation, attribut_experience, attribut_creation_shoot, attribut_cache_prise_decision, attribut_cache_regularite, attribut_explosivite, attribut_acc, mental, caractere_comportement, caractere_mental, type_joueur, caractere_jeu, moyenne, joueur_valeur) VALUES("+id_equipe+", "+id_partie+", @jnom, @jprenom, "+jour_naissance+", "+mois_naissance+", "+annee_naissance+", "+age+", "+nationalite+", "+taille+", "+nationalite_bis+", @lieu, "+poids+","+aptitude_meneur+", "+aptitude_arriere+", "+aptitude_ailier+", "+aptitude_interieur+", "+aptitude_pivot+", "+main_droite+", "+main_gauche+", "+attribut_3_points+", "+attribut_2_ponts+", "+attribut_lancer_franc+", "+attribut_defense_int+", "+attribut_defense_ext+", "+attribut_interception+", "+attribut_rebond_def+", "+attribut_rebond_off+", "+attribut_dribble+", "+attribut_passe+", "+attribut_penetration+", "+attribut_contre+", "+attribut_tir_interieur+", "+attribut_collectif+", "+attribut_sang_froid+", "+attribut_placement+", "+attribut_influence+", "+attribut_vitesse+", "+attribut_endurance+", "+attribut_detente+", "+attribut_puissance+", "+cache_potentiel+","+cache_frequence_blessure+", "+cache_motivation+", "+attribut_experience+", "+attribut_creation_shoot+", "+attribut_cache_prise_decision+", "+attribut_cache_regularite+", "+attribut_explosivite+", "+attribut_acc+", "+mental+", "+caractere_comportement+", "+caractere_mental+", "+type_joueur+", "+caractere_jeu+", @moy, "+joueur_valeur+")",connev);

					// Each SqlCeParameter name must match its @ placeholder in the command text
					// exactly, or the command fails when executed.
					SqlCeParameter pjnom = new SqlCeParameter("@jnom",SqlDbType.NVarChar);
					pjnom.Value=joueur_nom;
					command.Parameters.Add(pjnom);

					SqlCeParameter pjprenom = new SqlCeParameter("@jprenom",SqlDbType.NVarChar);
					pjprenom.Value=joueur_prenom;
					command.Parameters.Add(pjprenom);

					SqlCeParameter plieu = new SqlCeParameter("@lieu",SqlDbType.NVarChar);
					plieu.Value=lieu_naissance;
					command.Parameters.Add(plieu);

					// Passing moyenne as a Float parameter keeps the double out of the SQL text,
					// where its string form would depend on the current culture's decimal
					// separator.
					SqlCeParameter pmoy = new SqlCeParameter("@moy",SqlDbType.Float);
					pmoy.Value=moyenne;
					command.Parameters.Add(pmoy);

					command.ExecuteNonQuery();

					// @@IDENTITY gives the last identity value generated on this connection, so it
					// has to run on the same connection right after the INSERT. The alias
					// id_partie is only a column label, and ExecuteScalar returns the first column
					// of the first row.
					command= new SqlCeCommand ("SELECT @@IDENTITY AS id_partie",connev);
					// Storing the key in id sends later Persist calls on this object to the UPDATE
					// branch.
					this.id=Convert.ToInt32(command.ExecuteScalar());

					command.Dispose();
				}
				else
				{
					// Sets every column except id from the current field values, using the same
					// four parameters as the INSERT. id itself appears only in the WHERE clause.
					IDbCommand command = new SqlCeCommand ("UPDATE JoueurMatch SET id_equipe="+this.id_equipe+", id_partie="+this.id_partie+", joueur_nom=@jnom, joueur_prenom=@jprenom, jour_naissance="+this.jour_naissance+", mois_naissance="+this.mois_naissance+", annee_naissance="+this.annee_naissance+", age="+this.age+", nationalite="+this.nationalite+", taille="+this.taille+", nationalite_bis="+this.nationalite_bis+", lieu_naissance=@lieu, poids="+this.poids+", aptitude_meneur="+this.aptitude_meneur+", aptitude_arriere="+this.aptitude_arriere+", aptitude_ailier="+this.aptitude_ailier+", aptitude_interieur="+this.aptitude_interieur+", aptitude_pivot="+this.aptitude_pivot+", main_droite="+this.main_droite+", main_gauche="+this.main_gauche+", attribut_3_points="+this.attribut_3_points+", attribut_2_ponts="+this.attribut_2_ponts+", attribut_lancer_franc="+this.attribut_lancer_franc+", attribut_defense_int="+this.attribut_defense_int+", attribut_defense_ext="+this.attribut_defense_ext+", attribut_interception="+this.attribut_interception+", attribut_rebond_def="+this.attribut_rebond_def+", attribut_rebond_off="+this.attribut_rebond_off+", attribut_dribble="+this.attribut_dribble+", attribut_passe="+this.attribut_passe+", attribut_penetration="+this.attribut_penetration+" , attribut_contre="+this.attribut_contre+", attribut_tir_interieur="+this.attribut_tir_interieur+", attribut_collectif="+this.attribut_collectif+", attribut_sang_froid="+this.attribut_sang_froid+", attribut_placement="+this.attribut_placement+", attribut_influence="+this.attribut_influence+", attribut_vitesse="+this.attribut_vitesse+", attribut_endurance="+this.attribut_endurance+", attribut_detente="+this.attribut_detente+", attribut_puissance="+this.attribut_puissance+", cache_potentiel="+this.cache_potentiel+", cache_frequence_blessure="+this.cache_frequence_blessure+", cache_motivation="+this.cache_motivation+", attribut_experience="+this.attribut_experience+", attribut_creation_shoot="+this.attribut_creation_shoot+", attribut_cache_prise_decision="+this.attribut_cache_prise_decision+", attribut_cache_regularite="+this.attribut_cache_regularite+", attribut_explosivite="+this.attribut_explosivite+", attribut_acc="+this.attribut_acc+", mental="+this.mental+", caractere_comportement="+this.caractere_comportement+", caractere_mental="+this.caractere_mental+", type_joueur="+this.type_joueur+", caractere_jeu="+this.caractere_jeu+", moyenne=@moy, joueur_valeur="+this.joueur_valeur+" WHERE id="+this.id,connev);

					SqlCeParameter pjnom = new SqlCeParameter("@jnom",SqlDbType.NVarChar);
					pjnom.Value=joueur_nom;
					command.Parameters.Add(pjnom);

					SqlCeParameter pjprenom = new SqlCeParameter("@jprenom",SqlDbType.NVarChar);
					pjprenom.Value=joueur_prenom;
					command.Parameters.Add(pjprenom);

					SqlCeParameter plieu = new SqlCeParameter("@lieu",SqlDbType.NVarChar);
					plieu.Value=lieu_naissance;
					command.Parameters.Add(plieu);

					SqlCeParameter pmoy = new SqlCeParameter("@moy",SqlDbType.Float);
					pmoy.Value=moyenne;
					command.Parameters.Add(pmoy);

					command.ExecuteNonQuery();
					command.ExecuteNonQuery();

					command.Dispose();
				}
			}
			catch(Exception e){
				// Any exception from building or running the commands is only printed, and the
				// caller gets no signal. If the exception comes before id is assigned, id stays 0
				// and the next call tries the INSERT again.
				System.Console.WriteLine("pb persist JoueurMatch,"+e.Message);
			}
		}


		//Fonction qui calcul la moyenne d'un joueur en additionnnant tous ses attributs et en les divisants par le nombre d'attributs

		public double getMoyenne(){
			// Sums the 26 attribut_ values in int arithmetic, divides by 26 and rounds to 2
			// decimals. attribut_cache_prise_decision, the aptitudes, the hands and the cache_
			// fields are not part of this average. For example, a sum of 1950 gives 75, and 1951
			// gives 75.0385, rounded to 75.04.
			try{
				double moyenne=attribut_experience+attribut_cache_regularite+attribut_influence+attribut_placement+attribut_sang_froid+attribut_collectif+attribut_explosivite+attribut_acc+attribut_puissance+attribut_detente+attribut_endurance+attribut_vitesse+attribut_contre+attribut_rebond_def+attribut_rebond_off+attribut_interception+attribut_defense_ext+attribut_defense_int+attribut_creation_shoot+attribut_tir_interieur+attribut_penetration+attribut_passe+attribut_dribble+attribut_3_points+attribut_2_ponts+attribut_lancer_franc;

				moyenne = Math.Round(moyenne / 26, 2);

				// The rounded average goes to Calculint along with the height, aptitudes,
				// attributes and cache_ values. The double result is truncated to int and then
				// multiplied by 13 in int arithmetic, so a Calculint result of 33143 gives 430859.
				int valeur =13*(int)Calculint ( (double)moyenne , taille,  aptitude_meneur,  aptitude_arriere,  aptitude_ailier,  aptitude_interieur,  aptitude_pivot,  attribut_3_points,  attribut_2_ponts,  attribut_lancer_franc,  attribut_dribble,  attribut_passe,  attribut_penetration,  attribut_tir_interieur,  attribut_creation_shoot,  attribut_defense_int,  attribut_defense_ext,  attribut_interception,  attribut_rebond_off,  attribut_rebond_def,  attribut_contre,  attribut_vitesse,  attribut_endurance,  attribut_detente,  attribut_puissance, attribut_acc,  attribut_explosivite,  attribut_collectif,  attribut_sang_froid,  attribut_placement, attribut_influence, attribut_cache_regularite,  attribut_experience,  cache_motivation,  cache_potentiel,  cache_frequence_blessure) ;

				// The local moyenne shadows the field up to here. Both fields are written only
				// after both values have been computed, so an exception earlier leaves the
				// previous pair intact.
				this.moyenne=moyenne;
				this.joueur_valeur=valeur;

				return moyenne;
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Probleme pour calculer la moyenne d'un joueur,"+e.Message);
				// On an exception, 1 is returned instead of an average and the fields keep their
				// previous values.
				return 1;
			}
		}


		/// <summary>
		/// Turns the average, height and ratings into a value in four steps: count strong positions
		/// for a multiplier, pick the position whose weights apply, compute that position's
		/// weighted score, then map the score through an exponential curve.
		/// </summary>
		public static double Calculint (double moyenne, int taille, int Meneur ,int Arriere, int Ailier, int Interieur,int Pivot, int Troipt, int Deupt, int Lf, int Dribble, int Passe, int Penetration, int Tirint, int CreationTir, int Defint, int Defext, int Inter, int Reboff, int Rebdef, int contre, int vitesse, int Endurance, int Detente, int Puissance,int Acc, int Explo,int Collectif, int Sangfroid, int Placement, int Influence, int Regularite, int Experience, int Motiv, int Potentiel, int FrequenceBlessure)
		{
         	double valeurjoueur=0;
			int valeur=1;
			int nb_postes=0;
			double multiple = 1;

			// nb_postes counts the aptitudes at 80 or more. The first test assigns 1 instead of
			// incrementing, which gives the same result because the count starts at 0.
			if (Meneur >=80)
				nb_postes = 1;
			if (Arriere >=80)
				nb_postes++ ;
			if (Ailier >=80)
				nb_postes++;
			if (Interieur >=80)
				nb_postes++;
			if (Pivot >=80)
				nb_postes++;

			// The multiplier grows with the number of such positions: 1 gives 1, 2 gives 1.2, 3
			// gives 1.4, 4 gives 1.7 and 5 gives 2. With no aptitude at 80, no case matches and
			// the initial 1 stays.
			switch (nb_postes)
			{
				case 1:
					multiple = 1;
					break;
				case 2:
					multiple = 1.2;
					break;
				case 3:
					multiple = 1.4;
					break;
				case 4:
					multiple = 1.7;
					break;
				case 5:
					multiple = 2;
					break;
			}

			// The weights used are those of the last aptitude, in order Meneur to Pivot, that
			// equals exactly 100. A player at 100 as both Ailier and Pivot is weighted as 5. With
			// no aptitude at 100, valeur stays 1 and the Meneur weights apply.
			if (Meneur ==100)
				valeur=1;
			if (Arriere ==100)
				valeur=2 ;
			if (Ailier ==100)
				valeur=3;
			if (Interieur ==100)
				valeur=4;
			if (Pivot ==100)
				valeur=5;

			// Every case evaluates left to right as multiple × moyenne × CalculTaille(taille,
			// position) / 100, times that position's weighted sum of ratings minus
			// FrequenceBlessure × 10. Only the weights differ between cases. The height
			// coefficient therefore acts as a percentage: 122.56 scales the score by 1.2256.
			switch (valeur)
			{
				case 1://meneur
					// Meneur weights total 141 before the injury term. Passe and Dribble weigh 8,
					// and Collectif, Sangfroid, Regularite, Experience and Potentiel weigh 10.
					valeurjoueur=multiple*moyenne*CalculTaille (taille, valeur)/100*(Troipt*4+Deupt*5+Lf*6+Dribble*8+Passe*8+Penetration*6+Tirint*1+CreationTir*3+Defint*1+Defext*5+Inter*3+Reboff*1+Rebdef*2+contre*1+vitesse*5+Endurance*7+Detente*2+Puissance*1+Acc*4+Explo*3+Collectif*10+Sangfroid*10+Placement*3+Influence*7+Regularite*10+Experience*10+Motiv*5+Potentiel*10-FrequenceBlessure*10);
					break;
				case 2://arrière
					valeurjoueur=multiple*moyenne*CalculTaille (taille, valeur)/100*(Troipt*5+Deupt*6+Lf*7+Dribble*6+Passe*5+Penetration*7+Tirint*1+CreationTir*4+Defint*1+Defext*5+Inter*4+Reboff*2+Rebdef*2+contre*1+vitesse*5+Endurance*7+Detente*3+Puissance*1+Acc*4+Explo*3+Collectif*7+Sangfroid*10+Placement*3+Influence*7+Regularite*10+Experience*10+Motiv*5+Potentiel*10-FrequenceBlessure*10);
					break;
				case 3://ailier
					// Compared with the back-court cases, Ailier raises Troipt, Deupt, Lf and
					// Rebdef and lowers Dribble, Passe and Collectif, while keeping the same
					// mental and hidden-rating weights.
					valeurjoueur=multiple*moyenne*CalculTaille (taille, valeur)/100*(Troipt*6+Deupt*7+Lf*8+Dribble*4+Passe*4+Penetration*7+Tirint*3+CreationTir*4+Defint*2+Defext*5+Inter*4+Reboff*2+Rebdef*5+contre*1+vitesse*5+Endurance*7+Detente*4+Puissance*1+Acc*3+Explo*2+Collectif*2+Sangfroid*10+Placement*3+Influence*7+Regularite*10+Experience*10+Motiv*5+Potentiel*10-FrequenceBlessure*10);
					break;
				case 4://interieur
					valeurjoueur=multiple*moyenne*CalculTaille (taille, valeur)/100*(Troipt*2+Deupt*6+Lf*8+Dribble*1+Passe*3+Penetration*3+Tirint*7+CreationTir*4+Defint*5+Defext*2+Inter*4+Reboff*5+Rebdef*9+contre*4+vitesse*2+Endurance*7+Detente*4+Puissance*3+Acc*3+Explo*2+Collectif*2+Sangfroid*10+Placement*3+Influence*7+Regularite*10+Experience*10+Motiv*5+Potentiel*10-FrequenceBlessure*10);
					break;
				case 5://pivot
					// Pivot puts the largest weights on Rebdef (10), Tirint and Lf (8), and Defint
					// and Reboff (6), and the smallest on Troipt, Dribble, vitesse and Explo (1).
					valeurjoueur=multiple*moyenne*CalculTaille (taille, valeur)/100*(Troipt*1+Deupt*6+Lf*8+Dribble*1+Passe*3+Penetration*2+Tirint*8+CreationTir*3+Defint*6+Defext*1+Inter*4+Reboff*6+Rebdef*10+contre*5+vitesse*1+Endurance*7+Detente*4+Puissance*5+Acc*2+Explo*1+Collectif*2+Sangfroid*10+Placement*3+Influence*7+Regularite*10+Experience*10+Motiv*5+Potentiel*10-FrequenceBlessure*10);
					break;
			}
			// The weighted score is mapped exponentially and rounded to a whole number with
			// Math.Round's default round-half-to-even rule. A score of 0 gives 12192.57, rounded
			// to 12193. A score of 10000 gives 12192.57 × e ≈ 33142.84, rounded to 33143.
			valeurjoueur=Math.Round (12192.57*Math.Exp(0.0001*valeurjoueur), 0);

			return valeurjoueur;
		}

		/// <summary>
		/// Height coefficient for a position: a × e^(b × taille), with its own a and b for each
		/// poste from 1 to 5, rounded to 2 decimals. Any other poste leaves coef at 0, and the
		/// method returns 0.
		/// </summary>
		public static double CalculTaille (int taille, int poste)
		{
			double coef = 0;

			switch (poste)
			{
				case 1:
					// For example, poste 1 with taille 190 gives 0.359 × e^5.833 ≈ 0.359 × 341.38
					// ≈ 122.56.
					coef = 0.359 * Math.Exp(0.0307 * taille);
					break;
				case 2:
					coef = 0.7092 * Math.Exp(0.0262 * taille);
					break;
				case 3:
					coef = 0.0672 * Math.Exp (0.0373 * taille);
					break;
				case 4:
					coef = 0.0592 * Math.Exp(0.037 * taille);
					break;
				case 5:
					// Pivot has the smallest factor and the steepest growth, so its coefficient
					// rises fastest with taille. At taille 210 it is about 0.0089 × e^9.576 ≈
					// 128.29.
					coef = 0.0089 * Math.Exp(0.0456 * taille);
					break;
			}

			// Because of this rounding, Calculint works with a two-decimal coefficient such as
			// 122.56 rather than the full exponential.
			coef = Math.Round (coef, 2);

			return coef;
		}

	}
}
