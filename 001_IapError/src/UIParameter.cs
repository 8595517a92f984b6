using UnityEngine;

/// <summary>
/// Values carried by a widget object (a tab or slot index read back in its click handler).
/// Get adds the component on first use.
/// </summary>
public class UIParameter : MonoBehaviour
{
    public Parameter m_eType = Parameter.Int32;
    public int intValue;
    public int subintValue;

    public static UIParameter Get(GameObject go)
    {
        UIParameter param = go.GetComponent<UIParameter>();
        if (param == null)
        {
            param = go.AddComponent<UIParameter>();
        }
        return param;
    }
}
