/*
 * xUnit makes a new LevelTests, and so a new Level scene, for every test, and the constructor
 * resets the static time scale that several tests leave at 0. Each test sets saved values and
 * sends triggers, collisions and frames, then checks screens, health, saved values or console
 * output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Level
{
    public LevelTests() => Time.timeScale = 1;

    [Fact]
    public void CarSelection()
    {
        PlayerPrefs.SetInt("selected_car", 2);
        Play(0.1f);
        Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, 3).Select(i => car.PlayerCars.transform.GetChild(i).gameObject.activeSelf));
    }

    [Fact]
    public void PlayerDestroyedAndRevived()
    {
        player.health = 0;
        // The fail screen is expected after 0.9 and by 1.1 seconds: nine frames are too few,
        // eleven are enough.
        Play(0.9f);
        Assert.False(player.LevelFail.activeSelf);
        Play(0.2f);
        Assert.Equal((true, 0f, 0f, 1), (player.LevelFail.activeSelf, AudioListener.volume, Time.timeScale, Engine.objects.Count(o => o.name == "blasteffect(Clone)")));
        Application.internetReachability = NetworkReachability.NotReachable;
        player.revive();
        Assert.Equal((true, 0f), (player.ReviveText.activeSelf, Time.timeScale));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        player.revive();
        Play(0.1f);
        Assert.Equal((0.5f, false, true, 1f), (player.health_image.fillAmount, player.LevelFail.activeSelf, player.RCC_Canvas.activeSelf, Time.timeScale));
    }

    [Fact]
    public void Bullets()
    {
        Enter(bullet, player);
        Enter(bullet, opponent);
        Assert.Equal(90, opponent.health);
        // Nine more hits make ten on the opponent: 100 - 10 × 10 = 0, so it is hidden.
        for (int hit = 1; hit < 10; hit++) Enter(bullet, opponent);
        Assert.False(opponent.gameObject.activeSelf);
    }

    [Fact]
    public void LockZone()
    {
        Enter(zone, cube);
        Assert.False(zone.lock_image.activeSelf);
        Enter(zone, player);
        Assert.True(Object.FindObjectOfType<lock_target>().once && zone.lock_image.activeSelf && zone.aim.activeSelf);
    }

    [Theory]
    [InlineData(1, 1, 3, "Finish", true, 2)]
    [InlineData(4, 4, 0, "Finish", true, 4)]
    [InlineData(3, 2, 0, "detroyable", true, 2)]
    [InlineData(1, 1, 0, "Finish", false, 1)]
    public void FinishLine(int selected, int unlocked, int count, string name, bool completes, int unlockedAfter)
    {
        // The player enters first, then the cube once count and name are set; the first case
        // completes and unlocks level 2, the last fails with LevelFail2, and the middle two
        // complete without raising the unlock.
        PlayerPrefs.SetInt("SelectedLevel", selected);
        PlayerPrefs.SetInt("UnlockedLevel", unlocked);
        Enter(finish, player);
        finish.count = count;
        finish.name = name;
        Enter(finish, cube);
        // Four frames are too early; six reveal the result, with the game paused.
        Play(0.4f);
        Assert.False(finish.LevelComplete.activeSelf);
        Play(0.2f);
        Assert.Equal((completes, !completes, false, 0f, unlockedAfter),
            (finish.LevelComplete.activeSelf, player.LevelFail2.activeSelf, finish.RCC_Canvas.activeSelf, Time.timeScale, PlayerPrefs.GetInt("UnlockedLevel")));
    }

    [Fact]
    public void SpeedUp()
    {
        var console = new System.IO.StringWriter();
        System.Console.SetOut(console);
        player.gameObject.transform.position = new Vector3 { z = 8000 };
        Play(0.2f);
        Collide(speed, cube);
        Play(0.1f);
        Collide(speed, player);
        Play(0.2f);
        // Split gives one more piece than there are matches, so subtracting one counts the
        // "speedincreased" messages; four are expected.
        Assert.Equal(4, console.ToString().Split("speedincreased").Length - 1);
    }
}
