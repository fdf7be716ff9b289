/*
 * Turns one person's raw data into a ready-to-bind list row: names, a country flag link, four
 * scores, a salary and a presence flag become the full name, star image paths, visibilities,
 * colour brushes, salary text, remove-icon path and cursor. All derived values are computed once
 * in the constructor. A negative score or salary means "not shown" and gives hidden, neutral
 * values. The properties only read and write their own field, so later changes to one value never
 * recompute the values derived from it.
 */
#region

using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using BPM2014.SVC.PaysSVC;
using CONSTANTES;
using MemoireLangue;
using Transverse.Helper;

#endregion

namespace BPM2014
{
    public class ObserverListe
    {
        private int _id;
        private string _prenomj;
        private string _nomj;
        private string _nomComplet;
        private int _nationalite;
        private string _sourcepays;
        private string _sourceimgPotentiel;
        private string _sourceimgMotivation;
        private string _sourceimgRegularite;
        private string _sourceimgFrequence;
        private string _salaireStr;
        private string _AddList;
        private int _idRapport;
        /// <summary>
        /// Score fields start at 0 and keep that value when the matching constructor argument is
        /// negative, so a hidden score reads back as 0 and never as the negative input.
        /// </summary>
        private int _potentiel = 0;
        private int _motivation = 0;
        private int _frequence = 0;
        private int _regularite = 0;
        /// <summary>
        /// Each visibility is set explicitly in the constructor; these initial values only document
        /// the hidden default.
        /// </summary>
        private Visibility _ShowPotentiel = Visibility.Hidden;
        private Visibility _ShowMotiv = Visibility.Hidden;
        private Visibility _ShowRegu = Visibility.Hidden;
        private Visibility _ShowFrequence = Visibility.Hidden;
        private Visibility _ShowSalaire = Visibility.Hidden;
        private Brush _couleurPotentiel;
        private Brush _couleurMotivation;
        private Brush _couleurFrequence;
        private Brush _couleurRegularite;
        /// <summary>
        /// Stays Hand unless the constructor gets presence == false, which switches it to Arrow.
        /// </summary>
        private System.Windows.Input.Cursor _cursor = System.Windows.Input.Cursors.Hand;
        private bool _IsEspoir = false;
        /// <summary>
        /// Convention for every numeric argument: any value &gt;= 0, including 0, is shown, and any
        /// value &lt; 0 hides that column.
        /// </summary>
        public ObserverListe(int aid,
                             string aPrenom,
                             string aNom,
                             int anationalite,
                             int potentiel,
                             int motivation,
                             int frequence,
                             int regularite,
                             long salaire,
                             int idrapport,
                             bool presence)
        {
            _id = aid;
            _nomj = aNom;
            _prenomj = aPrenom;
            // NomComplet is frozen here: setting Prenom or Nom later does not change it. For
            // example, "Prenom" and "Nom" give "Prenom Nom".
            _nomComplet = aPrenom + " " + aNom;
            _nationalite = anationalite;
            // The flag image link is looked up once from the nationality id; setting Nationalite
            // later leaves imgsource unchanged.
            _sourcepays = Pays_SVC.GetDrapeauLink(anationalite);
            // Shown-score path: the star image is the assembly folder +
            // "\images\decor\icones\etoile" + NbEtoilesPotentiel(score) + ".png". If that helper
            // returns 3, the path ends in "etoile3.png". The brush comes from ColorNote, which
            // clamps the score to 0..20 first.
            if (potentiel >= 0)
            {
                _ShowPotentiel = Visibility.Visible;
                _sourceimgPotentiel = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                      "\\images\\decor\\icones\\etoile" + Utils.NbEtoilesPotentiel(potentiel) + ".png";
                _potentiel = potentiel;
                _couleurPotentiel = ColorNote(potentiel);
            }
            else
            {
                _ShowPotentiel = Visibility.Hidden;
                _sourceimgPotentiel = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                      "\\images\\" + "transp.png";
                _couleurPotentiel = Utils.BrushFromColor(Colors.White);
            }
            // Motivation, regularite and frequence follow exactly the potentiel rule, including
            // the same NbEtoilesPotentiel star mapping.
            if (motivation >= 0)
            {
                _ShowMotiv = Visibility.Visible;
                _sourceimgMotivation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                       "\\images\\decor\\icones\\etoile" + Utils.NbEtoilesPotentiel(motivation) + ".png";
                _motivation = motivation;
                _couleurMotivation = ColorNote(motivation);
            }
            else
            {
                _ShowMotiv = Visibility.Hidden;
                _sourceimgMotivation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                       "\\images\\" + "transp.png";
                _couleurMotivation = Utils.BrushFromColor(Colors.White);
            }
            if (regularite >= 0)
            {
                _ShowRegu = Visibility.Visible;
                _sourceimgRegularite = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                       "\\images\\decor\\icones\\etoile" + Utils.NbEtoilesPotentiel(regularite) + ".png";
                _regularite = regularite;
                _couleurRegularite = ColorNote(regularite);
            }
            else
            {
                _ShowRegu = Visibility.Hidden;
                _sourceimgRegularite = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                       "\\images\\" + "transp.png";
                _couleurRegularite = Utils.BrushFromColor(Colors.White);
            }
            // Here the brush is set before the image path, unlike the other blocks; both are
            // independent assignments, so the order has no effect.
            if (frequence >= 0)
            {
                _ShowFrequence = Visibility.Visible;
                _sourceimgFrequence = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                      "\\images\\decor\\icones\\etoile" + Utils.NbEtoilesPotentiel(frequence) + ".png";
                _frequence = frequence;
                _couleurFrequence = ColorNote(frequence);
            }
            else
            {
                _ShowFrequence = Visibility.Hidden;
                _couleurFrequence = Utils.BrushFromColor(Colors.White);
                _sourceimgFrequence = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                      "\\images\\" + "transp.png";
            }
            // A salary of 0 is still shown (formatted by Utils.Pointf); only a negative salary
            // hides the column and shows "-".
            if (salaire >= 0)
            {
                _ShowSalaire = Visibility.Visible;
                // Display text is built as formatted amount + space + currency abbreviation + the
                // localized "STAFF_PAR_AN" suffix, with no space before the suffix unless the
                // resource contains one.
                _salaireStr = Utils.Pointf(salaire) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
            }
            else
            {
                _ShowSalaire = Visibility.Hidden;
                _salaireStr = "-";
            }
            _idRapport = idrapport;
            // presence == false marks the row IsEspoir and switches the cursor to Arrow; presence
            // == true keeps the Hand cursor and IsEspoir false.
            if (presence)
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                           "\\images\\design\\moins.png";
            }
            else
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                           "\\images\\design\\moins.png";
                _IsEspoir = true;
                _cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Clamps the note to 0..20 before asking Couleurs for its colour. For example, 25 is
        /// treated as 20 and -3 as 0. The constructor only passes values &gt;= 0, so the lower
        /// bound matters only for outside callers.
        /// </summary>
        public Brush ColorNote(int note)
        {
            if (note > 20) { note = 20; }
            if (note < 0) { note = 0; }
            return Utils.BrushFromColor(Couleurs.GetCouleurFromNote(note));
        }
        #region Getters Setters

