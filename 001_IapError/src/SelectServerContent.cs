/*
 * Displays one server slot from a NetData.ServerInfo: its name, state, extra text and creation
 * date, plus a highlight toggled by SetSelect.
 */
using UnityEngine;

//서버선택 정보
public class SelectServerContent : MonoBehaviour
{
	public GameObject Center;
	public UISprite SelectSprite;

	public UILabel ServerNameLbl;
	public UILabel ServerStateLbl;
	public UILabel CreateDateLbl;
	public UILabel DataLbl;

	private NetData.ServerInfo ServerInfo;

	public NetData.ServerInfo GetServerInfo {
		get { return ServerInfo; }
	}

	/// <summary>
	/// With no arguments the Center is hidden and the earlier ServerInfo is kept, so GetServerInfo
	/// still returns the last server shown.
	/// </summary>
	public void Init(params object[] _baseData)
	{
		if (_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
			return;
		}
		Center.SetActive(true);

		if (_baseData.Length > 0) 
			ServerInfo = _baseData[0] as NetData.ServerInfo;
		UpdateData();
	}

	public void UpdateData()
	{
		if(ServerInfo != null)
		{
			ServerNameLbl.text = ServerInfo.strName;
			// A server under check shows the localized check text in a fixed tint. Otherwise the
			// state text comes from the current and maximum user counts, drawn in white.
			if (ServerInfo.isCheck)
			{
				ServerStateLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70483).title;
				ServerStateLbl.color = new Color32(255, 58, 000, 255);
			}
			else
			{
				ServerStateLbl.text = UIHelper.GetChannelStateString(ServerInfo.nCurrentUserCnt, ServerInfo.nMaxUserCnt);
				ServerStateLbl.color = Color.white;
			}

			DataLbl.text = ServerInfo.strData;

			CreateDateLbl.text = string.Empty;
			System.DateTime dt = System.DateTime.Now;
			// An unparseable date leaves the label empty. A parsed date shows year, month and day,
			// each followed by its localized unit, with no zero padding.
			if (System.DateTime.TryParse(ServerInfo.strCreateDate, out dt))
			{
				CreateDateLbl.text = string.Format("{0}{1} {2}{3} {4}{5}", dt.Year, Immortal<LowDataMgr>.instance.GetLocale(70197).title, 
				                                   dt.Month, Immortal<LowDataMgr>.instance.GetLocale(70198).title, 
				                                   dt.Day, Immortal<LowDataMgr>.instance.GetLocale(70199).title);
			}
		}
		else
		{
			// With no server the name gets a fixed text and the state is cleared, while the data
			// and date labels keep whatever they had.
			ServerNameLbl.text = "준비중";//컨텐츠 준비중
			ServerStateLbl.text = string.Empty;
		}
	}

	public void SetSelect(bool _sel)
	{
		if (SelectSprite != null)
			SelectSprite.gameObject.SetActive(_sel);
	}
}
