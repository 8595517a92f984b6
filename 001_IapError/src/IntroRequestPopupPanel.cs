/*
 * A confirm popup with one or two buttons. Each button runs its callback once, clears it and
 * closes the panel, and the back key behaves like the second button. `SetupCB` shows the second
 * button only when both callbacks are given, then moves the panel one frame later. `SetCost` shows
 * the held and required amounts with a shared icon.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using darkload_common_info;

public class IntroRequestPopupPanel : UIBasePanel
{
    public GameObject[]		Button;
    public UILabel[]		ButtonLabel;
    public UILabel			NameLabel;
    public UILabel			InfoLabel;
	public UISprite			sprHaveIcon;
	public UISprite			sprUseIcon;
	public UILabel			label_HaveValue;
	public UILabel			label_UseValue;

    Action			Button1_CB = null;
    Action			Button2_CB = null;

	private Vector3 vDefalutIconScale = new Vector3( 0.6f, 0.6f, 0.6f );

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(Button[0]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (Button1_CB != null) Button1_CB();
            Button1_CB = null;
            Close();
        };

        UIEventListener.Get(Button[1]).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");  
            if (Button2_CB != null) Button2_CB();
            Button2_CB = null;
            Close();
        };
        // The second button stays hidden until `SetupCB` receives both callbacks.
        Button[1].gameObject.SetActive(false);

    }

    // 안드로이드에서의 뒤로가기에 대한 처리
    public override PrevReturnType Prev()
    {
        // The back key runs the second callback even when that button is hidden.
        if (Button2_CB != null) Button2_CB();	// IntroRequestPopupPanel 취소 핸들러 호출
        Button2_CB = null;
        Close();
        return PrevReturnType.Not;
    }


    public void SetupText(string _InfoStr, string _NameStr = "" )
    {
        InfoLabel.text  = _InfoStr;
        // An empty name leaves the current name label unchanged, and the same holds for the button
        // label strings below.
        if (_NameStr != string.Empty) {
            NameLabel.text = _NameStr;
        }
    }

    public void SetupCB( Action _Button1_CB, Action _Button2_CB = null, 
		string Button1_Str = "", string Button2_Str = "" )
    {
        Button1_CB	= _Button1_CB;
        Button2_CB	= _Button2_CB;

        if ( Button1_Str != string.Empty )	
            ButtonLabel[0].text = Button1_Str;

        if ( Button2_Str != string.Empty )
			ButtonLabel[1].text = Button2_Str;

        if( Button1_CB != null && Button2_CB != null )
        {
            // With two buttons, the first is moved to a fixed position beside the second.
            Button[0].transform.localPosition = new Vector3( 110.0f, -156.4f, 0 );
            Button[1].gameObject.SetActive( true );
        }

        // Waits one frame and then sets the panel's local position, including a z of -1000.
        StartCoroutine(_SetPanelPos());
    }

	public void SetCost( string strIconName, uint nHaveValue, uint nUseValue, Vector3? vIconScale )
	{
		sprHaveIcon.spriteName = strIconName;
		sprUseIcon.spriteName = strIconName;
		sprHaveIcon.MakePixelPerfect();
		sprUseIcon.MakePixelPerfect();

		label_HaveValue.text = nHaveValue.ToString( "N0" );
		// The used amount gets a leading minus, so 1500 shows as "-1,500" with the current
		// culture's separator.
		label_UseValue.text = string.Format( "-{0}", nUseValue.ToString( "N0" ) );

		// 아이콘 크기 설정
		if( vIconScale == null )
		{
			// A null scale falls back to the default of 0.6 on every axis.
			sprHaveIcon.transform.localScale = vDefalutIconScale;
			sprUseIcon.transform.localScale = vDefalutIconScale;
		}
		else
		{
			sprHaveIcon.transform.localScale = (Vector3)vIconScale;
			sprUseIcon.transform.localScale = (Vector3)vIconScale;
		}
	}

    IEnumerator _SetPanelPos()
    {
        yield return null;
        gameObject.transform.localPosition = new Vector3(0,0,-1000);
    }

    public void ButtonPosChange()
    {
        // Swaps the world positions of the two buttons.
        Vector3 savedPos = Button[0].transform.position;
        Button[0].transform.position = Button[1].transform.position;
        Button[1].transform.position = savedPos;
    }

}
