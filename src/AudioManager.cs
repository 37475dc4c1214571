/*
 * Keeps the last awakened instance in a static so other scripts can play the click.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;
    public AudioSource clickSound;

    void Awake()
    {
        Instance = this;
    }

    public void PlayClick()
    {
        clickSound.Play();
    }
}
