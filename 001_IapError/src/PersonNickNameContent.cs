/*
 * One row in the personal chat partner list, showing a PersonChattingData's nickname, a selection
 * mark and a new-message icon. OnClickSlot clears IsNewMessage on the data object itself, so every
 * holder of that object sees the change, not just this row. OnClickSlot and SetIsNewIcon need data
 * set by Init first.
 */
using UnityEngine;

public class PersonNickNameContent : MonoBehaviour {


	public GameObject		Center;
	public UISprite			SelectSprite;
	public UISprite			NewIcon;
	public UILabel			NickNameLbl;

	private PersonChattingData personChattingData;
	public PersonChattingData GetPersonChattingData { get { return personChattingData; } }

	public string GetNickName { 
		get {
			if( personChattingData != null ) 
			{
				return personChattingData.NickName;
			}

			return null;
		} 
	}

	public void Init( params object[] _baseData)
	{
		if( _baseData == null || _baseData.Length == 0 )
		{
			Center.SetActive(false);
			return;
		}
		
		Center.SetActive(true);
		
		if( _baseData.Length > 0 )
		{
			personChattingData = _baseData[0] as PersonChattingData;
		}

		UpdateData();
	}

	public void UpdateData()
	{
		if( personChattingData != null ) 
		{
			NickNameLbl.text = personChattingData.NickName;
			SetIsNewIcon();
		}
	}

	public void SetSelect( bool _sel )
	{
		if( SelectSprite != null ) 
		{
			SelectSprite.gameObject.SetActive(_sel);
		}
	}

	public void OnClickSlot()
	{
		personChattingData.IsNewMessage = false;
		SetIsNewIcon();
	}

	public void SetIsNewIcon()
	{
		NewIcon.gameObject.SetActive( personChattingData.IsNewMessage );
	}

}
