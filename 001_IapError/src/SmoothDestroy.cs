/*
 * Once Init starts the coroutine, fades the material's _Color alpha from 1 to 0 over lifeTime
 * seconds, then destroys the GameObject.
 */
using UnityEngine;
using System.Collections;

public class SmoothDestroy : MonoBehaviour
{
    Material targetMat;
    Color Color;
    float lifeTime;

    public void Init(Material mat, Color startColor, float _lifeTime=1.5f)
    {
        targetMat = mat;
        Color = startColor;
        lifeTime = _lifeTime;

        StartCoroutine(Routine());
    }

    IEnumerator Routine()
    {
        float t=0.0f;
        
        Color col = Color;
        
        while(t <=1.0f)
        {
            col.a = Mathf.Clamp01(1.0f-t);
            targetMat.SetColor ("_Color", col);
            // t grows by this frame's share of lifeTime, e.g. 1.5 s at 0.02 s per frame adds about
            // 0.0133 per frame.
            t+= Time.deltaTime/(lifeTime);
            yield return null;
        }

        Destroy(this.gameObject);
    }
}
