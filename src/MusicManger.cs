/*
 * Plays one looping background track and any number of one-shot effects on AudioSources attached
 * to its own GameObject, caching loaded clips by path. Awake registers the instance with the
 * service locator and restores the two on/off flags from a small JSON file in persistent data. The
 * setters write that file back each time a flag changes. Effects reuse a pool of sources that
 * grows only when every pooled source is busy.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class MusicManger : MonoBehaviour
{
    // Bgm
    private AudioSource mainBackGroundAudio;

    public bool IsPlayAudioBgm = true;
    public bool IsPlayAudioEff = true;
    // Sound effects, lasting several seconds, playing at the same time;
    private List<AudioSource> audioList = new List<AudioSource>();
    private Dictionary<string, AudioClip> audioClipBuffer = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Created on first use: it reuses an AudioSource already on the GameObject, otherwise it adds
    /// one.
    /// </summary>
    private AudioSource MainBackGroundAudio
    {
        get
        {
            if (this.mainBackGroundAudio == null)
            {
                if (this.gameObject.GetComponent<AudioSource>())
                {
                    this.mainBackGroundAudio = this.gameObject.GetComponent<AudioSource>();
                }
                else
                {
                    this.mainBackGroundAudio = this.gameObject.AddComponent<AudioSource>();
                }
            }
            return this.mainBackGroundAudio;
        }
    }

    private void Awake()
    {
        ServiceLocator.AudioService.AudioManager = this;
        InitLoad();
    }

    #region Player
    // This code, start background music
    public void PlayBgmAudio(string path)
    {
        AudioClip clip = LoadClip(path);
        // A null clip ends the call, so the current track keeps playing untouched.
        if (clip == null) return;
        this.MainBackGroundAudio.clip = clip;
        this.MainBackGroundAudio.loop = true;
        this.MainBackGroundAudio.volume = 1.0f;

        // With music disabled, the clip and settings are still stored on the source, but nothing
        // starts.
        if (IsPlayAudioBgm)
        {
            this.MainBackGroundAudio.Play();
        }
    }

    //Start sound effects
    public void PlayAudioEffect(string path)
    {
        // Disabled effects are dropped before any clip is loaded.
        if (!IsPlayAudioEff) return;
        AudioClip clip = LoadClip(path);
        if (clip == null) return;
        AudioSource audio = GetNotPlayAudio();
        audio.clip = clip;
        audio.loop = false;
        audio.Play();
    }
    // Other names the statistics screens play effects under.
    public void PlayEffectAudio(string path) { PlayAudioEffect(path); }
    #endregion

    #region Settings
    public void CloseBgmAudio()
    {
        this.MainBackGroundAudio.Stop();
    }
    //Close the music effect
    public void CloseAudioEffect(string path)
    {
        for (int i = 0; i < audioList.Count; i++)
        {
            // Compares the clip's asset name, not its load path, and stops only the first matching
            // source.
            if (audioList[i].clip.name == path)
            {
                audioList[i].Stop();
                return;
            }

        }
    }

    public void SetPlayBgmAudio(bool isPlay)
    {
        IsPlayAudioBgm = isPlay;
        if (!isPlay)
        {
            CloseBgmAudio();
        }
        else
        {
            // Re-enabling always starts the main background track from the registry, not whatever
            // played before.
            string BackgroundAudio = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.MAINBACKGROUDMUSIC];
            PlayBgmAudio(BackgroundAudio);
        }
        // Produces text such as {"music":{"bgm":1,"effect":0}}, the shape InitLoad reads back.
        string jsonStr = "{\"music\":{\"bgm\":" + (IsPlayAudioBgm ? 1 : 0) + ",\"effect\":" + (IsPlayAudioEff ? 1 : 0) + "}}";

        FileSystemHelper.WriteSlashFile(Application.persistentDataPath, "musicdata.txt", jsonStr);
    }

    public void SetPlayEffectAudio(bool isPlay)
    {
        IsPlayAudioEff = isPlay;
        string jsonStr = "{\"music\":{\"bgm\":" + (IsPlayAudioBgm ? 1 : 0) + ",\"effect\":" + (IsPlayAudioEff ? 1 : 0) + "}}";
        FileSystemHelper.WriteSlashFile(Application.persistentDataPath, "musicdata.txt", jsonStr);

    }
    #endregion

    #region Tool methods
    private AudioSource GetNotPlayAudio()
    {
        // Returns the first idle source; the pool only grows, and sources are never removed.
        for (int i = 0; i < audioList.Count; i++)
        {
            if (!audioList[i].isPlaying)
            {
                return audioList[i];
            }
        }
        AudioSource newAudio = this.gameObject.AddComponent<AudioSource>();
        newAudio.volume = 1f;
        newAudio.loop = false;
        audioList.Add(newAudio);
        return newAudio;
    }

    public AudioClip LoadClip(string path)
    {
        AudioClip audioClip = null;
        // A cached null also counts as a hit, so a path that failed to load is not retried, and
        // Add below never meets a duplicate key.
        if (audioClipBuffer.TryGetValue(path, out audioClip))
        {
            return audioClip;
        }
        audioClip = ServiceLocator.AudioService.ResourcesManager.LoadClip(path);
        audioClipBuffer.Add(path, audioClip);
        return audioClip;
    }
    #endregion


    #region loading
    //Player initialization mode
    public void InitLoad()
    {
        string path = Application.persistentDataPath;
        string Instanceex = FileSystemHelper.ReadSlashFile(path, "musicdata.txt");
        // A missing or empty file leaves the public defaults in place, which are both true.
        if (Instanceex == null || Instanceex == string.Empty)
        {

            return;
        }
        JsonData d = JsonMapper.ToObject(Instanceex);

        // InitLoad only sets the flags; starting music is left to PlayBgmAudio.
        int isPlayBgmInt = (int)d["music"]["bgm"];
        int isPlayEffectInt = (int)d["music"]["effect"];
        // Any nonzero stored value counts as enabled, for example 2 gives true.
        IsPlayAudioBgm = (isPlayBgmInt == 0 ? false : true);
        IsPlayAudioEff = (isPlayEffectInt == 0 ? false : true);

    }
    #endregion

}
