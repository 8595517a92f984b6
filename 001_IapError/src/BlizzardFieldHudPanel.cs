/*
 * Runs the in-match HUD for the blizzard field mode. The static Show creates one instance from a
 * resource under the UI camera, and Close destroys it. While enabled, the panel listens on the
 * shared event bus for enemy spawns, match end, score changes and free-form messages, and sends
 * every alert through ShowAlert. While the game is active, Update counts down the static LimitTime
 * each frame and scans all units for initialised Region_Boss units to refresh each team's nexus HP
 * percentage.
 */
using UnityEngine;

public class BlizzardFieldHudPanel : MonoBehaviour
{
	public UILabel AreaAlertLabel;
    public UILabel TimeLabel;
	public TweenAlpha TwAreaAlertLabel;
	public TweenAlpha TwAreaAlertSprite;

    public UILabel ATeamScoreLabel;
    public UILabel BTeamScoreLabel;

    public UILabel RedNexusHpLabel;
    public UILabel BlueNexusHpLabel;

	private static GameObject panel;

    /// <summary>
    /// Holds the remaining match seconds and is shared by all instances. Update only decrements it
    /// and clamps it at zero, so the countdown shows nothing useful until something else sets it.
    /// </summary>
    public static float LimitTime = 0;

	void Awake()
	{
		// The alert tweens start hidden, and ShowAlert is the only method here that turns them
		// back on.
		TwAreaAlertLabel.gameObject.SetActive(false);
		TwAreaAlertSprite.gameObject.SetActive(false);


        ATeamScoreLabel.text = "0";
        BTeamScoreLabel.text = "0";

        // Both nexus labels start at 100 through the same locale template that Update later fills
        // with live percentages.
        RedNexusHpLabel.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8005002).title, 100);
        BlueNexusHpLabel.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8005002).title, 100);
	}

	void OnEnable()
	{
		// These listeners are registered in OnEnable and removed in OnDisable, so the handlers
		// never fire on a disabled panel.
		Singleton<EventListner>.instance.RegisterListner("EnemySpawn", EnemySpawn);
        Singleton<EventListner>.instance.RegisterListner("BlizzardFieldEnd", BlizzardFieldEnd);
        Singleton<EventListner>.instance.RegisterListner("BlizzardFieldUpdateScore", BlizzardFieldUpdateScore);
        Singleton<EventListner>.instance.RegisterListner("BlizzardFieldHudShowMessage", BlizzardFieldHudShowMessage);
	}

	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("EnemySpawn", EnemySpawn);
        Singleton<EventListner>.instance.RemoveEvent("BlizzardFieldEnd", BlizzardFieldEnd);
		Singleton<EventListner>.instance.RemoveEvent("BlizzardFieldUpdateScore", BlizzardFieldUpdateScore);
        Singleton<EventListner>.instance.RemoveEvent("BlizzardFieldHudShowMessage", BlizzardFieldHudShowMessage);
	}

	void EnemySpawn(object obj)
	{
		// The payload must be a boxed uint unit index. The alert fires only when NetData's spawn
		// table holds that index with enemyType Boss.
		uint unitIndex = (uint)obj;

		if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(unitIndex)
			== true
			&& Immortal<NetData>.instance.EnemySpawnInfoDic[unitIndex].enemyType == eUnitType.Boss)
		{
			ShowAlert("보스가 등장하였습니다");
		}
	}

    void BlizzardFieldEnd(object obj)
    {
        quarotor.NotiEndBlizzardField notify 
            = obj as quarotor.NotiEndBlizzardField;

        // Team id 0 is treated as the blue side, the same mapping Update uses for the nexus
        // labels.
        if (notify.WinTeamId == 0)
            ShowAlert("BLUE 팀이 승리하였습니다! ( 보상은 메일로 지급됩니다 )");
        else ShowAlert("RED 팀이 승리하였습니다! ( 보상은 메일로 지급됩니다 )");
    }

    void BlizzardFieldUpdateScore(object obj)
    {
        quarotor.NotiChangeScoreBlizzardField notify
            = obj as quarotor.NotiChangeScoreBlizzardField;

        // Both team labels are replaced on every score notification with the score plus a fixed
        // suffix.
        ATeamScoreLabel.text = notify.TeamAScore.ToString() + "점";
        BTeamScoreLabel.text = notify.TeamBScore.ToString() + "점"; 

    }

    void BlizzardFieldHudShowMessage(object obj)
    {
        string msg = (string)obj;

        ShowAlert(msg);
    }

	void ShowAlert(string msg)
	{

		AreaAlertLabel.text = msg;

		TwAreaAlertLabel.gameObject.SetActive(true);
		TwAreaAlertSprite.gameObject.SetActive(true);

		// The tween is reset before PlayForward, so a new alert restarts the fade from the
		// beginning even if the previous one is still playing.
		TwAreaAlertLabel.ResetToBeginning();
		TwAreaAlertLabel.PlayForward();

		TwAreaAlertSprite.ResetToBeginning();
		TwAreaAlertSprite.PlayForward();
	}

    void Update()
    {
        // Nothing updates, including the timer, while GameInfoBase reports the game as inactive.
        if (GameInfoBase.GameActive == false) return;

        BlizzardFieldHudPanel.LimitTime -= Time.deltaTime;
        // The clamp stops the label from going negative, and the int cast truncates, so 12.7
        // seconds displays as 12.
        if (BlizzardFieldHudPanel.LimitTime < 0)
            BlizzardFieldHudPanel.LimitTime = 0;
        TimeLabel.text = ((int)BlizzardFieldHudPanel.LimitTime).ToString()+"초";

        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
        {
            if (Immortal<CharacterMgr>.instance.AllUnits[i] == null) continue;

            // Only Region_Boss units that have finished init count as nexuses, so CharInfo is read
            // only after setup.
            if (Immortal<CharacterMgr>.instance.AllUnits[i].UnitType == eUnitType.Region_Boss
                && Immortal<CharacterMgr>.instance.AllUnits[i].InitDone ==true)
            {

                if (Immortal<CharacterMgr>.instance.AllUnits[i].TeamID == 0)
                {
                    // The HP percent is a float division times 100, truncated: 450 of 1000 HP
                    // gives 45. Any team id other than 0 goes to the red label.
                    BlueNexusHpLabel.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8005002).title, (int)(((float)Immortal<CharacterMgr>.instance.AllUnits[i].CharInfo.Hp / ((float)Immortal<CharacterMgr>.instance.AllUnits[i].CharInfo.MaxHP)) * 100));
                }
                else
                {
                    RedNexusHpLabel.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8005002).title, (int)(((float)Immortal<CharacterMgr>.instance.AllUnits[i].CharInfo.Hp / ((float)Immortal<CharacterMgr>.instance.AllUnits[i].CharInfo.MaxHP)) * 100));
                }                
            }
        }
    }

	public static void Show()
	{
		// The static reference makes Show do nothing while an instance already exists.
		if (panel != null) return;

		panel = Instantiate(Resources.Load("UI/BlizzardFieldHudPanel")) as GameObject;
		// The panel is parented to the UI camera object, then its local position and scale are
		// reset so the prefab sits at the camera origin at unit scale.
		panel.transform.parent = Immortal<UIMgr>.instance._uiCameraGO.transform;
		panel.transform.localPosition = Vector3.zero;
		panel.transform.localScale = Vector3.one;
	}

	public static void Close()
	{
		if (panel != null) Destroy(panel);
	}
}
