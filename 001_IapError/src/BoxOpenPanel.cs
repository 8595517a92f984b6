/*
 * Plays a box-opening animation and then reveals the obtained item. LateInit reads positional
 * parameters in this order: box style, close delay, end callback, item type, group, index, count,
 * enchant and bless flag. It fills the item slot and labels, then loads the idle and open box
 * models one after the other from asset bundles, while a coroutine waits for both. OnLoadComplete
 * chains idle, open and effect playback before showing the item info; if the models are not ready
 * within 3 seconds, the panel skips straight to the info. Both routes end in CompleteAnimation.
 */
using System;
using UnityEngine;
using System.Collections;

public class BoxOpenPanel : UIBasePanel
{
    public GameObject goBoxObjParent;
    public GameObject goEffectParent;

    /// <summary>
    /// These are base names. LateInit resets them on every open before appending a suffix, so
    /// suffixes never pile up across opens.
    /// </summary>
    private string strIdleModelName = "box_idle_";
    private string strOpenModelName = "box_open_";

    /// <summary>
    /// Both clips share one name because each clip lives in its own model.
    /// </summary>
    private string strAniName_Idle = "Take 001";
    private string strAniName_Open = "Take 001";

    private GameObject go_BoxIdle;
    private GameObject go_BoxOpen;

    public UILabel label_Name;
    public UILabel label_EquipDesc;
    public UILabel label_EtcDesc;
    public UILabel label_Weight;
    public UILabel label_Type;
    /// <summary>
    /// These three arrays are built from the grid's children on first Init, not assigned in the
    /// inspector.
    /// </summary>
    private UILabel[] label_StatusTitle;
    private UILabel[] label_StatusValue;
    private UILabel[] label_EnchantStatusValue;
    public UIGrid grid;

    public GameObject slotParent;
    public GameObject invenSlotPref;
    private InventorySlot itemSlot;

    public GameObject goInEuipGroup;
    public GameObject goInEtcGroup;
    public GameObject goItemInfo;
    public TweenScale twScale;

    private bool m_isEquip = false;

    private System.Action endCallback;
    
    private eItemType _itemType;
    private uint _itemGroup;
    private uint _itemIdx;
    private int _nCnt;
    private uint _nEnchant;
    private bool _isBless;

    /// <summary>
    /// Seconds between finishing the reveal and closing the panel, taken from parameter index 1.
    /// </summary>
    private float fDelay;

    public override void Init()
    {
        base.Init();

        initStatusLabel();
    }

    private void initStatusLabel()
    {
        // Built once. Every grid child must be a UILabel with BaseValue and EnchantValue children,
        // and the three arrays share indexes.
        if (label_StatusTitle == null || label_StatusValue == null || label_EnchantStatusValue == null)
        {
            int nChildCount = grid.transform.childCount;
            label_StatusTitle = new UILabel[nChildCount];
            label_StatusValue = new UILabel[nChildCount];
            label_EnchantStatusValue = new UILabel[nChildCount];

            for (int i = 0; i < nChildCount; i++)
            {
                label_StatusTitle[i] = grid.transform.GetChild(i).GetComponent<UILabel>();
                label_StatusValue[i] = label_StatusTitle[i].transform.FindChild("BaseValue").GetComponent<UILabel>();
                label_EnchantStatusValue[i] = label_StatusTitle[i].transform.FindChild("EnchantValue").GetComponent<UILabel>();
            }
        }
    }

