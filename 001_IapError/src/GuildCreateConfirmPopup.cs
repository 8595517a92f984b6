/*
 * Confirmation popup for creating a guild that shows the chosen name, level limit, join condition
 * and emblem, and runs a caller-supplied action on OK. Init wires the buttons and creates the
 * emblem preview once. LateInit fills the fixed titles from locale entries, and the caller
 * supplies the values through SetGuildText, SetEmblemIdx and SetCallback. OK runs the callback and
 * then closes, while Cancel only closes.
 */
using UnityEngine;

public class GuildCreateConfirmPopup : UIBasePanel
{
    #region define
    public UILabel label_Title_PopupName = null;
    public UILabel label_Title_GuildName = null;
    public UILabel label_Title_LevelLimit = null;
    public UILabel label_Title_JoinCondition = null;

    public UILabel label_Title_Btn_Cancel = null;
    public UILabel label_Title_Btn_Ok = null;

    public UILabel label_Value_GuildName = null;
    public UILabel label_Value_LevelLimit = null;
    public UILabel label_Value_JoinCondition = null;
    public UILabel label_Value_Desc = null;

    public GameObject goBtn_Ok = null;
    public GameObject goBtn_Cancel = null;

    public GameObject goGuildEmblemParent = null;
    public GameObject goGuildEmblemPref = null;

    /// <summary>
    /// Created in Init, so SetEmblemIdx needs Init to have run first.
    /// </summary>
    private GuildEmblemPref emblemSettingResult;
    private System.Action _callback = null;
    #endregion

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(goBtn_Ok).onClick = OnClick_Ok;
        UIEventListener.Get(goBtn_Cancel).onClick = OnClick_Cancel;

        // The null check keeps a repeated Init from adding a second emblem under the parent.
        if (emblemSettingResult == null)
        {
            emblemSettingResult = UIHelper.CreateChildObject<GuildEmblemPref>(goGuildEmblemParent, goGuildEmblemPref);
            emblemSettingResult.setVisibleSpr(6);
        }
    }

	public override void LateInit()
	{
		base.LateInit ();

        LowDataMgr instance = Immortal<LowDataMgr>.instance;

        label_Title_PopupName.text = instance.GetLocale(100003).title;
        label_Title_GuildName.text = instance.GetLocale(100004).title;
        label_Title_LevelLimit.text = instance.GetLocale(100010).title;
        label_Title_JoinCondition.text = instance.GetLocale(100007).title;
        label_Title_Btn_Cancel.text = instance.GetLocale(70005).title;
        label_Title_Btn_Ok.text = instance.GetLocale(70004).title;
	}

	public override void Hide()
	{
        base.Hide();
	}

    public override void Close()
    {
        base.Close();
    }

    public void SetGuildText(string strName, uint LevelLimit, landario.GuildAcceptCaseType eAcceptType, uint nGuildCreateCost)
    {
        LowDataMgr instance = Immortal<LowDataMgr>.instance;

        label_Value_GuildName.text = strName;
        // The level limit goes in as a string into the placeholder of locale text 100011.
        label_Value_LevelLimit.text = string.Format( instance.GetLocale( 100011 ).title, LevelLimit.ToString() );

        // Only the Automatic case gets text 100009; every other accept type gets 100008.
        string GuildAcceptState = (eAcceptType == landario.GuildAcceptCaseType.Automatic) ? instance.GetLocale(100009).title : instance.GetLocale(100008).title;
        label_Value_JoinCondition.text = GuildAcceptState;

        label_Value_Desc.text = instance.GetLocale(100012).title;
    }

    /// <summary>
    /// Sets the emblem preview's icon and background indices separately on the same emblem object.
    /// </summary>
    public void SetEmblemIdx(uint idx_Icon, uint idx_BG)
    {
        emblemSettingResult.setIcon(eGUILDICON_TYPE.ICON, idx_Icon);
        emblemSettingResult.setIcon(eGUILDICON_TYPE.BACKGROUND, idx_BG);
    }

    /// <summary>
    /// The callback is never cleared, so a reused popup keeps the last one until SetCallback
    /// replaces it.
    /// </summary>
    public void SetCallback(System.Action callback)
    {
        _callback = callback;
    }

    void OnClick_Ok(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // With no callback set, OK only plays the sound and closes.
        if (_callback != null)
            _callback();

        Close();
    }

    void OnClick_Cancel(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
        Close();
    }
}
