/*
 * Each test enters the level through the intro and keeps what was logged on the way. Tests steer
 * the player with held keys or Dpad axes. They then check sprite, flip, velocity, position, the
 * camera, enemy patrol, hearts and GameManager state. MeetEnemy is the shared way to be hit.
 * Repeating it three times drains every heart and brings up the game-over screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// This is the output of EnterLevel, including its final wait, and it is searched later for the
    /// enemy count.
    /// </summary>
    readonly string log;

    public LevelTests() => log = EnterLevel();

    static GameObject Player => Obj("Player");

    /// <summary>
    /// Velocity is compared exactly as a Vector2, so any leftover speed fails.
    /// </summary>
    static void AssertFacing(string sprite, bool flipX, float vx, float vy)
    {
        var renderer = Player.GetComponent<SpriteRenderer>();
        Assert.Equal(sprite, renderer.sprite.name);
        Assert.Equal(flipX, renderer.flipX);
        Assert.Equal(new Vector2(vx, vy), Player.GetComponent<Rigidbody2D>().velocity);
    }

    /// <summary>Walks up into the enemy's loop and waits there until it meets the player.</summary>
    static readonly string[] MeetEnemy = { "hold W 30", "wait 100" };

    [Fact]
    public void MovesWithKeysAndDpad()
    {
        Run("hold D 10");
        // Moving right shows the "left" sprite flipped, and moving left shows it unflipped.
        AssertFacing("left", true, 4, 0);
        Assert.InRange(Player.transform.position.x, 0.7f, 0.75f);
        Run("hold LeftArrow 3");
        AssertFacing("left", false, -4, 0);
        Run("hold W 3");
        AssertFacing("back", false, 0, 4);
        Run("hold S 3");
        AssertFacing("front", false, 0, -4);
        // The Dpad axes must give the same sprites and velocities as the keys.
        Run("axis 1 3 Dpad X");
        AssertFacing("left", true, 4, 0);
        Run("axis -1 3 Dpad X");
        AssertFacing("left", false, -4, 0);
        Run("axis 1 3 Dpad Y");
        AssertFacing("back", false, 0, 4);
        Run("axis -1 3 Dpad Y");
        AssertFacing("front", false, 0, -4);
        var stop = Player.transform.position;
        Run("wait 5");
        AssertFacing("front", false, 0, 0);
        // After input stops, velocity reaches zero within the wait. The player still drifts 0.08
        // down from the last read position, checked to three decimals.
        Assert.Equal(stop.y - 0.08f, Player.transform.position.y, 3);
    }

    [Fact]
    public void CameraMovesTowardThePlayersCell()
    {
        Run("hold D 30");
        var camera = Obj("Camera").transform;
        // Partway through, the camera lies between its old and new cells. After a further wait it
        // settles at x 4 and keeps z at -10.
        Assert.InRange(camera.position.x, 0.1f, 3.9f);
        Run("wait 30");
        Assert.Equal(4, camera.position.x, 2);
        Assert.Equal(0, camera.position.y, 2);
        Assert.Equal(-10, camera.position.z);
    }

    [Fact]
    public void EnemyPatrolsItsLoop()
    {
        var enemy = Obj("Enemy");
        var movers = new Behaviour[] { enemy.GetComponent<EnemyController_Up>(), enemy.GetComponent<EnemyController_Left>(),
            enemy.GetComponent<EnemyController_Down>(), enemy.GetComponent<EnemyController_Right>() };
        var turns = new List<string>();
        for (int frame = 0; frame < 200; frame++)
        {
            // On every step exactly one of the four controllers is enabled. A name is recorded
            // only when it changes, so the list holds turns.
            var moving = movers.Where(b => b.enabled).Select(b => b.GetType().Name).ToList();
            Assert.Single(moving);
            if (turns.LastOrDefault() != moving[0]) turns.Add(moving[0]);
            Run("wait 1");
        }
        // The first nine turns are two full loops plus the start of a third, in Up, Left, Down,
        // Right order.
        Assert.Equal(new[] { "Up", "Left", "Down", "Right", "Up", "Left", "Down", "Right", "Up" },
            turns.Select(t => t.Substring("EnemyController_".Length)).Take(9));
        Assert.InRange(enemy.transform.position.x, -2.5f, 2.5f);
        Assert.InRange(enemy.transform.position.y, 2.5f, 6.5f);
    }

    [Fact]
    public void ContactSendsThePlayerBackAndTakesAHeart()
    {
        Assert.Contains("Lost a heart", Run(MeetEnemy));
        // Contact logs the loss, returns the player to the origin and drops hearts from 3 to 2.
        // Heart icons hide from the top.
        Assert.Equal(new Vector3(0, 0, 0), Player.transform.position);
        Assert.Equal(2, Player.GetComponent<Health>().CurrentHeartCount);
        Assert.False(Obj("Heart3").activeSelf);
        Assert.True(Obj("Heart2").activeSelf);
    }

    [Fact]
    public void DamagePlayerTakesAHeart()
    {
        // Calling DamagePlayer directly costs a heart without any contact.
        Get<Combat>("Enemy").DamagePlayer();
        Assert.Equal(2, Player.GetComponent<Health>().CurrentHeartCount);
    }

    [Fact]
    public void LastHeartEndsInGameOver()
    {
        Repeat(3, MeetEnemy);
        Assert.Equal(0, Player.GetComponent<Health>().CurrentHeartCount);
        Assert.Equal(GameManager.GameState.FailedRoom, GameManager.Instance.CurrentGameState);
        // Movement is disabled, so the later held D leaves the player at the origin.
        Assert.False(Player.GetComponent<PlayerMovement>().enabled);
        Assert.True(Obj("GameOver").activeSelf);
        Assert.False(Obj("Hearts").activeSelf);
        Assert.False(Obj("Objectives").activeSelf);
        Assert.All(new[] { "Heart1", "Heart2", "Heart3" }, h => Assert.False(Obj(h).activeSelf));
        Run("hold D 10");
        Assert.Equal(new Vector3(0, 0, 0), Player.transform.position);
    }

    [Fact]
    public void RestartAndTitleFromGameOver()
    {
        // The GM object is captured before the restart, to prove the reload keeps it rather than
        // adding a second.
        var gm = GameObject.FindGameObjectWithTag("GM");
        Repeat(3, MeetEnemy);
        Run("click Restart", "hold D 10");
        Assert.Equal("GameScreen_Bramevan", Scene);
        Assert.Equal(3, Player.GetComponent<Health>().CurrentHeartCount);
        // Restart restores three hearts and re-enables movement.
        Assert.InRange(Player.transform.position.x, 0.7f, 0.75f);
        Assert.Same(gm, Assert.Single(GameObject.FindGameObjectsWithTag("GM")));

        // Three direct hits reach game over again, so the Title button can be clicked.
        for (int i = 0; i < 3; i++) Get<Combat>("Enemy").DamagePlayer();
        Run("click Title");
        Assert.Equal("Titlescreen", Scene);
    }

    [Fact]
    public void GameManagerFindsEnemiesAndPlayer()
    {
        Assert.Contains("Enemy count: 1", log);
        Assert.Same(Obj("Enemy"), Assert.Single(GameManager.Instance.Enemies));
        Assert.Same(Player, GameManager.Instance.player);
    }

    [Fact]
    public void HeartAndEnemyRules()
    {
        // Hearts read 0 to 3 whatever is added or taken beyond that.
        var health = Player.GetComponent<Health>();
        // Hearts stay at 3 when another is added at full health. Five removals from 3 stop at 0.
        health.UpdateCurrentHealth(false);
        Assert.Equal(3, health.CurrentHeartCount);
        for (int i = 0; i < 5; i++) health.UpdateCurrentHealth(true);
        Assert.Equal(0, health.CurrentHeartCount);

        // AddEnemy lists an enemy once.
        GameManager.Instance.AddEnemy(Obj("Enemy"));
        // Adding an enemy that is already listed leaves one entry.
        Assert.Single(GameManager.Instance.Enemies);
    }
}
