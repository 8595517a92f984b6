/*
 * Shows one monster entry slot. SetData stores the monster data and click callback and fills the
 * name label and icon, or shows the empty icon when given null or when no resource unit data
 * exists. Clicks, wired in Awake, play a sound and forward the slot's object to the stored
 * callback.
 */
using UnityEngine;
using System;

public class StageMonsterSlot : MonoBehaviour 
{
    public UISprite spr_Icon;
    public UISprite EmptyIcon;
    public UISprite spr_SelectLine;
    public UILabel label_Name;

    private bool IsViewMonsterName = false;
    
    public GameObject goCenter;
	
	// 몬스터 데이터
	private MonsterLowData.BaseDataInfo _info = null;
	/// <summary>
	/// Null for an empty slot; PortalPanel checks it to tell filled slots from empty ones.
	/// </summary>
	public MonsterLowData.BaseDataInfo inData { get { return _info; } }
   
	// 이벤트
	private Action<GameObject> OnClickCallback;
    
    public void Awake()
    {
        // Wired once at Awake, so a slot with no callback still plays the sound but reports
        // nothing.
        UIEventListener.Get(gameObject).onClick = OnClickThiItem;
    }

    // 중앙 보이기 끄기
    public void SetActiveCenter(bool isActive)
    {
        goCenter.SetActive(isActive);
    }

    public void SetActiveSelectLine( bool isSelected )
    {
        spr_SelectLine.gameObject.SetActive( isSelected );
    }

    public void SetData(MonsterLowData.BaseDataInfo info, Action<GameObject> callbackSelect = null, bool isMonsterName = false)
    {
		LowDataMgr sLowData = Immortal<LowDataMgr>.instance;

        // 세팅
        _info = info;
		OnClickCallback = callbackSelect;
        IsViewMonsterName = isMonsterName;
        
        // 비우기
        if (info == null)
        {
           	label_Name.gameObject.SetActive(false);
			spr_Icon.gameObject.SetActive(false);
            EmptyIcon.gameObject.SetActive(true);
            return;
        }
            
        // 라벨
        label_Name.gameObject.SetActive(true);

        // True shows only the name; the default false adds a second locale line below it.
        if (IsViewMonsterName)
            label_Name.text = sLowData.GetLocale(info.monsterName).title;
        else
            label_Name.text = string.Format("{0}\n{1}",  sLowData.GetLocale(info.monsterName).title, Immortal<LowDataMgr>.instance.GetLocale(70215).title);
		
        ResourceLowData.UnitInfo unitData = sLowData.GetResourceUnitData(info.resourceId);
		if (unitData != null)
        {
            spr_Icon.gameObject.SetActive(true);
            EmptyIcon.gameObject.SetActive(false);

            spr_Icon.spriteName = unitData.thumbnail;
        }
        else
        {
            spr_Icon.gameObject.SetActive(false);
            EmptyIcon.gameObject.SetActive(true);
            // Missing resource data replaces the name with a fixed locale text.
            label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(100220).title;
        }       
    }
        
    private void OnClickThiItem(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		if (OnClickCallback != null)
		{
			OnClickCallback(go);
		}
	}
}
