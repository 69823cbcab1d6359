/*
 * Button handlers that restart the current scene or go back to the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverManager : MonoBehaviour
{
    public void RestartLevel()
    {
        // Reloads by build index, which resets the scene while static fields and DontDestroyOnLoad
        // objects keep their values.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void goToTitleScreen()
    {
        SceneManager.LoadScene("TitleScreen");
    }
}
