/*
 * Sets up two world boss entry buttons, each bound to a fixed boss id. A click compares the main
 * unit's level with that boss's first acceptLevel, then opens the ready panel with the id and
 * hides the parent. LateInit always hides the lock and the level label.
 */
using UnityEngine;

public class WorldBossBase : MonoBehaviour {
	public GameObject LockBase;

	public UILabel EnterLevel;
	public UILabel DungeonTitleLbl;

	public GameObject Enter_1;
	public GameObject Enter_2;

	SelectDungeonPanel parent;

	public void Init(SelectDungeonPanel _parent) {

		parent = _parent;

		UIEventListener.Get(Enter_1).onClick =  delegate(GameObject obj){

			// The first acceptLevel entry is turned into a string and parsed as a uint before the
			// comparison.
			if(Immortal<NetData>.instance.MainUnit.nLv < uint.Parse(Immortal<LowDataMgr>.instance.GetWorldBossInfo(7060001u).acceptLevel[0].ToString())){
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70468u).title);
				return;
			}

			UIMgr.Open("WorldBossReadyPanel", 7060001u);
			parent.Hide();

		};

		UIEventListener.Get(Enter_2).onClick =  delegate(GameObject obj){

			if(Immortal<NetData>.instance.MainUnit.nLv < uint.Parse(Immortal<LowDataMgr>.instance.GetWorldBossInfo(7060002u).acceptLevel[0].ToString())){
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70468u).title);
				return;
			}

			UIMgr.Open("WorldBossReadyPanel", 7060002u);
			parent.Hide();

		};

		DungeonTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(39007u).title;
	}

	public void LateInit(){
		LockBase.SetActive(false);
		EnterLevel.gameObject.SetActive(false);
	}
}
