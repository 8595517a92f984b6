using System.Collections;
using UnityEngine;

/// <summary>
/// On a dropped pickup: after a short rest on the ground it flies to the target and hides, so
/// that DropItem can reuse it.
/// </summary>
public class TweenAsset : MonoBehaviour
{
    public float WaitTime = 0.5f;
    public float FlyTime = 0.5f;

    public void StartTween(landario.IntergrationItemInfo data, Transform target, Transform from)
    {
        StopAllCoroutines();
        StartCoroutine(Fly(target));
    }

    IEnumerator Fly(Transform target)
    {
        yield return new WaitForSeconds(WaitTime);
        Vector3 start = transform.position;
        for (float t = 0f; t < FlyTime && target != null; t += Time.deltaTime)
        {
            transform.position = Vector3.Lerp(start, target.position, t / FlyTime);
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
