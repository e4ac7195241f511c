-- The example: each class that the Wraps bind, used once. Run it from this folder.
print(UnityEngine.LightRenderMode.ForceVertex, UnityEngine.LightmapBakeType.IntToEnum(4) == UnityEngine.LightmapBakeType.Realtime)

fish1.moveSpeed = 2
fish1.rotateSpeed = 90
fish1.tagerRotation = {x = 0, y = 90, z = 0}
fish1.changedDirection = true
fish2.DeadCallBack = function(fish) print("dead", fish == fish2) end
fish2:FishDeadAction()
fish2:DieAnimationEnd()

resMgr:Initialize()
print(resMgr:LoadPrefabSingle("fish.bundle", "Shark"))
resMgr:LoadPrefab("fish.bundle", {"Turtle", "Shark"}, function(objs) print(#objs, objs[1], objs[2]) end)
resMgr:WriteNumberToFile(42, "best.txt")
print(tonumber(resMgr:ReadNumberFromFile("best.txt")) + 1)

local ev = ThreadEvent.New()
ev.Key = "UpdateDownload"
ev.evParams = {"file://" .. os.getenv("PWD") .. "/StreamingAssets/fish.bundle", "PersistentData/fish.bundle"}
threadMgr:AddEvent(ev, function(data) print(data.evName, data.evParam) end)
