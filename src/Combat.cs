using UnityEngine;

public class Combat : MonoBehaviour
{
    public int damageAmount;
    private Health healthCom;

    private void Awake()
    {
        healthCom = GetComponent<Health>();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Acts on the player found by GameManager, so the player must have a Health component.
    /// </summary>
    public void DamagePlayer()
    {
        GameManager.Instance.player.GetComponent<Health>().UpdateCurrentHealth(true);
    }
}
