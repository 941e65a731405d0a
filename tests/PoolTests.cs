/*
 * xUnit tests of AutumnPoolMgr through its single shared instance. Each test calls Init again,
 * creates a pool under a name no other test uses, and checks results by allocating, recycling,
 * playing frames and counting inactive children. The manager and Time are static and carry over
 * between tests, which the assembly-wide setting in TableTests runs one at a time.
 */
using System.Linq;
using Qarth;
using SydaTia.Game;
using UnityEngine;
using Xunit;

public class PoolTests
{
    private static AutumnPoolMgr Manager()
    {
        AutumnPoolMgr.S.Init(new ResLoader());
        return AutumnPoolMgr.S;
    }

    private static int Idle(string name)
    {
        return AutumnPoolMgr.S.DicPool[name].transform.Cast<Transform>().Count(child => !child.gameObject.activeSelf);
    }

    [Fact]
    public void PoolByNameGivesARecycledObjectBack()
    {
        AutumnPoolMgr mgr = Manager();
        mgr.CreatePool("Coin", 1, 5);

        GameObject go = mgr.Allocate("Coin");
        Assert.Equal("Coin", go.name);
        Assert.True(go.activeSelf);
        mgr.Recycle(go);
        Assert.False(go.activeSelf);
        // The recycled instance itself comes back rather than a new copy.
        Assert.Same(go, mgr.Allocate("Coin"));
    }

    [Fact]
    public void PoolFromPrefabHandsOutThePrefabsNameAndTakesItBack()
    {
        AutumnPoolMgr mgr = Manager();
        mgr.CreatePool(new GameObject("Gem"), 0, 5);

        GameObject go = mgr.Allocate("Gem");
        Assert.Equal("Gem", go.name);
        mgr.Recycle(go);
        Assert.Equal(1, Idle("Gem"));
    }

    [Fact]
    public void NameWithNoPoolGivesNull()
    {
        Assert.Null(Manager().Allocate("NoSuchPool"));
    }

    [Fact]
    public void DelayedRecycleIsTakenInOnceItsTimeHasPassed()
    {
        AutumnPoolMgr mgr = Manager();
        mgr.CreatePool("Star", 0, 5);
        GameObject go = mgr.Allocate("Star");

        // Time.time may already be past 0 from earlier tests, so the 1 s delay counts from now.
        // After 0.6 s it is not due; after 1.2 s it is.
        mgr.Recycle(go, 1f);
        Time.PlayFrame(0.6f);
        Assert.True(go.activeSelf);
        Assert.Equal(0, Idle("Star"));
        Time.PlayFrame(0.6f);
        Assert.False(go.activeSelf);
        Assert.Equal(1, Idle("Star"));
    }

    [Fact]
    public void RecycledObjectPastMaxIsDestroyed()
    {
        AutumnPoolMgr mgr = Manager();
        mgr.CreatePool("Shell", 0, 1);
        GameObject first = mgr.Allocate("Shell");
        GameObject second = mgr.Allocate("Shell");

        mgr.Recycle(first);
        mgr.Recycle(second);
        // The equality operator on Object reports a destroyed object as null. With at most 1 idle,
        // the second recycle destroys its object.
        Assert.True(first != null);
        Assert.True(second == null);
        Assert.Equal(1, Idle("Shell"));
    }
}
