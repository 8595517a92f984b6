/*
 * One costume entry in a costume list, with select and buy buttons. SetButtonType must run before
 * SetData, because SetData looks up the store entry only when the current button type is Buy. That
 * lookup searches store category 6 for the entry whose itemLink equals the costume's item id, and
 * fills the price and the cost icon from it. SetData also fills the title, the description, the
 * icon and a line listing each positive stat bonus. Both click handlers pass this entry's
 * GameObject to the owner's callbacks, and Buy does nothing while no store entry is known.
 */
using UnityEngine;

public class CostumeListInPref : MonoBehaviour {

	public GameObject go_Center;
	public GameObject go_SelectLine;
	public GameObject go_NotHaveMask;

	public UILabel label_Title;
	public UILabel label_SubTitle;

	public GameObject go_Btn_Buy;
	public UILabel label_Btn_Buy;

	public UILabel AddOptionLabel;

	public UISprite spr_Icon;
	public UISprite spr_BuyCostType;
	public UISprite TierBack;

	/// <summary>
	/// Only Buy shows the buy button; None and Max both hide it.
	/// </summary>
	public enum eCostumeButtonType
	{
		None = 0,
		Buy,
		Max,
	}

	private eCostumeButtonType		eCurrentBtnType;

	private NetData.CostumeData		_CostumeData;
	private System.Action<GameObject> _callbackSelect;
	private System.Action<GameObject>	_callbackBuyCostume;

	private StoreLowData.DataInfo _storeLowData;

	public NetData.CostumeData inData { get { return _CostumeData; }}
	public StoreLowData.DataInfo inStoreTable { get { return _storeLowData; }}

	void Awake(){
		UIEventListener.Get (gameObject).onClick 	= 	OnClick_SelectItem;
		UIEventListener.Get (go_Btn_Buy).onClick 	= 	OnClick_Buy;
	}

	public void SetActiveCenter( bool isActive)
	{
		go_Center.SetActive(isActive);
	}

	public void SetActiveSelectLine( bool isActive)
	{
		go_SelectLine.SetActive(isActive);
	}

	public void SetActiveMask(bool isActive)
	{
		go_NotHaveMask.SetActive(isActive);
	}

	public void SetButtonType( eCostumeButtonType eType)
	{
		eCurrentBtnType = eType;

		go_Btn_Buy.SetActive(eType == eCostumeButtonType.Buy);
	}

	public void SetData(NetData.CostumeData costumeData, System.Action<GameObject> callbackSelect, System.Action<GameObject> callbackBuyCostume)
	{
		_CostumeData 		= costumeData;
		_callbackSelect 	= callbackSelect;
		_callbackBuyCostume	= callbackBuyCostume;

		// A null costume still replaces both callbacks, but it leaves the labels, the icon and the
		// stored store entry as they were.
		if( _CostumeData == null )
		{
			return;
		}

		// 구매버튼
		if( eCurrentBtnType == eCostumeButtonType.Buy )
		{
			var listStore = Immortal<LowDataMgr>.instance.GetStoreByCategory(6);
			// When no store entry links to this costume, Find returns null, and the price label
			// and cost icon keep their earlier values.
			_storeLowData = listStore.Find( storeData => { return storeData.itemLink == _CostumeData.equipInfo.itemId; });

			if( _storeLowData != null )
			{
				spr_BuyCostType.spriteName = UIHelper.GetCostTypeIcon((eCostType)_storeLowData.costType);
				spr_BuyCostType.MakePixelPerfect();
				spr_BuyCostType.transform.localScale = Vector3.one * 0.5f;
				label_Btn_Buy.text = _storeLowData.costValue.ToString("N0");
			}
		}

		label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(_CostumeData.equipInfo.itemName).title;
		label_SubTitle.text = Immortal<LowDataMgr>.instance.GetLocale(_CostumeData.equipInfo.itemName).desc;

		// 아이콘
		spr_Icon.spriteName = _CostumeData.equipInfo.icon;
		spr_Icon.MakePixelPerfect();
		spr_Icon.transform.localScale = Vector3.one * 0.7f;

		// 티어
		TierBack.color = UIMgr.GetTierColor(0);

		// The bonus line is built by appending. Each stat adds a comma separator only when text is
		// already present, so attack 10 and moveSpd 5 give "공격력 10 증가, 이동속도 5 증가". With no
		// positive stats the label stays empty.
		AddOptionLabel.text = string.Empty;

		if (_CostumeData.equipInfo.attack > 0)
		{
			AddOptionLabel.text = string.Format("공격력 {0} 증가", _CostumeData.equipInfo.attack);
		}

		if (_CostumeData.equipInfo.defense > 0) 
		{
			if( AddOptionLabel.text.Length > 0 ) { AddOptionLabel.text += ", "; }
			AddOptionLabel.text += string.Format("방어력 {0} 증가", _CostumeData.equipInfo.defense);
		}

		if (_CostumeData.equipInfo.attackAdd > 0)
		{
			if( AddOptionLabel.text.Length > 0 ) { AddOptionLabel.text += ", "; }
			AddOptionLabel.text += string.Format("추가공격력 {0} 증가", _CostumeData.equipInfo.attackAdd);
		}

		if (_CostumeData.equipInfo.decDamage > 0)
		{
			if( AddOptionLabel.text.Length > 0 ) { AddOptionLabel.text += ", "; }
			AddOptionLabel.text += string.Format("피해감소 {0} 증가", _CostumeData.equipInfo.decDamage);
		}

		if (_CostumeData.equipInfo.moveSpd > 0)
		{
			if( AddOptionLabel.text.Length > 0 ) { AddOptionLabel.text += ", "; }
			AddOptionLabel.text += string.Format("이동속도 {0} 증가", _CostumeData.equipInfo.moveSpd);
		}
	}

	public void OnClick_SelectItem(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		
		if( _callbackSelect != null )
		{
			_callbackSelect( this.gameObject );
		}
	}

	public void OnClick_Buy(GameObject go)
	{
		// 상점을 모르면 스킵
		if( _storeLowData == null )
		{
			return;
		}

		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

		if( _callbackBuyCostume != null )
		{
			_callbackBuyCostume( this.gameObject );
		}
	}
}
