/*
 * Popup shown when a currency is lacking: it names the cost type and, where the table allows it,
 * offers a direct-move button driven by the table's quick-move list. Init wires the buttons and
 * fixed labels and records the cancel button's position. LateInit reads the cost type and an
 * optional callback from parameters, loads the lack info and calls setPopupStyle to lay out one or
 * two buttons. The move button runs UIMgr.QuickMove, and only on its completion closes the panel
 * and calls the callback.
 */
using UnityEngine;

public class GoodsLackPanel : UIBasePanel
{
	public GameObject go_btn_Close = null;
	public GameObject go_btn_Cancel = null;
	public GameObject go_btn_DirectMove = null;
	public UILabel label_Title = null;
	public UILabel label_Desc_CostType = null;
	public UILabel label_Desc_GoDirect = null;
	public UILabel label_Cancel = null;
	public UILabel label_DirectMove = null;
	public UISprite spr_CostTypeIcon = null;

	/// <summary>
	/// Table row for the cost type, loaded in LateInit; its quickMove1 list decides whether the
	/// direct-move button appears and is passed to QuickMove.
	/// </summary>
	private GoodsInfoLowData.NeedGoodSQuickInfo _GoodsLackInfo;
	private eCostType _eCostType;

    /// <summary>
    /// Optional action from parameters[1]; it runs after a completed quick move, not when the panel
    /// is merely closed.
    /// </summary>
    private System.Action _callback_MoveCalled = null;

	// #1. 코스트 타입에 해당하는 안내문 데이터를 가져온다
	// #3. 버튼을 눌렀을때 어느 지역으로 이동시켜줌
    Vector3 vCancelOriginPos = Vector3.zero;

	public override void Init()
	{
		base.Init ();

		UIEventListener.Get (go_btn_Close).onClick = OnClick_Close;
		UIEventListener.Get (go_btn_Cancel).onClick = OnClick_Close;
		
		UIEventListener.Get (go_btn_DirectMove).onClick = OnClick_DirectMove;

		label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70044).title;
		label_Cancel.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;

        // Captured in Init, before setPopupStyle can centre the button, so a later two-button
        // layout can put it back.
        vCancelOriginPos = go_btn_Cancel.transform.localPosition;
	}

	public override void LateInit()
	{
		base.LateInit();

		// Falls back to GOLD when no parameters are given; otherwise parameters[0] is read as an
		// int and cast to the cost type.
		_eCostType = eCostType.GOLD;

		if( parameters.Length > 0 )
		{
			_eCostType = (eCostType)(int)parameters[0];
		}

        if (parameters.Length > 1)
        {
            _callback_MoveCalled = (System.Action)parameters[1];
        }

		_GoodsLackInfo = Immortal<LowDataMgr>.instance.GetLackGoodsInfo(_eCostType);
		setPopupStyle();
		
	}

	void setPopupStyle()
	{
		spr_CostTypeIcon.ResetAnchors();
		spr_CostTypeIcon.spriteName = UIHelper.GetCostTypeIcon(_eCostType);
		spr_CostTypeIcon.MakePixelPerfect();
        spr_CostTypeIcon.transform.localScale = Vector3.one * 0.6f;
		spr_CostTypeIcon.SetAnchor( label_Desc_CostType.gameObject );

		bool bDirectMovePossible = true;

        // #. DB 에서 바로이동 가능한 정보 없는 경우
        if (_GoodsLackInfo.quickMove1.list == null || _GoodsLackInfo.quickMove1.list.Count <= 0 || int.Parse(_GoodsLackInfo.quickMove1.list[0] ) == 0)
        {
            bDirectMovePossible = false;
        }

		// DIA 코스트 타입의 경우 이동할 방법을 알려줄수 없음
		if(_eCostType == eCostType.DIA)
			bDirectMovePossible = false;

		go_btn_DirectMove.SetActive(bDirectMovePossible);
		label_Desc_GoDirect.gameObject.SetActive(bDirectMovePossible);

		// With one button, the cancel button moves to x 0 and takes locale text 70009. With two
		// buttons, it returns to its saved position, which undoes any centring from an earlier
		// call.
		if(bDirectMovePossible == false)
		{

			label_Desc_CostType.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70252).title, UIHelper.GetCostTypeName(_eCostType));

            // 버튼 하나만 있으면 가운데로 버튼을 이동시켜준다
            Vector3 vTemp = go_btn_Cancel.transform.localPosition;
            vTemp.x = 0f;
            go_btn_Cancel.transform.localPosition = vTemp;
			label_Cancel.text = Immortal<LowDataMgr>.instance.GetLocale(70009).title;
		}
		else
		{
			label_Desc_CostType.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70252).title, UIHelper.GetCostTypeName(_eCostType));
			label_Desc_GoDirect.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70253).title, UIHelper.GetCostTypeName(_eCostType));
            go_btn_Cancel.transform.localPosition = vCancelOriginPos;
		}

        // The move button label is set even when the button is hidden.
        label_DirectMove.text = Immortal<LowDataMgr>.instance.GetLocale(_GoodsLackInfo.quickMoveName).title;

        // HACK : 자동으로 정렬 바뀌는 Panel 이라 이렇게 제스쳐 기분 나빠지지 않게 처리
        this.transform.localPosition = new Vector3(0.0f, 0.0f, -1000.0f);
	}

	void OnClick_Close(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
		Close ();
	}

	void OnClick_DirectMove(GameObject go)
	{
		Immortal<SoundHelper> .instance.PlaySound( "ui_main", "UI" );
        // Close and the callback run only inside QuickMove's completion callback, after the move.
        Immortal<UIMgr>.instance.QuickMove(_GoodsLackInfo.quickMove1.list, () => 
        {
            Close();

            if (_callback_MoveCalled != null)
                _callback_MoveCalled();
        });
	}
}
