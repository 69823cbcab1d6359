/*
 * Scene-wide controller that finds the player and enemies at start and counts collected objective
 * items. It reacts to game-state changes through the CurrentGameState setter. Collecting every
 * item group, or a third completed room, sets CompletedGame and loads the ending scene. A failed
 * room freezes the player and shows the game-over UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    #region Enums

    /// <summary>
    /// Only CompletedRoom, FailedRoom and CompletedGame trigger anything in OnGameStateChanged.
    /// </summary>
    public enum GameState
    {
        InProgress = 0,
        SwitchingRooms,
        Halt,
        CompletedRoom,
        FailedRoom,
        CompletedGame
    }

    public enum ObjectiveItemType
    {
        Valve = 0,
        Pipe,
        Switch
    }

    /// <summary>
    /// Editing this in the Inspector skips the setter, so no state handler runs.
    /// </summary>
    [SerializeField] private GameState currentGameState;

    #endregion

    #region Game State Getter + Setter

    /// <summary>
    /// The setter fires OnGameStateChanged on every assignment, even if the value is unchanged.
    /// </summary>
    public GameState CurrentGameState
    {
        get
        {
            return currentGameState;
        }
        set
        {
            currentGameState = value;
            OnGameStateChanged(currentGameState);
        }
    }

    #endregion

    #region Singleton Instance

    private static GameManager instance;

    /// <summary>
    /// Lazily finds the scene's GameManager on first use and caches it. If none exists, it returns
    /// null.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<GameManager>();
            }
            return instance;
        }
    }

    #endregion

    #region Scene Objects

    public GameObject player;
    public List<GameObject> Enemies;

    public GameObject gameOverUI;
    public GameObject heartsUI;
    public GameObject objectivesUI;

    #endregion

    private void Start()
    {
        InitializeCharacters();
        if (gameOverUI != null) gameOverUI.SetActive(false);
    }

    private void InitializeCharacters()
    {
        // Replaced on Start, which drops any enemies added before then.
        Enemies = new List<GameObject>();

        GetEnemiesInRoom();
        player = GameObject.FindGameObjectWithTag("Player");
    }

    private void GetEnemiesInRoom()
    {
        // Enemies are identified by the "PlayerKiller" tag.
        foreach (GameObject enm in GameObject.FindGameObjectsWithTag("PlayerKiller"))
        {
            AddEnemy(enm);
        }

        Debug.Log("Enemy count: " + Enemies.Count);
    }

    /// <summary>
    /// Linear IndexOf check keeps each object in the list at most once.
    /// </summary>
    public void AddEnemy(GameObject g)
    {
        if(Enemies.IndexOf(g) == -1)
        {
            Enemies.Add(g);
        }
    }

    #region Completing Room Objectives
    [Header("Valves")]
    public int valveCount;
    public Text valveTextUI;
    [Header("Pipes")]
    public int pipeCount;
    public Text pipeTextUI;
    [Header("Switches")]
    public int switchCount;
    public Text switchTextUI;

    public int totalItemCount;

    /// <summary>
    /// Each group adds to totalItemCount only at the exact moment its count reaches its target,
    /// e.g. the fourth valve gives 4, so totalItemCount goes up by one and a fifth valve adds
    /// nothing.
    /// </summary>
    public void UpdateObjectiveStats(ObjectiveItemType typeToUpdate)
    {
        switch (typeToUpdate)
        {
            case ObjectiveItemType.Valve:
                valveCount++;
                if (valveTextUI != null)
                {
                    valveTextUI.text = string.Format("{0}/4", valveCount.ToString());
                }
     
                // When player has retrieved all valves, add a point to count
                if (valveCount == 4) totalItemCount++;

                break;

            case ObjectiveItemType.Pipe:
                pipeCount++;
                if (pipeTextUI != null)
                {
                    pipeTextUI.text = string.Format("{0}/4", pipeCount.ToString());
                }
                // When player has retrieved all pipes, add a point to count
                if (pipeCount == 4) totalItemCount++;
                break;

            case ObjectiveItemType.Switch:
                switchCount++;
                if (switchTextUI != null)
                {
                    switchTextUI.text = string.Format("{0}/3", switchCount.ToString());
                }
                // When player has retrieved all switches, add a point to count
                if (switchCount == 3) totalItemCount++;
                break;
        }

        // Three points means the valve, pipe and switch targets have all been reached.
        if (totalItemCount == 3)
        {
            
            CurrentGameState = GameState.CompletedGame;
        }

    }


    #endregion

    #region Checking Game State


    /// <summary>
    /// Static, so it is shared by every GameManager and keeps its value across scene loads.
    /// </summary>
    public static int roomProgressionCount;


    /// <summary>
    /// The other states return without effect.
    /// </summary>
    private void OnGameStateChanged(GameState state)
    {
        switch (state)
        {
            case GameState.CompletedRoom:
                UpdateGameProgress();
                break;
            case GameState.FailedRoom:
                OnFailedGame();
                break;
            case GameState.CompletedGame:
                OnGameCompleted();
                break;
            default:
                return;
        }

    }

    /// <summary>
    /// The third CompletedRoom sets CompletedGame, which re-enters the setter and runs
    /// OnGameCompleted.
    /// </summary>
    void UpdateGameProgress()
    {
        roomProgressionCount++;
        if(roomProgressionCount == 3) // Where 3 is the number of rooms in the game
        {
            CurrentGameState = GameState.CompletedGame;
        }
    }

    /// <summary>
    /// Disables input-driven movement and zeroes velocity so the player does not keep sliding after
    /// failing.
    /// </summary>
    void OnFailedGame()
    {
        if (player != null)
        {
            player.GetComponent<PlayerMovement>().enabled = false;
            player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        }

        if (gameOverUI != null) gameOverUI.SetActive(true);
        if (heartsUI != null) heartsUI.SetActive(false);
        if (objectivesUI != null) objectivesUI.SetActive(false);
    }

    void OnGameCompleted()
    {
        // End the game completely
       Instance.LoadEndingScreen();
    }

    #endregion

    #region Load Ending
    public void LoadEndingScreen()
    {
        StartCoroutine(StartLoadingEndingScreen());
    }

    IEnumerator StartLoadingEndingScreen()
    {
        // Loads build index 2 in single mode, which replaces the current scene and this object
        // with it.
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(2);
        while (!async.isDone)
        {
            yield return null;
        }
    }
    #endregion
}
