/*
 * One row of a party search list, showing the members of one party in fixed slots plus a sign-up
 * button. Init with no data hides Center; otherwise it stores the party from argument 0 and an
 * optional callback from argument 1, wires the button and fills the slots. Clicking sign-up passes
 * this row to the callback, which can read the party through GetPartyInfo.
 */
using UnityEngine;

public class PartySearchContent : MonoBehaviour
{
	public GameObject Center;
	public GameObject SignupBtn;
	public GameObject[] PartyList;

	private System.Action<PartySearchContent> SignupCallBack;
	private NetData.PartyInfo PartyInfo;

	public NetData.PartyInfo GetPartyInfo 
	{
		get { return PartyInfo; }
	}

	public void Init(params object[] _baseData)
	{
		if(_baseData == null || _baseData.Length == 0){
			Center.SetActive(false);			
		}else{
			Center.SetActive(true);

			UIEventListener.Get(SignupBtn).onClick = OnClickSignupBtn;

			// Arguments are cast with as, so a wrong type leaves the field null instead of
			// throwing; a null party skips slot filling, and with one argument a callback from an
			// earlier Init stays in place.
			if(_baseData.Length > 0){
				PartyInfo = _baseData[0] as NetData.PartyInfo;
			}

			if(_baseData.Length > 1){
				SignupCallBack = _baseData[1] as System.Action<PartySearchContent>;
			}
			UpdateData();
		}
	}

	void UpdateData()
	{
		if(PartyInfo != null){
			SetSlotData();
		}
	}
	
	void SetSlotData()
	{
		// Slot i shows member i when the list has more than i entries, else its Empty child; e.g.
		// two members in four slots fill slots 0 and 1 and show Empty in 2 and 3. Null slots are
		// skipped, but a slot lacking Center or Empty throws on .gameObject.
		for(int i=0; i<PartyList.Length; i++)
		{
			if(PartyList[i] == null){
				continue;
			}
			GameObject info = PartyList[i].transform.FindChild("Center").gameObject;
			GameObject empty = PartyList[i].transform.FindChild("Empty").gameObject;

			info.SetActive(false);
			empty.SetActive(false);

			if(PartyInfo.listPartyMemberInfo != null && PartyInfo.listPartyMemberInfo.Count > i)
			{
				info.SetActive(true);
				UISprite job = info.transform.FindChild("classIcon").GetComponent<UISprite>();
				UILabel level = info.transform.FindChild("level").GetComponent<UILabel>();
				UILabel nickName = info.transform.FindChild("nickname").GetComponent<UILabel>();
				UILabel guildName = info.transform.FindChild("guildName").GetComponent<UILabel>();
				if(job != null){
					job.spriteName = UIHelper.GetClassIconName(PartyInfo.listPartyMemberInfo[i].nCid);
					// The icon is sized to its sprite and then halved.
					job.MakePixelPerfect();
					job.transform.localScale = Vector3.one * 0.5f;
				}
				if(level != null){
					level.text = string.Format("Lv.{0}", PartyInfo.listPartyMemberInfo[i].nLv);
				}
				if(nickName != null){
					nickName.text = PartyInfo.listPartyMemberInfo[i].strNickName;
				}
				if(guildName != null){
					guildName.text = PartyInfo.listPartyMemberInfo[i].strGuildName;
				}				
			}else{
				empty.SetActive(true);
			}
		}
	}

	void OnClickSignupBtn(GameObject sender)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		if(SignupCallBack != null){
			SignupCallBack(this);
		}
	}
}
