/*
 * Clicks each title-screen button and checks which panels show or hide. Play must load Untitled1
 * and leave no Title object behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void StartShowsTheDialoguePanel()
    {
        Run("click Start");
        Assert.True(Obj("Dialogue").activeSelf);
        Assert.False(Obj("Title").activeSelf);

        // Rebooting and calling StartGame directly must give the same result as the click.
        Program.Boot();
        Get<TitleButton>("Canvas").StartGame();
        Assert.True(Obj("Dialogue").activeSelf);
        Assert.False(Obj("Title").activeSelf);
    }

    [Fact]
    public void CreditsAndBack()
    {
        Run("click Credits");
        Assert.False(Obj("Title").activeSelf);
        // Two objects are named Credits, so the one without a Button, the panel, is picked.
        Assert.True(Host.Live.Single(g => g.name == "Credits" && g.GetComponent<UnityEngine.UI.Button>() == null).activeSelf);
        Run("click Back");
        Assert.True(Obj("Title").activeSelf);
        Assert.False(Obj("Back").activeInHierarchy);
    }

    [Fact]
    public void TutorialShowsItsPanel()
    {
        Run("click Tutorial");
        Assert.False(Obj("Title").activeSelf);
        Assert.True(Obj("Tutorial").activeSelf);
    }

    [Fact]
    public void PlayLoadsTheIntro()
    {
        var title = Obj("Title");
        Run("click Play");
        Assert.Equal("Untitled1", Scene);
        // The old reference compares equal to null after the scene change, and no live object
        // keeps the name.
        Assert.True(title == null);
        Assert.DoesNotContain(Host.Live, g => g.name == "Title");
    }
}
