/*
 * Turns on a map entry's content when init data is passed and reads a lock flag from the first
 * value. UpdateData then hides the lock sprite.
 */
using UnityEngine;

/// <summary>
/// MapObject의 역할을 정의한다.
/// </summary>
public class MapObject: MonoBehaviour
{
    public GameObject Center;
    public UITexture texture;
    public UISprite LockSprite;
    public UILabel NameLbl;

    public bool IsLock;

    // 외부에서 데이터 설정 해주기.
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            if (_baseData.Length > 0)
            {
                // The first value must be a bool, or the cast throws.
                IsLock = (bool)_baseData[0];
            }
            UpdateData();
        }
    }

    // 정보 갱신
    public void UpdateData()
    {
        LockSprite.gameObject.SetActive(false);
    }
}
