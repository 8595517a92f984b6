/*
 * One row of the transformation list. Init with no data hides the content and clears TransformInfo
 * for empty paging slots. With a TransformInfo it fills the icon, name, attack-speed buff text and
 * required-level label. IsTransform, read through GetIsTransform, is true when the main unit's
 * level is below the requirement and drives the lock overlay. An entry whose classId is 99999
 * shows the promotion part instead of the normal content.
 */
using UnityEngine;

public class TransformationContent : MonoBehaviour {

    public GameObject Center;
    public GameObject LockBase;
    public GameObject PromotionCenter;
    public UISprite Icon;
    public UISprite SelectSprite;
    public UILabel NameLbl;
    public UILabel BuffInfoLbl;
    public UILabel LimitLbl;
    public UILabel PromotionGuideLbl;

    public CharacterLowData.TransformInfo TransformInfo;
    
    public bool GetIsTransform
    {
        get
        {
            return IsTransform;
        }
        
    }

    /// <summary>
    /// True means the row is locked because the level is too low; it is always false in prologue
    /// mode.
    /// </summary>
    bool IsTransform = false;


    public void Init(params object[] _baseData)
    {
        PromotionCenter.SetActive(false);
        PromotionGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70038).title;

        if(_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            TransformInfo = null;
            return;
        }
        else
            Center.SetActive(true);

        // If the first argument is not a TransformInfo, TransformInfo becomes null and UpdateData
        // changes nothing, leaving the content visible with old values.
        if (_baseData.Length > 0)
            TransformInfo = _baseData[0] as CharacterLowData.TransformInfo;

        UpdateData();
    }

    void UpdateData()
    {
        if (TransformInfo != null)
        {
            Icon.spriteName = TransformInfo.icon;
            NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(TransformInfo.monsterName).title;
            BuffInfoLbl.text = "공속 " + TransformInfo.funcValue + "% 증가";
            // The label takes one color when the main unit's level is below needLevel and another
            // once it is met.
            if (TransformInfo.needLevel > Immortal<NetData>.instance.MainUnit.nLv)
            {
                LimitLbl.color = new Color32(255, 58, 0, 255);
            }
            else
            {
                LimitLbl.color = new Color32(71, 106, 144, 255);
            }
            LimitLbl.text = "(Lv." + TransformInfo.needLevel + " 이상" + ")";

            if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
            {
                IsTransform = false;
            }
            else
            {
                IsTransform = TransformInfo.needLevel > Immortal<NetData>.instance.MainUnit.nLv;
            }
            LockBase.SetActive(IsTransform);
            
            // The two parts are exclusive: 99999 shows only the promotion guide, any other class
            // shows only the normal content.
            PromotionCenter.SetActive(TransformInfo.classId == 99999);
            Center.SetActive(TransformInfo.classId != 99999);
        }
    }

    public void SetSelect(bool _sel)
    {
        if (SelectSprite != null)
            SelectSprite.gameObject.SetActive(_sel);
    }

}
