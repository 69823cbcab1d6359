/*
 * Drives per-room music for four colours. Each colour has an audio object, an On marker and an Off
 * marker. Touching an On marker starts that room's audio and swaps its On marker for the Off
 * marker. Touching the Off marker stops the audio and brings the On marker back. Only the blue
 * room also toggles the light blinker.
 */
using UnityEngine;

public class MusicTriggerer : MonoBehaviour
{
    public GameObject BlueAudioOn;
    public GameObject BlueAudioOff;
    public GameObject RedAudioOn;
    public GameObject RedAudioOff;
    public GameObject GreenAudioOn;
    public GameObject GreenAudioOff;
    public GameObject BlackAudioOn;
    public GameObject BlackAudioOff;

    public GameObject blueAudio;
    public GameObject redAudio;
    public GameObject greenAudio;
    public GameObject blackAudio;
    public GameObject lightBlinker;




    /// <summary>
    /// Starts with all room audio silent, all Off markers hidden and all On markers shown, so each
    /// room begins ready to start its music.
    /// </summary>
    void Start()
    {
        blueAudio.gameObject.SetActive(false);
        redAudio.gameObject.SetActive(false);
        greenAudio.gameObject.SetActive(false);
        blackAudio.gameObject.SetActive(false);

        BlueAudioOff.gameObject.SetActive(false);
        RedAudioOff.gameObject.SetActive(false);
        GreenAudioOff.gameObject.SetActive(false);
        BlackAudioOff.gameObject.SetActive(false);

        BlueAudioOn.gameObject.SetActive(true);
        RedAudioOn.gameObject.SetActive(true);
        GreenAudioOn.gameObject.SetActive(true);
        BlackAudioOn.gameObject.SetActive(true);

    }

    /// <summary>
    /// Tags belong to the collider that was entered; this object needs a collider, and a
    /// Rigidbody2D on one side, to get these calls.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Hiding the On marker stops its audio from being re-triggered while the room is active.
        if (col.gameObject.tag == "BlueRoomOn")
        {
            blueAudio.gameObject.SetActive(true);
            BlueAudioOff.gameObject.SetActive(true);
            BlueAudioOn.gameObject.SetActive(false);
            lightBlinker.gameObject.SetActive(true);
        }
        // The Off marker is left active here, so touching it again just stops the audio again.
        if (col.gameObject.tag == "BlueRoomOff")
        {
            blueAudio.gameObject.SetActive(false);
            BlueAudioOn.gameObject.SetActive(true);
            lightBlinker.gameObject.SetActive(false);
        }
        // Red, green and black follow the same pattern as blue, without the light blinker.
        if (col.gameObject.tag == "RedRoomOn")
        {
            redAudio.gameObject.SetActive(true);
            RedAudioOff.gameObject.SetActive(true);
            RedAudioOn.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "RedRoomOff")
        {
            redAudio.gameObject.SetActive(false);
            RedAudioOn.gameObject.SetActive(true);
        }
        if (col.gameObject.tag == "GreenRoomOn")
        {
            greenAudio.gameObject.SetActive(true);
            GreenAudioOff.gameObject.SetActive(true);
            GreenAudioOn.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "GreenRoomOff")
        {
            greenAudio.gameObject.SetActive(false);
            GreenAudioOn.gameObject.SetActive(true);
        }
        if (col.gameObject.tag == "BlackRoomOn")
        {
            blackAudio.gameObject.SetActive(true);
            BlackAudioOff.gameObject.SetActive(true);
            BlackAudioOn.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "BlackRoomOff")
        {
            blackAudio.gameObject.SetActive(false);
            BlackAudioOn.gameObject.SetActive(true);
        }
    }
}
