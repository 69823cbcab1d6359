/*
 * Drives the intro, ending, generic dialog and tutorial through the Play helpers, which boot
 * afresh for each test and send click and wait commands. It then checks UI Text contents and the
 * active flags of named objects. PlayThrough is the shared path for both cutscenes: it clicks
 * Start once, then clicks Continue for each later sentence. For each sentence it checks the text,
 * the speaker and which background shows. A final Continue leaves the cutscene, and the caller
 * checks the scene that follows.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CutsceneTests : Play
{
    /// <summary>Clicks Start then Continue through every sentence, checking speaker and background.</summary>
    static void PlayThrough(string prefix, string[] speakers)
    {
        Run("show");
        // Continue stays hidden until the conversation has begun, so Start is the only way in.
        Assert.False(Obj("Continue").activeSelf);
        for (int i = 1; i <= speakers.Length; i++)
        {
            // The wait lets each sentence finish typing before its full text is compared.
            Run(i == 1 ? "click Start" : "click Continue", "wait 20");
            Assert.Equal(prefix + " line " + i, Get<Text>("ConvoContent").text);
            string speaker = speakers[i - 1];
            // A speaker of "-" expects an empty NameText and ActionBG in place of DialogBG. The
            // third intro sentence shows this.
            Assert.Equal(speaker == "-" ? "" : speaker, Get<Text>("NameText").text);
            Assert.Equal(speaker == "-", Obj("ActionBG").activeSelf);
            Assert.Equal(speaker != "-", Obj("DialogBG").activeSelf);
        }
        // After the last sentence, Start is still hidden and Continue still shows. The click that
        // follows ends the dialog.
        Assert.False(Obj("Start").activeSelf);
        Assert.True(Obj("Continue").activeSelf);
        Run("click Continue");
    }

    [Fact]
    public void IntroPlaysIntoTheLevel()
    {
        Run("click Play", "show");
        Assert.True(Obj("PattygoniaSong").activeSelf);
        // Eighteen speakers means Start plus 17 Continues inside PlayThrough and one more to
        // leave, the same 19 clicks EnterLevel makes.
        PlayThrough("Intro", new[] { "ROLIN", "ROLIN", "-", "ROYAL GUARD", "-", "KING PATTY", "ROLIN", "KING PATTY", "ROLIN",
            "KING PATTY", "KING PATTY", "KING PATTY", "ROLIN", "KING PATTY", "KING PATTY", "KING PATTY", "-", "ROLIN" });
        Assert.Equal("GameScreen_Bramevan", Scene);
    }

    [Fact]
    public void EndingPlaysBackToTheTitle()
    {
        SceneManager.LoadScene("Ending");
        // The scene is loaded directly, and this wait lets it start before PlayThrough looks at
        // its objects.
        Run("wait 1");
        PlayThrough("Ending", new[] { "ROLIN", "ROLIN", "ROLIN", "-", "KING PATTY", "ROLIN", "ROLIN", "KING PATTY",
            "KING PATTY", "KING PATTY", "-", "-" });
        Assert.Equal("Titlescreen", Scene);
    }

    [Fact]
    public void GenericDialogLogsAndLoadsTheIntro()
    {
        Run("click Start");
        Assert.False(Obj("Next").activeSelf);
        string log = Run("click Talk");
        // Talk logs the speaker, a count of 2 and its parity. Replace drops carriage returns so
        // the comparison holds with either line ending.
        Assert.Equal("talk to KING PATTY\n2\nnumber is even\n", log.Replace("\r", ""));
        Assert.False(Obj("Talk").activeSelf);
        Assert.True(Obj("Next").activeSelf);
        log = Run("click Next", "click Next", "click Next");
        // Each Next counts down, giving 1 odd and then 0 even. The third Next reaches the end and
        // loads Untitled1.
        Assert.Equal("1\nnumber is odd\n0\nnumber is even\nreached end of convo\n", log.Replace("\r", ""));
        Assert.Equal("Untitled1", Scene);
    }

    [Fact]
    public void TutorialTextTypesItself()
    {
        Run("click Tutorial");
        var writer = Get<TypeWriterEffect>("TutorialText");
        var text = Get<Text>("TutorialText");
        // One character shows at once. After wait 4 there are five, one per step.
        Assert.Equal(writer.fullText.Substring(0, 1), text.text);
        Run("wait 4");
        Assert.Equal(writer.fullText.Substring(0, 5), text.text);
        // Waiting the whole length is enough for the rest of the text, whatever has typed so far.
        Run("wait " + writer.fullText.Length);
        Assert.Equal(writer.fullText, text.text);
    }

    [Fact]
    public void DialogRules()
    {
        // A Continue while a sentence types starts the next one from its start.
        Run("click Play", "click Start", "wait 3", "click Continue");
        // Only "In" shows because Continue restarts typing from the beginning. The next wait
        // confirms the text being typed was sentence 2.
        Assert.Equal("In", Get<Text>("ConvoContent").text);
        Run("wait 20");
        Assert.Equal("Intro line 2", Get<Text>("ConvoContent").text);

        // A new StartDialog replaces the conversation in progress.
        Get<IntroDialogManager>("IntroDialogManager").StartDialog(new Dialog { name = "GUEST", sentences = new[] { "Only line" } });
        Run("wait 10");
        Assert.Equal("Only line", Get<Text>("ConvoContent").text);
        // The replacing dialog has one sentence, so a single Continue ends it and still leads into
        // the level.
        Run("click Continue");
        Assert.Equal("GameScreen_Bramevan", Scene);
    }
}
