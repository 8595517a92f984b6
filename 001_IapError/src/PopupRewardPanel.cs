/*
 * Pops up a row of rewards taken from the shared NetData reward list, with an optional title and
 * description passed as panel parameters. LateInit fills the labels and calls SetRewardData, which
 * rebuilds one content object per reward, centres the row, starts the show-and-fade coroutine and
 * empties the shared list. The coroutine stretches the panel in, holds it, fades it out and hides
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupRewardPanel : UIBasePanel
{
    public GameObject RewardBase;
    public GameObject StageRewardContentPref;
    public UILabel TitleLbl;
    public UILabel DescLbl;
    public UISprite DescBack;
    private Coroutine QuestRewardCor;

    private List<NetData.DropItemInfo> ListRightData = new List<NetData.DropItemInfo>();
    private List<GameObject> ListRewardObj = new List<GameObject>();


    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// Back is ignored; the panel leaves only through the coroutine's Hide.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    public override void LateInit()
    {
        base.LateInit();
        TitleLbl.text = string.Empty;
        DescLbl.text = string.Empty;
        // parameters[0] is the title and parameters[1] the description; each must be a string, and
        // a missing one leaves its label empty.
        if(parameters.Length > 0)
        {
            TitleLbl.text = (string)parameters[0];
        }
        if (parameters.Length > 1)
        {
            DescLbl.text = (string)parameters[1];
        }
        SetRewardData();
    }


    void SetRewardData()
    {
        // Objects from an earlier show are destroyed so rewards don't pile up.
        for(int i=0;i<ListRewardObj.Count;i++)
        {
            Destroy(ListRewardObj[i]);
        }
        ListRewardObj.Clear();


        //추가할 보상템 나열
        List<NetData.DropItemInfo> ListTemp = Immortal<NetData>.instance.ListRewardItem;

        float fPos = 105;
        for(int i=0;i<ListTemp.Count;i++)
        {
            GameObject objItem = Instantiate(StageRewardContentPref);
            objItem.transform.parent = RewardBase.transform;
            // Items sit 105 units apart starting at x = 0.
            objItem.transform.localPosition = new Vector3(i * fPos, 0, 0);
            objItem.transform.localScale = Vector3.one;

            StageRewardContent rewardContent = objItem.GetComponent<StageRewardContent>();
            if (rewardContent != null)
            {
                rewardContent.Init(null, new object[] { ListTemp[i] });
                rewardContent.SetName(ListTemp[i].Cnt, true);
            }

            ListRewardObj.Add(objItem);
        }
        // Shifts the row left by half its span: with 3 items at 0, 105, 210 the base moves to
        // -105, putting the middle item at 0.
        RewardBase.transform.localPosition = new Vector3(-((fPos / 2) * (ListTemp.Count - 1)), RewardBase.transform.localPosition.y, 0);
     
        // A running animation is stopped so two coroutines never drive alpha at once.
        if(QuestRewardCor!=null)
            StopCoroutine(QuestRewardCor);
        QuestRewardCor = null;

        QuestRewardCor =StartCoroutine(_QuestReward());

        DescBack.gameObject.SetActive(!string.IsNullOrEmpty(DescLbl.text));
        // ListTemp is this same list, so the rewards just shown are consumed; the content objects
        // already got their entries.
        Immortal<NetData>.instance.ListRewardItem.Clear();
    }

    IEnumerator _QuestReward()
    {
        UIPanel uiPanel = GetComponent<UIPanel>();
        if (uiPanel != null)
        {
            float fAlpha2 = 0;
            uiPanel.alpha = 0;
            transform.localScale = new Vector3(fAlpha2, 1, 1);
            while (uiPanel.alpha < 1)
            {
                // Alpha and x scale rise at 12 per second, so the stretch-in takes about 1/12 s.
                fAlpha2 += Time.deltaTime * 12;
                if (fAlpha2 >= 1)
                {
                    fAlpha2 = 1;
                }
                uiPanel.alpha = fAlpha2;
                transform.localScale = new Vector3(fAlpha2, 1, 1);
                yield return null;
            }

            uiPanel.alpha = 1;
            transform.localScale = Vector3.one;


            yield return new WaitForSeconds(1.2f);

            while (uiPanel.alpha > 0)
            {
                // Fading at 1.8 per second takes about 0.56 s before Hide.
                uiPanel.alpha -= Time.deltaTime *1.8F;
                yield return null;
            }
        }
 
        Hide();
        yield break;
    }

}
