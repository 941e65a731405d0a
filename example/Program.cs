// The host's part: loads the five tables as the framework's table loader does, creates the pool
// manager and plays frames, printing what each job gives.
using System;
using System.IO;
using System.Linq;
using Qarth;
using SydaTia.Game;
using UnityEngine;

// The first argument names the table folder; without it, a "tables" folder beside the executable
// is used. Each table is read from "<tableName>.txt" there.
string folder = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "tables");
foreach (TDTableMetaData meta in new[] { TDCoinsRewardTable.metaData, TDCoinsRewardLowTable.metaData,
    TDCubeInfoTable.metaData, TDDropCoinStageTable.metaData, TDRedpackStageTable.metaData })
{
    // The whole file goes to the table's parse delegate. File.ReadAllBytes throws if any of the
    // five files is missing, so the run stops before anything is printed.
    meta.parseFunc(File.ReadAllBytes(Path.Combine(folder, meta.tableName + ".txt")));
}

Console.WriteLine("CoinsReward:");
foreach (TDCoinsReward row in TDCoinsRewardTable.dataList)
{
    Console.WriteLine($"  id {row.id}: range {row.range}, level {row.level}, collect {row.collect}, combo {row.combo}, wheel {row.wheel}");
}
Console.WriteLine("CoinsRewardLow:");
foreach (TDCoinsRewardLow row in TDCoinsRewardLowTable.dataList)
{
    Console.WriteLine($"  id {row.id}: range {row.range}, level {row.level}, collect {row.collect}, combo {row.combo}, wheel {row.wheel}");
}
Console.WriteLine("CubeInfo:");
foreach (TDCubeInfo row in TDCubeInfoTable.dataList)
{
    Console.WriteLine($"  id {row.id}: colliderOffset \"{row.colliderOffset}\", radius {row.radius}, mass {row.mass}, sizeRate {row.sizeRate}");
    // The tests expect [0, 0] here when the offset text is not two numbers separated by '|'.
    Console.WriteLine($"    collider offset [{string.Join(", ", row.GetColliderOffset())}]");
}
Console.WriteLine("dropCoinStage:");
foreach (TDDropCoinStage row in TDDropCoinStageTable.dataList)
{
    Console.WriteLine($"  id {row.id}: stage {row.stage}, value \"{row.value}\", drop values [{string.Join(", ", row.lstDropVals)}]");
}
Console.WriteLine("redpackStage:");
foreach (TDRedpackStage row in TDRedpackStageTable.dataList)
{
    Console.WriteLine($"  id {row.id}: stage {row.stage}, value \"{row.value}\", needScore {row.needScore}");
}

DataClassHandler<CreditLocalData>.data.pts = args.Length > 1 ? int.Parse(args[1]) : 0;
int pts = DataClassHandler<CreditLocalData>.data.GetPts();
// The tests expect the first row whose range is above the points, else the last row. With ranges
// 50, 200 and 800, 200 points gives the 800 row, because 200 is not above 200.
Console.WriteLine($"GetTargetConf for {pts} points: CoinsReward id {TDCoinsRewardTable.GetTargetConf().id}, CoinsRewardLow id {TDCoinsRewardLowTable.GetTargetConf().id}");

// sortedDatas is read only after InitStages, the same order the tests use.
TDDropCoinStageTable.InitStages();
TDRedpackStageTable.InitStages();
Console.WriteLine($"dropCoinStage by stage: ids {string.Join(", ", TDDropCoinStageTable.sortedDatas.Select(row => row.id))}");
Console.WriteLine($"redpackStage by stage: ids {string.Join(", ", TDRedpackStageTable.sortedDatas.Select(row => row.id))}");

AutumnPoolMgr mgr = AutumnPoolMgr.S;
mgr.Init(new ResLoader());
// In the tests, the middle number is how many idle objects exist after creation and the last is
// the most that stay idle. With 2 and 3, "Coin" should start with 2 idle.
mgr.CreatePool("Coin", 2, 3);
mgr.CreatePool(new GameObject("Redpack"), 1, 2);
Console.WriteLine($"Pools created: {Idle()}");
GameObject coin = mgr.Allocate("Coin");
GameObject redpack = mgr.Allocate("Redpack");
Console.WriteLine($"Allocated \"{coin.name}\" and \"{redpack.name}\": {Idle()}");
mgr.Recycle(coin);
Console.WriteLine($"Recycled \"{coin.name}\" at once: {Idle()}");
// Time.time is still 0 here, so the object is due at 0.5 s. With 0.25 s frames, that is the second
// frame below.
mgr.Recycle(redpack, 0.5f);
Console.WriteLine($"Recycled \"{redpack.name}\" with a delay of 0.5 s: {Idle()}");
for (int frame = 0; frame < 3; frame++)
{
    // Each frame runs Update on every live MonoBehaviour whose GameObject is active, so delayed
    // recycles are taken in only here.
    Time.PlayFrame(0.25f);
    Console.WriteLine($"Frame at {Time.time} s: {Idle()}");
}
// The tests expect null, not an exception, for a name with no pool.
Console.WriteLine($"Allocate(\"Bullet\"), which has no pool: {(mgr.Allocate("Bullet") == null ? "null" : "an object")}");

// Allocated objects may stay children of their pool while active, so only inactive children are
// counted as idle.
string Idle()
{
    return string.Join(", ", mgr.DicPool.Select(pool =>
        $"{pool.Key} idle {pool.Value.transform.Cast<Transform>().Count(child => !child.gameObject.activeSelf)}"));
}
