/*
 * Camera that stays near a movable anchor point and turns smoothly to face the target. The
 * Sideways, Upwards and Forwards input axes move the anchor in camera-relative directions, and the
 * camera eases toward it. The scroll wheel sets a clamped field of view that the camera eases
 * toward. Start saves the initial field of view, and OnDisable puts it back.
 */
using System;
using UnityEngine;
[Serializable]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping;

	public float minFov;
	public float maxFov;
	public float fovSensitivity;
	public float fovDamping;
	public float moveSpeed;
	public float moveDamping;
	private Vector3 m_Pos;
	private float m_fov;
	private float m_savedFov;
	private Camera m_Camera;
	
	public SmoothLookAt()
	{
		this.damping =6;
		this.minFov = 10f;
		this.maxFov =  60;
		this.fovSensitivity =  20;
		this.fovDamping =  4;
		this.moveSpeed =  2;
		this.moveDamping =  5;
	}
	
	public virtual void Start()
	{
		this.m_Pos = base.transform.position;
		this.m_Camera = this.GetComponent(typeof(Camera)) as Camera;
		if (this.m_Camera)
		{
			this.m_fov = this.m_Camera.fieldOfView;
			this.m_savedFov = this.m_Camera.fieldOfView;
		}
		if (base.rigidbody)
		{
			base.rigidbody.freezeRotation = true;
		}
	}
	
	public virtual void OnEnable()
	{
		// OnEnable runs before Start, so on the first enable m_Camera is still unset and only the
		// anchor is set here.
		this.m_Pos = base.transform.position;
		if (this.m_Camera)
		{
			this.m_fov = this.m_Camera.fieldOfView;
		}
	}
	
	public virtual void OnDisable()
	{
		if (this.m_Camera)
		{
			this.m_Camera.fieldOfView = this.m_savedFov;
		}
	}
	
	public virtual void LateUpdate()
	{
		if (!this.target)
		{
			return;
		}
		Vector3 lookTarget;
		if (this.target.rigidbody)
		{
			lookTarget = this.target.rigidbody.worldCenterOfMass;
		}
		else
		{
			lookTarget = this.target.position;
		}
		float moveAmount = this.moveSpeed * Time.deltaTime;
		this.m_Pos += Input.GetAxis("Sideways") * base.transform.right * moveAmount;
		this.m_Pos += Input.GetAxis("Upwards") * base.transform.up * moveAmount;
		// Forward motion uses the camera's forward direction flattened onto the horizontal plane,
		// so it never changes height.
		this.m_Pos += Input.GetAxis("Forwards") * new Vector3(base.transform.forward.x, 0f, base.transform.forward.z).normalized * moveAmount;
		base.transform.position = Vector3.Lerp(base.transform.position, this.m_Pos, this.moveDamping * Time.deltaTime);
		Quaternion targetRotation = Quaternion.LookRotation(lookTarget - base.transform.position);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, targetRotation, Time.deltaTime * this.damping);
		if (this.m_Camera)
		{
			// A positive scroll narrows the view: one unit at sensitivity 20 takes 60 down to 40,
			// and the result is clamped to the 10–60 range.
			this.m_fov -= Input.GetAxis("Mouse ScrollWheel") * this.fovSensitivity;
			this.m_fov = Mathf.Clamp(this.m_fov, this.minFov, this.maxFov);
			this.m_Camera.fieldOfView = Mathf.Lerp(this.m_Camera.fieldOfView, this.m_fov, this.fovDamping * Time.deltaTime);
		}
	}
	
	public virtual void Main()
	{
	}
}
