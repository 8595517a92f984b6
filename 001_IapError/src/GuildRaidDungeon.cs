/*
 * Presents the guild raid entry. Init stores the parent panel and the contents group 7 data and
 * binds the click handler; LateInit relies on that data to hide the lock once the main unit
 * reaches the active level. A click rejects players below that level or without a guild, then
 * opens the guild raid ready panel and hides the parent.
 */
using UnityEngine;

public class GuildRaidDungeon : MonoBehaviour {

	private SelectDungeonPanel _Parent;

	public GameObject EnterReady;
	public GameObject LockBase;

	public UILabel DungeonTitleLbl;

	ContentsLowData.ContentsGroupInfo ContentInfo = null;

	public void Init(SelectDungeonPanel parent){

		_Parent = parent;
		ContentInfo = Immortal<LowDataMgr>.instance.GetContentsGroup(7);

		DungeonTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(39006u).title;
		LockBase.transform.FindChild("name").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237u).title, ContentInfo.activeLevel);

		UIEventListener.Get(EnterReady).onClick = OnClickEnterReady;
	}

	public void LateInit(){
		// Locked by default, so missing contents data keeps the lock shown.
		LockBase.SetActive(true);
		if(ContentInfo != null && Immortal<NetData>.instance.MainUnit.nLv >= ContentInfo.activeLevel){
			LockBase.SetActive(false);
		}
	}

	void OnClickEnterReady(GameObject sender){
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if(ContentInfo != null && Immortal<NetData>.instance.MainUnit.nLv < ContentInfo.activeLevel)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237u).title, ContentInfo.activeLevel));
            return;
        }

        if (Immortal<NetData>.instance.MainUnit.nGuildId <= 0)
        {   
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(100143u).title);
			return;
		}



		UIMgr.Open("Guild/GuildRaidReadyPanel");

		if(_Parent != null) {
			_Parent.Hide();
		}
	}
}
