/*
 * Enters the level for each test, then walks the player with held keys to pickups, room markers
 * and a text zone. Pressing InteractButton collects pickups. The tests read the "count/goal"
 * counter texts and GameManager totals. Completing every objective, or three completed rooms, must
 * load the Ending scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ObjectiveTests : Play
{
    public ObjectiveTests() => EnterLevel();

    static string Text(string name) => Get<Text>(name).text;

    [Fact]
    public void PickingUpAllObjectivesWins()
    {
        // Holding S reaches the first valve. Collecting it raises the counter and removes the
        // object from the live list.
        Run("hold S 38", "press InteractButton");
        Assert.Equal("1/4", Text("ValveText"));
        Assert.DoesNotContain(Host.Live, g => g.name == "Valve1");
        // Nine more pickups bring valves and pipes to 4/4 and switches to 2/3. The eleventh
        // completes everything and loads Ending.
        Repeat(9, "hold D 25", "press InteractButton");
        Assert.Equal("4/4", Text("ValveText"));
        Assert.Equal("4/4", Text("PipeText"));
        Assert.Equal("2/3", Text("SwitchText"));
        Run("hold D 25", "press InteractButton");
        Assert.Equal("Ending", Scene);
    }

    [Fact]
    public void ThreeCompletedRoomsLoadTheEnding()
    {
        // The static counter is reset so the room count starts at zero.
        GameManager.roomProgressionCount = 0;
        GameManager.Instance.CurrentGameState = GameManager.GameState.CompletedRoom;
        GameManager.Instance.CurrentGameState = GameManager.GameState.CompletedRoom;
        Get<GameOverManager>("GameOver").RestartLevel();
        Run("wait 1");
        Assert.Equal("GameScreen_Bramevan", Scene);
        // The first two completions stay in the level through the restart. The third, after the
        // reload, loads Ending.
        GameManager.Instance.CurrentGameState = GameManager.GameState.CompletedRoom;
        Run("wait 1");
        Assert.Equal("Ending", Scene);
    }

    [Fact]
    public void RoomMusicFollowsTheMarkers()
    {
        // The first marker leftward turns on blue music and the blinker and hides BlueRoomOn. Red
        // stays silent.
        Run("hold A 45");
        Assert.True(Obj("BlueAudio").activeSelf);
        Assert.True(Obj("LightBlinker").activeSelf);
        Assert.False(Obj("BlueRoomOn").activeSelf);
        Assert.True(Obj("BlueRoomOff").activeSelf);
        Assert.False(Obj("RedAudio").activeSelf);

        Run("hold A 160");
        Assert.All(new[] { "Red", "Green", "Black" }, room => Assert.True(Obj(room + "Audio").activeSelf));

        // Walking back right silences every room. It leaves both On and Off objects active and the
        // blinker hidden.
        Run("hold D 200");
        foreach (var room in new[] { "Blue", "Red", "Green", "Black" })
        {
            Assert.False(Obj(room + "Audio").activeSelf);
            Assert.True(Obj(room + "RoomOn").activeSelf);
            Assert.True(Obj(room + "RoomOff").activeSelf);
        }
        Assert.False(Obj("LightBlinker").activeSelf);
    }

    [Fact]
    public void TextZoneShowsItsText()
    {
        Assert.False(Obj("ZoneText").activeSelf);
        Run("hold D 40");
        // The zone text shows only while the player is inside the zone.
        Assert.True(Obj("ZoneText").activeSelf);
        Run("hold A 40");
        Assert.False(Obj("ZoneText").activeSelf);
    }

    [Fact]
    public void PickupRules()
    {
        // The interact button out of range picks up nothing.
        Run("press InteractButton");
        Assert.Equal("0/4", Text("ValveText"));
        Assert.Equal(0, GameManager.Instance.valveCount);

        // A type past its goal does not count twice toward completion.
        for (int i = 0; i < 5; i++) GameManager.Instance.UpdateObjectiveStats(GameManager.ObjectiveItemType.Valve);
        // Five valve updates read 5/4, but the type counts toward completion once.
        Assert.Equal("5/4", Text("ValveText"));
        Assert.Equal(1, GameManager.Instance.totalItemCount);
    }
}
