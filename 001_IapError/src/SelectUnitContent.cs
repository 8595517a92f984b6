/*
 * Slot for one character in a selection list, showing nickname, level, class name and thumbnail,
 * or an empty view when no unit is set.
 */
using UnityEngine;

public class SelectUnitContent : MonoBehaviour
{
    public GameObject AllCenter = null;
    public GameObject Center = null;
    public GameObject Empty = null;
    public GameObject SelectSprite = null;
    public UILabel NickNameLbl = null;
    public UILabel LvLbl = null;
    public UILabel ClassLbl = null;
    public UISprite Icon = null;



    NetData.UnitData UnitData = null;
    int SlotIdx = 0;

    public NetData.UnitData GetUnitData { get { return UnitData; } }
    public int GetSlotIdx { get { return SlotIdx; } }

	/// <summary>
	/// _baseData is [UnitData, slot index]. The unit is reset to null on each call, but SlotIdx
	/// keeps its old value when no index is given.
	/// </summary>
	public void Init(params object[] _baseData)
	{
        UnitData = null;

        if (_baseData != null && _baseData.Length > 0)
        {
		    if (_baseData.Length > 0)
			    UnitData = _baseData[0] as NetData.UnitData;
            if (_baseData.Length > 1)
                SlotIdx = (int)_baseData[1];
        }

        UpdateData();
	}

	public void UpdateData()
	{
		if(UnitData != null)
		{
            Center.SetActive(true);
            Empty.SetActive(false);
			NickNameLbl.text = UnitData.strNick;
			// For example, nLv 12 shows as Lv.12.
			LvLbl.text = string.Format("Lv.{0}", UnitData.nLv);
			ClassLbl.text = UIHelper.GetClassName(UnitData.nCid);
            Icon.spriteName = UIHelper.GetClassThumbnailName(UnitData.nCid);
		}
		else
		{
            Center.SetActive(false);
            Empty.SetActive(true);
		}
	}

    public void SetSelect(bool _sel)
    {
        // The null check lets slots without a selection sprite ignore the call.
        if(SelectSprite != null)
            SelectSprite.SetActive(_sel);
    }
}
