using UnityEngine;
using Xunit;

public class FishTests : GameTest
{
	[Fact]
	public void SwimsAndTurns()
	{
		Run(@"
fish1.moveSpeed = 2; fish1.rotateSpeed = 90; fish1.tagerRotation = {x = 0, y = 90, z = 0}; fish1.changedDirection = true
fish2.moveSpeed = 2; fish2.isDead = true");
		// One frame of 0.5 s at 90 degrees a second turns fish1 from 0 to 45 degrees, short of the
		// 90 target, so changedDirection stays set.
		Frames(1, 0.5f);
		Run("assert(fish1.changedDirection)");
		Assert.Equal(45f, game.fish1.transform.eulerAngles.y, 3);
		Frames(1, 0.5f);
		// The second frame reaches 90 and clears changedDirection; the explicit Update then steps
		// fish1 once more along +x, while fish2, dead in both frames and hooked for its own
		// Update, never moves.
		Run("assert(not fish1.changedDirection); fish1:Update(); fish2.isDead = false; fish2.isHook = true; fish2:Update()");
		// Half a unit a frame at 45 degrees, then two along +x at 90.
		Assert.Equal(new Vector3(0.7071068f + 2f, 0f, 0.7071068f), game.fish1.transform.position);
		Assert.Equal(90f, game.fish1.transform.eulerAngles.y, 3);
		Assert.Equal(new Vector3(0f, 0f, 0f), game.fish2.transform.position);
	}

	[Fact]
	public void Dies()
	{
		Run(@"
fish1.DeadCallBack = function(fish) dead = fish end
fish1:FishDeadAction()
assert(fish1.isDead and dead == nil)
fish1:DieAnimationEnd()
assert(dead == fish1)
fish1:FishDelayDestroy(0.5)");
		Assert.False(game.fish1.GetComponent<Collider>().enabled);
		Assert.Equal("Die", game.fish1.GetComponent<Animator>().stateName);
		// FishDelayDestroy(0.5) schedules Destroy half a second on: after 0.3 s the fish still
		// exists, after 0.6 s it and its game object compare equal to null.
		Frames(1, 0.3f);
		Assert.True(game.fish1 != null);
		Frames(1, 0.3f);
		Assert.True(game.fish1 == null && game.fish1.gameObject == null);
	}

	[Fact]
	public void IsHookedAndLetGo()
	{
		Run("fish1.isHook = true; fish1:FishColliderEnabled()");
		Assert.False(game.fish1.GetComponent<Collider>().enabled);
		Run(@"
fish1.AnimationCallBack = function(fish) called = fish end
fish1:FishAnimationCallBack()
assert(called == fish1)
fish1:FishReleaseAction()
assert(not fish1.isHook)");
		Assert.True(game.fish1.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void GoesBackToThePool()
	{
		Run("fish1.isDead = true; fish1.isHook = true; fish1.isHitEffect = true; fish1:FishColliderEnabled(); fish1:OnRecycle()");
		Assert.False(game.fish1.gameObject.activeSelf);
		// OnReused must clear all three flags set before OnRecycle and turn the collider back on,
		// even though FishColliderEnabled turned it off while hooked.
		Run("fish1:OnReused(); assert(not fish1.isDead and not fish1.isHook and not fish1.isHitEffect)");
		Assert.True(game.fish1.gameObject.activeSelf);
		Assert.True(game.fish1.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void KeepsItsData()
	{
		Run(@"
local hit = function() end
fish1.FishIndex = 7; fish1.fishHP = 120; fish1.fishPrize = 30; fish1.fishScore = 500
fish1.hitPlayerId = 'p2'; fish1.isHitEffect = true; fish1.HitCallBack = hit
fish1.tagerRotation = {x = 1, y = 2, z = 3}; fish1.moveSpeed = 1.5; fish1.rotateSpeed = 30
local r = fish1.tagerRotation
assert(r.x == 1 and r.y == 2 and r.z == 3 and fish1.moveSpeed == 1.5 and fish1.rotateSpeed == 30)
assert(fish1.FishIndex == 7 and fish1.fishHP == 120 and fish1.fishPrize == 30 and fish1.fishScore == 500)
assert(fish1.hitPlayerId == 'p2' and fish1.isHitEffect and fish1.HitCallBack == hit)
assert(tostring(fish1) == 'Fish1 (FishModel)' and fish2.FishIndex == 0)");
	}

	[Fact]
	public void WrongCallsFailAsLuaErrors()
	{
		Run(@"
fails('wrong number of arguments', fish1.Update)
fails('FishModel expected', fish1.Update, resMgr)
fails('boolean expected, got number', function() fish1.isDead = 1 end)
fails('function expected, got string', function() fish1.DeadCallBack = 'dead' end)
fails('field or property speed does not exist', function() return fish1.speed end)
assert(fish1 ~= fish2)
fish1:FishDelayDestroy(0)
fish2:FishDelayDestroy(0)");
		Frames(1, 0.1f);
		// Both fish are destroyed now, and the engine's == treats any two destroyed objects as
		// equal, so Lua's == on them follows it.
		Run("assert(fish1 == fish2)");
	}
}
