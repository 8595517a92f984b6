/*
 * Shows one entry of a chat block list. Init receives the entry and an optional completion action,
 * then fills the name label. The delete button asks the server to remove that user name, and runs
 * the action only when the reply is not a ResError.
 */
using UnityEngine;
using static NetData;

/// <summary>
/// Block list content.
/// </summary>
public class BlockListContent : MonoBehaviour
{
	public GameObject Center;
	public GameObject DeleteBtn;
	public UILabel NickName;
	
	private ChatBlockListInfo BlockListInfo;
	private System.Action CallBack = null;
	
	public void Init(params object[] _baseData)
	{
		// A null or empty argument list hides the row content instead of binding data, so the
		// delete button is never wired for such a row.
		if (_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
		}
		else
		{
			Center.SetActive(true);
			
			UIEventListener.Get(DeleteBtn).onClick = OnClickDelete;
			
			if (_baseData.Length > 0)
			{
				BlockListInfo = _baseData[0] as ChatBlockListInfo;
			}
			if (_baseData.Length > 1)
			{
				CallBack = _baseData[1] as System.Action;;
			}
			
			UpdateData();
		}
	}

	public void UpdateData()
	{
		if (BlockListInfo != null)
		{
			NickName.text = BlockListInfo.strUserName;
		}
	}
	
	void OnClickDelete(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
		if (BlockListInfo != null)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.BlockListDelete(BlockListInfo.strUserName,
				delegate(object message)
				{
					Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
					if (message is darkload_common_info.ResError)
					{
						return;
					}
					
					if (CallBack != null)
					{
						CallBack();
					}
				});
		}
	}
}
