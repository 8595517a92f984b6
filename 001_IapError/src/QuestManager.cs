using System;
using System.Globalization;

/// <summary>
/// Which quests the quest list shows: those the client has a table row for, inside their dates.
/// </summary>
public class QuestManager : Singleton<QuestManager>
{
    public bool QuestOpenCheck(NetData.QuestData quest)
    {
        return quest != null && (quest.QuestInfoTable != null || quest.DailyQuesInfoTable != null
            || quest.MissionInfoTable != null || quest.ScrollInfoTable != null);
    }

    /// <summary>
    /// An empty or unreadable date does not limit the quest.
    /// </summary>
    public bool QuestTimeCheck(string sDate, string eDate)
    {
        DateTime now = DateTime.Now;
        DateTime date;
        if (!string.IsNullOrEmpty(sDate) && DateTime.TryParse(sDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) && now < date)
        {
            return false;
        }
        if (!string.IsNullOrEmpty(eDate) && DateTime.TryParse(eDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) && now > date)
        {
            return false;
        }
        return true;
    }
}
