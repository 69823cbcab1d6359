/*
 * Switches between the credits panel and the title panel by showing one and hiding the other.
 */
using UnityEngine;

public class CreditsScript : MonoBehaviour
{
    public GameObject Credits;
    public GameObject Title;

    void Start()
    {
        
    }
    
    void Update()
    {
        
    }

    /// <summary>
    /// Called from UI; both references must be assigned.
    /// </summary>
    public void ShowCredits()
    {
        Credits.gameObject.SetActive(true);
        Title.gameObject.SetActive(false);
    }

    public void ReturntoTitle()
    {
        Credits.gameObject.SetActive(false);
        Title.gameObject.SetActive(true);
    }
}