    public override void LateInit()
    {
        base.LateInit();

		twScale.ResetToBeginning ();

		goItemInfo.SetActive (false);

		strIdleModelName = "box_idle_";
		strOpenModelName = "box_open_";

		bool isBeginner = false;
		if (parameters.Length > 0)
		{
			// Style 0 takes the beginner path, which fires the end callback and closes right away.
			// Values other than 0 to 3 keep the unsuffixed base model names.
			switch ((int)parameters [0]) 
			{
			case 0:
				isBeginner = true;
				break;
			case 1:
				strIdleModelName = strIdleModelName + "01";
				strOpenModelName = strOpenModelName + "01";
				break;
			case 2:
				strIdleModelName = strIdleModelName + "02";
				strOpenModelName = strOpenModelName + "02";
				break;
			case 3:
				strIdleModelName = strIdleModelName + "03";
				strOpenModelName = strOpenModelName + "03";
				break;
			}
		}

		if (parameters.Length > 1)
		{
			fDelay = (float)parameters [1];
		}

		if (parameters.Length > 2)
		{
			endCallback = (System.Action)parameters [2];
		}

		if (isBeginner) 
		{
			if (endCallback != null) endCallback ();

			Close ();
			return;
		}

		// Item fields are overwritten only when their parameter is present, so missing trailing
		// parameters keep values from a previous open.
		if (parameters.Length > 3)
		{
			_itemType = (eItemType)(int)parameters [3];
		}

		if (parameters.Length > 4)
		{
			_itemGroup = (uint)parameters [4];
		}

		if (parameters.Length > 5)
		{
			_itemIdx = (uint)parameters [5];
		}

		if (parameters.Length > 6)
		{
			_nCnt = (int)parameters [6];
		}

		if (parameters.Length > 7)
		{
			_nEnchant = (uint)parameters [7];
		}

		if (parameters.Length > 8)
		{
			_isBless = (bool)parameters [8];
		}

        initAuctionData();
        setObjActive();
        setObjValue();

        // Old models are destroyed before loading, so CheckLoadComplete waits for fresh instances
        // instead of finding stale ones.
        if (go_BoxIdle != null)
        {
            Destroy(go_BoxIdle);
            go_BoxIdle = null;
        }

        if (go_BoxOpen != null)
        {
            Destroy(go_BoxOpen);
            go_BoxOpen = null;
        }

        // The open model starts loading only inside the idle model's callback, so the two load in
        // sequence. Both stay hidden until OnLoadComplete.
        StartCoroutine(_LoadModel(strIdleModelName, ((GameObject model_1) =>
        {
            go_BoxIdle = model_1;
            go_BoxIdle.SetActive(false);

            StartCoroutine(_LoadModel(strOpenModelName, ((GameObject model_2) =>
            {
                go_BoxOpen = model_2;
                go_BoxOpen.SetActive(false);
            }), strAniName_Open, 300f));
        }), strAniName_Idle, 300f));

		// initAuctionData, called earlier in this method, already creates the slot when it is
		// missing.
		if (itemSlot == null)
			itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref, null);

