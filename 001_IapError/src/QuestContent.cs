using UnityEngine;

/// <summary>
/// One quest row of the quest panel's list: name, progress and selection mark.
/// </summary>
public class QuestContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject SelectMark;
    public UILabel NameLbl;
    public UILabel CountLbl;

    NetData.QuestData questData;

    public NetData.QuestData GetQuestData
    {
        get { return questData; }
    }

    /// <summary>
    /// Null hides the row.
    /// </summary>
    public void Init(NetData.QuestData data)
    {
        questData = data;
        Center.SetActive(data != null);
        if (data == null)
        {
            return;
        }

        NameLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(data.QuestId).questName;
        CountLbl.text = string.Format("{0}/{1}", data.CurrentCount, data.GoalCount);
    }

    public void SetSelect(bool select)
    {
        SelectMark.SetActive(select);
    }
}
