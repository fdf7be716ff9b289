/*
 * Wraps one tab's user control with its kind, display name and a process-wide numeric id. Each
 * constructor stores its control in the one field that matches the kind and sets _type, and
 * getControl and Update then branch on _type to reach that field. Before storing, some
 * constructors close existing tabs in reseau._liste_onglets through reseau.supprimerOnglet. This
 * keeps the online, friends and notifications views single, and keeps a player's view from opening
 * twice for the same player id.
 */
using System;
using System.Windows.Controls;

namespace BPM2014
{
     public class Onglet
    {

        /// <summary>
        /// Counter shared by every Onglet. getId increments before returning, so starting from 1
        /// the first tab gets id 2, the next gets 3, and so on; reseau.supprimerOnglet uses these
        /// ids to pick the tab to close.
        /// </summary>
        static private int ongletId = 1;
        private int _id;

        /// <summary>
        /// Selects which of the control fields below is set; the constructor assigns only that one,
        /// and the others stay null.
        /// </summary>
        private typeOnglet _type;
        private string _nom;
        private onglet_principal _onglet_principal;
        private onglet_vue_joueur _onglet_vue_joueur;
        private onglet_vue_enligne _onglet_vue_enligne;
        private onglet_creation_partie _onglet_creation_partie;
        private onglet_vue_partie _onglet_vue_partie;
        private onglet_chat _onglet_chat;
        private onglet_vue_amis _onglet_vue_amis;
        private onglet_vue_notifications _onglet_vue_notifications;

        public static int getId()
        {
            ongletId = ongletId + 1;
            return(ongletId);
        }
       
        public Onglet(onglet_principal ongletPrincipal, string nom)
        {
            _type = typeOnglet.PRINCIPAL;
            _onglet_principal = ongletPrincipal;
            _nom = nom;
            _id = getId();
        }
        /// <summary>
        /// Closes any open view of the same player, matched by Id, before taking the player's
        /// Pseudo as the tab title.
        /// </summary>
        public Onglet(onglet_vue_joueur ongletvj)
        {
            supprimerVueJoueurs(ongletvj._j);
            _type = typeOnglet.VUE_JOUEUR;
            _onglet_vue_joueur = ongletvj;
            _nom = ongletvj._j.Pseudo;
            _id = getId();
        }
        /// <summary>
        /// Only one online-players tab may exist, so any tab already of this kind is closed first;
        /// the title comes from a localized resource key.
        /// </summary>
        public Onglet(onglet_vue_enligne ongletvj)
        {
            supprimerVue(typeOnglet.VUE_ENLIGNE);
            _type = typeOnglet.VUE_ENLIGNE;
            _onglet_vue_enligne = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_ENLIGNE");
            _id = getId();
        }
        /// <summary>
        /// Unlike the online, friends and notifications views, creation, game and chat tabs close
        /// nothing, so several of each can be open at once.
        /// </summary>
        public Onglet(onglet_creation_partie ongletvj)
        {
            _type = typeOnglet.CREATION_PARTIE;
            _onglet_creation_partie = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_CREER_PARTIE");
            _id = getId();
        }
        public Onglet(onglet_vue_partie ongletvj)
        {
            _type = typeOnglet.VUE_PARTIE;
            _onglet_vue_partie = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_VUE_PARTIE");
            _id = getId();
        }
        public Onglet(onglet_chat ongletvj)
        {
            _type = typeOnglet.VUE_CHAT;
            _onglet_chat = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_VUE_CHAT");
            _id = getId();
        }
        public Onglet(onglet_vue_amis ongletvj)
        {
            supprimerVue(typeOnglet.VUE_AMIS);
            _type = typeOnglet.VUE_AMIS;
            _onglet_vue_amis = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_VUE_AMIS");
            _id = getId();
        }
        public Onglet(onglet_vue_notifications ongletvj)
        {
            supprimerVue(typeOnglet.VUE_NOTIFICATIONS);
            _type = typeOnglet.VUE_NOTIFICATIONS;
            _onglet_vue_notifications = ongletvj;
            _nom = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_VUE_NOTIFICATIONS");
            _id = getId();
        }
        public int Id
        {
            get { return _id; }
        }
        public typeOnglet Type
        {
            get { return _type; }
            // Type must stay consistent with the stored control, because getControl and Update
            // read the field that matches its current value.
            set {_type=value;}
        }
        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }

