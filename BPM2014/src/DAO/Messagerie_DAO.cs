using System;
using System.Linq;
using BPM2014_METIER;
using Transverse.Helper;
using System.Reflection;
using Transverse;
using Helper = Transverse.Helper;
using WELVIVO;

namespace BPM2014.DAO
{
    /**
     * \brief Data Access Object  pour les messages. 
     * Permet de recuperer et d'acceder aux messages/emails presents dans la BDD
     */
    public class Messagerie_DAO
    {
        /**
         * \brief Va creer un message et l'integrer dans la BDD.
         * \param type 1 - auteur=saison / sujet=Bonjour saison n : bla bla bla. , 
         * Mot  inconnu dans dico: auteur=mot_dans_dico(num) mot_inconnu(text)
         * Prise de licence : auteur=id_joueur(num) sujet=nom(text),prenom(text),id_equipe(num) details_valeur_etrangere(text),erreur(text)
         * 
         */
        public void envoyerEmail(DateTime date, string auteur, string sujet,
            int type, string info_comple, int info2, int info3, int info4, int info5, int info6, int info7, int info8, int info9)
        {
            // Any failure, including a failed save, is logged and swallowed, so the caller never
            // learns the message was not stored.
            try
            {
                // context bdd
                using (BM_databaseEntities entityContext = new BM_databaseEntities())
                {
                    // Every field is copied as given; unused info slots are stored exactly as the
                    // caller passes them.
                    DYN_messages mail = new DYN_messages()
                    {
                        auteur = auteur,
                        sujet = sujet,
                        date = date,
                        type = type,
                        info_comple = info_comple,
                        info2 = info2,
                        info3 = info3,
                        info4 = info4,
                        info5 = info5,
                        info6 = info6,
                        info7 = info7,
                        info8 = info8,
                        info9 = info9
                    };

                    // A fresh context per call, so SaveChanges here commits only this one message.
                    entityContext.DYN_messages.AddObject(mail);
                    entityContext.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email,type=" + type + ", ", e);
            }
        }

        /**
         * \brief permet de supprimer les messages jusqu'a une date
         */
        public void supprimerEmails(DateTime dateTime)
        {
            try
            {
                using (BM_databaseEntities entityContext = new BM_databaseEntities())
                {
                    // Strict less-than: messages dated exactly at dateTime are kept.
                    var emails = from email in entityContext.DYN_messages
                              where email.date < dateTime
                              select email;

                    // Each matching message is loaded and marked for deletion one by one; nothing
                    // is removed until SaveChanges, and an empty match set saves nothing.
                    foreach (DYN_messages email in emails)
                    {
                        entityContext.DYN_messages.DeleteObject(email);
                    }

                    // on valide
                    entityContext.SaveChanges();
                }
            }
            catch (Exception error)
            {
                // A failure rolls back nothing already in the database but no deletion is
                // committed if SaveChanges throws.
                Transverse.Helper.Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}
