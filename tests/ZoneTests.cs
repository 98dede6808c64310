// The loading and unloading zones, the trailer zones, and the trigger counters.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ZoneTests : Stage
{
    /// <summary>
    /// Set while Zone builds its scene; Stay uses it when no other collider is given.
    /// </summary>
    Collider player;

    /// <summary>A scene with the tractor tagged Player and the zone script with its objects.</summary>
    T Zone<T>() where T : Component => (T)Zone(typeof(T));

    /// <summary>
    /// Builds scene "01" with a player-tagged car controller and the zone script. Fill gives every
    /// empty object field its own GameObject. One frame runs start-up, then the static completion
    /// flag is cleared so an earlier test cannot leave it set.
    /// </summary>
    Component Zone(Type type)
    {
        Component zone = null;
        Scene("01", () =>
        {
            player = Tagged("Player");
            player.gameObject.AddComponent<RCC_CarControllerV3>();
            zone = Add(new GameObject(type.Name), type);
            zone.gameObject.AddComponent<MeshRenderer>();
            Fill(zone);
        });
        Host.Frame(0.02f);
        GeneralTractor._Complete = false;
        return zone;
    }

    /// <summary>
    /// Zones are of different types sharing a public ProgressBar field, so it is read through
    /// reflection.
    /// </summary>
    static float Bar(Component zone) => ((Image)zone.GetType().GetField("ProgressBar").GetValue(zone)).fillAmount;

    void Stay(Component zone, float seconds, Collider who = null)
    {
        // Sends one stay message per 0.02 s frame. Repeatedly adding 0.02 in floats drifts, so the
        // bound is trimmed by 1e-4; 2.5 s therefore gives 125 frames, not 126.
        for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
        {
            zone.gameObject.SendMessage("OnTriggerStay", who ?? player);
            Host.Frame(0.02f);
        }
    }

    [Theory]
    [InlineData(typeof(TrolleyScript), "TrolleyAttached", "TrolleyToAttach")]
    [InlineData(typeof(FinalColliderScript), "LogsUnLoaded", "LogsLoaded")]
    [InlineData(typeof(LevelSixFinalCollider), "LogsUnLoaded", "LogsLoaded")]
    [InlineData(typeof(OilDrumFinalColliderScript), "DrumToUnLoad", "DrumLoaded")]
    [InlineData(typeof(LevelSixCollider), "LogsLoaded", "LogsToLoad")]
    public void LoadingZoneFillsSwapsAndCompletes(Type type, string shown, string hidden)
    {
        var zone = Zone(type);
        Assert.True(Field(zone, hidden).activeSelf && !Field(zone, shown).activeSelf);
        // The bar stands at 0.5 after 2.5 s, so it fills in about 5 s. At 5.1 s the objects have
        // swapped and the zone's mesh is hidden.
        Stay(zone, 2.5f);
        Assert.Equal(0.5f, Bar(zone), 2);
        Stay(zone, 2.6f);
        Assert.True(Field(zone, shown).activeSelf && !Field(zone, hidden).activeSelf);
        Assert.False(zone.GetComponent<MeshRenderer>().enabled);
        // Completion is set between 6.9 s and 7.2 s of staying, about two seconds after the swap.
        Stay(zone, 1.8f);
        Assert.False(GeneralTractor._Complete);
        Stay(zone, 0.3f);
        Assert.True(GeneralTractor._Complete);
    }

    [Fact]
    public void LeavingDrainsTheBarDownToZero()
    {
        var zone = Zone<TrolleyScript>();
        // After 3 s of staying the bar is at 0.6. Leaving drains it at the same rate: 0.4 a second
        // later, and the timer stops at 0 rather than going negative. One more second of staying
        // gives 0.2.
        Stay(zone, 3);
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Host.Seconds(1);
        Assert.Equal(0.4f, zone.ProgressBar.fillAmount, 2);
        Host.Seconds(3);
        Assert.Equal(0f, zone.Timer);
        Stay(zone, 1);
        Assert.Equal(0.2f, zone.ProgressBar.fillAmount, 2);
    }

    [Fact]
    public void LeavingTheLogZoneGivesBackTheMainCamera()
    {
        var zone = Zone<FinalColliderScript>();
        Stay(zone, 1);
        // Staying in the log zone switches to the second camera; leaving must switch back.
        Assert.True(!zone.MainCamera.activeSelf && zone.SecondryCamera.activeSelf);
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Host.Frame(0.02f);
        Assert.True(zone.MainCamera.activeSelf && !zone.SecondryCamera.activeSelf);
    }

    [Fact]
    public void LevelSixFirstZoneLoadsLogsWithoutCompleting()
    {
        var zone = Zone<LevelSixFirstColliderScript>();
        // After 5.1 s the logs are loaded and the main camera is back. Another 5 s still must not
        // complete the level.
        Stay(zone, 5.1f);
        Assert.True(zone.LogsLoaded.activeSelf && !zone.LogsToLoad.activeSelf);
        Assert.True(zone.MainCamera.activeSelf && !zone.SecondryCamera.activeSelf);
        Stay(zone, 5);
        Assert.False(GeneralTractor._Complete);
    }

    [Fact]
    public void LevelEightZoneSwapsInTheOriginals()
    {
        var zone = Zone<LevelEightFirstCollider>();
        Assert.True(zone.GeneralTemp.activeSelf && !zone.GeneralOrignal.activeSelf);
        // By 1.9 s the temporary arrow and the second camera are on. By 2.1 s all three temporary
        // objects are replaced by their originals.
        Stay(zone, 1.9f);
        Assert.True(zone.ArrowTemp.activeSelf && zone.SecondryCamera.activeSelf);
        Stay(zone, 0.2f);
        Assert.Equal(new[] { false, true, false, true, false, true },
            new[] { zone.GeneralTemp, zone.GeneralOrignal, zone.ArrowTemp, zone.ArrowOrignal, zone.CheckPointsTemp, zone.CheckPointsOrignal }
                .Select(o => o.activeSelf));
    }

    [Theory]
    [InlineData(typeof(SandBagFinalCollider), "BagsLoaded")]
    [InlineData(typeof(SandBagUnloadFinalScript), "BagsUnLoaded")]
    public void TrailerZoneFillsOnlyForTheTrailer(Type type, string shown)
    {
        var zone = Zone(type);
        // Eight seconds of the player alone leave the bar empty. Only a collider tagged Trailer
        // fills it: the load shows by 5.1 s and completion follows within 2 s more.
        Stay(zone, 8);
        Assert.Equal(0f, Bar(zone));
        var trailer = Tagged("Trailer");
        Stay(zone, 5.1f, trailer);
        Assert.True(Field(zone, shown).activeSelf);
        Stay(zone, 2, trailer);
        Assert.True(GeneralTractor._Complete);
    }

    [Fact]
    public void TriggersCountAndHelp()
    {
        CheckPointsScript checkPoint = null;
        Destination destination = null;
        HelpScript help = null;
        Scene("01", () =>
        {
            checkPoint = Make<CheckPointsScript>();
            destination = Make<Destination>();
            help = Fill(Make<HelpScript>());
        });
        // Destination starts at 4 and is expected back at 0 after its first frame. The checkpoint
        // counter is set to 0 by hand.
        CheckPointsScript.Counter = 0;
        Destination.counter = 4;
        Host.Frame(0.1f);
        Assert.Equal(0, Destination.counter);

        var player = Tagged("Player");
        var cart = Tagged("CART");
        // Player, cart, player: the checkpoint counts both player entries (2), and the destination
        // counts only the cart (1).
        foreach (var who in new[] { player, cart, player })
        {
            checkPoint.gameObject.SendMessage("OnTriggerEnter", who);
            destination.gameObject.SendMessage("OnTriggerEnter", who);
        }
        Assert.Equal((2, 1), (CheckPointsScript.Counter, Destination.counter));

        help.HelpPanel.SetActive(false);
        // Entering the help trigger shows the panel with its hint. Within a second both the panel
        // and the text are off again.
        help.gameObject.SendMessage("OnTriggerEnter", player);
        Host.Frame(0.1f);
        Assert.True(help.HelpPanel.activeSelf);
        Assert.Equal("Reverse Your Tractor and Attach", help.HelpText.text);
        Host.Seconds(1, 0.1f);
        Assert.False(help.HelpPanel.activeSelf || help.HelpText.enabled);
    }
}
