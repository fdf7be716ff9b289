/*
 * Shows one league information message in the info panel when the user picks a subject in the
 * list. The handler gets the chosen row's Id through the list's default collection view, checks
 * that exactly one DYN_info_ligue row has that id, and reads it. It then switches on the row's
 * numeric type to pick a localized template, fills the template's tokens with player, team, coach
 * or league names, and adds the linked text to linkLabel_message. Each filled branch also calls
 * SetImages with parallel arrays of ids, click handlers and kind codes for the pictures. Award
 * types run a second query through CreerCommandeRecompenses on the same open connection, trade
 * types list up to three teams, and errors are logged through Monitoring rather than rethrown.
 */
namespace BPM2014
{
    using BPM2014.SVC;
    using BPM2014.SVC.Championnats;
    using BPM2014.SVC.Coachs;
    using BPM2014.SVC.Equipes;
    using BPM2014.SVC.Joueurs;
    using WELVIVO;
    using BPM2014_METIER.Calendrier;
    using BPM2014_METIER.Championnats.NBA;
    using BPM2014_METIER.Coachs;
    using BPM2014_METIER.Equipes;
    using BPM2014_METIER.Joueurs;
    using MemoireLangue;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Interop;
    using Transverse.Helper;
    using CONSTANTES.Championnats;

    public partial class frmSaisiesBoutons : Window
    {
        // Création de la fonction infoligue_sujet_ItemSelectionChanged permettant
        // l'affichage des messages d'info_ligue
        public void infoligue_sujet_ItemSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // création d'un identifiant correspondant au message envoyé en back office
            int messageID = 0;

