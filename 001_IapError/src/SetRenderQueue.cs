/*
 * Gives this object's renderer its own copy of the shared material with a chosen render queue,
 * first at Start and again on each setter call. The renderer is found directly or through a
 * ParticleSystem on the same object, and OnDestroy destroys the last copy held in mMat.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	Material mMat;
	public int renderQueue = 3000;

	void Start()
	{
		SetQueue(renderQueue);
	}

	public void SetQueue( int q )
	{
		renderQueue = q;

		Renderer pRenderer = GetComponent<Renderer>();
		if ( pRenderer == null )
		{
			ParticleSystem pParticleSystem = GetComponent<ParticleSystem>();
			if ( pParticleSystem != null )
				pRenderer = pParticleSystem.GetComponent<Renderer>();
		}

		if ( pRenderer != null && pRenderer.sharedMaterial != null )
		{
			mMat = new Material(pRenderer.sharedMaterial);
			mMat.renderQueue = renderQueue;
			pRenderer.material = mMat;
		}
	}

	public void SetQueueAddValue( int q )
	{
		// The offset adds to the stored value rather than the material's current queue, e.g. 3000
		// then SetQueueAddValue(10) gives 3010, and a later SetQueue replaces it outright.
		renderQueue += q;

		Renderer pRenderer = GetComponent<Renderer>();
		if ( pRenderer == null )
		{
			ParticleSystem pParticleSystem = GetComponent<ParticleSystem>();
			if ( pParticleSystem != null )
				pRenderer = pParticleSystem.GetComponent<Renderer>();
        }

		if ( pRenderer != null && pRenderer.sharedMaterial != null )
		{
			mMat = new Material(pRenderer.sharedMaterial);
			mMat.renderQueue = renderQueue;
			pRenderer.material = mMat;
		}
	}

	void OnDestroy()
	{
		if ( mMat != null )
			GameObject.Destroy(mMat);
	}
}