        /// <summary>
        /// Returns the control stored for the current Type, each kind's control being a
        /// UserControl; a value outside the known kinds yields null.
        /// </summary>
        public UserControl getControl()
        {
            if (_type == typeOnglet.PRINCIPAL)
            {
                return _onglet_principal;
            }
            else if (_type == typeOnglet.VUE_JOUEUR)
            {
                return _onglet_vue_joueur;
            }
            else if (_type == typeOnglet.VUE_ENLIGNE)
            {
                return _onglet_vue_enligne;
            }
            else if (_type == typeOnglet.CREATION_PARTIE)
            {
                return _onglet_creation_partie;
            }
            else if (_type == typeOnglet.VUE_PARTIE)
            {
                return _onglet_vue_partie;
            }
            else if (_type == typeOnglet.VUE_CHAT)
            {
                return _onglet_chat;
            }
            else if (_type == typeOnglet.VUE_AMIS)
            {
                return _onglet_vue_amis;
            }
            else if (_type == typeOnglet.VUE_NOTIFICATIONS)
            {
                return _onglet_vue_notifications;
            }
            else
                return null;
        }

        /// <summary>
        /// Forwards the refresh to the stored control's own Update; an unknown Type is ignored.
        /// </summary>
        public void Update()
        {
            if (_type == typeOnglet.PRINCIPAL)
            {
                _onglet_principal.Update();
            }
            else if (_type == typeOnglet.VUE_JOUEUR)
            {
                _onglet_vue_joueur.Update();
            }
            else if (_type == typeOnglet.VUE_ENLIGNE)
            {
                _onglet_vue_enligne.Update();
            }
            else if (_type == typeOnglet.CREATION_PARTIE)
            {
                _onglet_creation_partie.Update();
            }
            else if (_type == typeOnglet.VUE_PARTIE)
            {
                _onglet_vue_partie.Update();
            }
            else if (_type == typeOnglet.VUE_CHAT)
            {
                _onglet_chat.Update();
            }
            else if (_type == typeOnglet.VUE_AMIS)
            {
                _onglet_vue_amis.Update();
            }
            else if (_type == typeOnglet.VUE_NOTIFICATIONS)
            {
                _onglet_vue_notifications.Update();
            }
        }

        /// <summary>
        /// Scans the shared tab list and asks reseau to close every player-view tab whose player Id
        /// equals j.Id. Any exception is reported through Monitoring and swallowed, so a calling
        /// constructor still finishes.
        /// </summary>
        public static void supprimerVueJoueurs(Classes.Joueur j)
        {
            try
            {
                for (int i = 0; i < reseau._liste_onglets.Count; ++i)
                {
                    // Type is tested first, so _onglet_vue_joueur is read only on tabs where it
                    // was assigned.
                    if (reseau._liste_onglets[i].Type == typeOnglet.VUE_JOUEUR && reseau._liste_onglets[i]._onglet_vue_joueur._j.Id == j.Id)
                    {
                        reseau.supprimerOnglet(reseau._liste_onglets[i].Id);
                    }
                }
            }
            catch (System.Exception ex) { Transverse.Helper.Monitoring.Exception("Pb pour supprimer les vues joueurs,", ex); }
        }

        /// <summary>
        /// Same scan as supprimerVueJoueurs but matching on tab kind alone, closing every open tab
        /// of kind t; failures are reported, not rethrown.
        /// </summary>
        public static void supprimerVue(typeOnglet t)
        {
            try
            {
                for (int i = 0; i < reseau._liste_onglets.Count; ++i)
                {
                    if (reseau._liste_onglets[i].Type == t)
                    {
                        reseau.supprimerOnglet(reseau._liste_onglets[i].Id);
                    }
                }
            }
            catch (System.Exception ex) { Transverse.Helper.Monitoring.Exception("Pb pour supprimer les vues joueurs,", ex); }
        }
    }
}
