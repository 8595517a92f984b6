using UnityEngine;

/// <summary>
/// The in-game overlay over units: name plates, damage numbers, buff texts and speech lines.
/// Texts are labels placed over their unit that go away after a few seconds.
/// </summary>
public class InGameBoardPanel : MonoBehaviour
{
    const float TextTime = 1.5f;

    public UnitNameUI ShowUnitName(GameObject target, int nSuid, string name, eUnitNameType type, string guildName = null, int guildIcon = -1, int guildBG = -1, uint nRankId = 0)
    {
        GameObject go = Instantiate(Resources.Load("UI/InGame/UnitNameUI")) as GameObject;
        go.transform.parent = transform;
        UnitNameUI nameUI = go.GetComponent<UnitNameUI>();
        nameUI.Show(target, nSuid, name, type, guildName, guildIcon, guildBG, nRankId);
        return nameUI;
    }

    /// <summary>
    /// A damage number over target: critical hits are marked, heals shown green.
    /// </summary>
    public void ShowDamage(GameObject target, GameObject attacker, int damage, bool isSkill, bool isCritical, bool isHeal)
    {
        string text = isHeal ? "[00ff00]+" + damage + "[-]" : (isCritical ? "[ff0000]" + damage + "![-]" : damage.ToString());
        ShowText(target, text, TextTime);
    }

    public void ShowBuff(GameObject target, string text)
    {
        ShowText(target, text, TextTime);
    }

    public void ShowChatting(Unit unit, string message)
    {
        ShowText(unit.gameObject, message, 3f);
    }

    public void ShowEnemyTalk(Unit unit, string message, float showTime)
    {
        ShowText(unit.gameObject, message, showTime);
    }

    void ShowText(GameObject target, string text, float time)
    {
        if (target == null)
        {
            return;
        }

        GameObject go = new GameObject("BoardText");
        go.transform.parent = transform;
        go.transform.position = target.transform.position;
        UILabel label = go.AddComponent<UILabel>();
        label.text = text;
        Destroy(go, time);
    }
}
