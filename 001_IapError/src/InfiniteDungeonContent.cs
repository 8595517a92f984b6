/*
 * Draws one floor tile of the infinite tower. Init stores the dungeon data and type. UpdateData
 * derives Lock and Clear from the main unit's level and the last cleared infinity id, tints the
 * tower, and shows the floor number and the reward icon. Lock, Clear and GetInfiniteInfo are
 * public for callers to read after UpdateData.
 */
using UnityEngine;

public class InfiniteDungeonContent : MonoBehaviour {

	public GameObject Center;
	public GameObject LockBase;
	public GameObject ClearBase;

	public UITexture TowerBack;
	public UITexture SelectSprite2;

	public UISprite RewardCommonIcon;
	public UISprite RewardEquipIcon;
	public UISprite SelectSprite;
	public UILabel FloorLevelLbl;

	public NetData.DungeonData DungeonData = null;
	ContentsLowData.InfinityDataInfo InfiniteInfo;
	public ContentsLowData.InfinityDataInfo GetInfiniteInfo { get { return InfiniteInfo; } }

	ContentsLowData.ContentsGroupInfo Contentinfo;

	public bool Clear = false;
	public bool Lock = true;

	SelectDungeonPanel.DungeonType eDungeonType = SelectDungeonPanel.DungeonType.Infinite;

	public void Init(params object[] _baseData) {

		// Reset before anything else, so a tile given no data reads as locked.
		Lock = true;

		if(_baseData == null || _baseData.Length == 0){
			Center.SetActive(false);
			DungeonData = null;
		}else{

			Center.SetActive(true);
			// A tile that receives data is turned 180 degrees around Y and Z.
			transform.localEulerAngles = new Vector3(0, 180, 180);
			if(_baseData.Length > 0) DungeonData = _baseData[0] as NetData.DungeonData;
			if(_baseData.Length > 1) eDungeonType = (SelectDungeonPanel.DungeonType)_baseData[1];

			UpdateData ();
		}
	}

	public void UpdateData () {
		if(DungeonData != null){

			Contentinfo = Immortal<LowDataMgr>.instance.GetContentsGroup(2);

			InfiniteInfo = Immortal<LowDataMgr>.instance.GetInfinityData(DungeonData.Id);
			if(InfiniteInfo != null){

				// A level below the active level locks every floor. Otherwise floor 1 is open, and
				// higher floors open once the last cleared id reaches requireIdx. Without an
				// infinity row, Lock keeps its previous value.
				if(Contentinfo != null && Immortal<NetData>.instance.MainUnit.nLv < Contentinfo.activeLevel){
					Lock = true;
				}else if(DungeonData.FloorLevel == 1){
					Lock = false;
				}else{
					Lock = (Immortal<NetData>.instance.nLastClearInfinityId < InfiniteInfo.requireIdx);
				}
			}

			// Clear needs a strictly greater id: with requireIdx 5, a last clear of 5 only unlocks
			// the floor, while 6 marks it cleared.
			Clear = (InfiniteInfo != null && Immortal<NetData>.instance.nLastClearInfinityId > InfiniteInfo.requireIdx); 

			TowerBack.color = Color.white;
			if(Lock || Clear){
				// Locked and cleared floors share the same dark tint.
				TowerBack.color = new Color32(58, 58, 58, 255);
			}

			LockBase.SetActive(Lock);
			ClearBase.SetActive(Clear);

			if(eDungeonType == SelectDungeonPanel.DungeonType.Infinite) {
				FloorLevelLbl.text = string.Format("{0}층", DungeonData.FloorLevel);
			}
			SetRewardInfo();
		}
	}

	void SetRewardInfo(){
		RewardCommonIcon.gameObject.SetActive(true);
		RewardEquipIcon.gameObject.SetActive(false);

		ContentsLowData.InfinityDataInfo info = Immortal<LowDataMgr>.instance.GetInfinityData(DungeonData.Id);
		if(info != null){
			ContentsLowData.ContentsStaticRewardInfo _Rewardinfo  = Immortal<LowDataMgr>.instance.GetStaticRewardInfo(info.callRewardIndex);
			if(_Rewardinfo != null){
				// Equipment drops read the equipment table; every other item type reads the common
				// item table and icon.
				switch(_Rewardinfo.itemType){
				case (byte)BattlePublicData.eBattleDropType.BattleDrop_Equipment:
					//장비
					RewardCommonIcon.gameObject.SetActive(false);
					RewardEquipIcon.gameObject.SetActive(true);

					ItemLowData.EquipmentInfo Equipinfo = Immortal<LowDataMgr>.instance.GetEquipmentData(_Rewardinfo.itemLink);
					if(Equipinfo != null){
						RewardEquipIcon.spriteName = Equipinfo.icon;
						RewardEquipIcon.MakePixelPerfect();
					}
					break;
				default:
					//아이템
					RewardCommonIcon.gameObject.SetActive(true);
					RewardEquipIcon.gameObject.SetActive(false);

					ItemLowData.DataInfo CommonItem = Immortal<LowDataMgr>.instance.GetItemData(_Rewardinfo.itemLink);
					if(CommonItem != null) {
						RewardCommonIcon.spriteName = CommonItem.icon;
						RewardCommonIcon.MakePixelPerfect();
					}

					break;
				}
			}
		}
	}

	public void SetSelect(bool _sel) {
		if(SelectSprite2 != null) {
			SelectSprite2.gameObject.SetActive(_sel);
		}
	}

}
