/*
 * Tests the resource manager through Lua: file storage, bundle and asset loading at once, loading
 * spread over frames with callbacks, and argument checks. The constructor writes fish.bundle as a
 * text file whose lines name the assets it holds, Shark and Turtle, then calls Initialize so each
 * test starts from a fresh one.
 */
using System.IO;
using Xunit;

public class ResourceTests : GameTest
{
	public ResourceTests()
	{
		File.WriteAllText(Path.Combine(dir, "fish.bundle"), "Shark\nTurtle\n");
		Run("resMgr:Initialize()");
	}

	[Fact]
	public void StoresNumbersAndText()
	{
		string fullPath = Path.Combine(dir, "full.txt");
		// A missing number file reads as the string '0' and a missing text file as nil; with false
		// the name is taken under the data folder, with true as a full path, which the check on
		// disk below confirms.
		Run(@"
assert(resMgr:ReadNumberFromFile('best.txt') == '0' and resMgr:ReadStringFromFile('name.txt', false) == nil)
resMgr:WriteNumberToFile(42, 'best.txt')
assert(tonumber(resMgr:ReadNumberFromFile('best.txt')) + 1 == 43)
resMgr:WriteStringToFile('name.txt', 'Nemo', false)
resMgr:WriteStringToFile('" + fullPath + @"', 'Dory', true)
assert(resMgr:ReadStringFromFile('name.txt', false) == 'Nemo')
assert(resMgr:ReadStringFromFile('" + fullPath + "', true) == 'Dory')");
		Assert.Equal("Dory", File.ReadAllText(fullPath));
	}

	[Fact]
	public void LoadsAssetsAtOnce()
	{
		// LoadAssetBundle gives the same object on a repeated call until Initialize, after which a
		// new one is made; unknown assets and unknown bundles give nil.
		Run(@"
local bundle = resMgr:LoadAssetBundle('fish.bundle')
assert(tostring(bundle) == 'fish.bundle (UnityEngine.AssetBundle)' and rawequal(bundle, resMgr:LoadAssetBundle('fish.bundle')))
assert(tostring(resMgr:LoadAssetSingle('fish.bundle', 'Shark')) == 'Shark (UnityEngine.GameObject)')
assert(tostring(resMgr:LoadAssetSingle('fish.bundle', 'Turtle')) == 'Turtle (UnityEngine.GameObject)')
assert(tostring(resMgr:LoadPrefabSingle('fish.bundle', 'Shark')) == 'Shark (UnityEngine.GameObject)')
assert(resMgr:LoadPrefabSingle('fish.bundle', 'Whale') == nil and resMgr:LoadAssetBundle('none.bundle') == nil)
resMgr:Initialize()
assert(not rawequal(bundle, resMgr:LoadAssetBundle('fish.bundle')))");
	}

	[Fact]
	public void LoadsOverFrames()
	{
		// Neither callback runs during the calls; after four frames each has run once, with the
		// objects in the order the names were asked for.
		Run(@"
prefabs, assets = {}, {}
resMgr:LoadPrefab('fish.bundle', {'Turtle', 'Shark'}, function(objs) prefabs[#prefabs + 1] = objs end)
resMgr:LoadAssetsAsync('fish.bundle', {'Shark', 'Turtle'}, function(objs) assets[#assets + 1] = objs end)
assert(#prefabs == 0 and #assets == 0)");
		Frames(4, 0.1f);
		Run(@"
assert(#prefabs == 1 and #prefabs[1] == 2 and tostring(prefabs[1][1]) == 'Turtle (UnityEngine.GameObject)' and tostring(prefabs[1][2]) == 'Shark (UnityEngine.GameObject)')
assert(#assets == 1 and #assets[1] == 2 and tostring(assets[1][1]) == 'Shark (UnityEngine.GameObject)' and tostring(assets[1][2]) == 'Turtle (UnityEngine.GameObject)')");
	}

	[Fact]
	public void WrongArgumentsFailAsLuaErrors()
	{
		Run(@"
fails('string expected, got table', resMgr.LoadPrefabSingle, resMgr, {}, 'Shark')
fails('wrong number of arguments', resMgr.LoadPrefab, resMgr, 'fish.bundle', {'Shark'})
fails('string[] expected, got string', resMgr.LoadAssetsAsync, resMgr, 'fish.bundle', 'Shark', print)
fails('boolean expected, got nil', resMgr.ReadStringFromFile, resMgr, 'name.txt', nil)");
	}
}
