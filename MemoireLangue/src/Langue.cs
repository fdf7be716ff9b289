/*
 * Keeps one ResourceManager in a static field shared by all callers and looks up localized strings
 * by key through it.
 */
using System.Text;
using System.Resources;

namespace MemoireLangue
{
    public class Langue
    {
        /// <summary>
        /// Les différentes langues
        /// </summary>
        private static ResourceManager _rm;
        public static ResourceManager RM
        {
            get { return _rm; }
            set
            {
                _rm = value;
            }
        }

        /// <summary>
        /// RM must be assigned first; until then the field is null and this call throws.
        /// </summary>
        public static string GetStringFromResources(string key)
        {
            return _rm.GetString(key);
        }
    }
}
