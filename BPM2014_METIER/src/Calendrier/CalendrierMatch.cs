/*
 * Holds one scheduled match of the calendar as plain public fields, built in one of three ways:
 * from explicit values for a new match, from a data reader row, or from a DYN_calendrier entity.
 * The value and entity paths move any start time in hour 0 forward by one hour, while the reader
 * path keeps the stored date as it is.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

using Transverse;
using Helper = Transverse.Helper;


namespace BPM2014_METIER.Calendrier
{
///
/// Tous les matches joués en jeu dans le calendrier des matches
///
[Serializable]
public class CalendrierMatch
{
    /// <summary>
    /// constructeurs
    /// </summary>
    /// <param name="competition_id"></param>
    /// <param name="equipe_home"></param>
    /// <param name="equipe_away"></param>
    /// <param name="date"></param>
    /// <param name="pays_id"></param>
    /// <param name="attente_home"></param>
    /// <param name="attente_away"></param>
    /// <param name="coupe"></param>
    /// <param name="journe"></param>
    /// <param name="archives"></param>
    /// <param name="type"></param>
    public CalendrierMatch(int competition_id, int equipe_home, int equipe_away, DateTime date, int pays_id, int attente_home, int attente_away, int coupe, int journe, int archives = 0, int type = 0)
    {
        this.type = type;
        this.archives = archives;
        this.journe = journe;
        this.coupe = coupe;
        this.attenteAway = attente_away;
        this.attenteHome = attente_home;
        this.pays_id = pays_id;
        this.date = date;
        this.equipeAway = equipe_away;
        this.equipeHome = equipe_home;
        this.competitionId = competition_id;
        // Any time from 00:00 to 00:59 counts, so 00:30 becomes 01:30 and the day itself does not
        // change.
        if (date.Hour == 0)
        {
            this.date = date.AddHours(1);
        }
        // A match built from values has no stored id yet, so it starts at 0.
        match_id = 0;
    }

    public CalendrierMatch(IDataReader r)
    {
        // A failing column is logged and stops the copy: fields read before it keep their values,
        // and the rest stay at their defaults.
        try
        {
            type = (int)r["type"];
            archives = (int)r["archives"];
            journe = (int)r["journe"];
            coupe = (int)r["coupe"];
            // The two attente columns may be absent from the row; then both become 0 and the
            // remaining columns are still read.
            try
            {
                attenteAway = (int)r["attente_away"];
                attenteHome = (int)r["attente_home"];
            }
            catch
            {
                attenteAway = 0;
                attenteHome = 0;
            }
            pays_id = (int)r["pays_id"];
            date = Convert.ToDateTime(r["date"]);
            equipeAway = (int)r["equipe_away"];
            equipeHome = (int)r["equipe_home"];
            competitionId = (int)r["competition_id"];
            match_id = (int)r["match_id"];
        }
        catch (Exception e)
        {
            Helper.Monitoring.Exception("Probleme constructeur calendrier_match,",e);
        }
    }
    public CalendrierMatch(WELVIVO.DYN_calendrier entitematch)
    {

        // There is no try here, so a failure while reading the entity reaches the caller instead
        // of being logged.
        match_id = entitematch.match_id;
        type = entitematch.type.Value;
        archives = entitematch.archives.Value;
        journe = entitematch.journe.Value;
        coupe = entitematch.coupe.Value;
        // The entity carries no attente values, so both are set to 0.
        attenteAway = 0;
        attenteHome = 0;
        pays_id = entitematch.pays_id.Value;
        date = entitematch.date.Value;
        equipeAway = entitematch.equipe_away.Value;
        equipeHome = entitematch.equipe_home.Value;
        competitionId = entitematch.competition_id.Value;

        if (date.Hour == 0)
        {
            date = date.AddHours(1);
        }
    }
    #region Variables

    public int match_id;
    public int competitionId;
    public int equipeHome;
    public int equipeAway;
    public DateTime date;
    public int pays_id;
    public int attenteHome;
    public int attenteAway;
    public int coupe;
    public int journe;
    public int archives;
    public int type;
    #endregion

}

}
