using LuaInterface;
using UnityEngine;

/// <summary>
/// The fish that the game's Lua scripts drive: it swims and turns, dies, is hooked and let go, and
/// goes back to the pool. The scripts keep its data here.
/// </summary>
public class FishModel : MonoBehaviour
{
	public int FishIndex;
	// Euler angles that the fish turns toward while changedDirection is set.
	public Vector3 tagerRotation;
	// Degrees a second.
	public float rotateSpeed;
	// Units a second.
	public float moveSpeed;
	public bool isDead;
	public bool isHook;
	public bool isHitEffect;
	public LuaFunction DeadCallBack;
	public LuaFunction AnimationCallBack;
	public LuaFunction HitCallBack;
	public int fishHP;
	public int fishPrize;
	public string hitPlayerId;
	public int fishScore;
	public bool changedDirection;

	public void Update()
	{
		if (isDead || isHook)
		{
			return;
		}
		if (changedDirection)
		{
			float step = rotateSpeed * Time.deltaTime;
			Vector3 angles = transform.eulerAngles;
			transform.eulerAngles = new Vector3(Mathf.MoveTowardsAngle(angles.x, tagerRotation.x, step), Mathf.MoveTowardsAngle(angles.y, tagerRotation.y, step), Mathf.MoveTowardsAngle(angles.z, tagerRotation.z, step));
			changedDirection = transform.eulerAngles != tagerRotation;
		}
		transform.position += transform.forward * (moveSpeed * Time.deltaTime);
	}

	public void FishColliderEnabled()
	{
		GetComponent<Collider>().enabled = !isDead && !isHook;
	}

	public void FishDeadAction()
	{
		isDead = true;
		FishColliderEnabled();
		// The end of the clip calls DieAnimationEnd, as an animation event.
		GetComponent<Animator>().Play("Die");
	}

	public void DieAnimationEnd()
	{
		if (DeadCallBack != null)
		{
			DeadCallBack.Call(this);
		}
	}

	// An animation event.
	public void FishAnimationCallBack()
	{
		if (AnimationCallBack != null)
		{
			AnimationCallBack.Call(this);
		}
	}

	public void FishReleaseAction()
	{
		isHook = false;
		FishColliderEnabled();
	}

	public void FishDelayDestroy(float delayTime)
	{
		Destroy(gameObject, delayTime);
	}

	// The pool hands the fish out again.
	public void OnReused()
	{
		isDead = false;
		isHook = false;
		isHitEffect = false;
		gameObject.SetActive(true);
		FishColliderEnabled();
	}

	// The pool takes the fish back.
	public void OnRecycle()
	{
		gameObject.SetActive(false);
	}
}