            // s'il existe des messages dans la liste
            if ((show_info.auteur_sujet.SelectedIndex >= 0) && (show_info.auteur_sujet.Items.Count > 0))
            {               
                // sélection de la position du message sélectionné
                try
                {
                    // The collection view's current item is moved to the selected index so that
                    // CurrentItem returns the row the user picked. This also moves the current
                    // position for anything else bound to the same default view.
                    ICollectionView myCollection;
                    // The view is fetched from the same ItemsSource the list displays, so the
                    // position used below refers to the same ordering of rows the user sees.
                    myCollection = CollectionViewSource.GetDefaultView(show_info.auteur_sujet.ItemsSource);
                    // SelectedIndex was checked above to be 0 or more and the list non-empty, so
                    // the position passed here lies within the list's range.
                    myCollection.MoveCurrentToPosition(show_info.auteur_sujet.SelectedIndex);
                    // The cast assumes the list is bound to ListeMessageLigue items. If the cast
                    // fails, or anything else here throws, the error is logged, messageID stays 0
                    // and the database step below still runs with that id.
                    ListeMessageLigue itemRecherche = (ListeMessageLigue)myCollection.CurrentItem;
                    // Id is the key the two queries below match against the info_id column; it is
                    // the only value carried from this block to the next.
                    messageID = itemRecherche.Id;
                }
                catch (Exception lException)
                {
                    // After logging, execution does not return: it falls through to the second try
                    // block, which runs its queries with whatever messageID holds.
                    Monitoring.Exception("Probleme pour info sujet selected index," , lException);
                }

                // This block runs even if the id lookup above failed, in which case the id used is
                // 0.
                try
                {
                    // rafraichir
                    show_info.linkLabel_message.Inlines.Clear();

                    // création de la connexion vers la base de données et ouverture de cette dernière
                    SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    // The connection stays open for the whole rendering, because the award
                    // branches run their own query on it through CreerCommandeRecompenses while
                    // the message reader is still open.
                    connection.Open();

                    // création d'une commande capable d'exécuter une instruction SQL sur une source de données
                    SqlCeCommand readTexte = new SqlCeCommand("SELECT COUNT(*) FROM DYN_info_ligue WHERE info_id=@info_id", connection);
                    // AddWithValue infers an integer parameter from messageID, so the id is sent
                    // as a typed value and never pasted into the SQL text.
                    readTexte.Parameters.AddWithValue("@info_id", messageID);
                    // vérification de l'existence du message sélectionné dans la base de données
                    if (Convert.ToInt32(readTexte.ExecuteScalar()) == 1)
                    {
                        // création d'une source de données unidirectionnelle et en lecture seule
                        SqlCeCommand selectMessage = new SqlCeCommand("SELECT * FROM DYN_info_ligue WHERE info_id=@info_id", connection);
                        // The second command needs its own parameter, since parameters belong to
                        // each SqlCeCommand and are not shared with readTexte.
                        selectMessage.Parameters.AddWithValue("@info_id", messageID);
                        // ExecuteReader returns a forward-only reader; no column can be read until
                        // Read returns true in the loop below, and the reader is disposed only
                        // after that loop.
                        IDataReader selectMessageResult = selectMessage.ExecuteReader();                       

                        // récupération de l'information depuis la base de données
                        while (selectMessageResult.Read())
                        {
                            // mémorise l'identifiant du message affiché
                            show_info.auteur_sujet.Tag = messageID;

                            // stockage de la date d'envoi du messager
                            DateTime date = Convert.ToDateTime(selectMessageResult["date"]);
                            // The "d" format gives the short date pattern of the user's culture,
                            // so the same stored date reads differently from one locale to
                            // another.
                            show_info.label_le.Text = date.ToString("d", CultureInfo.CurrentCulture);

                            // récupère les différentes données pour mes besoins spécifiques
                            ICollectionView myCollection;
                            // The selected item is looked up again here to get its title. The id
                            // read back from it replaces messageID, but the row has already been
                            // read with the original value.
                            myCollection = CollectionViewSource.GetDefaultView(show_info.auteur_sujet.ItemsSource);
                            myCollection.MoveCurrentToPosition(show_info.auteur_sujet.SelectedIndex);
                            ListeMessageLigue itemRecherche = (ListeMessageLigue)myCollection.CurrentItem;
                            // récupération de l'id du message en cours
                            messageID = itemRecherche.Id;

                            // puis récupère le sujet
                            show_info.label_sujet.Text = itemRecherche.Titre;                            
                                                        
                            // initialisation de variables
                            int idJoueurTest = 0;                                                      
                            // The suffix starts empty, so the base resource key is used. A branch
                            // appends "_1" only when the person or league it checks has Sexe equal
                            // to 1. For example, "INFO_LIGUE_1_0" becomes "INFO_LIGUE_1_0_1".
                            string star = "";
                            // valeurs holds the display text for each token, one entry per element
                            // of balises and in the same order.
                            string[] valeurs;
                            // balises lists the tokens, such as "#j1" for a player or "#t1" for a
                            // team, whose places in the template receive the matching entries of
                            // valeurs.
                            string[] balises;
                            // ids gives the id attached to each token; branches put 0 where the
                            // token is a plain value such as a day count, a date or an injury
                            // name.
                            int[] ids;
                            // actions gives the click handler for each token; a null entry goes
                            // with a token that is shown as text and has no target to open.
                            RoutedEventHandler[] actions;
                            // lien receives the Span that GetXamlHyperlink builds, and each branch
                            // that builds one appends it to linkLabel_message.
                            Span lien;

                            // création de la commande SQL où sera exécutée le messager                            
                            SqlCeCommand GestionID = new SqlCeCommand ("",connection);                            

                            // réinitialise toutes les target des images à null
                            show_info.SetImages(null, null, null);

                            // infoLigue holds the localized template; every branch that shows text
                            // replaces this empty value with its own resource before building
                            // links.
                            string infoLigue = "";

                            // identifiant de la ligue du message
                            int ligueId = Convert.ToInt32(selectMessageResult["ligue_id"]);

                            // récupère le type du message d'information soit : 
                            // Type 1 : info 1 : joueurID info 2 : équipeID => bilan positif
                            switch (Convert.ToInt32(selectMessageResult["type"]))
                            {                                                                                              
                                // Type 1 => idj idt : Le bilan de #j1 est positif avec #t1
                                case 1:
                                    // info1 holds the player id for type 1; it is stored in the
                                    // form's Joueuri member, so the value stays set after this
                                    // handler returns.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    // info2 holds the team id; it is stored in Equipei and used
                                    // both for the short name and for the team link.
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // The player's sex is checked before the resource key is
                                    // built, because the key needs the suffix decided here.
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }

                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_1_0" + star);
                                    // The player's full name fills the first token and the team's
                                    // short name the second, matching the order of balises on the
                                    // next line.
                                    valeurs = new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#j1", "#t1" };
                                    // The player id comes first and the team id second, lining up
                                    // with the player handler and the team handler in actions.
                                    ids = new int[2] { Joueuri, Equipei };
                                    // afficher_joueur_detail_liste opens the player and
                                    // afficher_equipe_detail_liste the team; types 1, 2, 6, 12 and
                                    // 13 use these _liste handlers for both text and pictures.
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_liste, afficher_equipe_detail_liste };
                                    // balises, valeurs, actions and ids are parallel arrays: entry
                                    // i of each describes the same token in the text. Their
                                    // lengths and order must match, or a token gets another
                                    // token's label, handler or id.
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    // The Span is appended to the Inlines emptied at the start of
                                    // this block, so the panel shows only this message's text.
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // The last array gives one kind code per image entry.
                                    // Throughout this method, 0 is paired with player handlers, 1
                                    // with team handlers, 2 with the league handler, 3 with coach
                                    // handlers, and -1 with entries that carry no kind.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 1 });

                                    // After break the while loop tries another Read; since the id
                                    // was counted once, that call normally returns false and the
                                    // loop ends.
                                    break;

                                // Type 2 => idj idt : Le coach veut échanger #j1 avec #t1 => le #j1 est dans la liste des transactions possibles
                                case 2:
                                    // Type 2 reads the same two columns as type 1, a player in
                                    // info1 and a team in info2; only the resource key differs.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }

                                    // The key "INFO_LIGUE_2_0", with "_1" added for a female
                                    // player, selects the wording; its #j1 and #t1 tokens are
                                    // filled from valeurs.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_2_0" + star);
                                    valeurs = new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#j1", "#t1" };
                                    ids = new int[2] { Joueuri, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // The kind codes follow ids, so the player's picture comes
                                    // first with code 0 and the team's picture second with code 1.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 1 });

                                    break;                                    

                                // Types 3 et 4 : rien à afficher
                                case 3:
                                    // Types 3 and 4 add nothing, so the panel stays cleared and
                                    // without images.
                                    break;

                                case 4:
                                    break;

                                // Type 5 => aucun : le calendrier de la ligue a été créé
                                case 5:
                                    // Type 5 has no data fields: it shows a single link that opens
                                    // the league calendar.
                                    Hyperlink myHyperlink2 = new Hyperlink();
                                    // The click handler is attached directly to this Hyperlink,
                                    // and unlike the links built by GetXamlHyperlink no id travels
                                    // with it.
                                    myHyperlink2.Click += new System.Windows.RoutedEventHandler(afficher_calendrier_ligue);
                                    // The visible link text is the INFO_LIGUE_CALENDRIER2
                                    // resource; the message itself adds no other text for type 5.
                                    myHyperlink2.Inlines.Add(Langue.GetStringFromResources("INFO_LIGUE_CALENDRIER2"));
                                    myHyperlink2.IsEnabled = true;
                                    ressource_design.InitialiserHyperLink(myHyperlink2);
                                    // SetImages was called with nulls before the switch and
                                    // nothing in this branch calls it again, so type 5 shows no
                                    // pictures.
                                    show_info.linkLabel_message.Inlines.Add(myHyperlink2);                                    
                                    break;

                                // Type 6 => idj idt type : Le coach demande à changer #j1 (info3=1) ou #t2 (info3=2) ou #t1 (info3=3)
                                case 6:
                                    // Type 6 carries a player in info1 and a team in info2 like
                                    // types 1 and 2; info3 is read further down only to choose the
                                    // wording.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // The suffix is decided from the player before the key is
                                    // built, since the key joins info3 and the suffix in one
                                    // string.
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }

                                    // The resource key includes the numeric info3 field. For
                                    // example, info3 = 2 for a woman gives "INFO_LIGUE_6_2_1", so
                                    // every info3 value needs a matching resource in both sex
                                    // variants.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_6_" + Convert.ToInt32(selectMessageResult["info3"]) + star);
                                    valeurs = new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#j1", "#t1" };
                                    ids = new int[2] { Joueuri, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // The pictures use the same ids and handlers as the text:
                                    // player first with code 0, team second with code 1.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 1 });

                                    break;

                                // Type 7 => idt1 idt2 : inversion de la place des équipes dans le calendrier
                                case 7:
                                    // For type 7, info1 is a team id; it is held in the local
                                    // idJoueurTest and passed to the team lookups below.
                                    idJoueurTest = Convert.ToInt32(selectMessageResult["info1"]);
                                    // info2 is the second team id and is stored in the Equipei
                                    // member.
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_7_0" with the current suffix selects the
                                    // wording for two teams swapping places.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_7_0" + star);
                                    // Here #t1 takes the name of info2 and #t2 the name of info1,
                                    // while ids lists info1 first. Links are matched by array
                                    // position, not by token number.
                                    valeurs = new string[2] { Equipes_SVC.RechercherNomCourtEquipe(Equipei, false), Equipes_SVC.RechercherNomCourtEquipe(idJoueurTest, false) };
                                    balises = new string[2] { "#t1", "#t2" };
                                    ids = new int[2] { idJoueurTest, Equipei };
                                    // Both tokens use the same team handler; each link carries its
                                    // own id from ids, so clicking either opens a different team.
                                    actions = new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // Both pictures are team pictures with code 1, shown in ids
                                    // order: the info1 team first, then the info2 team.
                                    show_info.SetImages(ids, actions, new int[2] { 1, 1 });

                                    break;

                                // Type 8 => idj1 idt1 info3(id blessure) info4(nb jours)
                                // INFO_LIGUE_8_0 = #j1 (#t1) sera indisponible pour une durée de #d1 jours en raison de : #b1
                                case 8:
                                    // va récuperer le nom du type de blessure
                                    int blessureID = Convert.ToInt32(selectMessageResult["info3"]);
                                    // The injury is addressed by its position in the in-memory
                                    // list, not by its id. The index found here is what reads
                                    // NomBlessure from ListeBlessures below.
                                    int indexBlessure = Memoire.Joueurs.Blessures_Memoire.Blessures.IndexOf(blessureID);

                                    // info1 is the injured player and info2 the team; both are
                                    // stored in form members as in the other player branches.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_8_0" takes "_1" for a female player; its
                                    // four tokens are the player, team, day count and injury.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_8_0" + star);

                                    // info4 is converted to an int and back to text, so the day
                                    // count appears as a whole number, for example "12" in "12
                                    // jours".
                                    valeurs = new string[4]{ Joueurs_SVC.RechercherNomCompletJoueur(Joueuri,false), 
                                        Equipes_SVC.RechercherNomCourtEquipe(Equipei,false), 
                                        Convert.ToInt32(selectMessageResult["info4"]).ToString(),
                                        Memoire.Joueurs.Blessures_Memoire.Blessures.ListeBlessures[indexBlessure].NomBlessure};
                                    // #d1 and #b1 sit at positions 2 and 3, matching the day count
                                    // and injury name in valeurs.
                                    balises = new string[4] { "#j1", "#t1", "#d1", "#b1" };
                                    // The two trailing entries have id 0 and a null handler, so
                                    // the day count and the injury name go into the text without a
                                    // link.
                                    ids = new int[4] { Joueuri, Equipei, 0, 0 };

                                    // The first two handlers open the player and the team; the
                                    // nulls line up with the day count and injury entries.
                                    actions = new RoutedEventHandler[4] {
                                        afficher_joueur_detail_liste, afficher_equipe_detail_liste,
                                        null, null };
                                    // The four-entry arrays are passed together; each array has
                                    // length 4, so every token finds its value, id and handler.
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // Only the player and the team get pictures. The plain-text
                                    // entries in ids are left out of the image call.
                                    show_info.SetImages(new int[2] { Joueuri, Equipei }, new RoutedEventHandler[2] { afficher_joueur_detail_liste, 
                                        afficher_equipe_detail_liste }, new int[2] { 0, 1 });
                                    // As in all branches, break hands control back to the reader
                                    // loop rather than out of the method.
                                    break;

                                case 9:
                                    // info3 : id blessure
                                    int blessureID2 = Convert.ToInt32(selectMessageResult["info3"]);
                                    // As in type 8, the injury comes from info3 and is found by
                                    // its place in the in-memory list; type 9 has no day count.
                                    int indexBlessure2 = Memoire.Joueurs.Blessures_Memoire.Blessures.IndexOf(blessureID2);
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);

                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_9_0", with "_1" for a female player,
                                    // selects a wording with three tokens: #j1, #t1 and #b1.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_9_0" + star);

                                    valeurs = new string[3] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri,false),
                                        Equipes_SVC.RechercherNomCourtEquipe(Equipei,false), Memoire.Joueurs.Blessures_Memoire.Blessures.ListeBlessures[indexBlessure2].NomBlessure};
                                    balises = new string[3] { "#j1", "#t1", "#b1" };
                                    // The third id is 0 because the injury name is plain text and
                                    // its handler slot below is null.
                                    ids = new int[3] { Joueuri, Equipei, 0 };
                                    actions = new RoutedEventHandler[3] {
                                        afficher_joueur_detail_liste, afficher_equipe_detail_liste,
                                        null };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // Only the player and the team get pictures, so SetImages
                                    // receives fresh two-entry arrays rather than the three-entry
                                    // ones.
                                    show_info.SetImages(new int[2] { Joueuri, Equipei }, new RoutedEventHandler[2] { afficher_joueur_detail_liste, 
                                        afficher_equipe_detail_liste }, new int[2] { 0, 1 });

                                    break;

                                case 10:
                                    // type 10 : notice match (équipe à domicile vs à l'extérieur)                                                                       
                                    CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId (Convert.ToInt32(selectMessageResult["info1"]));

                                    // Type 10 has no suffix check, so male and female leagues
                                    // share the "INFO_LIGUE_10_0" wording.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_10_0");
                                    // The match date uses the same culture-dependent short format
                                    // as the message date.
                                    valeurs = new string[3] { Equipes_SVC.RechercherNomCourtEquipe(match.equipeHome, false), Equipes_SVC.RechercherNomCourtEquipe(match.equipeAway, false), 
                                        match.date.ToString("d", CultureInfo.CurrentCulture) };
                                    // #d1 receives the match date as text, while #t1 and #t2
                                    // receive the home and away team names.
                                    balises = new string[3] { "#t1", "#t2", "#d1" };
                                    // The home team id comes first, matching #t1, the away team
                                    // second, matching #t2, and the date has id 0.
                                    ids = new int[3] { match.equipeHome, match.equipeAway, 0 };
                                    actions = new RoutedEventHandler[3] {
                                        afficher_equipe_detail_liste, afficher_equipe_detail_liste, null };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // The pictures use the _Hyperlink team handler for both teams,
                                    // while the text links above use the _liste handler.
                                    show_info.SetImages(new int[2] { match.equipeHome, match.equipeAway }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, 
                                        afficher_equipe_detail_Hyperlink }, new int[2] { 1, 1 });
                                    break;

