/*
 * Shows one recipe of a letter-combination event. Init stores the recipe and an optional callback,
 * then calls UpdateData. UpdateData shows the reward icon and title, then calls
 * CreateAlphabetList. That method counts the letters the recipe needs into DicAlphabet and marks
 * slots the player lacks. It also sets the reward progress label. IsGetReward and
 * GetRewardAllCount compare DicAlphabet with the player's item counts, so their answers depend on
 * the last CreateAlphabetList run. A click on the reward button plays a sound and passes this
 * object to the callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EventAlphabetContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject GetRewardBtn;
    public GameObject AlphabetSlot;
    public UILabel RewardTitleLbl;
    public UILabel RewardAllCntLbl;
    public UISprite RewardEquipIcon;
    public UISprite RewardItemIcon;
    public UISprite BlindGetReward;
    public UIScrollView AlphabetGroupScrollView;
    public UIGrid AlphabetGroupBase;

    /// <summary>
    /// Set by Init. UpdateData does nothing while it is null.
    /// </summary>
    private EventLowData.EventCombinationInfo ConbinationInfo;

    /// <summary>
    /// Cleared on every Init; it stays null when no second argument is given or the argument has
    /// another type.
    /// </summary>
    private System.Action<EventAlphabetContent> GetRewardCallBack;

    /// <summary>
    /// Reset by UpdateData and set by CreateAlphabetList once the claim count reaches the recipe's
    /// maximum.
    /// </summary>
    public bool IsMaxReward = false;
    /// ///////////////////////////////////////////////////
    /// KEY : 알파벳 INDEX		
    /// VALUE : 알파벳 필요 수량
    /// ///////////////////////////////////////////////////
    private Dictionary<int, int> DicAlphabet = new Dictionary<int, int>();

    public EventLowData.EventCombinationInfo GetConbinationInfo { get { return ConbinationInfo; } }

    public void Init(params object[] _baseData)
    {
        GetRewardCallBack = null;
        // Empty input hides the content and returns before ConbinationInfo is touched, so the
        // earlier recipe is kept.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

		GetRewardBtn.transform.FindChild ("name").GetComponent<UILabel> ().text = "보상 받기";
        Center.SetActive(true);
        UIEventListener.Get(GetRewardBtn).onClick = OnClickGetReward;

        // The as casts give null for arguments of the wrong type.
        if (_baseData.Length > 0)			ConbinationInfo = (_baseData[0] as EventLowData.EventCombinationInfo);
        if (_baseData.Length > 1)			GetRewardCallBack = (_baseData[1] as Action<EventAlphabetContent>);
        UpdateData();
    }

    public void UpdateData()
    {
        IsMaxReward = false;

        if (ConbinationInfo != null)
        {
            // Both icons are hidden first, so at most one shows. If the reward or item data is
            // missing, both stay hidden and the title keeps its old text.
            RewardEquipIcon.gameObject.SetActive(false);
            RewardItemIcon.gameObject.SetActive(false);

            EventLowData.EventRewardInfo event_reward_info = Immortal<LowDataMgr>.instance.GetEventRewardInfo(ConbinationInfo.rewardIndex);
            if (event_reward_info != null)
            {
                if (event_reward_info.itemType == 3)
                {
                    ItemLowData.EquipmentInfo equipment_data = Immortal<LowDataMgr>.instance.GetEquipmentData(event_reward_info.itemLink);
                    if (equipment_data != null)
                    {
                        RewardEquipIcon.gameObject.SetActive(true);
                        RewardEquipIcon.spriteName = equipment_data.icon;
                        RewardEquipIcon.MakePixelPerfect();
                        RewardEquipIcon.transform.localScale = Vector3.one * 0.7f;
                        // "N0" adds group separators, so a reward value of 1500 prints as
                        // "<name>x1,500" under a culture that uses commas.
                        RewardTitleLbl.text = string.Format("{0}x{1}", Immortal<LowDataMgr>.instance.GetLocale(equipment_data.itemName).title, event_reward_info.rewardValue.ToString("N0"));
                    }
                }
                else
                {
                    ItemLowData.DataInfo item_data = Immortal<LowDataMgr>.instance.GetItemData(event_reward_info.itemLink);
                    if (item_data != null)
                    {
                        RewardItemIcon.gameObject.SetActive(true);
                        RewardItemIcon.spriteName = item_data.icon;
                        RewardItemIcon.MakePixelPerfect();
                        RewardItemIcon.transform.localScale = Vector3.one * 0.7f;
                        RewardTitleLbl.text = string.Format("{0}x{1}", Immortal<LowDataMgr>.instance.GetLocale(item_data.itemName).title, event_reward_info.rewardValue.ToString("N0"));
                    }
                }
            }
            // The letter list is built even when the reward info is missing.
            CreateAlphabetList();
        }
    }

    /// <summary>
    /// 조합에 필요한 알파벳 리스트 만들기.
    /// </summary>
    private void CreateAlphabetList()
    {
        // 기존 항목 삭제.
        for (int i = 0; i < AlphabetGroupBase.transform.childCount; i++)
            AlphabetGroupBase.transform.GetChild(i).gameObject.SetActive(false);

        // 조합이 필요로 하는 알파벳 수만큼 추가로 생성.
        if (AlphabetGroupBase.transform.childCount < ConbinationInfo.combination.list.Count)
        {
            // Only the missing slots are cloned; slots already present are reused.
            for (int i = 0; i < ConbinationInfo.combination.list.Count; i++)
            {
                if (AlphabetGroupBase.transform.childCount <= i)
                {
                    GameObject cloneObj = Instantiate(AlphabetSlot) as GameObject;
                    cloneObj.transform.parent = AlphabetGroupBase.transform;
                    cloneObj.transform.localPosition = Vector3.zero;
                    cloneObj.transform.localScale = Vector3.one;
                }
            }
        }

        DicAlphabet.Clear();
        // 설정.
        for (int i = 0; i < AlphabetGroupBase.transform.childCount; i++)
        {
            if (ConbinationInfo.combination.list.Count > i)
            {
                // 조합에 등록된 재료 정보
                int _dataIndex = 0;
                // Entries that do not parse as integers are skipped; their slots stay hidden and
                // they add nothing to DicAlphabet.
                if (int.TryParse(ConbinationInfo.combination.list[i], out _dataIndex))
                {
                    // Repeated letters are counted; the list "5", "5", "9" gives {5: 2, 9: 1}.
                    if (DicAlphabet.ContainsKey(_dataIndex))		DicAlphabet[_dataIndex]++;
                    else															DicAlphabet.Add(_dataIndex, 1);

                    GameObject cloneObj = AlphabetGroupBase.transform.GetChild(i).gameObject;
                    cloneObj.SetActive(true);
                    UISprite AlphabetIcon = cloneObj.transform.FindChild("AlphabetIcon").GetComponent<UISprite>();
                    UISprite BlindSprite = cloneObj.transform.FindChild("BlindSprite").GetComponent<UISprite>();
                    if (AlphabetIcon != null)
                    {
                        AlphabetIcon.spriteName = "alphabet_" + Immortal<LowDataMgr>.instance.GetLocale((uint)_dataIndex).title;
                        AlphabetIcon.MakePixelPerfect();
                    }

                    // The blind uses the running count so far. With two "5" entries and one owned,
                    // the first slot is clear (1 > 1 is false) and the second is blinded (2 > 1).
                    if (BlindSprite != null)		BlindSprite.gameObject.SetActive(DicAlphabet[_dataIndex] > Immortal<NetData>.instance.GetItemCount((uint)_dataIndex));
                }
            }
        }
        // The scroll view is enabled so its position can be reset. It then stays enabled only when
        // the recipe has more than 9 letters.
        AlphabetGroupBase.Reposition();
        AlphabetGroupScrollView.enabled = true;
        AlphabetGroupScrollView.ResetPosition();
        AlphabetGroupScrollView.enabled = ConbinationInfo.combination.list.Count > 9;

        // Computed only after DicAlphabet has been refilled above.
        int MaxRewardCount = GetRewardAllCount();
        uint _rewardMaxNum = ConbinationInfo.rewardMaxNum;
        uint _rewardCount = 0;

        _rewardCount = Immortal<NetData>.instance.GetCombinationRewardCount(ConbinationInfo.recipeIdx);
        // At or over the maximum, the label shows the locale 70408 text instead of a count.
        if (_rewardCount >= _rewardMaxNum)
        {
            RewardAllCntLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70408).title;
            IsMaxReward = true;
        }
        else
        {
            // For example, 2 claims out of a maximum of 5 shows "2/5".
            RewardAllCntLbl.text = string.Format("{0}/{1}", _rewardCount.ToString("N0"), (_rewardMaxNum.ToString("N0")));
        }


        // The button is blinded when no complete set is owned or the maximum has been reached.
        BlindGetReward.gameObject.SetActive(MaxRewardCount <= 0 || IsMaxReward);
    }

    private void OnClickGetReward(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        if (GetRewardCallBack != null)
            GetRewardCallBack.Invoke(this);
    }

    /// <summary>
    /// 조합 가능 여부
    /// </summary>
    /// <returns></returns>
    public bool IsGetReward()
    {
        // Returns true only if every letter's owned count covers what the recipe needs; an empty
        // DicAlphabet gives true.
        foreach (int key in DicAlphabet.Keys)
        {
            if (DicAlphabet[key] > Immortal<NetData>.instance.GetItemCount((uint)key))
                return false;
        }
        return true;
    }


    public int GetRewardAllCount()
    {
        // Takes the smallest owned / needed over all letters, using integer division. For example,
        // owning 5 of a letter that needs 2 gives 2, and owning 1 of a letter that needs 1 gives
        // 1, so the result is 1. An empty DicAlphabet leaves int.MaxValue, which becomes 0.
        int MaxGetRewardCount = int.MaxValue;
        foreach (int key in DicAlphabet.Keys)
        {
            int rewardCount = Immortal<NetData>.instance.GetItemCount((uint)key) / DicAlphabet[key];
            if (rewardCount < MaxGetRewardCount)
                MaxGetRewardCount = rewardCount;
        }
        if (MaxGetRewardCount >= int.MaxValue)
            MaxGetRewardCount = 0;

        return MaxGetRewardCount;
    }
}
