/*
 * Fills one row of the buff detail list from a buff's table entry: icon, locale name and locale
 * description. While a buff is set, `Update` fills the cool-time sprite each frame with the buff's
 * life-time fraction; hiding the row clears the buff and stops the updates.
 */
using UnityEngine;

/// <summary>
/// 좌측 버프 함수들..
/// </summary>

public class IngameHud_BuffDetailList : MonoBehaviour
{
    public GameObject	go_Center;
	public UISprite		spr_Icon;
	public UISprite		spr_CoolTime;
    public UILabel		label_Name;
    public UILabel		label_Desc;
    public UILabel		label_RemainSec;

    private Buff _buff;

	//------------------------------------------------
	private string strSecFormat = "{0}초";
    //------------------------------------------------

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
        // Clearing the buff on hide is what stops `Update` from driving the cool-time sprite.
        if (!isActive)
        {
            _buff = null;
        }
    }

    public void SetData(Buff buff)
    {
        _buff = buff;
        // The remaining-seconds label is hidden on every `SetData` call, and nothing in this class
        // shows it again.
        label_RemainSec.gameObject.SetActive(false);

        //------------------------------------------------
        LowDataMgr LowData = Immortal<LowDataMgr>.instance;
        spr_Icon.spriteName = buff.BuffTable.Icon;
        // Name and description come from the same locale entry, using its title and desc fields.
        label_Name.text = LowData.GetLocale(buff.BuffTable.buffName).title;
        label_Desc.text = LowData.GetLocale(buff.BuffTable.buffName).desc;
        // The seconds format is replaced by locale 100062 on every `SetData`, overriding the
        // built-in default.
        strSecFormat = LowData.GetLocale(100062).title;
		//------------------------------------------------
    }

    void Update()
    {
        if (_buff == null) return;
        // Runs every frame while a buff is set.
        spr_CoolTime.fillAmount = _buff.GetBuffLifeTimePencent();
    }
}