                                case 11:
                                    // type 11 :  info1 id team limite de salaire atteinte
                                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(Convert.ToInt32(selectMessageResult["info1"]), false);
                                    // Type 11 has one token and no suffix check; the key is
                                    // "INFO_LIGUE_11", without the "_0" ending used by most other
                                    // types.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_11");
                                    // The team is loaded by id and then its name is looked up
                                    // again through its IdEquipe.
                                    valeurs = new string[1] { Equipes_SVC.RechercherNomCourtEquipe(equipe.IdEquipe, false) };
                                    balises = new string[1] { "#t1" };
                                    // The single link carries the team's IdEquipe, the same id
                                    // used to find its short name.
                                    ids = new int[1] { equipe.IdEquipe };
                                    actions = new RoutedEventHandler[1] {afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // The picture uses the _Hyperlink team handler with kind code
                                    // 1, while the text link uses the _liste handler.
                                    show_info.SetImages(ids, new RoutedEventHandler[1] { afficher_equipe_detail_Hyperlink }, new int[1] { 1 });
                                    break;

                                case 12:
                                    // type 12 :  info1 id joueur et info2 id team = demande de signature
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    // info2 is the team tied to the signing request; info1, read
                                    // just above, is the player.
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // The player's sex picks between "INFO_LIGUE_12_0" and
                                    // "INFO_LIGUE_12_0_1".
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_12_0" + star);
                                    valeurs = new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#j1", "#t1" };
                                    ids = new int[2] { Joueuri, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // The same ids and handlers feed the text and the pictures:
                                    // player picture with code 0, team picture with code 1.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 1 });
                                    break;

                                case 13:
                                    // type 13 :  info1 id joueur et info2 id team = demande de départ
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    // Type 13 reads a player in info1 and a team in info2, the
                                    // same columns as type 12.
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_13_0" with the optional suffix gives the
                                    // wording for a player asking to leave.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_13_0" + star);
                                    valeurs = new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#j1", "#t1" };
                                    ids = new int[2] { Joueuri, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // Pictures follow ids: the player with code 0 first, then the
                                    // team with code 1.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 1 });
                                    break;

                                case 14:
                                    // type 14 :  info1 id joueur et info2 id team info3 = id team 2 = demande échange ou sign. entre les équipes
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // info3 is a second team, held in the local t2 and shown
                                    // through the #t2 token.
                                    int t2 = Convert.ToInt32(selectMessageResult["info3"]);
                                    if (Joueurs_SVC.RechercherSexeJoueur(Joueuri, false) == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The suffix comes from the player, so "INFO_LIGUE_14_0_1" is
                                    // used when the player's Sexe is 1.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_14_0" + star);
                                    valeurs = new string[4] { Joueurs_SVC.RechercherNomCompletJoueur(Joueuri, false), 
                                        Equipes_SVC.RechercherNomCourtEquipe(Equipei, false), 
                                        Equipes_SVC.RechercherNomCourtEquipe(t2, false), 
                                        Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    // #t1 appears twice, at index 1 and index 3. Both copies carry
                                    // the same name and id, so both occurrences of the token in
                                    // the text resolve to the first team.
                                    balises = new string[4] { "#j1", "#t1", "#t2", "#t1" };
                                    // ids repeats Equipei at positions 1 and 3, matching the two
                                    // #t1 entries in balises.
                                    ids = new int[4] { Joueuri, Equipei, t2, Equipei };
                                    // The player link uses the _liste handler, while all three
                                    // team links use the _Hyperlink handler.
                                    actions = new RoutedEventHandler[4] { afficher_joueur_detail_liste, afficher_equipe_detail_Hyperlink, afficher_equipe_detail_Hyperlink, 
                                        afficher_equipe_detail_Hyperlink };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // Only the first two entries get kind codes 0 and 1. Both
                                    // trailing team entries are given -1.
                                    show_info.SetImages(ids, actions, new int[4] { 0, 1, -1, -1 });                                    
                                    break;

                                case 15:
                                    // type 15 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type recompen.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_15_0");
                                    try
                                    {
                                        // This branch reads the league from the row's ligue_id
                                        // column; info1 is not read here.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        // info2 to info5 supply phase, round, year and award type,
                                        // the remaining values CreerCommandeRecompenses filters
                                        // on.
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        // A DBNull in any of these columns makes Convert.ToInt32
                                        // throw, which sends control to this type's catch before
                                        // any text is added.
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        // #journee is replaced with the round number before the
                                        // link builder runs, so it is never seen as a link token.
                                        infoLigue = infoLigue.Replace("#journee", journeeR.ToString());

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // The award query runs now; if no row matches, the loop
                                        // below never runs and every award id stays 0.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;
                                        // new int[5] starts as five zeros, so with no award row
                                        // the starter lookups below receive id 0.
                                        int[] cinqMajeur = new int[5];
                                        // Only the last row read is kept. With several matching
                                        // award rows, the earlier ones are overwritten.
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];                                            
                                            // The (int) casts unbox the column values, so each
                                            // cinq column must hold an Int32; a DBNull or other
                                            // type throws into this type's catch.
                                            cinqMajeur[0] = (int)selectDetTropheesResult["cinq_1"];
                                            cinqMajeur[1] = (int)selectDetTropheesResult["cinq_2"];
                                            cinqMajeur[2] = (int)selectDetTropheesResult["cinq_3"];
                                            cinqMajeur[3] = (int)selectDetTropheesResult["cinq_4"];
                                            cinqMajeur[4] = (int)selectDetTropheesResult["cinq_5"];                                
                                            
                                        }
                                        // The award reader is disposed before the many lookups
                                        // that follow. The message reader on the same connection
                                        // stays open around it.
                                        selectDetTropheesResult.Dispose();
                                        // Names are looked up by player id, and each player's team
                                        // is looked up through the player. The team shown is the
                                        // player's team at display time, not the team stored with
                                        // the award.
                                        valeurs = new string[13] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat, 
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[0],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[1],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[2],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[3],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[4],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false), false)};
                                        // There are 13 tokens: the league, then a player/team pair
                                        // for the MVP (#j1/#t1) and one pair for each of the five
                                        // starters (#j2/#t2 to #j6/#t6).
                                        balises = new string[13] {"#c1", "#j1", "#t1", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4", "#j5", "#t5", 
                                            "#j6", "#t6"};
                                        // Each player's team id is looked up again here,
                                        // separately from the lookups in valeurs, and placed right
                                        // after that player's id.
                                        ids = new int[13] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        // The first handler opens the league for #c1; the
                                        // remaining twelve alternate player then team, matching
                                        // the pairs in balises.
                                        actions = new RoutedEventHandler[13] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                        // GetXamlHyperlink receives thirteen-entry arrays, so
                                        // every token from #c1 to #t6 has its own value, handler
                                        // and id.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);                                            

                                        // For the pictures, the arrays are reordered so the MVP
                                        // and the MVP's team come first. Only those two get kind
                                        // codes, 0 and 1; the league and the starters get -1.
                                        actions = new RoutedEventHandler[13] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_ligue_Hyperlink, 
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                        // In this picture order the MVP is at position 0, the
                                        // MVP's team at 1 and the league at 2; the starters keep
                                        // their places from the text arrays.
                                        ids = new int[13] {idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), ligueR, 
                                            cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        // Thirteen kind codes are passed, one per entry; codes 0
                                        // and 1 go to the MVP and the MVP's team, as the existing
                                        // note says.
                                        show_info.SetImages(ids, actions,
                                            new int[13]{0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1});
                                    }
                                    catch (Exception lException)
                                    {
                                        // The catch sits inside the case, so after logging,
                                        // control still reaches break, the end of the reader loop
                                        // and the cleanup after it.
                                        Monitoring.Exception("PB pour le type 15 d'info_ligue,", lException);
                                    }

