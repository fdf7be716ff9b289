namespace WELVIVO {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.SqlServerCe;
    using System.IO;
    /// <summary>
    /// Static holder of every connection string used by the game; all state here is shared across
    /// the process except the ThreadStatic fields, which are per thread.
    /// </summary>
    public class Connexion_Bdd {

        public static String ConnexionString = "" ; // créée au démarrage du Jeu
        //pour accéder à la BDD avec User Système
        public static String ConnexionSysteme = "" ;
        
        //entity
        public static EntityConnection ConnexionBddEntity;

        //on donne le nom de la partie pour l'avoir par la suite
        public static void MettreString(String nomPartie) {
            // Both files sit in the same save folder under the user's Documents; the system file
            // uses the same game name with the sy_ prefix and its own password. A game named
            // Saison1 gives ...\Saison1.sdf and ...\sy_Saison1.sdf.
            ConnexionString = "Data Source=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\" + nomPartie + ".sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True";
            ConnexionSysteme = "Data Source=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\sy_" + nomPartie + ".sdf;Password=YOUR_SYSTEM_DB_PASSWORD;Persist Security Info=True";
            // Called last so the entity connection and _nomPartie point at the same file as
            // ConnexionString.
            SetEntityConnectionString(nomPartie);
        }

        //nom de la partie; juste pour le placer en nom de database
        public static string _nomPartie = "";
        
        //cheminDefaut
        public static string DossierSauvegarde = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\";

        // pour avoir une connexion générale
        public static void SetEntityConnectionString(String nomPartie) {
            // Failures are only written to the console; on error ConnexionBddEntity keeps its
            // previous value and the caller is not told.
            try{
                // Stored before the builder runs, so getEntityconnection uses this name even if
                // building the connection below fails.
                _nomPartie = nomPartie;
                _entrees++;
                EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
                entityBuilder.Metadata = "res://*/BM_database.csdl|res://*/BM_database.ssdl|res://*/BM_database.msl";
                entityBuilder.Provider = "System.Data.SqlServerCe.4.0";
                entityBuilder.ProviderConnectionString = "data source=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\" + nomPartie + ".sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True";
                ConnexionBddEntity = new EntityConnection(entityBuilder.ToString());
                }
            catch (Exception e) {
                Console.WriteLine("Probleme pour setEntityConnectionString()," + e.Message);
            }    
        }

        /// <summary>
        /// One connection per thread, built lazily from _nomPartie at first use, and built again
        /// after each game entry (a game loaded or created, even under the same name), so that the
        /// thread then reads and writes the entered game's file on a new context.
        /// </summary>
        [ThreadStaticAttribute]
        protected static EntityConnection current;
        /// <summary>
        /// Game entries so far (SetEntityConnectionString, through MettreString), and the one
        /// current was built for.
        /// </summary>
        protected static int _entrees;
        [ThreadStaticAttribute]
        protected static int currentEntree;
        /// <summary>
        /// Independent of ConnexionBddEntity; only the game name is shared. If _nomPartie is still
        /// empty the file name becomes .sdf in the save folder.
        /// </summary>
        public static EntityConnection getEntityconnection()
        {
            if (current == null || currentEntree != _entrees)
            {
                EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
                entityBuilder.Metadata = "res://*/BM_database.csdl|res://*/BM_database.ssdl|res://*/BM_database.msl";
                entityBuilder.Provider = "System.Data.SqlServerCe.4.0";
                entityBuilder.ProviderConnectionString = "data source="
                    + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\"
                    + _nomPartie + ".sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True";
                current = new EntityConnection(entityBuilder.ToString());
                currentEntree = _entrees;
                // The thread's context was built on the old connection: it goes with it.
                currentEntite = null;
            }
            return (current);
        }

        /// <summary>
        /// Points ConnexionBddEntity at the bundled database, not a save; the folder is resolved
        /// against the current working directory, so this depends on where the process was started.
        /// </summary>
        public static void SetEntityDefault()
        {
            try
            {
                EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
                entityBuilder.Metadata = "res://*/BM_database.csdl|res://*/BM_database.ssdl|res://*/BM_database.msl";
                entityBuilder.Provider = "System.Data.SqlServerCe.4.0";

                String path = System.IO.Path.GetFullPath("Database");
                String fullPath = path+"\\BM_database.sdf";

                entityBuilder.ProviderConnectionString = "data source="+ fullPath + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True";
            
                ConnexionBddEntity = new EntityConnection(entityBuilder.ToString());
            }
            catch (Exception e){
                Console.WriteLine("Probleme pour setEntityDefault()," + e.Message);
            }
        }

//contexte courant
        //TT va utiliser la database courante
        //[ThreadStaticAttribute] - méthode qui permet d'opter pour une seule cellule par thread, 
        //attention au code que vous gérez, qui peut se voir appelé par des thread différents
        [ThreadStaticAttribute]
        protected static BM_databaseEntities currentEntite;

        /// <summary>
        /// Lazily creates one context per thread on that thread's connection; every call on the
        /// same thread returns the same context and its tracked entities until reset, or until
        /// the connection is built again at a game entry, which gives a new context on it.
        /// </summary>
        public static BM_databaseEntities getCurrentEntityContext()
        {
            EntityConnection connexion = getEntityconnection();
            if (currentEntite == null)
            {
                currentEntite = new BM_databaseEntities(connexion);
            }

            return currentEntite;
        }

        /// <summary>
        /// Only drops the reference; the next getCurrentEntityContext call builds a fresh context,
        /// and unsaved changes held by the old one are lost.
        /// </summary>
        public static void resetCurrentEntityContext() {
            currentEntite = null;
        }

        /// <summary>
        /// On success the context is discarded so later reads start from fresh data. On failure the
        /// exception is only printed and the context is kept, pending changes included.
        /// </summary>
        public static void SaveChangesCurrent() {
            try {
                getCurrentEntityContext().SaveChanges();
                resetCurrentEntityContext();
            }
            catch (Exception e) {
                Console.WriteLine("Probleme pour sauver le contexte courant,"+e.Message);
            }
        }

//BDD pour l'ecran save chargement jeu , bdd dans database
        public static string Provisoire(String NomProvisoire)
        {
            // Relative to the working directory, like SetEntityDefault, which uses Database with a
            // capital D; the two match only on a case-insensitive file system.
            String path = System.IO.Path.GetFullPath("database");
            String fullPath = path + @"\"+NomProvisoire+".sdf";

            return ("Data Source=" + fullPath + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True");
        }

//BDD pour l'ecran save chargement jeu , bdd dans Document
        public static string ProvisoireDocument(String NomProvisoire)
        {
            // Same path and password as ConnexionString in MettreString, but returned without
            // touching any static field.
            String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\" + NomProvisoire + ".sdf";

            return ("Data Source=" + path + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True");
        }

//BDD pour l'ecran save chargement jeu , bdd SYSTEME dans Document
        public static string ProvisoireDocumentSysteme(String NomProvisoire)
        {
            // Matches ConnexionSysteme: sy_ prefix and the system password.
            String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Renvolor Studios\\Basketball Pro Management 2014\\"+"sy_"+NomProvisoire+".sdf";

            return ("Data Source=" + path + ";Password=YOUR_SYSTEM_DB_PASSWORD;Persist Security Info=True");
        }


    }
}