        /// <summary>
        /// The class raises no change notifications, so values set after a view has bound to the
        /// row are not pushed to that view. Each setter writes only its own field.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int IdRapport
        {
            get { return _idRapport; }
            set { _idRapport = value; }
        }


        public int Nationalite
        {
            get { return _nationalite; }
            set { _nationalite = value; }
        }

        /// <summary>
        /// The etoilesource* properties hold absolute file paths under the executable's folder, not
        /// URIs or resource keys.
        /// </summary>
        public string etoilesourcePotentiel
        {
            get { return _sourceimgPotentiel; }
            set { _sourceimgPotentiel = value; }
        }

        public string etoilesourceFrequence
        {
            get { return _sourceimgFrequence; }
            set { _sourceimgFrequence = value; }
        }

        public string etoilesourceMotivation
        {
            get { return _sourceimgMotivation; }
            set { _sourceimgMotivation = value; }
        }

        public string etoilesourceRegularite
        {
            get { return _sourceimgRegularite; }
            set { _sourceimgRegularite = value; }
        }

        public string Nom
        {
            get { return _nomj; }
            set { _nomj = value; }
        }

        public string NomComplet
        {
            get { return _nomComplet; }
            set { _nomComplet = value; }
        }

        public string Prenom
        {
            get { return _prenomj; }
            set { _prenomj = value; }
        }


        /// <summary>
        /// Salaire is the preformatted display string (or "-"), not a number, so it cannot be used
        /// for sorting or arithmetic.
        /// </summary>
        public string Salaire
        {
            get { return _salaireStr; }
            set { _salaireStr = value; }
        }


        public string imgsource
        {
            get { return _sourcepays; }
            set { _sourcepays = value; }
        }

        /// <summary>
        /// Returns the icon path stored in _AddList by the constructor.
        /// </summary>
        public string imgenlever
        {
            get { return _AddList; }
            set { _AddList = value; }
        }

        public Visibility ShowSalaire
        {
            get { return _ShowSalaire; }
            set { _ShowSalaire = value; }
        }

        public Visibility ShowPotentiel
        {
            get { return _ShowPotentiel; }
            set { _ShowPotentiel = value; }
        }

        public Visibility ShowMotivation
        {
            get { return _ShowMotiv; }
            set { _ShowMotiv = value; }
        }

        public Visibility ShowFrequence
        {
            get { return _ShowFrequence; }
            set { _ShowFrequence = value; }
        }

        public Visibility ShowRegularite
        {
            get { return _ShowRegu; }
            set { _ShowRegu = value; }
        }

        /// <summary>
        /// Setting Potentiel does not update ShowPotentiel, etoilesourcePotentiel or
        /// CouleurPotentiel; those must be set separately to stay consistent.
        /// </summary>
        public int Potentiel
        {
            get { return _potentiel; }
            set { _potentiel = value; }
        }

        public int Motivation
        {
            get { return _motivation; }
            set { _motivation = value; }
        }


        public int Frequence
        {
            get { return _frequence; }
            set { _frequence = value; }
        }

        public int Regularite
        {
            get { return _regularite; }
            set { _regularite = value; }
        }


        public Brush CouleurPotentiel
        {
            get { return _couleurPotentiel; }
            set { _couleurPotentiel = value; }
        }

        public Brush CouleurMotivation
        {
            get { return _couleurMotivation; }
            set { _couleurMotivation = value; }
        }

        public Brush CouleurFrequence
        {
            get { return _couleurFrequence; }
            set { _couleurFrequence = value; }
        }

        public Brush CouleurRegularite
        {
            get { return _couleurRegularite; }
            set { _couleurRegularite = value; }
        }

        /// <summary>
        /// Paired with IsEspoir: both are set together only in the constructor, and the setters can
        /// make them disagree.
        /// </summary>
        public System.Windows.Input.Cursor CursorEspoir
        {
            get { return _cursor; }
            set { _cursor = value; }
        }
        public bool IsEspoir
        {
            get { return _IsEspoir; }
            set { _IsEspoir = value; }
        }
        #endregion
    }
}
