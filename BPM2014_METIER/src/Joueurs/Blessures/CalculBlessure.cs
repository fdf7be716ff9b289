using System;
using System.Collections.Generic;
using System.Data;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014_METIER.Joueurs.Blessures
{
    /// <summary>
    /// Une sorte de blessure de STA_blessure : son id et son nom, pris dans les textes de la langue
    /// (BLESSURE_id).
    /// </summary>
    public class TypeDeBlessure
    {
        public int Id { get; set; }

        public string NomBlessure
        {
            get { return Langue.GetStringFromResources("BLESSURE_" + Id); }
        }
    }

    /// <summary>
    /// La liste des blessures (STA_blessure), lue une fois au chargement de la partie.
    /// </summary>
    public class CalculBlessure
    {
        public List<TypeDeBlessure> ListeBlessures { get; private set; }

        /// <summary>
        /// Lit au plus count lignes (id) ; le lecteur est fermé ensuite.
        /// </summary>
        public CalculBlessure(IDataReader lignes, int count)
        {
            ListeBlessures = new List<TypeDeBlessure>(count);
            try
            {
                while (ListeBlessures.Count < count && lignes.Read())
                {
                    ListeBlessures.Add(new TypeDeBlessure { Id = Convert.ToInt32(lignes["id"]) });
                }
                lignes.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "CalculBlessure > constructeur");
            }
        }

        /// <summary>
        /// Place dans ListeBlessures de la blessure d'id donné, -1 si elle n'y est pas.
        /// </summary>
        public int IndexOf(int id)
        {
            return ListeBlessures.FindIndex(b => b.Id == id);
        }
    }
}
