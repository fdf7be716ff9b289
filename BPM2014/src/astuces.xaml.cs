/*
 * A user control that shows a fixed title plus one randomly chosen tip from the ASTUCE_n resource
 * strings. Update picks a new tip, and getRandomHint returns one for use outside the control.
 */
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;

namespace BPM2014
{
    public partial class astuces : UserControl
    {
        /// <summary>
        /// This is the highest tip number that can be picked. Tips are numbered from 1 to NB_MAX.
        /// </summary>
        static int NB_MAX = 39;

        public astuces()
        {
            InitializeComponent();
            textBlock1.Text = Langue.GetStringFromResources("ASTUCE");
            Update();
        }

        public void Update()
        {
            System.Random random = new System.Random();
            // Next(1, NB_MAX+1) excludes its upper bound, so with NB_MAX at 39 the key is ASTUCE_1
            // up to ASTUCE_39.
            textBlock2.Text = Langue.GetStringFromResources("ASTUCE_" + random.Next(1,NB_MAX+1));
        }

        public static string getRandomHint()
        {
            System.Random random = new System.Random();
            return Langue.GetStringFromResources("ASTUCE_" + random.Next(1, NB_MAX + 1));
        }
    }
}
