/*
 * Plays sound effects and one music track at a time by creating temporary GameObjects with an
 * AudioSource, each destroyed once its clip ends.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour
{
  // Sounds Declarations
  public AudioClip sound_click;
  public AudioClip sound_fight;
  public AudioClip sound_fanfare;
  public AudioClip sound_cheer;
  
  // Music Declarations
  public AudioClip music_001;  
  public AudioClip music_002;  
  public AudioClip music_003;
  public AudioClip music_004;
  public AudioClip music_005;
  public GameObject music_gameobject;
  public AudioSource music_source;
  /// <summary>
  /// Advanced each time a track starts and kept within 1..5, e.g. 5 becomes 6, then wraps to 1.
  /// </summary>
  public int music_akt;
  
	public virtual void Update ()
	{
	}
  // function for sounds
  public virtual  void PlaySound (int s, float volume)
  {
    // Values of s outside 1..4 leave the clip null, so the object is destroyed at once with delay
    // 0.
    AudioClip audioclip = null;
    switch (s)
    {
      case 0:
        break;
      case 1: audioclip = sound_click; break;
      case 2: audioclip = sound_fight; break;
      case 3: audioclip = sound_fanfare; break;
      case 4: audioclip = sound_cheer; break;
    }
    GameObject gameobject = new GameObject("OSA");
    AudioSource audiosource = (AudioSource) gameobject.AddComponent(typeof(AudioSource));
    audiosource.clip = audioclip;
    audiosource.volume = volume;
    audiosource.Play();
    Destroy(gameobject, audioclip ? audioclip.length : 0);
  }
  public virtual  void PlayMusic (int s, float volume)
  {
    // Volume is set before the early return so a track that is already playing can still be
    // adjusted.
    if(music_source!=null) music_source.volume = volume;
    // In Unity a destroyed GameObject compares equal to null, so a new track starts only after the
    // previous one has ended or been stopped.
    if(music_gameobject!=null) return;
    music_akt++;
    if(music_akt>5) music_akt = 1;
    AudioClip audioclip = null;
    switch (s)
    {
      case 0:
        break;
      case 1: audioclip = music_001; break;
      case 2: audioclip = music_002; break;
      case 3: audioclip = music_003; break;
      case 4: audioclip = music_004; break;
      case 5: audioclip = music_005; break;
    }
    music_gameobject = new GameObject("OSA");
    music_source = (AudioSource) music_gameobject.AddComponent(typeof(AudioSource));
    music_source.clip = audioclip;
    music_source.volume = volume;
    music_source.Play();
    Destroy(music_gameobject, audioclip ? audioclip.length : 0);
  }
  public virtual  void StopMusic ()
  {
    // Until this one-second delay ends, PlayMusic still finds the object and only changes the
    // volume.
    Destroy(music_gameobject,1);
  }
}
