using UnityEngine;

/// <summary>
/// Each call plays its clip once through the AudioSource beside it.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioClip fireSound;
    public AudioClip katunSound;
    public AudioClip kunaiSound;
    public AudioClip waterSound;
    public AudioClip sealSound;
    public AudioClip missSound;
    public AudioClip[] hitSounds;
    private AudioSource audioSource;

    void Awake()
    {
        Instance = this;
        audioSource = GetComponent<AudioSource>();
    }
    public void MakeFireSound()
    {
        audioSource.PlayOneShot(fireSound);
    }
    public void MakeKatunSound()
    {
        audioSource.PlayOneShot(katunSound);
    }
    public void MakeKunaiSound()
    {
        audioSource.PlayOneShot(kunaiSound);
    }
    public void MakeWaterSound()
    {
        audioSource.PlayOneShot(waterSound);
    }
    public void MakeSealSound()
    {
        audioSource.PlayOneShot(sealSound);
    }
    public void MakeMissSound()
    {
        audioSource.PlayOneShot(missSound);
    }
    public void MakeRandomHitSound()
    {
        audioSource.PlayOneShot(hitSounds[Random.Range(0, hitSounds.Length)]);
    }
}
