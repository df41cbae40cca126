/*
 * Checks the game through Example's Step, with a fresh Load before each test; Wait runs several
 * no-click steps and returns their reports joined, so EndsWith looks only at the last one.
 */
using UnityEngine;
using Xunit;
using static Example;

public class GameTests
{
    public GameTests() => Load();

    static string Wait(int steps) => steps > 0 ? Wait(steps - 1) + Step("") : "";

    [Fact]
    public void PillarsSlideLeftUnlessFrozen()
    {
        Wait(11);
        var pillar = Pillars[0].transform;
        var x = pillar.position.x;
        Wait(1);
        Time.timeScale = 0;
        Wait(1);
        // One running step moves the pillar 10 frames × 0.02 s × speed 2 = 0.4 to the left; the
        // frozen step adds nothing.
        Assert.Equal(x - 0.4f, pillar.position.x, 4);
    }

    [Fact]
    public void PillarsComeEveryTwoSeconds()
    {
        Assert.EndsWith("pillars ", Wait(10));
        Wait(1);
        var first = Pillars[0];
        var p = first.transform.position;
        Assert.True(p.x <= -1 && p.x > -1.4f && p.y >= -1 && p.y <= 5 && p.z == 5);
        Wait(10);
        Assert.Equal(2, Pillars.Length);
        // After step 60 the first pillar, seen since step 11, must still be there, and after step
        // 61 it must be gone.
        Wait(39);
        Assert.Contains(first, Pillars);
        Wait(1);
        Assert.DoesNotContain(first, Pillars);
    }

    [Fact]
    public void ClickSetsUpwardVelocityToForce()
    {
        Wait(3);
        Step("x");
        // The click in the first frame sets 5 upward, then ten 0.02 s frames of gravity take off
        // 9.81 × 0.2.
        Assert.Equal(5 - 9.81f * 0.2f, player.GetComponent<Rigidbody2D>().velocity.y, 4);
    }

    [Fact]
    public void OnlyAnEnemyKillsAndFreezes()
    {
        var thing = new GameObject { tag = "Wall", transform = { position = player.transform.position } };
        thing.AddComponent<Collider2D>();
        Assert.Matches(@"player \(.*\) pillars $", Step(""));
        thing.tag = "Enemy";
        Assert.Matches("gone pillars .* Restart$", Step(""));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RestartlevelStartsOver()
    {
        Wait(11);
        Time.timeScale = 0;
        restart.gameObject.SetActive(true);
        Assert.Matches(@"player \(.*\) pillars $", Step("x"));
        Assert.EndsWith("pillars ", Wait(9));
        Wait(1);
        Assert.Single(Pillars);
    }
}
