using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class Titlescreen : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LoadGame()
    {
        StartCoroutine(StartLoadingGame());
    }

    /// <summary>
    /// Loads the scene at build index 1; the loop only waits, and the scene switches when loading
    /// finishes.
    /// </summary>
    IEnumerator StartLoadingGame()
    {
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(1);
        while(!async.isDone)
        {
            yield return null;
        }
    }
}
