/*
 * Button handler that hides the title panel and shows the tutorial panel.
 */
using UnityEngine;

public class TutorialScreen : MonoBehaviour
{
    public GameObject Title;
    public GameObject Tutorial;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Both panel references must be assigned.
    /// </summary>
    public void StartTutorial()
    {
        Title.gameObject.SetActive(false);
        Tutorial.gameObject.SetActive(true);
    }
}
