/*
 * Shows one nickname row in the whisper search list. Init with no arguments hides the row but
 * keeps the earlier nickname, which GetNickName still returns.
 */
using UnityEngine;

public class ChattingWhisperContent : MonoBehaviour {

	public GameObject	Center;
	public UILabel		NickNameLbl;

	private string NickName = string.Empty;
	public string GetNickName { get { return NickName; } }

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
			NickName = (string)_baseData[0];
		}

		UpdateData();
	}

	public void UpdateData()
	{
		NickNameLbl.text = NickName;
	}
}