        StartCoroutine(CheckLoadComplete());
    }

    public override PrevReturnType Prev()
    {
        // Prev Key 작동하면 안됨
        return PrevReturnType.Not;
    }

    private IEnumerator _LoadModel(string strAssetName, System.Action<GameObject> call = null, string StartAni = "Take 001", float size = 300f)
    {
        // Yields one frame before requesting the bundle.
        yield return null;
        Immortal<AssetbundleLoader>.instance.AssetLoad(strAssetName + ".assetbundle", ((GameObject _model) =>
        {
            GameObject go_Result = null;
            // If the parent is gone or the bundle yields no model, the callback still receives
            // null. The box field then stays null and CheckLoadComplete ends through its timeout.
            if(goBoxObjParent != null && _model != null)
            {

				go_Result = GameObject.Instantiate<GameObject> (_model);
				go_Result.transform.parent = goBoxObjParent.transform;
				go_Result.transform.localPosition = Vector3.zero;
				// The model is scaled by size (300 by default) for display under the UI parent,
				// and SetLayer moves it and its children to the parent's layer.
				go_Result.transform.localScale = Vector3.one * size;
				go_Result.transform.localRotation = new Quaternion (0, 0, 0, 0);

				NGUITools.SetLayer (go_Result, goBoxObjParent.layer);

				Animation anim = go_Result.GetComponent<Animation> ();
				if (anim != null)
				{
					anim.Play (StartAni);
				}
            }

            if(call != null)
            {
                call(go_Result);
            }

        }), false, false);
    }

    private IEnumerator CheckLoadComplete()
    {
		float fWaitIgnoreTime = 0.0f;
		float fMaxWait = 3.0f; //3초 이상 넘어가면.. 그냥 무시함.

        // Polls every frame until both models are loaded; at 60 fps that is about 180 frames
        // before the 3 second fallback.
        while(go_BoxIdle == null || go_BoxOpen == null)
        {
			fWaitIgnoreTime += Time.deltaTime;
			if (fWaitIgnoreTime > fMaxWait) 
			{
				IgnoreBoxEventWithStart ();

				yield break;
			}
            yield return null;
        }

		OnLoadComplete ();
    }

    private void OnLoadComplete()
    {
        if (go_BoxIdle != null)
        {
			go_BoxIdle.SetActive (true);

			Animation idle_anim = go_BoxIdle.GetComponent<Animation> ();
			if (idle_anim != null) 
			{
				idle_anim.Play (strAniName_Idle);

				// The switch to the open model is timed to the idle clip's length.
				TempCoroutine.instance.FrameDelay (idle_anim [strAniName_Idle].length, () => 
				{
					go_BoxIdle.SetActive (false);

					if (go_BoxOpen != null) 
					{
						go_BoxOpen.SetActive (true);

						Animation open_anim = go_BoxOpen.GetComponent<Animation> ();
						open_anim.Play (strAniName_Open);

						// The effect gets a render queue range from the panel's starting queue
						// plus 1 to plus 1000.
						int nStart = GetComponent<UIPanel> ().startingRenderQueue + 1;
						int nEnd = GetComponent<UIPanel>().startingRenderQueue + 1000;
						Immortal<UIMgr>.instance.GetEffect("Fx_box_open", goEffectParent.transform, (GameObject go) => 
						{
						}, 0.0f, nEnd, nStart, 5);

						// Item info appears only after the open clip's full length.
						TempCoroutine.instance.FrameDelay (open_anim [strAniName_Open].length, () =>
						{
							goItemInfo.SetActive (true);

							twScale.ResetToBeginning ();
							twScale.PlayForward ();

							CompleteAnimation ();
						});
					}
				});
			}
        }
    }

	private void IgnoreBoxEventWithStart()
	{
		if (go_BoxIdle != null)
		{
			go_BoxIdle.SetActive (false);
		}

		if (go_BoxOpen != null) 
		{
			go_BoxOpen.SetActive (false);
		}

		goItemInfo.SetActive (true);

		twScale.ResetToBeginning ();
		twScale.PlayForward ();
		CompleteAnimation ();
	}

    private void CompleteAnimation()
    {
        // The end callback runs right away, while the close is scheduled fDelay seconds later.
        TempCoroutine.instance.FrameDelay(fDelay, () => 
        {
            Close();
        });

        if(endCallback != null)
        {
            endCallback();
        }
    }

    private void setObjActive()
    {
        // Every status row is hidden first, and setObjValue re-enables only the rows it fills.
        for(int i = 0; i < label_StatusTitle.Length; ++i)
        {
            label_StatusTitle[i].gameObject.SetActive(false);
        }

		if (m_isEquip) 
		{
			goInEuipGroup.SetActive (true);
			goInEtcGroup.SetActive (false);
		} 
		else 
		{
			goInEuipGroup.SetActive (false);
			goInEtcGroup.SetActive (true);
		}
    }

    public void initAuctionData()
    {
        if (itemSlot == null)
            itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref, null);

        // Only the Equip item type sets the equip flag, which setObjActive uses to choose between
        // the equipment and other item groups.
        m_isEquip = (_itemType == eItemType.Equip);

        itemSlot.SetData(new InventorySlotInData(_itemType, _itemGroup, _itemIdx, 0, _nCnt, _nEnchant, _isBless)
            , 0.9f, false, true);
    }
    
    private void setObjValue()
    {
        label_Name.text = itemSlot.InData.strName;
        label_Type.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(15015).title, UIMgr.strGetItemType(itemSlot.InData.getItemType, itemSlot.InData.getItemGroup));
        // The displayed weight is the unit weight times the inventory count, formatted with N0, so
        // 1250 shows as 1,250.
        label_Weight.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(15008).title, (itemSlot.InData.getWeight * itemSlot.InData.inInvenCount).ToString("N0"));

        int count = 0;
        if (m_isEquip)
        {
            // Checks ability indexes 0 to 37. Each index with a positive base or enchant value
            // takes the next free row, so if only indexes 2 and 7 qualify, they fill rows 0 and 1.
            for (int Loop1 = 0; Loop1 < 38; ++Loop1)
            {
                if (itemSlot.InData.EquipData.Status[Loop1] > 0 || (itemSlot.InData.EquipData.EnchantStatus != null && itemSlot.InData.EquipData.EnchantStatus[Loop1] > 0))
                {
                    label_StatusTitle[count].gameObject.SetActive(true);

                    label_StatusTitle[count].text = UIHelper.GetAbilityName((AbilityType)Loop1);

                    if (itemSlot.InData.EquipData.Status[Loop1] > 0)
                    {
                        label_StatusValue[count].gameObject.SetActive(true);
                        label_StatusValue[count].text = UIHelper.GetAbilityValue((AbilityType)Loop1, itemSlot.InData.EquipData.Status[Loop1]);
                    }
                    else
                    {
                        label_StatusValue[count].gameObject.SetActive(false);
                    }


                    // The enchant bonus is shown wrapped as (+value) next to the base value, and
                    // its label is hidden when the bonus is zero or missing.
                    if (itemSlot.InData.EquipData.EnchantStatus != null && itemSlot.InData.EquipData.EnchantStatus[Loop1] > 0)
                    {
                        label_EnchantStatusValue[count].gameObject.SetActive(true);
                        label_EnchantStatusValue[count].text = string.Format("(+{0})", UIHelper.GetAbilityValue((AbilityType)Loop1, itemSlot.InData.EquipData.EnchantStatus[Loop1]));
                    }
                    else
                    {
                        label_EnchantStatusValue[count].gameObject.SetActive(false);
                    }

                    ++count;
                }
            }

            label_EquipDesc.text = itemSlot.InData.strDesc;
        }
        else
        {
            // Non-equipment items show only their description, in the other item group.
            label_EtcDesc.text = itemSlot.InData.strDesc;
        }
    }
}