                                    break;
                                case 16:
                                    // type 16 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type recompen.
                                    // type 16 : MVP Nat : #j1 (#t1)  et MVP #c1  : #j1 (#t1)
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_16_0");
                                    try
                                    {
                                        // As in type 15, the league comes from ligue_id and the
                                        // other four filter values from info2 to info5.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;
                                        // idjMvd is the second award player, read from the
                                        // mvp_etranger column.
                                        int idjMvd = 0;
                                        int[] cinqMajeur = new int[5];
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];
                                            // If mvp_etranger holds a value that is not an Int32,
                                            // the cast throws and this type's catch logs it.
                                            idjMvd = (int)selectDetTropheesResult["mvp_etranger"];
                                            cinqMajeur[0] = (int)selectDetTropheesResult["cinq_1"];
                                            cinqMajeur[1] = (int)selectDetTropheesResult["cinq_2"];
                                            cinqMajeur[2] = (int)selectDetTropheesResult["cinq_3"];
                                            cinqMajeur[3] = (int)selectDetTropheesResult["cinq_4"];
                                            cinqMajeur[4] = (int)selectDetTropheesResult["cinq_5"];
                                            
                                        }
                                        // The award reader is disposed before the name lookups, as
                                        // in type 15.
                                        selectDetTropheesResult.Dispose();
                                        valeurs = new string[15] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvd,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), false),
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[0],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[1],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[2],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[3],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[4],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false), false)};
                                        // The second MVP uses #j7/#t7 but sits at index 3-4, right
                                        // after the first MVP. The starters then take #j2 to #j6,
                                        // so valeurs, ids and actions must follow this same order.
                                        balises = new string[15] {"#c1", "#j1", "#t1", "#j7", "#t7", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4", 
                                            "#j5", "#t5", "#j6", "#t6"};                                                                                       
                                        // ids follows the balises order, so the second award
                                        // player's id and team come at positions 3 and 4, right
                                        // after the first MVP's.
                                        ids = new int[15] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            idjMvd, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false) };                                        
                                        // Fifteen handlers: the league first, then seven
                                        // player/team pairs in the same order as ids.
                                        actions = new RoutedEventHandler[15] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        // The round number replaces #journee just before the link
                                        // is built. Placing this after the arrays has no effect on
                                        // them.
                                        infoLigue = infoLigue.Replace("#journee", "" + journeeR);
                                        // GetXamlHyperlink runs after #journee has been replaced,
                                        // so the round number is already plain text in the
                                        // template.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);                                            
                                        
                                        // The images show the two MVPs, both as players (kind 0),
                                        // and not their teams.
                                        actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_joueur_detail_Hyperlink };
                                        ids = new int[2] { idjMvp, idjMvd};
                                        // Both picture entries use kind code 0, since both are
                                        // players.
                                        show_info.SetImages(ids, actions,
                                            new int[2] { 0, 0 });
                                    }
                                    catch (Exception lException)
                                    {
                                        // The catch is inside this case, so control continues to
                                        // break and the cleanup after the reader loop.
                                        Monitoring.Exception("PB pour le type 15 d'info_ligue,", lException);
                                    }
                                    break;

                                case 17:
                                    // type 17 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type trophee.
                                    // type 17 : MVP Champion (MVP Chp) : #j1 (#t1)  et TOP 5 : (SEXE)
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_17_0");
                                    try
                                    {
                                        // The league is read from ligue_id, and the phase, round,
                                        // year and award type from info2 to info5.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        // The round number is put into the template before the
                                        // award query; the query does not use the template, so
                                        // this order changes nothing.
                                        infoLigue = infoLigue.Replace("#journee", "" + journeeR);

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // Opening this reader runs the award query with the five
                                        // filter values read just above.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;                                        
                                        // The five starter ids default to 0 and stay so if no
                                        // award row matches.
                                        int[] cinqMajeur = new int[5];
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];                                            
                                            cinqMajeur[0] = (int)selectDetTropheesResult["cinq_1"];
                                            cinqMajeur[1] = (int)selectDetTropheesResult["cinq_2"];
                                            cinqMajeur[2] = (int)selectDetTropheesResult["cinq_3"];
                                            cinqMajeur[3] = (int)selectDetTropheesResult["cinq_4"];
                                            cinqMajeur[4] = (int)selectDetTropheesResult["cinq_5"];                                           
                                        }
                                        // The award reader is disposed here, before the inner try
                                        // blocks make their lookups.
                                        selectDetTropheesResult.Dispose();                                        

                                        // If any lookup for a starter throws, the whole array is
                                        // rebuilt with only the league and the MVP filled in. The
                                        // ten starter slots then become empty strings, so their
                                        // tokens render as empty text.
                                        try
                                        {
                                            // If any lookup in this array throws, no part of it is
                                            // kept; the catch below builds a new thirteen-entry
                                            // array from scratch.
                                            valeurs = new string[13] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[0],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[1],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[2],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[3],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[4],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false), false)};
                                        }
                                        catch
                                        {
                                            // The fallback repeats the league and MVP lookups; if
                                            // one of those was what failed, it throws again and
                                            // the type 17 catch logs it.
                                            valeurs = new string[13] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), "", "", "", "", "", "", "", "", "", ""};
                                        }
                                        // balises stays at thirteen entries in both cases, so the
                                        // empty fallback strings still line up with their tokens.
                                        balises = new string[13] { "#c1", "#j1", "#t1", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4", "#j5", "#t5", 
                                            "#j6", "#t6"};                                            
                                        // This is the same fallback for ids: in the catch branch,
                                        // only the league, the MVP and the MVP's team are set, and
                                        // the other ten slots stay 0.
                                        try
                                        {
                                            // The team ids here come from the same player-to-team
                                            // lookups as in valeurs; a throw sends control to the
                                            // fallback below.
                                            ids = new int[13] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                                cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                                cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                                cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                                cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                                cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        }
                                        catch
                                        {
                                            ids = new int[13];
                                            ids[0] = ligueR;
                                            ids[1] = idjMvp;
                                            // This repeats the MVP team lookup; if it throws
                                            // inside the catch, the exception goes to the type 17
                                            // catch.
                                            ids[2] = Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp, false);
                                        }
                                    
                                            // The handlers are built after both fallbacks and do
                                            // not depend on them, so the thirteen-entry length
                                            // matches either form of valeurs and ids.
                                            actions = new RoutedEventHandler[13] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                        // In the fallback case the starter tokens get empty text
                                        // and id 0, with their handlers still set.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);                                            
                                        
                                        // The pictures use only the MVP and the MVP's team, with
                                        // kind codes 0 and 1.
                                        actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                        ids = new int[2] { idjMvp,  Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false)};
                                        show_info.SetImages(ids, actions,
                                            new int[2] { 0, 1 });
                                    }
                                    catch (Exception lException)
                                    {
                                        // Logging here covers failures in the award query, the
                                        // unboxing casts and the fallback lookups alike.
                                        Monitoring.Exception("PB pour le type 17 d'info_ligue,", lException);
                                    }
                                    break;

                                case 18:
                                    // type 18 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type trophee.
                                    // type 18 : MVP Jeune #j1 (#t1) , DEF joueur#j1 (#t1)
                                    try
                                    {
                                        // ligue_id is read first because the suffix check below
                                        // needs the league before the resource key is built.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        // In this branch the "_1" variant depends on the league's
                                        // Sexe, not on a player's.
                                        if (Championnats_SVC.RechercherChampionnatParId(ligueR, false).Sexe == 1)
                                        {
                                            star = "_1"; // femme
                                        }
                                        // The key is read only after the league's sex check, so
                                        // star is already set when "INFO_LIGUE_18_0" is joined
                                        // with it.
                                        infoLigue = Langue.GetStringFromResources("INFO_LIGUE_18_0" + star);

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // The award query runs with the five values read above;
                                        // with no matching row all four winners stay 0.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;
                                        // idjMvd, idjMvj and idjDef receive the mvp_etranger,
                                        // jeune and defenseur columns in the loop below.
                                        int idjMvd = 0;
                                        int idjMvj = 0;
                                        int idjDef = 0;
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];
                                            idjMvd = (int)selectDetTropheesResult["mvp_etranger"];
                                            // jeune and defenseur must hold Int32 values for the
                                            // casts to succeed.
                                            idjMvj = (int)selectDetTropheesResult["jeune"];
                                            idjDef = (int)selectDetTropheesResult["defenseur"];                                            
                                            
                                        }
                                        // The reader is closed before the many name lookups that
                                        // follow, as in the other award branches.
                                        selectDetTropheesResult.Dispose();

                                        // Nine values: the league name followed by four
                                        // player/team pairs, in the order first MVP, second MVP,
                                        // young player, defender.
                                        valeurs = new string[9] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvd,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), false),
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvj,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvj,false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjDef,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjDef,false), false)};
                                        balises = new string[9]  {"#c1", "#j1", "#t1", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4"};                                                                                       
                                        // Each team id is looked up through its player again,
                                        // placed right after that player's id.
                                        ids = new int[9] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            idjMvd, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), idjMvj, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvj,false),
                                            idjDef, Joueurs_SVC.RechercherEquipeIdJoueur(idjDef,false)};
                                        // The first handler opens the league; the other eight
                                        // alternate player and team.
                                        actions = new RoutedEventHandler[9] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);

                                        // The pictures show the first two award players, both with
                                        // kind code 0 and the player handler.
                                        actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_joueur_detail_Hyperlink};
                                        ids = new int[2] { idjMvp, idjMvd};
                                        show_info.SetImages(ids, actions,
                                            new int[2] { 0, 0 });
                                    }
                                    catch (Exception lException)
                                    {
                                        // The catch keeps a failure in type 18 from reaching the
                                        // outer catch, so the cleanup after the loop still runs.
                                        Monitoring.Exception("PB pour le type 18 d'info_ligue,", lException);
                                    }                                    
                                    break;

                                case 19:
                                    // type 19 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type trophee.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_19_0");
                                    try
                                    {
                                        // ligue_id gives the league, and info2 to info5 the phase,
                                        // round, year and award type.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        // The round replacement happens before the award query, as
                                        // in type 17.
                                        infoLigue = infoLigue.Replace("#journee", "" + journeeR);

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // The award query filters on the five values read above.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où;
                                        int idjMvp = 0;
                                        int idjMvd = 0;
                                        int[] cinqMajeur = new int[5];
                                        // With several matching rows, each pass overwrites the
                                        // previous values, so only the last row is kept.
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];
                                            idjMvd = (int)selectDetTropheesResult["mvp_etranger"];
                                            cinqMajeur[0] = (int)selectDetTropheesResult["cinq_1"];
                                            cinqMajeur[1] = (int)selectDetTropheesResult["cinq_2"];
                                            cinqMajeur[2] = (int)selectDetTropheesResult["cinq_3"];
                                            cinqMajeur[3] = (int)selectDetTropheesResult["cinq_4"];
                                            cinqMajeur[4] = (int)selectDetTropheesResult["cinq_5"];
                                            
                                        }
                                        selectDetTropheesResult.Dispose();
                                        // Same layout as type 16: league, first MVP, second award
                                        // player at #j7/#t7, then five starters at #j2 to #j6.
                                        valeurs = new string[15] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvd,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), false),
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[0],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[1],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[2],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[3],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[4],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false), false)};
                                        // The token order puts #j7 and #t7 at positions 3 and 4,
                                        // and valeurs, ids and actions follow that same order.
                                        balises = new string[15] {"#c1", "#j1", "#t1", "#j7", "#t7", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4", 
                                            "#j5", "#t5", "#j6", "#t6"};                                                                                       
                                        // ids places the second award player and that player's
                                        // team at positions 3 and 4, matching balises.
                                        ids = new int[15] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            idjMvd, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        
                                        // Fifteen handlers: the league first, then seven
                                        // player/team pairs.
                                        actions = new RoutedEventHandler[15] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        // The template already has its round number, so only the
                                        // fifteen tokens remain for GetXamlHyperlink.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);

                                        // Only the two award players get pictures, both with the
                                        // player handler.
                                        actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_joueur_detail_Hyperlink };
                                        ids = new int[2] { idjMvp, idjMvd};
                                        // Kind code 0 is used twice because both pictures are
                                        // players.
                                        show_info.SetImages(ids, actions,
                                            new int[2] { 0, 0 });
                                    }
                                    catch (Exception lException)
                                    {
                                        // Errors in type 19 are logged here and do not reach the
                                        // outer catch.
                                        Monitoring.Exception("PB pour le type 19 d'info_ligue,", lException);
                                    }
                                    break;

                                case 20:
                                    // type 20 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type trophee.
                                    // type 20 = MVP NBA "#j1 (#t1)" 6_EME HOMME "#j2 (#t2)" JEUNE : X Y (T ) DEF : Y Z (T2) 
                                    try
                                    {
                                        // ligue_id is read before anything else because the choice
                                        // of template depends on the league.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);      
                                        // The league's Sexe decides whether "_1" is added to the
                                        // resource key.
                                        if (Championnats_SVC.RechercherChampionnatParId(ligueR, false).Sexe == 1)
                                        {
                                            star = "_1"; // femme
                                        }
                                        else
                                        {
                                            infoLigue = Langue.GetStringFromResources("INFO_LIGUE_20_0" + star);                                            
                                        }  
                                        // Whatever was chosen above, any league whose id is not 44
                                        // gets the "INFO_LIGUE_20_1" key with the current suffix.
                                        if (ligueR != Championnats_CONSTANTES.ID_NBA)
                                        {
                                            infoLigue = Langue.GetStringFromResources("INFO_LIGUE_20_1" + star);                                            
                                        }

                                        // The phase, round, year and award type come from info2 to
                                        // info5, as in the other award branches.
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        
                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // The award query runs once the five filter values are
                                        // read.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;
                                        // idjMvd, idjMvj and idjDef default to 0, and stay 0 when
                                        // no award row matches.
                                        int idjMvd = 0;
                                        int idjMvj = 0;
                                        int idjDef = 0;
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];
                                            // The sixieme_homme column fills the second player
                                            // slot here, where other award types use mvp_etranger.
                                            idjMvd = (int)selectDetTropheesResult["sixieme_homme"];
                                            // jeune and defenseur fill the third and fourth award
                                            // slots.
                                            idjMvj = (int)selectDetTropheesResult["jeune"];
                                            idjDef = (int)selectDetTropheesResult["defenseur"];                                            
                                        }
                                        // The reader is disposed before the name lookups start.
                                        selectDetTropheesResult.Dispose();

                                        // Nine values: the league name, then player/team pairs for
                                        // the MVP, the sixieme_homme player, the young player and
                                        // the defender.
                                        valeurs = new string[9] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvd,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), false),
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvj,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvj,false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjDef,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjDef,false), false)};
                                        // The tokens run #c1 then #j1/#t1 to #j4/#t4, with no #j7
                                        // in this branch.
                                        balises = new string[9]  {"#c1", "#j1", "#t1", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4"};                                                                                       
                                        // ids puts each player's team id right after that player's
                                        // id, in the same order as valeurs.
                                        ids = new int[9] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            idjMvd, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvd,false), idjMvj, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvj,false),
                                            idjDef, Joueurs_SVC.RechercherEquipeIdJoueur(idjDef,false)};
                                        // The league handler comes first, then four player/team
                                        // handler pairs.
                                        actions = new RoutedEventHandler[9] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        // The link is built with nine-entry arrays; each token
                                        // finds its value, handler and id at the same position.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);

                                        // The pictures show the MVP and the MVP's team (kinds 0
                                        // and 1).
                                        actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        // The MVP's team id is looked up again from the player, as
                                        // in the text arrays.
                                        ids = new int[2] { idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp, false) };
                                        show_info.SetImages(ids, actions,
                                            new int[2] { 0, 1 });
                                    }
                                    catch (Exception lException)
                                    {
                                        // Logging here stops a failure in type 20 from reaching
                                        // the outer catch.
                                        Monitoring.Exception("PB pour le type 20 d'info_ligue,", lException);
                                    }
                                    break;

                                case 21:
                                    // type 21 = MVP FINALS #j1 #t1 et les 5 majeurs.  
                                    // type 21 :  info1 id ligue saison (id ligue) info2 phase, info3 j actuelle, info4 annee, info5 type trophee.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_21_0");
                                    try
                                    {
                                        // The league comes from ligue_id, and the phase, round,
                                        // year and award type from info2 to info5.
                                        int ligueR = Convert.ToInt32(selectMessageResult["ligue_id"]);
                                        int phaseR = Convert.ToInt32(selectMessageResult["info2"]);
                                        int journeeR = Convert.ToInt32(selectMessageResult["info3"]);
                                        int anneeR = Convert.ToInt32(selectMessageResult["info4"]);
                                        int typeR = Convert.ToInt32(selectMessageResult["info5"]);
                                        // The round number is put into the template before the
                                        // query, so the tokens left are the thirteen in balises.
                                        infoLigue = infoLigue.Replace("#journee", "" + journeeR);

                                        // va préparer la commande qui va aller chercher les infos manquantes sur TROPHEES
                                        IDbCommand selectDetTrophees = CreerCommandeRecompenses(connection, journeeR, ligueR, phaseR, anneeR, typeR);
                                        // The award query runs with the five filter values read
                                        // above.
                                        IDataReader selectDetTropheesResult = selectDetTrophees.ExecuteReader();

                                        // protection au cas où
                                        int idjMvp = 0;
                                        // The starters default to 0 and stay so if no award row
                                        // matches.
                                        int[] cinqMajeur = new int[5];
                                        while (selectDetTropheesResult.Read())
                                        {
                                            // début d'agrémenter de données le trophée
                                            idjMvp = (int)selectDetTropheesResult["mvp_nat"];
                                            cinqMajeur[0] = (int)selectDetTropheesResult["cinq_1"];
                                            cinqMajeur[1] = (int)selectDetTropheesResult["cinq_2"];
                                            cinqMajeur[2] = (int)selectDetTropheesResult["cinq_3"];
                                            cinqMajeur[3] = (int)selectDetTropheesResult["cinq_4"];
                                            cinqMajeur[4] = (int)selectDetTropheesResult["cinq_5"];                                            
                                        }
                                        // The reader is disposed before the name lookups.
                                        selectDetTropheesResult.Dispose();
                                        // Thirteen values: the league, the MVP and the MVP's team,
                                        // then the five starters each with their team.
                                        valeurs = new string[13] { Championnats_SVC.RechercherChampionnatParId(ligueR, false).NomChampionnat,
                                            Joueurs_SVC.RechercherNomCompletJoueur(idjMvp,false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), false), 
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[0],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[1],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[2],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[3],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), false),                                             
                                            Joueurs_SVC.RechercherNomCompletJoueur(cinqMajeur[4],false), Equipes_SVC.RechercherNomCourtEquipe(Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false), false)};
                                        // The tokens are #c1, then #j1/#t1 for the MVP and #j2/#t2
                                        // to #j6/#t6 for the starters.
                                        balises = new string[13] {"#c1", "#j1", "#t1", "#j2", "#t2", "#j3", "#t3", "#j4", "#t4", "#j5", "#t5", 
                                            "#j6", "#t6"};                                                                                       
                                        // ids matches that order, with each team id looked up
                                        // again from its player.
                                        ids = new int[13] { ligueR, idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false),
                                            cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        // The league handler comes first, followed by six
                                        // player/team handler pairs.
                                        actions = new RoutedEventHandler[13] { afficher_ligue_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink};
                                        // The text is built from the thirteen-entry arrays in text
                                        // order.
                                        lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                        show_info.linkLabel_message.Inlines.Add(lien);                                            
                                        
                                        // The pictures use the same reorder as type 15: MVP and
                                        // MVP's team first, league third, starters after.
                                        actions = new RoutedEventHandler[13] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_ligue_Hyperlink, 
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink,
                                        afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                        // The ids are rebuilt in picture order, with the team
                                        // lookups repeated for each player.
                                        ids = new int[13] {idjMvp, Joueurs_SVC.RechercherEquipeIdJoueur(idjMvp,false), ligueR, 
                                            cinqMajeur[0], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[0],false), 
                                            cinqMajeur[1], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[1],false), 
                                            cinqMajeur[2], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[2],false), 
                                            cinqMajeur[3], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[3],false), 
                                            cinqMajeur[4], Joueurs_SVC.RechercherEquipeIdJoueur(cinqMajeur[4],false)};
                                        // Only the first two entries get kind codes, 0 and 1; the
                                        // other eleven are -1.
                                        show_info.SetImages(ids, actions,
                                            new int[13]{0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1});
                                    }
                                    catch (Exception lException)
                                    {
                                        // Errors in type 21 are logged here, and control goes on
                                        // to the cleanup after the loop.
                                        Monitoring.Exception("PB pour le type 21 d'info_ligue,", lException);
                                    } 
                                    break;

                                case 22:
                                    // Coach messages look up the coach object for both the name
                                    // and the sex. The numeric id is kept separately for the link.
                                    Coach coach = Coachs_SVC.RechercherCoachParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    // Coachi is set from the same info1 value used for the coach
                                    // lookup just above.
                                    Coachi = Convert.ToInt32(selectMessageResult["info1"]);
                                    // info2 is the team and goes into Equipei.
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // A coach's Sexe of 1 adds "_1" to the resource key, as for
                                    // players.
                                    if (coach.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // As in type 6, info3 picks the resource key. For example,
                                    // info3 = 1 for a man gives "INFO_LIGUE_22_1".
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_22_" + Convert.ToInt32(selectMessageResult["info3"]) + star);
                                    // The coach's name comes from the Coach object, and the team's
                                    // name from a separate lookup by Equipei.
                                    valeurs = new string[2] { coach.NomComplet, Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    // In coach messages #c1 is the coach; in the award branches
                                    // the same token is the league.
                                    balises = new string[2] { "#c1", "#t1" };
                                    // The coach id comes first, matching #c1, and the team second,
                                    // matching #t1.
                                    ids = new int[2] { Coachi, Equipei };
                                    // afficher_coach_detail_liste opens the coach and
                                    // afficher_equipe_detail_liste the team.
                                    actions = new RoutedEventHandler[2] { afficher_coach_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // Kind 3 is paired with the coach picture and kind 1 with the
                                    // team picture.
                                    show_info.SetImages(ids, actions, new int[2] { 3, 1 });
                                    // After break, control goes back to the reader loop, as in the
                                    // other branches.
                                    break;

                                case 23:
                                    // Type 23 sets Coachi and Equipei before the lookup, the
                                    // reverse of type 22's order; the values are the same either
                                    // way.
                                    Coachi = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    // The coach is looked up from info1 again rather than from
                                    // Coachi; both hold the same id.
                                    coach = Coachs_SVC.RechercherCoachParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    if (coach.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_23_0" has no info3 part, unlike type 22,
                                    // and takes "_1" for a female coach.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_23_0" + star);
                                    valeurs = new string[2] { coach.NomComplet, Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#c1", "#t1" };
                                    ids = new int[2] { Coachi, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_coach_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // Pictures pair kind code 3 with the coach and 1 with the
                                    // team.
                                    show_info.SetImages(ids, actions, new int[2] { 3, 1 });
                                    break;

                                case 24:
                                    // Type 24 reads the same coach and team columns as type 23.
                                    Coachi = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    coach = Coachs_SVC.RechercherCoachParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    if (coach.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_24_0" with the optional suffix selects
                                    // the wording.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_24_0" + star);
                                    valeurs = new string[2] { coach.NomComplet, Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#c1", "#t1" };
                                    ids = new int[2] { Coachi, Equipei };
                                    actions = new RoutedEventHandler[2] { afficher_coach_detail_liste, afficher_equipe_detail_liste };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // As in types 22 and 23, the coach picture comes first with
                                    // code 3, then the team with code 1.
                                    show_info.SetImages(ids, actions, new int[2] { 3, 1 });
                                    break;

                                case 25:
                                    // Type 25 also reads a coach in info1 and a team in info2.
                                    Coachi = Convert.ToInt32(selectMessageResult["info1"]);
                                    Equipei = Convert.ToInt32(selectMessageResult["info2"]);
                                    coach = Coachs_SVC.RechercherCoachParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    if (coach.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key "INFO_LIGUE_25_0" takes "_1" for a female coach.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_25_0" + star);
                                    valeurs = new string[2] { coach.NomComplet, Equipes_SVC.RechercherNomCourtEquipe(Equipei, false) };
                                    balises = new string[2] { "#c1", "#t1" };
                                    ids = new int[2] { Coachi, Equipei };
                                    // Type 25 uses the _Hyperlink handlers for both links, where
                                    // types 22 to 24 use the _liste handlers.
                                    actions = new RoutedEventHandler[2] { afficher_coach_detail_Hyperlink, afficher_equipe_detail_Hyperlink };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // The same _Hyperlink handlers are passed for the pictures,
                                    // with codes 3 and 1.
                                    show_info.SetImages(ids, actions, new int[2] { 3, 1 });
                                    break;

                                case 26:            // demande de relocalisation du joueur dans une équipe en milieu d'année  
                                    // Only info1 is read for type 26; the league comes from the
                                    // ligue_id value read before the switch.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    // The civil-status record supplies both the sex and the full
                                    // name, so one lookup serves both.
                                    JoueurEtatCivil joueurEtatCivil = Joueurs_SVC.RechercherJoueurEtatCivil(Joueuri, false);
                                    if (joueurEtatCivil.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // The key comes from the MESSAGE_96_0 family rather than an
                                    // INFO_LIGUE key, with "_1" for a female player.
                                    infoLigue = Langue.GetStringFromResources("MESSAGE_96_0" + star);
                                    // The league here comes from the message row's ligue_id, not
                                    // from an info column.
                                    valeurs = new string[2] { joueurEtatCivil.NomComplet, Championnats_SVC.rechercherChampionnatNomParId(ligueId, false) };
                                    balises = new string[2] { "#j1", "#c1" };
                                    // The player id and the league id line up with #j1 and #c1.
                                    ids = new int[2] { Joueuri, ligueId };
                                    // The player handler and the league handler are both
                                    // _Hyperlink handlers.
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_ligue_Hyperlink };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);                                    
                                    // Kind 2 is paired with the league picture.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 2 });
                                    // break returns to the reader loop with the text and pictures
                                    // in place.
                                    break;

                                case 27:
                                    // Type 27 reads the player from info1, like type 26.
                                    Joueuri = Convert.ToInt32(selectMessageResult["info1"]);
                                    // A separate local, joueurEtatCivil2, is needed because all
                                    // cases of a switch share one scope and type 26 already
                                    // declares joueurEtatCivil.
                                    JoueurEtatCivil joueurEtatCivil2 = Joueurs_SVC.RechercherJoueurEtatCivil(Joueuri, false);
                                    if (joueurEtatCivil2.Sexe == 1)
                                    {
                                        star = "_1"; // femme
                                    }
                                    // Type 27 differs from type 26 only in its key, MESSAGE_97_0,
                                    // plus the optional suffix.
                                    infoLigue = Langue.GetStringFromResources("MESSAGE_97_0" + star);
                                    valeurs = new string[2] { joueurEtatCivil2.NomComplet, Championnats_SVC.rechercherChampionnatNomParId(ligueId, false) };
                                    balises = new string[2] { "#j1", "#c1" };
                                    ids = new int[2] { Joueuri, ligueId };
                                    actions = new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_ligue_Hyperlink };
                                    lien = Utils.GetXamlHyperlink(infoLigue, balises, valeurs, actions, ids);
                                    show_info.linkLabel_message.Inlines.Add(lien);
                                    // Pictures pair code 0 with the player and code 2 with the
                                    // league.
                                    show_info.SetImages(ids, actions, new int[2] { 0, 2 });
                                    break;

                                case 28:            // détail d'un échange (trade) entre équipes
                                    // The heading text is read first and shown before the trade
                                    // itself is looked up.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_28_0");                                    
                                    // A string added to Inlines is wrapped in a plain Run, so the
                                    // heading carries no link.
                                    show_info.linkLabel_message.Inlines.Add(infoLigue);
                                    // info1 holds the trade id; the returned trade supplies the
                                    // three team ids and the list of moved players and picks.
                                    Trade_NBA trade = Nba_SVC.rechercherTradeParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    // Two line breaks separate the heading from the first team
                                    // block.
                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                    // A trade involves up to three teams. A slot with an id of 0
                                    // or less is skipped, so two-team trades list only two blocks.
                                    int[] equipesTrade = new int[3] { trade.Idt1, trade.Idt2, trade.Idt3 };
                                    // The running maximum and its player id are shared by all team
                                    // blocks, so the player chosen is the best in the whole trade,
                                    // not the best for each team.
                                    double infoMoyenneMax = 0.0;
                                    int idJoueurMax = 0;
                                    double infoMoyenne = 0.0;
                                    // y walks the slots Idt1, Idt2, Idt3 in order, so the team
                                    // blocks appear in that order.
                                    for (int y = 0; y < equipesTrade.Length; y++)
                                    {
                                        if (equipesTrade[y] > 0)
                                        {
                                            // "#abcdefg" is used only as a single token standing
                                            // for the team name. The result is the linked team
                                            // name followed by a colon.
                                            show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink("#abcdefg :", new string[1] { "#abcdefg" },
                                                new string[1] { Equipes_SVC.RechercherNomCourtEquipe(equipesTrade[y], false) }, new RoutedEventHandler[1] { afficher_equipe_detail_Hyperlink }, new int[1] { equipesTrade[y] }));
                                            // A line break after the team name starts that team's
                                            // list of entries.
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            // The whole entry list is scanned once for each team,
                                            // and an entry is printed only under the team that
                                            // matches its IdtRecep.
                                            for (int z = 0; z < trade.ListeJoueurs.Count; z++)
                                            {
                                                // Each team block lists only the entries whose
                                                // receiving team is that team, so every player or
                                                // pick appears under the team that gets it.
                                                if (trade.ListeJoueurs[z].IdtRecep == equipesTrade[y])  // on etudie la liste des joueurs regardant d'abord idtRecep soit l'equipe receveur
                                                {
                                                    // An entry with a positive IdDraft is a draft pick.
                                                    // It is shown with its year and original team, and
                                                    // it is never considered for the picture.
                                                    if (trade.ListeJoueurs[z].IdDraft > 0)
                                                    {

                                                        // The pick record supplies the year and the original
                                                        // team shown on this line.
                                                        DYN_draft_pick monTradeDP = Nba_SVC.rechercherDraftPickById(trade.ListeJoueurs[z].IdDraft);
                                                        // The pick line links only the original team. The
                                                        // year is plain text inside the template.
                                                        show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink(Langue.GetStringFromResources("TRADE_PICK") + " ( " + monTradeDP.annee
                                                            + " - #t1 )", new string[1] { "#t1" }, new string[1] { Equipes_SVC.RechercherNomCourtEquipe((int)monTradeDP.idt_initiale, false) },
                                                            new RoutedEventHandler[1] { afficher_equipe_detail_Hyperlink }, new int[1] { (int)monTradeDP.idt_initiale }));
                                                    }
                                                    else
                                                    {
                                                        // For a player, #t1 shows the receiving team, the
                                                        // one whose block is being printed, not the team
                                                        // that gave the player.
                                                        show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink("#j1 ( #t1 )", new string[2] { "#j1", "#t1" },
                                                            new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(trade.ListeJoueurs[z].Idj, false), Equipes_SVC.RechercherNomCourtEquipe(equipesTrade[y], false) },
                                                            new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink }, new int[2] { trade.ListeJoueurs[z].Idj, equipesTrade[y] }));
                                                        // The picture player is the traded player with the
                                                        // highest average. Because the test is a strict >,
                                                        // the first of two equal averages is kept, and a
                                                        // player whose average is 0 or less is never picked.
                                                        infoMoyenne = Joueurs_SVC.RechercherJoueurMoyenne(trade.ListeJoueurs[z].Idj, false);
                                                        // Example: averages 14.2, 18.5, then 18.5 again keep
                                                        // the second player, because the third is not
                                                        // strictly greater.
                                                        if (infoMoyenne > infoMoyenneMax)
                                                        {
                                                            infoMoyenneMax = infoMoyenne;
                                                            idJoueurMax = trade.ListeJoueurs[z].Idj;
                                                        }
                                                    }
                                                    // One line break follows each entry, whether it is a
                                                    // pick or a player.
                                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                                }
                                            }
                                            // Three line breaks separate one team block from the
                                            // next.
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            // These three breaks are added after every team block,
                                            // including the last one.
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                        }
                                    }
                                    // With no player chosen (picks only, or all averages 0 or
                                    // less), the pictures fall back to team logos: teams 2 and 3
                                    // when a third team exists, otherwise a single team image with
                                    // -1 in the second slot.
                                    if (idJoueurMax > 0)
                                    {
                                        // For example, with Idt1 = 5 and best player 812, the ids
                                        // are {5, 812} and the codes {1, 0}; the team picture is
                                        // Idt1 whichever team received that player.
                                        show_info.SetImages(new int[2] { trade.Idt1, idJoueurMax }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink }, new int[2] { 1, 0 });
                                    }
                                    else
                                    {
                                        // With no player picked, the check on Idt3 decides between
                                        // two team pictures and a single one.
                                        if (trade.Idt3 > 0)
                                        {
                                            // For three-team trades, the second and third teams
                                            // get pictures, both with code 1.
                                            show_info.SetImages(new int[2] { trade.Idt2, trade.Idt3 }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, afficher_equipe_detail_Hyperlink }, new int[2] { 1, 1 });
                                        }
                                        else
                                        {
                                            // The second slot gets id 0, a null handler and code
                                            // -1.
                                            show_info.SetImages(new int[2] { trade.Idt1, 0 }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, null }, new int[2] { 1, -1 });
                                        }
                                    }

                                    // break returns to the reader loop once the full trade listing
                                    // is built.
                                    break;

                                // Type 29 builds the same layout as type 28 from the same trade
                                // lookup. Only the heading resource differs.
                                case 29:            // autre vue du trade défini par le type 28
                                    // Type 29 reads its heading from INFO_LIGUE_29_0.
                                    infoLigue = Langue.GetStringFromResources("INFO_LIGUE_29_0");
                                    show_info.linkLabel_message.Inlines.Add(infoLigue);
                                    // The locals here end in 2 because all cases of a switch share
                                    // one scope and type 28 already declares trade and the others.
                                    Trade_NBA trade2 = Nba_SVC.rechercherTradeParId(Convert.ToInt32(selectMessageResult["info1"]));
                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                    // The three team slots come from the trade in the order Idt1,
                                    // Idt2, Idt3.
                                    int[] equipesTrade2 = new int[3] { trade2.Idt1, trade2.Idt2, trade2.Idt3 };
                                    double infoMoyenneMax2 = 0.0;
                                    int idJoueurMax2 = 0;
                                    double infoMoyenne2 = 0.0;
                                    // y goes over the team slots in order, and a slot of 0 or less
                                    // is skipped.
                                    for (int y = 0; y < equipesTrade2.Length; y++)
                                    {
                                        if (equipesTrade2[y] > 0)
                                        {
                                            show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink("#abcdefg :", new string[1] { "#abcdefg" },
                                                new string[1] { Equipes_SVC.RechercherNomCourtEquipe(equipesTrade2[y], false) }, new RoutedEventHandler[1] { afficher_equipe_detail_Hyperlink }, new int[1] { equipesTrade2[y] }));
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            // Each team block scans the whole entry list and keeps
                                            // the entries whose IdtRecep is this team.
                                            for (int z = 0; z < trade2.ListeJoueurs.Count; z++)
                                            {
                                                if (trade2.ListeJoueurs[z].IdtRecep == equipesTrade2[y])  // on etudie la liste des joueurs regardant d'abord idtRecep soit l'equipe receveur
                                                {
                                                    if (trade2.ListeJoueurs[z].IdDraft > 0)
                                                    {

                                                        // The pick record gives the year and the original
                                                        // team for the pick line.
                                                        DYN_draft_pick monTradeDP = Nba_SVC.rechercherDraftPickById(trade2.ListeJoueurs[z].IdDraft);
                                                        show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink(Langue.GetStringFromResources("TRADE_PICK") + " ( " + monTradeDP.annee
                                                            + " - #t1 )", new string[1] { "#t1" }, new string[1] { Equipes_SVC.RechercherNomCourtEquipe((int)monTradeDP.idt_initiale, false) },
                                                            new RoutedEventHandler[1] { afficher_equipe_detail_Hyperlink }, new int[1] { (int)monTradeDP.idt_initiale }));
                                                    }
                                                    else
                                                    {
                                                        // Player lines show the receiving team in #t1, as in
                                                        // type 28.
                                                        show_info.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink("#j1 ( #t1 )", new string[2] { "#j1", "#t1" },
                                                            new string[2] { Joueurs_SVC.RechercherNomCompletJoueur(trade2.ListeJoueurs[z].Idj, false), Equipes_SVC.RechercherNomCourtEquipe(equipesTrade2[y], false) },
                                                            new RoutedEventHandler[2] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink }, new int[2] { trade2.ListeJoueurs[z].Idj, equipesTrade2[y] }));
                                                        // The best average is tracked across all teams, with
                                                        // the same strict > rule as in type 28.
                                                        infoMoyenne2 = Joueurs_SVC.RechercherJoueurMoyenne(trade2.ListeJoueurs[z].Idj, false);
                                                        if (infoMoyenne2 > infoMoyenneMax2)
                                                        {
                                                            infoMoyenneMax2 = infoMoyenne2;
                                                            idJoueurMax2 = trade2.ListeJoueurs[z].Idj;
                                                        }
                                                    }
                                                    // A line break follows each entry listed under this
                                                    // team.
                                                    show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                                }
                                            }
                                            // Three line breaks close each team block.
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                            show_info.linkLabel_message.Inlines.Add(new LineBreak());
                                        }
                                    }
                                    // A player with a positive id means at least one entry had an
                                    // average above 0.
                                    if (idJoueurMax2 > 0)
                                    {
                                        show_info.SetImages(new int[2] { trade2.Idt1, idJoueurMax2 }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, afficher_joueur_detail_Hyperlink }, new int[2] { 1, 0 });
                                    }
                                    else
                                    {
                                        // With no player picked, a third team leads to two team
                                        // pictures, otherwise to one.
                                        if (trade2.Idt3 > 0)
                                        {
                                            show_info.SetImages(new int[2] { trade2.Idt2, trade2.Idt3 }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, afficher_equipe_detail_Hyperlink }, new int[2] { 1, 1 });
                                        }
                                        else
                                        {
                                            // The single-team fallback leaves the second picture
                                            // slot empty, with id 0, a null handler and code -1.
                                            show_info.SetImages(new int[2] { trade2.Idt1, 0 }, new RoutedEventHandler[2] { afficher_equipe_detail_Hyperlink, null }, new int[2] { 1, -1 });
                                        }
                                    }
                                    // break returns to the reader loop after the trade listing.
                                    break;

                                // Unknown types show the numeric type followed by the error text.
                                // For example, type 42 shows "42 " followed by the MESSAGE_ERREUR
                                // string.
                                default:
                                    
                                    // error
                                    show_info.linkLabel_message.Text = Convert.ToInt32(selectMessageResult["type"]).ToString() + " " + Langue.GetStringFromResources("MESSAGE_ERREUR");
                                    // After the error text is set, the reader loop continues to
                                    // the cleanup as for any other type.
                                    break;
                            }                            
                        }
                        // The message reader is disposed before the count command and the
                        // connection, because it uses that connection.
                        selectMessageResult.Dispose();

                    }
                    // The count command is disposed whether or not the row existed, since this
                    // call sits outside the if.
                    readTexte.Dispose();

                    // fermeture de la connexion à la base de données
                    connection.Close();
                    // The connection is closed and disposed only on the success path. If an
                    // exception is thrown above, control jumps to the catch and these calls are
                    // skipped.
                    connection.Dispose();
                }
                catch (Exception lException)
                {
                    // Any failure while reading or rendering is logged and not rethrown, so a bad
                    // message leaves whatever was already added to the panel.
                    Monitoring.Exception("Probleme info ligue changer", lException);
                }
            }
        }

        // prépare la commande de lecture des récompenses d'une journée
        private static IDbCommand CreerCommandeRecompenses(SqlCeConnection connection, int journee, int ligue, int phase, int annee, int type)
        {
            // A row must match all five values (round, league, phase, year and award type). The
            // caller reads only the last matching row.
            SqlCeCommand commande = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl AND phase=@phase AND annee=@annee AND type=@type", connection);
            // Each parameter name matches a placeholder in the SQL text, and AddWithValue infers
            // an integer type from each int argument.
            commande.Parameters.AddWithValue("@journee", journee);
            commande.Parameters.AddWithValue("@idl", ligue);
            commande.Parameters.AddWithValue("@phase", phase);
            commande.Parameters.AddWithValue("@annee", annee);
            commande.Parameters.AddWithValue("@type", type);
            // The command is returned without running; callers call ExecuteReader on it while the
            // connection they passed is open.
            return commande;
        }
    }
}
