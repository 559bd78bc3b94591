/*
 * Chase camera: each LateUpdate it eases its yaw and height toward the target's. It then places
 * itself distance units behind the target along the eased yaw and looks at a point above the
 * target, or above the target's rigidbody centre of mass if it has one.
 */
using System;
using UnityEngine;
[Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	
	public float height;

	/// <summary>
	/// Fraction of height added above the look point; with height 5 and ratio 0.5 the camera aims
	/// 2.5 units up.
	/// </summary>
	public float targetHeightRatio;
	public float heightDamping;
	public float rotationDamping;
	
	public SmoothFollow()
	{
		this.distance = 10f;
		this.height = 5f;
		this.targetHeightRatio = 0.5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}
	
	public virtual void LateUpdate()
	{
		if (!this.target)
		{
			return;
		}
		float wantedRotationAngle = this.target.eulerAngles.y;
		float wantedHeight = this.target.position.y + this.height;
		float currentRotationAngle = base.transform.eulerAngles.y;
		float currentHeight = base.transform.position.y;
		// The lerp fraction is damping × deltaTime: at 60 fps, rotationDamping 3 covers 0.05 of
		// the remaining angle each frame. LerpAngle takes the shorter way around 360 degrees.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		base.transform.position = this.target.position;
		base.transform.position = base.transform.position - currentRotation * Vector3.forward * this.distance;
		Vector3 newPosition = base.transform.position;
		newPosition.y = currentHeight;
		base.transform.position = newPosition;
		if (this.target.rigidbody)
		{
			base.transform.LookAt(this.target.rigidbody.worldCenterOfMass + Vector3.up * this.height * this.targetHeightRatio);
		}
		else
		{
			base.transform.LookAt(this.target.position + Vector3.up * this.height * this.targetHeightRatio);
		}
	}
	
	public virtual void Main()
	{
	}
}
