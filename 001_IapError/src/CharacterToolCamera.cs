/*
 * Places the camera dist away from target and height above it, facing the target. Q and E change
 * the height and place the camera again. W and S slide it straight toward or away from the target
 * on every frame they are held.
 */
using UnityEngine;

public class CharacterToolCamera : MonoBehaviour
{
	private const float LimitZoomDist = 30f;
	
	public Transform target;
	private Transform tr;
	public float dist = 10.0f;
	public float height = 5f;
	public float dampRotate = 45f;
	
	void Start()
	{
		this.tr = this.GetComponent<Transform>();
		
		this.SetCamera();
	}
	
	void Update()
	{
		if (Input.GetKey(KeyCode.E))
		{
			this.height += 0.05f;
			// Height stays between 1 and the current dist.
			if (this.height > this.dist)
				this.height = this.dist;
			
			this.SetCamera();
		}
		
		if (Input.GetKey(KeyCode.Q))
		{
			this.height -= 0.05f;
			if (this.height < 1f)
				this.height = 1f;
			
			this.SetCamera();
		}
		
		if (Input.GetKey(KeyCode.W))
		{
			Vector3 dir = Vector3.Normalize(this.tr.position - this.target.position);
			this.dist = Vector3.Distance(this.tr.position, this.target.position);
			
			// W steps 0.55 units toward the target each frame while it is more than 1 unit away.
			// dist keeps the distance measured before the step.
			if (Vector3.Distance(this.tr.position, this.target.position) > 1f)
				this.tr.position = this.tr.position - (dir * 0.55f) * 1f;
		}
		
		if (Input.GetKey(KeyCode.S))
		{
			Vector3 dir = Vector3.Normalize(this.tr.position - this.target.position);
			this.dist = Vector3.Distance(this.tr.position, this.target.position);
			
			// S steps 0.05 × 30 = 1.5 units away each frame while the camera is closer than 30
			// units.
			if (Vector3.Distance(this.tr.position, this.target.position) < LimitZoomDist)
				this.tr.position = this.tr.position - (dir * -0.05f) * LimitZoomDist;
		}		
	}
	
	void SetCamera()
	{
		float angleY = Mathf.LerpAngle(this.tr.eulerAngles.y, this.target.eulerAngles.y, this.dampRotate * Time.deltaTime);
		
		Quaternion rot = Quaternion.Euler(0f, angleY, 0);
		
		// Example: with dist 10 and height 5, the camera goes 10 units from the target along the
		// damped yaw's forward and 5 units up, then aims at the target.
		this.tr.position = this.target.position + (rot * Vector3.forward * this.dist) + (Vector3.up * this.height);
		this.tr.LookAt(this.target);
	}
}
