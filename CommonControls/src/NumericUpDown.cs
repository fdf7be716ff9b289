/*
 * A WPF control for entering a whole number of zero or more, made of a text box and two repeat
 * buttons. Value is a dependency property that binds two-way by default. Coercion turns negatives
 * into 0, and the change callback copies the value into the text box. Text edits are parsed back
 * into Value, and the buttons step it by 1.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace CommonControls
{
    /// <summary>
    /// Saisie d'un nombre entier positif : une zone de texte et deux boutons + / - qui ajoutent ou
    /// retirent 1. Une saisie qui n'est pas un entier positif reprend la dernière valeur.
    /// </summary>
    public class NumericUpDown : UserControl
    {
        /// <summary>
        /// Default 0; ValeurCorrigee coerces each value before it is stored, then ValeurChangee
        /// runs on a change.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(int), typeof(NumericUpDown),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValeurChangee, ValeurCorrigee));

        private readonly TextBox _texte = new TextBox();

        public NumericUpDown()
        {
            RepeatButton plus = new RepeatButton { Content = "+", Width = 18 };
            RepeatButton moins = new RepeatButton { Content = "-", Width = 18 };
            plus.Click += (s, e) => Value = Value + 1;
            // At 0 this asks for -1, which ValeurCorrigee turns back into 0.
            moins.Click += (s, e) => Value = Value - 1;

            _texte.Text = "0";
            _texte.VerticalContentAlignment = VerticalAlignment.Center;
            _texte.LostFocus += (s, e) => LireTexte();
            _texte.TextChanged += (s, e) => LireTexte();

            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(plus, Dock.Right);
            DockPanel.SetDock(moins, Dock.Right);
            panneau.Children.Add(plus);
            panneau.Children.Add(moins);
            panneau.Children.Add(_texte);
            Content = panneau;
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private void LireTexte()
        {
            int valeur;
            // "12" sets Value to 12; "-3" or "abc" fall to the next branch.
            if (int.TryParse(_texte.Text, out valeur) && valeur >= 0)
            {
                if (valeur != Value) Value = valeur;
            }
            else if (!_texte.IsKeyboardFocused || _texte.Text.Length > 0)
            {
                _texte.Text = Value.ToString();
            }
        }

        private static void ValeurChangee(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericUpDown controle = (NumericUpDown)d;
            string texte = e.NewValue.ToString();
            // Writing only when the text differs stops TextChanged from parsing text that already
            // matches Value again.
            if (controle._texte.Text != texte)
                controle._texte.Text = texte;
        }

        private static object ValeurCorrigee(DependencyObject d, object valeur)
        {
            return (int)valeur < 0 ? 0 : valeur;
        }
    }
}
