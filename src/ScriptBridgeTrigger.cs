/*
 * Runs a bridge-collapse sequence when something enters this trigger, then puts the scene back.
 * The coroutine hides the static bridge, then shows and makes solid a set of named fragment
 * children. It slows time and plays the "Take 001" animation while the GUI shows a wrong message.
 * After the wait it restores normal time and the intact bridge and hides the fragments again. It
 * then sets a lap counter and GUI waypoint, returns the jeep to the inspector pose, and blinks a
 * way mark. The trigger's own collider is disabled in Start, so the sequence fires only after
 * something enables that collider.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ScriptBridgeTrigger : MonoBehaviour
{
	/// <summary>
	/// Collider of the intact bridge; it is off while the fragments are shown and back on after the
	/// reset.
	/// </summary>
	public Transform bridgeCollider;
	/// <summary>
	/// Parent whose children are looked up by name with Transform.Find, which returns null for a
	/// missing name, so every name used below must exist as a direct or nested path under it or
	/// that line throws.
	/// </summary>
	public Transform bridgeAnimated;
	/// <summary>
	/// Spawned at this trigger's position with no rotation each time the sequence starts; the clone
	/// is not kept or destroyed here.
	/// </summary>
	public Transform prefab;
	/// <summary>
	/// GUI object, found once per entry and reused across the coroutine's waits.
	/// </summary>
	private GameObject gTarget;
	/// <summary>
	/// Looked up by name only after the first wait, then its motion and pose are reset.
	/// </summary>
	private GameObject jeep;
	private GameObject bridgeScore;
	/// <summary>
	/// Pose the jeep is moved back to after the collapse; the rotation is Euler angles in degrees
	/// written to eulerAngles.
	/// </summary>
	public Vector3 restorePosition;
	public Vector3 restoreRotation;
	
	public ScriptBridgeTrigger()
	{
		
	}
	
	public virtual void Start()
	{
		// Off from the start, so entries are ignored until this collider is enabled.
		this.collider.enabled = false;
	}
	
	public virtual void Update()
	{
		
	}
	
	/// <summary>
	/// Unity runs an IEnumerator-returning OnTriggerEnter as a coroutine, and WaitForSeconds counts
	/// scaled time, so the first wait runs under timeScale 0.3 and takes about 2 / 0.3 ≈ 6.7 real
	/// seconds.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter()
	{
		this.audio.Play();
		// The inherited static Instantiate is used, and its result is discarded.
		Instantiate(this.prefab, base.transform.position, Quaternion.identity);
		// Switching off the intact collider and static renderer in the same frame as the fragments
		// appear swaps the whole bridge for its pieces at once.
		this.bridgeCollider.collider.enabled = false;
		this.bridgeAnimated.Find("bridge_static").renderer.enabled = false;
		// Each child shown here must also appear in the collider list below and in both hide lists
		// of the reset, or a piece stays visible or solid after the reset.
		this.bridgeAnimated.Find("bridge__frag_054").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_056").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_057").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_061").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_062").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_063").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_064").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_068").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_069").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_070").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_071").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_073").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_074").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_076").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_077").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_082").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_088").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_093").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_094").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_099").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_100").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_102").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_106").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_107").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_101").renderer.enabled = true;
		// The remains and the child named bridge__trigger are shown together with the fragments.
		this.bridgeAnimated.Find("bridge_remains").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__trigger").renderer.enabled = true;
		// The same children get their colliders enabled, so the pieces collide while the animation
		// plays.
		this.bridgeAnimated.Find("bridge__frag_054").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_056").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_057").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_061").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_062").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_063").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_064").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_068").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_069").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_070").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_071").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_073").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_074").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_076").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_077").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_082").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_088").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_093").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_094").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_099").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_100").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_102").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_106").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_107").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_101").collider.enabled = true;
		this.bridgeAnimated.Find("bridge_remains").collider.enabled = true;
		this.bridgeAnimated.Find("bridge__trigger").collider.enabled = true;
		// Runs the game at 30% speed, which also stretches the next scaled wait.
		Time.timeScale = 0.3f;
		// Rewinding before playing makes the clip start from its first frame even if it already
		// ran on an earlier entry.
		this.bridgeAnimated.animation.Rewind("Take 001");
		this.bridgeAnimated.animation.Play("Take 001");
		// Found at each entry rather than in Start; if no object named myGui exists, the next line
		// throws.
		this.gTarget = GameObject.Find("myGui");
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wrongText = "WRONG";
		yield return new WaitForSeconds(2f);
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wrongText = string.Empty;
		// Back to normal speed, so the later waits are close to real seconds.
		Time.timeScale = 1f;
		jeep = GameObject.Find("Prefab_jeep");
		// Sets the clip time back to its start so the next collapse begins from the same pose.
		this.bridgeAnimated.animation.Rewind("Take 001");
		// Mirrors the collapse step by step in reverse: intact collider and static renderer on,
		// every fragment renderer and collider off.
		this.bridgeCollider.collider.enabled = true;
		this.bridgeAnimated.Find("bridge_static").renderer.enabled = true;
		this.bridgeAnimated.Find("bridge__frag_054").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_056").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_057").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_061").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_062").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_063").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_064").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_068").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_069").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_070").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_071").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_073").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_074").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_076").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_077").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_082").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_088").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_093").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_094").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_099").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_100").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_102").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_106").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_107").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_101").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge_remains").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__trigger").renderer.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_054").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_056").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_057").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_061").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_062").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_063").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_064").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_068").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_069").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_070").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_071").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_073").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_074").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_076").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_077").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_082").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_088").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_093").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_094").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_099").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_100").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_102").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_106").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_107").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__frag_101").collider.enabled = false;
		this.bridgeAnimated.Find("bridge_remains").collider.enabled = false;
		this.bridgeAnimated.Find("bridge__trigger").collider.enabled = false;
		(GameObject.Find("q4_collider").GetComponent(typeof(Script_QColl)) as Script_QColl).iLap = 1;
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wayPoint = 7;
		// Velocities are zeroed before the pose is set, so motion from before the reset does not
		// carry over.
		jeep.rigidbody.angularVelocity = Vector3.zero;
		jeep.rigidbody.velocity = Vector3.zero;
		// Rotation is applied before position; both come from the inspector fields.
		jeep.transform.eulerAngles = this.restoreRotation;
		jeep.transform.position = this.restorePosition;
		// Way-mark blink: blank for 1 s, "w" for 1 s, blank for 0.5 s, "w" for 1 s, then cleared,
		// 3.5 s in all at timeScale 1.
		yield return new WaitForSeconds(1f);
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wayMark = "w";
		yield return new WaitForSeconds(1f);
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wayMark = string.Empty;
		yield return new WaitForSeconds(0.5f);
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wayMark = "w";
		yield return new WaitForSeconds(1f);
		(this.gTarget.GetComponent(typeof(ScriptGui)) as ScriptGui).wayMark = string.Empty;
	}
	
	public virtual void Main()
	{
	}
}
