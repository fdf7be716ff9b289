/*
 * Builds a tutorial panel whose tab headers and text blocks are filled from localized strings
 * looked up by key. Once the XAML elements exist, the constructor sets the two tab controls'
 * headers and then runs each fill step. Most fill steps split a string on CRLF and turn each line
 * into a Span through GetXamlBoldOrange, adding a LineBreak after it. In that Span, text between
 * <BOLD> and </BOLD> becomes bold orange runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BPM2014;
using MemoireLangue;
using System.Windows.Markup;
using System.Text.RegularExpressions;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour Tutoriel.xaml
    /// </summary>
    public partial class tutoriel : UserControl
    {
	
        public tutoriel()
        {
            // Must come first: it creates the named elements (tabControl1, tabControl_def, the
            // linkLabel fields) that every later line uses, which are null until then.
            this.InitializeComponent();
            // Style des tabs
            ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("TUTORIEL_REGLES_1"), Langue.GetStringFromResources("TUTORIEL_REGLES_2"), Langue.GetStringFromResources("TUTORIEL_TACTIQUES_4"), Langue.GetStringFromResources("TUTORIEL_TACTIQUES_3") }, null);
            ressource_design.InitialiserTabControl(tabControl_def, new string[] { Langue.GetStringFromResources("TUTORIEL_TACTIQUES_1"), Langue.GetStringFromResources("TUTORIEL_TACTIQUES_2") }, null);

            Remplir();
        }


        /// <summary>
        /// Rempli tous les parties concernant l'aide
        /// </summary>
        private void Remplir()
        {
            // Each fill step clears its target's Inlines before adding, so calling Remplir again
            // rebuilds the text instead of appending a second copy.
            RemplirReglesBase();
            RemplirReglesAvancees();
            RemplirOffBase();
            RemplirDefBase();
            RemplirDefAvancees();
        }

        /// <summary>
        /// Rempli les règles de bases
        /// </summary>
        private void RemplirReglesBase()
        {
            // The pattern is the literal CR LF pair, so a resource with bare LF stays one line; a
            // trailing CRLF yields a final empty string, which still adds an empty Span and a
            // break.
            string[] mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_REGLES_BASE"), "\r\n");
            this.linkLabel_message.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                // Example: "A\r\n<BOLD>B</BOLD>" gives Span "A", LineBreak, Span with orange bold
                // "B", LineBreak; a break follows every line, the last included.
                this.linkLabel_message.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_message.Inlines.Add(new LineBreak());
            }

        }

        /// <summary>
        /// Rempli les règles avancées
        /// </summary>
        private void RemplirReglesAvancees()
        {
            // Same split-and-append pattern as the basic rules, targeting the second label.
            string[] mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_REGLES_AVANCEES"), "\r\n");
            this.linkLabel_message2.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_message2.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_message2.Inlines.Add(new LineBreak());
            }
        }

        /// <summary>
        /// Rempli les tactiques offensives de base
        /// </summary>
        private void RemplirOffBase()
        {
            // This section fills three blocks in turn; only the first and third get the CRLF split
            // and bold markup.
            string[] mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_OFF_BASE_1"), "\r\n");
            this.linkLabel_message_off_base_1.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_message_off_base_1.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_message_off_base_1.Inlines.Add(new LineBreak());
            }

            // Assigned as plain Text, so this string skips GetXamlBoldOrange: no line splitting
            // and no <BOLD> conversion.
            this.linkLabel_message_off_base_2.Text = Langue.GetStringFromResources("TUTORIEL_TACTIQUE_OFF_BASE_2");
            mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_OFF_BASE_3"), "\r\n");
            this.linkLabel_message_off_base_3.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_message_off_base_3.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_message_off_base_3.Inlines.Add(new LineBreak());
            }
        }

        /// <summary>
        /// Rempli les tactiques défensives de base
        /// </summary>
        private void RemplirDefBase()
        {
            // One resource, one block, same line-by-line conversion.
            string[] mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_DEF_BASE"), "\r\n");
            this.linkLabel_defense_base.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_defense_base.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_defense_base.Inlines.Add(new LineBreak());
            }
        }

        /// <summary>
        /// Rempli les tactiques défensive avancées
        /// </summary>
        private void RemplirDefAvancees()
        {
            // Three resources fill three blocks in order, each cleared and rebuilt independently,
            // reusing mots.
            string[] mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_DEF_AVANCEE_1"), "\r\n");
            this.linkLabel_defense_avancee_1.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_defense_avancee_1.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_defense_avancee_1.Inlines.Add(new LineBreak());
            }

            mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_DEF_AVANCEE_2"), "\r\n");
            this.linkLabel_defense_avancee_2.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_defense_avancee_2.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_defense_avancee_2.Inlines.Add(new LineBreak());
            }

            mots = Regex.Split(Langue.GetStringFromResources("TUTORIEL_TACTIQUE_DEF_AVANCEE_3"), "\r\n");
            this.linkLabel_defense_avancee_3.Inlines.Clear();
            for (int i = 0; i < mots.Length; i++)
            {
                this.linkLabel_defense_avancee_3.Inlines.Add(GetXamlBoldOrange(mots[i]));
                this.linkLabel_defense_avancee_3.Inlines.Add(new LineBreak());
            }
        }


        /// <summary>
        /// Converti un string avec des balises BOLD en Run orange en gras et renvoi un Span avec tous les runs
        /// </summary>
        public static Span GetXamlBoldOrange(string texte)
        {
            // The text is wrapped in a Span so the whole line parses as one XAML element;
            // the text is concatenated as is, so any braces in the
            // text are left as they are.
            string modifiedTexte = @"<Span>" + texte + "</Span>";
            // Markers are replaced as exact, case-sensitive strings; each <BOLD> needs a matching
            // </BOLD>, or the resulting XML is unbalanced and XamlReader.Load throws. Example: "x
            // <BOLD>y</BOLD>" becomes "<Span>x <Bold><Run
            // Foreground=\"Orange\">y</Run></Bold></Span>".
            modifiedTexte = modifiedTexte.Replace("<BOLD>", "<Bold><Run Foreground=\"Orange\">");
            modifiedTexte = modifiedTexte.Replace("</BOLD>", "</Run></Bold>");
            ParserContext context = new ParserContext();
            // Maps the default namespace to the WPF presentation namespace so the unprefixed Span,
            // Bold and Run tags resolve to WPF types.
            context.XmlnsDictionary.Add(String.Empty, "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            // The text has no XML declaration, so it is encoded as UTF-8, which the XML reader
            // assumes by default, keeping accented characters intact.
            byte[] modtexteBytes = Encoding.UTF8.GetBytes(modifiedTexte);
            using (MemoryStream textStream = new MemoryStream(modtexteBytes))
            {
                // Text must be well-formed XML content; a bare '<' or '&' in the resource makes
                // the parse throw, and the root is always Span, so the cast holds.
                Span newRun = (Span)XamlReader.Load(textStream, context);
                return newRun;
            }
        }
      
    }
}
