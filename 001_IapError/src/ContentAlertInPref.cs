/*
 * Shows one leveling-guide entry as a slot. SetData fills the labels, icon and lock overlay from a
 * guide record and the player's level, and keeps the record, level and callback for later. A click
 * on the move button hands the stored record back through that callback, but only when the entry
 * has quick-move targets and is unlocked.
 */
using UnityEngine;
using System;

public class ContentAlertInPref : UnityEngine.MonoBehaviour
{
    // ================================================================================================
    // Serialize Variable

    public GameObject goCenter;                 // 감쌈 주체 (비활성화용)
    
    public GameObject goBtnMove;                // 빠른 이동 버튼
    public GameObject goLockGroup;              // 누를 수 없는 상태 

    public UILabel label_Title;                 // 컨텐츠명
    public UILabel label_Desc;                  // 언락 상세
    public UILabel label_btn_Move;              // '이동하기' 버튼명
    public UILabel label_Lv;                    // 레벨 칸

    public UITexture sprIcon;                   // 컨텐츠 일러스트


    // ================================================================================================
    // Normal Variable
    bool isLock = false;
    /// <summary>
    /// Player level captured by SetData; OnClickMove compares against it, so it stays as given
    /// until SetData is called again.
    /// </summary>
    uint nMainCharLv;

    Action<LevelingGuideLowData.InfoInfo> _callbackDirectMove;

    LevelingGuideLowData.InfoInfo guideData;
    public LevelingGuideLowData.InfoInfo _inData { get { return guideData; } }

    // ================================================================================================
    // Core Function
    void Awake() {
        // Awake runs before any SetData, so the handler can fire while guideData is still null;
        // OnClickMove checks for that first.
        UIEventListener.Get(goBtnMove).onClick = OnClickMove;
        label_btn_Move.text = Immortal<LowDataMgr>.instance.GetLocale( 38021 ).title;
    }

    /// <summary>
    /// 현재 슬롯을 감싼 오브젝트를 활성화 시킬 것인가?
    /// </summary>
    public void SetActiveCenter(bool isActive) {
        goCenter.SetActive( isActive );
    }

    public void SetData(LevelingGuideLowData.InfoInfo data, uint nCurrentLv, Texture img, Action<LevelingGuideLowData.InfoInfo> callbackDirectMove) {
        guideData = data;
        _callbackDirectMove = callbackDirectMove;

        nMainCharLv = nCurrentLv;

        LocaleLowData.DataInfo localeData = Immortal<LowDataMgr>.instance.GetLocale( guideData.contentsName );
        // The locale title is itself a format string, and its {0} receives the unlock level.
        label_Title.text = string.Format( localeData.title, guideData.openLevel );
        label_Lv.text = string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70301 ).title, guideData.openLevel );
        label_Desc.text = localeData.desc;

        // MakePixelPerfect resizes the widget to the given texture, so differently sized
        // illustrations keep their own size.
        sprIcon.mainTexture = img;
        sprIcon.MakePixelPerfect();

        // ★ 잠금 체크
        goLockGroup.SetActive( guideData.openLevel > nMainCharLv );
    }

    void OnClickMove(GameObject go) {
        if( guideData == null ||
            guideData.quickMove1 == null ||
            guideData.quickMove1.list == null ||
            guideData.quickMove1.list.Count <= 0 )
            return;

        // Same lock test as SetData: openLevel 20 at level 15 shows the lock and ignores the
        // click, while at level 20 the entry is open.
        if( guideData.openLevel > nMainCharLv )
            return;

        if( _callbackDirectMove != null ) {
            _callbackDirectMove.Invoke( guideData );
        }
    }
}
