/*
 * Tests of the five table classes, fed tab-separated text built in memory by Table. The tables and
 * the player's points are static, so each test parses its own data before asserting. Lookups are
 * checked by id, while dataList is checked for file order. The tests also cover points-based row
 * choice, stage ordering, collider offsets, unknown columns, repeated ids and reloading.
 */
using System.Linq;
using System.Text;
using Qarth;
using SydaTia.Game;
using Xunit;

// The tables and the player's points are static: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TableTests
{
    private static byte[] Table(params string[] lines)
    {
        // Lines are joined with '\n' and no trailing newline. The first line becomes the headers
        // and each later line is one row.
        return Encoding.UTF8.GetBytes(string.Join("\n", lines));
    }

    private static readonly byte[] s_Rewards = Table("Id\tRange\tLevel\tCollect\tCombo\tWheel",
        "1\t50\t1\t10\t2\t1", "2\t200\t2\t20\t3\t1", "3\t800\t3\t40\t5\t2");

    [Fact]
    public void CoinsRewardRowsAreLookedUpByIdAndListedInFileOrder()
    {
        TDCoinsRewardTable.Parse(s_Rewards);

        Assert.Equal(20, TDCoinsRewardTable.GetData(2).collect);
        Assert.Equal(new[] { 1, 2, 3 }, TDCoinsRewardTable.dataList.Select(row => row.id));
    }

    [Fact]
    public void CoinsRewardGetTargetConfPicksFirstRangeAbovePointsElseLastRow()
    {
        TDCoinsRewardTable.Parse(s_Rewards);

        // Worked cases: 10 points picks range 50 (id 1). 200 points skips 200, which is not above,
        // and picks 800 (id 3). 5000 points finds no range above it and falls back to the last row
        // (id 3).
        DataClassHandler<CreditLocalData>.data.pts = 10;
        Assert.Equal(1, TDCoinsRewardTable.GetTargetConf().id);
        DataClassHandler<CreditLocalData>.data.pts = 200;
        Assert.Equal(3, TDCoinsRewardTable.GetTargetConf().id);
        DataClassHandler<CreditLocalData>.data.pts = 5000;
        Assert.Equal(3, TDCoinsRewardTable.GetTargetConf().id);
    }

    [Fact]
    public void CoinsRewardLowGetTargetConfPicksByPoints()
    {
        TDCoinsRewardLowTable.Parse(Table("Id\tRange\tLevel\tCollect\tCombo\tWheel", "1\t100\t1\t5\t1\t0", "2\t500\t2\t10\t2\t1"));
        // 100 is not above 120, so the row with range 500 (id 2) is chosen.
        DataClassHandler<CreditLocalData>.data.pts = 120;

        Assert.Equal(2, TDCoinsRewardLowTable.GetTargetConf().id);
        Assert.Equal(100, TDCoinsRewardLowTable.GetData(1).range);
    }

    [Fact]
    public void RepeatedIdKeepsTheFirstRow()
    {
        // Id 1 appears twice. Both GetData and dataList are expected to keep only the first row.
        TDCoinsRewardTable.Parse(Table("Id\tRange", "1\t50", "1\t70", "2\t90"));

        Assert.Equal(50, TDCoinsRewardTable.GetData(1).range);
        Assert.Equal(new[] { 1, 2 }, TDCoinsRewardTable.dataList.Select(row => row.id));
    }

    [Fact]
    public void CubeInfoReadsTheColliderOffset()
    {
        // "0.5|-1" is split on '|' into x 0.5 and y -1.
        TDCubeInfoTable.Parse(Table("Id\tColliderOffset\tRadius\tMass\tSizeRate", "4\t0.5|-1\t0.5\t1.5\t2"));

        TDCubeInfo cube = TDCubeInfoTable.GetData(4);
        Assert.Equal(1.5f, cube.mass);
        Assert.Equal(0.5f, cube.GetOffsetX());
        Assert.Equal(-1f, cube.GetOffsetY());
    }

    [Fact]
    public void MalformedColliderOffsetGivesZeroZero()
    {
        // The three rows hold one part, a non-number part, and three parts. Each is expected to
        // give [0, 0].
        TDCubeInfoTable.Parse(Table("Id\tColliderOffset", "1\t0.5", "2\tx|1", "3\t1|2|3"));

        Assert.All(TDCubeInfoTable.dataList, cube => Assert.Equal(new[] { 0f, 0f }, cube.GetColliderOffset()));
    }

    [Fact]
    public void UnknownColumnIsSkippedWhateverTheColumnOrder()
    {
        // Columns are matched by header name, so order does not matter. "Colour" matches no field
        // and is skipped, and the absent ColliderOffset stays null.
        TDCubeInfoTable.Parse(Table("Mass\tColour\tId", "2.5\tred\t7"));

        Assert.Equal(2.5f, TDCubeInfoTable.GetData(7).mass);
        Assert.Null(TDCubeInfoTable.GetData(7).colliderOffset);
    }

    [Fact]
    public void DropCoinStageSplitsDropValuesAndInitStagesOrdersByStage()
    {
        // Stages 2, 1 and 3 give ids 2, 1 and 3 in stage order, while dataList keeps file order.
        TDDropCoinStageTable.Parse(Table("Id\tStage\tValue", "1\t2\t0.2|0.8", "2\t1\t0.5|0.25|0.25", "3\t3\t1"));
        TDDropCoinStageTable.InitStages();

        Assert.Equal(new[] { 0.5f, 0.25f, 0.25f }, TDDropCoinStageTable.GetData(2).lstDropVals);
        Assert.Equal(new[] { 2, 1, 3 }, TDDropCoinStageTable.sortedDatas.Select(row => row.id));
        Assert.Equal(new[] { 1, 2, 3 }, TDDropCoinStageTable.dataList.Select(row => row.id));
    }

    [Fact]
    public void RedpackStageInitStagesOrdersByStage()
    {
        // Stages 3, 1 and 2 give ids 2, 3 and 1 in stage order.
        TDRedpackStageTable.Parse(Table("Id\tStage\tValue\tNeedScore", "1\t3\t30\t3000", "2\t1\t5\t100", "3\t2\t12\t800"));
        TDRedpackStageTable.InitStages();

        Assert.Equal(800, TDRedpackStageTable.GetData(3).needScore);
        Assert.Equal(new[] { 2, 3, 1 }, TDRedpackStageTable.sortedDatas.Select(row => row.id));
        Assert.Equal(new[] { 1, 2, 3 }, TDRedpackStageTable.dataList.Select(row => row.id));
    }

    [Fact]
    public void ReloadReplacesTheRows()
    {
        TDRedpackStageTable.Parse(Table("Id\tStage", "1\t1", "2\t2"));
        // Reload drops the earlier rows, so id 1 is no longer found.
        TDRedpackStageTable.Reload(Table("Id\tStage", "5\t1"));

        Assert.Null(TDRedpackStageTable.GetData(1));
        Assert.Equal(new[] { 5 }, TDRedpackStageTable.dataList.Select(row => row.id));
    }
}
