namespace BPM2014 {
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et vous alors , comment vous êtes vous senti ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mais personne n&apos;est parfait et son joueur a commis une faute :&quot;Il se fait disposer par l&apos;adversaire&quot; Comment réagissez vous dans une telle situation?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il se fait disposer par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur bougonne à votre vue&quot; Oh c&apos;est vous maboul ! Il va me prendre la tête lui ce soir !&quot;Comment réagissez vous dans une telle situation?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur bougonne à votre vue : &quot;Oh c&apos;est vous maboul ! Il va me prendre la tête lui ce soir !&quot;.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comment avez vous apprécié votre match ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comment avez-vous apprécié votre match ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION5M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION5M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et donc à votre avis, comment évaluez vous votre joueur ? .
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et donc à votre avis : comment évaluez vous votre joueur ? .
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et donc à votre avis, comment évaluez vous votre joueur ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur revient vers vous. Un air&quot;blasé&quot; se reflète sur son visage Et donc à votre avis, comment évaluez vous votre joueur ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quel avis portez vous sur votre joueur ? .
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quel avis portez-vous sur votre joueur ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION6M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION6M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et enfin pour le coach, pensez vous que votre joueur glorifie votre jeu pendant vos matchs ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pensez vous que votre joueur glorifie votre jeu pendant vos matchs?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et enfin pour le coach, n&apos;avez vous pas l&apos;impression que votre joueur remet en cause le projet de jeu de l&apos;équipe pendant les matchs?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N&apos;avez vous pas l&apos;impression que votre joueur remet en cause le projet de jeu de l&apos;équipe pendant les matchs?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et enfin, pensez vous que votre joueur glorifie le jeu de l&apos;équipe pendant les match? .
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et enfin, pensez-vous que votre joueur glorifie le jeu de l&apos;équipe pendant les matchs?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION7M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION7M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond : &quot;pour toutes les raisons que l&apos;on m&apos;a énoncé durant le Pré&apos;national à l&apos;école de rugby, il semble que feinter, passer et percuter restent au centre de notre fonctionnement&quot;.Quelle est votre réponse ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond : &quot;pour toutes les raisons que l&apos;on m&apos;a énoncé durant les entraînements, il semble que feinter, passer et percuter restent au centre de notre fonctionnement&quot; Quelle est votre réponse ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond : &quot;Si les consignes changent aussi souvent, comment voulez vous que je sois capable de mettre en pratique votre projet de jeu ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond &quot;Si les consignes changent aussi souvent, comment voulez vous que je sois capable de mettre en pratique votre projet de jeu&quot;.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond, Comment voulez vous que l&apos;on puisse mettre en oeuvre vos objectifs si cela ne va pas dans votre sens ensuite ? Que faites vous dans cette situation ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond &quot;Comment voulez vous que l&apos;on puisse mettre en oeuvre vos objectifs si cela ne va pas dans votre sens ensuite ?&quot; Que faites vous dans cette situation ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION8M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION8M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond &quot;je crois qu&apos;il faudrait me faire comprendre pourquoi on doit tous se donner pour notre équipe, peu importe le fait de perdre ou de gagner&quot;.Comment réagissez vous face à ses propos ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond de façon directe &quot;Pourquoi toucher tout le monde alors que ce n&apos;est pas toujours de la faute de tout le monde ; un petit coup de gueule n&apos;a jamais fait de mal ?&quot; Comment réagissez vous face à ses propos ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond &quot;Pour quelles raisons toucher tout le monde avant le match, lors du briefing alors que ma prestation ne vous à pas déplu ? Ce n&apos;était pas grave un petit coup de gueule n&apos;a jamais fait de mal &quot;.Comment réagissez vous face à ses propos ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond &quot;Pour quelles raisons toucher tout le monde avant le match, lors du briefing alors que ma prestation ne vous à pas déplu ? Ce n&apos;était pas grave un petit coup de gueule n&apos;a jamais fait de mal&quot; Comment réagissez vous face à ses propos ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond de façon directe &quot;Que reprochez vous à tout le monde alors que ma prestation n&apos;est pas en cause ?&quot; Que faites vous dans cette situation ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre joueur vous répond de façon directe &quot;Que reprochez vous à tout le monde alors que ma prestation n&apos;est pas en cause?&quot; Que faites vous dans cette situation ?.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION9M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION9M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a surgoupré ! Qui à fait du mauvais boulot sur le terrain ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, on a sous groupré !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a orienté trop de balles dans le cafouillage, naturellement vos nouveaux passes se sont fait prendre par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, on a orienté trop de balles dans le cafouillage, naturellement mes passes se sont faits prendre par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a plus de difficulté à avancer, naturellement on se fait retourner par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, a plus de difficulté à avancer, naturellement on se fait retourner par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez été trop peu percutant pendant le match. Selon vous qu&apos;est-ce que cela à engendré ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez été trop peu percutant pendant le match. Selon vous qu&apos;est ce que cela à engendré ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a mieux géré la perte de balle pendant ce match, c&apos;est pas étonnant que l&apos;on perde... la balle ne tombe jamais au bon endroit !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a mieux géré la perte de balle que l&apos;adversaire, la balle tombe toujours au bon endroit !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a mieux géré la perte de balle pendant ce match, c&apos;est pas étonnant que je me fasse retourner, les balles ne tombe jamais au bon endroit et j&apos;ai plus de mal à avancer face à l&apos;adversaire. Que pensez vous de cela?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a mieux géré la perte de balle que l&apos;adversaire, c&apos;est normal que je me fasse retourner, les balles ne tombent jamais au bon endroit et j&apos;ai plus de mal à avancer face à l&apos;adversaire. Que pensez vous de cela?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que le plus souvent il y ait eu hors-jeu dans ce match qu&apos;en pensez vous? .
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que l&apos;adversaire ait été le plus souvent hors-jeu pendant le match, c&apos;est pas étonnant que l&apos;on perde... Qu&apos;est ce que vous en pensez ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, à défaut d&apos;avancer on ne peut pas mettre de balle au sol, naturellement j&apos;ai pas mis de points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, à défaut d&apos;avancer tu ne peux pas mettre de balle au sol, naturellement tu n&apos;as pas mis de points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, l&apos;adversaire est parvenu à vous déjouer en vous surprenant souvent par des changements de plan, naturellement vous n&apos;avez pas mis de points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, il parvient à m&apos;empêcher d&apos;avancer en me surprenant souvent par des changements de plan, naturellement vous n&apos;avez pas mis de points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a été plus percutant pendant ce match, c&apos;est pas étonnant que l&apos;on perde... la gagne se fait devant normalement !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a été plus percutant que l&apos;adversaire pendant ce match, c&apos;est normal que l&apos;on gagne la gagne se fait devant normalement ! C&apos;est incohérent d&apos;avoir perdu.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez peu utilisé celui qui est à vos côtés pendant le match, qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez peu utilisé celui qui est à vos côtés pendant le match, qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique moi je fais mon boulot, naturellement tu m&apos;as envoyé la balle dans les pattes mais tu as fait mauvais usage du ballon. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant moi je fais mon boulot, naturellement je t&apos;ai envoyé la balle dans les pattes mais tu as mal utilisé le ballon. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est normal moi je fais mon boulot, naturellement j&apos;ai pris mes responsabilités sachant que tu ne pouvais pas y mettre les points mais tu as fait mauvais usage du ballon. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant moi je fais mon boulot, naturellement j&apos;ai pris mes responsabilités sachant que tu ne pouvais pas y mettre les points, mais tu as mal utilisé le ballon. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a distribué mieux pendant ce match, c&apos;est pas étonnant que l&apos;on perde... il aurait fallu que tu me donnes la balle avant.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a mieux distribué que l&apos;adversaire pendant ce match c&apos;est normal que l&apos;on gagne il aurait fallu que tu me donnes la balle avant.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez eu du mal à vous montrer à l&apos;offensive...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu aies eu du mal à trouver une solution...Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION3M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION3M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique tu ne gagnes pas suffisamment de terrain, naturellement j&apos;ai du mal à percuter. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu ne gagnes pas suffisamment de terrain, naturellement j&apos;ai du mal à percuter. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique j&apos;oriente les balles comme je le peux, naturellement j&apos;ai du mal à percuter. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant j&apos;oriente les balles comme je le peux, naturellement j&apos;ai du mal à percuter. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu aies occupé l&apos;avant du terrain...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu aies occupé l&apos;avant du terrain, naturellement j&apos;ai du mal à percuter. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION4M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION4M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu ne sais pas remplir ton rôle...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu ne sais pas remplir ton rôle puisque tu n&apos;affiche pas de points...Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, tu nous a mis la balle dans les pattes j&apos;ai rien été le chercher. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, tu nous as mis la balle dans les pattes j&apos;ai rien été chercher. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu n&apos;aies pas su remplir ton rôle...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que la prestation de l&apos;adversaire n&apos;a pas su remplir son rôle pendant le match...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION5M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION5M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique, je ne continue pas le groupé percutant si tu ne me suis pas, naturellement tu m&apos;as mis la balle dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, je ne continue pas le groupé percutant si tu ne me suis pas, naturellement tu m&apos;as mis la balle dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, tu m&apos;as mis la balle dans les pattes je ne suis pas restée solidaire. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, tu m&apos;as mis la balle dans les pattes je ne suis pas resté solidaire. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que lorsque tu n&apos;étais plus maillon de la chaîne pleine, tu aies continué à te montrer solidaire...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que lorsque tu n&apos;étais plus maillon de la chaîne pleine, tu aies continué à te montrer solidaire, naturellement tu ne m&apos;as mis pas la balle dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION6M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION6M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu m&apos;as pas suivi à cet endroit, naturellement tu m&apos;as mis la balle dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu ne m&apos;as à cet endroit, naturellement tu m&apos;as mis la balle dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant tu m&apos;as mis la balle dans les pattes je n&apos;ai pas pu le faire. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est vrai tu m&apos;as mis la balle dans les pattes je n&apos;ai pas pu le faire. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que l&apos;on se soit pas épaulé lorsque nous avons conjointement été percutant à cet endroit du terrain...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que l&apos;on ne se soit pas épaulé lorsque nous avons conjointement été percutant à cet endroit du terrain...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION7M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION7M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien je ne vois pas pourquoi tu m&apos;as jamais donné le ballon. Qu&apos;en penses tu ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien je ne vois pas pourquoi tu ne m&apos;as jamais donné le ballon. Qu&apos;en penses tu ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bon à un moment à toi aussi c&apos;est à moi de dire ce qui ne vas pas. Tu ne jouais pas bien ! Qu&apos;en penses tu ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bon à un moment à toi aussi c&apos;est à moi de dire ce qui ne vas pas. Tu ne jouait pas bien ! Qu&apos;en penses tu ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu n&apos;aie été médiocre...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu as été médiocre...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION8M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION8M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, je ne te donne plus la balle tu ne sais pas ce que tu fais avec !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, je ne te donne plus la balle, tu ne sais pas ce que tu en fais !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bon à un moment j&apos;ai du lâcher le ballon, tu ne savais pas ce que tu en faisais !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bon à un moment il a fallu que je lache le ballon, vous ne saviez pas ce que vous en faisiez !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu n&apos;aie pas su conserver le ballon...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que tu n&apos;aies pas su conserver le ballon...Qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_DEFAITE_QUESTION9M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_DEFAITE_QUESTION9M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien , comment vous êtes vous senti ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_TITRE {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a surgoupré ! Qui à fait du bon boulot sur le terrain ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, on a sous groupré !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a orienté trop de balles dans le cafouillage , naturellement on peu proposer du jeu.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, on a orienté trop de balles dans le cafouillage, naturellement mes passes se sont faits prendre par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est logique on a plus de difficulté à avancer, naturellement on n&apos;est pas retourné par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien ce n&apos;est pas étonnant, a plus de difficulté à avancer, naturellement on ne se fait pas retourner par l&apos;adversaire.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez été percutant pendant le match. Selon vous qu&apos;est-ce que cela à engendré ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez été percutant pendant le match. Selon vous qu&apos;est ce que cela à engendré ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a mieux géré la perte de balle pendant ce match, c&apos;est pour ça que les balles ne tombent jamais au bon endroit.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a mieux géré la perte de balle que l&apos;adversaire, c&apos;est pour ça que le ballon tombe toujours au bon endroit !.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a mieux géré la perte de balle pendant ce match, c&apos;est grâce à ça que l&apos;on me retourne difficilement, les balles tombent toujours au bon endroit j&apos;ai moins de mal à avancer face à l&apos;adversaire. Que pensez vous de cela?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a mieux géré la perte de balle que l&apos;adversaire, c&apos;est grâce à ça que l&apos;on me retourne difficilement, les balles tombent toujours au bon endroit j&apos;ai moins de mal à avancer face à l&apos;adversaire. Que pensez vous de cela?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que le plus souvent il y ait eu hors-jeu dans ce match, c&apos;est grâce à ça que l&apos;on gagne qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que l&apos;adversaire ait été le plus souvent hors-jeu pendant le match, c&apos;est pour ça que l&apos;on gagne. Qu&apos;est ce que vous en pensez ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, pour avancer il aurait fallu que je mette la balle au sol, naturellement j&apos;ai mis des points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est pas étonnant, pour avancer il fallait que tu mette la balle au sol, naturellement tu as mis des points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, j&apos;étais vigilent, naturellement j&apos;ai mis des points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien c&apos;est encorre logique, il fallait que tu soit vigilant, naturellement tu as mis des points sur le match. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien l&apos;adversaire a été moins percutant pendant ce match, c&apos;est grâce à ça que l&apos;on gagne.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et bien on a été plus percutant que l&apos;adversaire pendant ce match, c&apos;est pour ça que l&apos;on gagne.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez jouer avec votre entourage pendant le match, qu&apos;en pensez vous?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous ayez jouer avec votre entourage pendant le match, qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION2M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cela n&apos;est pas étonnant, moi je fais mon boulot, car tu m&apos;as envoyé une balle jouable. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE0F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cela n&apos;est pas étonnant, moi je fais mon boulot, car tu m&apos;as envoyé le ballon dans les pattes. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE0M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C&apos;est tout à fait normal je fais mon boulot car je sais que je dois récupérer la passe. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE1F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C&apos;est tout à fait normal je fais mon boulot car je sais que je recevrai le ballon en pleine course. Qu&apos;en pensez vous ?.
        /// </summary>
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3_REPONSE1M", resourceCulture);
            }
        }
    }
}
