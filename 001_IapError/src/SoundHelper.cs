/*
 * Plays short sound effects and one looping background track, keeping one AudioSource per effect
 * clip name and the music source under the key "BGM" in PlayAudioList. Effects load through
 * AssetbundleLoader, then pass the global sound switch and a per-name rate limit before an
 * existing source restarts or a new one is added to a holder object kept across scenes. Music
 * clips come from AssetbundleLoader or Resources and are cached by name. Switching to a different
 * track cross-fades from the old source to a new one in a coroutine. Stop and pause calls treat
 * effect sources and the music source separately, and GetSound caches Resources clips by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; //List

public class SoundHelper : Immortal<SoundHelper>
{
    public bool isBackground;
    public bool isEffectSound;
    GameObject SoundObj = null;
    /// <summary>
    /// An effect's entry is reused on later plays of the same clip, so each clip name gets at most
    /// one AudioSource.
    /// </summary>
    Dictionary<string, SoundInfo> PlayAudioList = new Dictionary<string, SoundInfo>();
        
    Dictionary<string, AudioClip> AudioResourceLinkList = new Dictionary<string, AudioClip>();
    Dictionary<string, AudioClip> BgmResourceLinkList = new Dictionary<string, AudioClip>();
    
    Dictionary<string, SoundLimitInfo> PlaySoundLimitDic = new Dictionary<string, SoundLimitInfo>();   // 동시 플레이되는 사운드 갯수제한

    /// <summary>
    /// Start time of a sound name's current one-second window and how many plays have been let
    /// through in it.
    /// </summary>
    public class SoundLimitInfo
    {
        public float PlayTime = 0.0f;
        public int PlayCount = 1;
        
        public SoundLimitInfo(float _time)
        {
            PlayTime = _time;
        }
    }

    public class SoundInfo
    {
        public string SoundName = null;
        public AudioSource audio = null;
        /// <summary>
        /// Playback position saved on pause; for effects, zero means there is nothing to resume.
        /// </summary>
        public float PauseTime = 0.0f;
    }

    public void PlaySound(string name, string path = "UI", float Volume = 1.0f)
    {
        
        // Only the last path segment is passed to the loader, while the full name keys the rate
        // limit, e.g. "UI/click" loads "click" but is limited as "UI/click".
        string[] pTemp = name.Split('/');
        if(pTemp.Length > 0)
        {
            Immortal<AssetbundleLoader>.instance.LoadSoundAsset(pTemp[pTemp.Length-1], delegate(object audio) {

            AudioClip pAudioClip = audio as AudioClip;
                PlaySound(pAudioClip, Volume, name);
            }
            , true);
        }
        
    }

    void PlaySound(AudioClip NewAuidoClip, float Volume, string name)
    {
        if (!GameDefine._GameOptionData.UseSound)
        {
            return;
        }

        if (NewAuidoClip == null)
        {
            return;
        }


        // At most two plays per name pass within a window: the first creates the entry with count
        // 1, a second within one second raises it to 2, a third is dropped, and once a second has
        // passed the window restarts at count 1.
        if (PlaySoundLimitDic.ContainsKey(name))
        {
            if (Time.time - PlaySoundLimitDic[name].PlayTime < 1.0f)
            {
                if (PlaySoundLimitDic[name].PlayCount >= 2)
                {
                    return;
                }
                else
                {
                    PlaySoundLimitDic[name].PlayCount++;
                }
            }
            else
            {
                PlaySoundLimitDic[name].PlayTime = Time.time;
                PlaySoundLimitDic[name].PlayCount = 1;
            }


        }
        else
        {
            PlaySoundLimitDic.Add(name, new SoundLimitInfo(Time.time));
        }

        // A clip already seen restarts on its existing source, so the Volume of repeat plays is
        // not applied.
        if (PlayAudioList.ContainsKey(NewAuidoClip.name))
        {
            PlayAudioList[NewAuidoClip.name].audio.Stop();
            PlayAudioList[NewAuidoClip.name].audio.Play();
        }
        else
        {
            // The holder is created lazily and kept across scene loads so effect sources outlive
            // scene changes.
            if (SoundObj == null)
            {
                SoundObj = new GameObject();
                DontDestroyOnLoad(SoundObj);
            }

            AudioSource audio = SoundObj.AddComponent<AudioSource>();
            audio.clip = NewAuidoClip;
            audio.priority = 255;
            // Volume is scaled by NGUI's global sound volume only when the source is created.
            audio.volume = Volume * NGUITools.soundVolume; ;
            audio.pitch = 1.0f;
            audio.Play();

            SoundInfo pSoundInfo = new SoundInfo();
            
            pSoundInfo.audio = audio;
            pSoundInfo.SoundName = NewAuidoClip.name;
            PlayAudioList.Add(NewAuidoClip.name, pSoundInfo);
        }
    }

    public void PlayBGM(string bgm, float volume = 0.6f)
    {
        // On a cache miss the clip is cached inside the load callback, so playback starts only
        // once loading completes.
        if (!BgmResourceLinkList.ContainsKey(bgm))
        {
            Immortal<AssetbundleLoader>.instance.LoadSoundAsset(bgm, delegate (object audio) {
                
                AudioClip pAudioCip = audio as AudioClip;
              
                BgmResourceLinkList[bgm] = pAudioCip;
                PlayBGM(BgmResourceLinkList[bgm], true, volume);}, true);
            return;
        }
        PlayBGM(BgmResourceLinkList[bgm], true, volume);
    }

    public void PlayBGMFromPath(string bgm,string path, float volume = 0.6f)
    {
        if (!BgmResourceLinkList.ContainsKey(bgm))
        {
            // The Resources path is path followed directly by bgm with no separator, so path needs
            // its own trailing slash.
            AudioClip pAudioCip = Resources.Load(path + bgm) as AudioClip;
            BgmResourceLinkList[bgm] = pAudioCip;
        }

        PlayBGM(BgmResourceLinkList[bgm], true, volume);
    }

    void PlayBGM(AudioClip NewAuidoClip, bool bLoop, float Volume)
    {

        // The first call creates the music source and then calls itself. On that second pass the
        // source's clip equals the new clip, so it takes the in-place branch below.
        if (PlayAudioList.ContainsKey("BGM"))
        {

            if ( PlayAudioList["BGM"].audio.clip != NewAuidoClip)
            {
                StartCoroutine(ChangeBGMUpdate(NewAuidoClip, Volume));
            }
            else
            {
                // With music turned off, volume and loop are still set but playback does not
                // start.
                if(GameDefine._GameOptionData.UseBgm)
                    PlayAudioList["BGM"].audio.Play();
                PlayAudioList["BGM"].audio.volume = Volume;
                PlayAudioList["BGM"].audio.loop = bLoop;
            }
        }
        else
        {
            if (SoundObj == null)
            {
                SoundObj = new GameObject();
                DontDestroyOnLoad(SoundObj);
            }

            // Unlike effects, the music source is added to this object rather than to SoundObj.
            AudioSource audio = gameObject.AddComponent<AudioSource>();

            AudioSourceSetting(audio, NewAuidoClip, Volume);
            audio.loop = bLoop;

            SoundInfo pSoundInfo = new SoundInfo();
            pSoundInfo.SoundName = "BGM";
            pSoundInfo.audio = audio;

            PlayAudioList.Add("BGM", pSoundInfo);
            
            PlayBGM ( NewAuidoClip, bLoop, Volume );
        }
    }

    /// <summary>
    /// Starts the new clip silently on a second source and raises it by Volume times 0.8 per second
    /// while lowering the old one by the same amount. It then destroys the old source and puts the
    /// new one into the "BGM" entry. per reaches 1 after about 1.25 s, e.g. with Volume 0.6 the new
    /// source ends near 0.6.
    /// </summary>
    IEnumerator ChangeBGMUpdate(AudioClip NewAuidoClip, float Volume)
    {
        AudioSource nSource = gameObject.AddComponent<AudioSource>();

        AudioSourceSetting(nSource, NewAuidoClip, 0.0f);
        // With music off the fade is skipped and the swap happens at once, leaving the new source
        // stopped.
        if (GameDefine._GameOptionData.UseBgm)
        {
            nSource.Play();

            float per = 0.0f;

            float OrgBgmVolume = PlayAudioList["BGM"].audio.volume;

            while (true)
            {
                per += 0.8f * Time.deltaTime;
                nSource.volume = per * Volume;
                PlayAudioList["BGM"].audio.volume = OrgBgmVolume - per * Volume;
                if (per >= 1.0f)
                {
                break;
                }

                yield return null;
            }
        }

        PlayAudioList["BGM"].audio.Stop();


        DestroyImmediate(PlayAudioList["BGM"].audio);
        // Reapplying the settings sets the exact target Volume, since per can overshoot 1 on the
        // last frame, e.g. 1.04, and the volume is still 0 when the fade was skipped.
        AudioSourceSetting(nSource, NewAuidoClip, Volume);
        PlayAudioList["BGM"].audio = nSource;
        PlayAudioList["BGM"].audio.loop = true;
    }

    public void StopBGM()
    {
        if (PlayAudioList.ContainsKey("BGM"))
            PlayAudioList["BGM"].audio.Stop();
    }

    /// <summary>
    /// Stops every effect source but leaves the music entry alone.
    /// </summary>
    public void StopSound()
    {
        foreach (string audioName in PlayAudioList.Keys)
        {
            if (audioName.Equals("BGM"))
            {
                continue;
            }

            PlayAudioList[audioName].audio.Stop();
        }
    }

    public void PauseSound ( bool bPause )
    {
        foreach ( string audioName in PlayAudioList.Keys )
        {
            if ( audioName.Equals ( "BGM" ) )
            {
                continue;
            }

            if( bPause )
            {
                if( PlayAudioList [ audioName ].audio.isPlaying )
                {
                    PlayAudioList [ audioName ].audio.Pause ();

                    PlayAudioList [ audioName ].PauseTime = PlayAudioList [ audioName ].audio.time;
                }
            }
            else
            {
                // Only effects paused at a nonzero position resume; the saved time is restored
                // after Play so playback continues from where it paused.
                if( PlayAudioList [ audioName ].PauseTime!=0)
                {
                    PlayAudioList [ audioName ].audio.Play ();
                    PlayAudioList [ audioName ].audio.time = PlayAudioList [ audioName ].PauseTime;
                    PlayAudioList [ audioName ].PauseTime = 0.0f;
                }
            }
        }
    }

    public void PauseBGM ( bool bPause )
    {
        if ( bPause )
        {
            if ( PlayAudioList.ContainsKey ( "BGM" ) )
            {
                PlayAudioList [ "BGM" ].audio.Pause ();
                PlayAudioList [ "BGM" ].PauseTime = PlayAudioList [ "BGM" ].audio.time;
            }
        }
        else
        {
            if ( PlayAudioList.ContainsKey ( "BGM" ) )
            {
                // Resuming always starts the music, even if it was not paused, from PauseTime,
                // which is zero when nothing was saved.
                PlayAudioList [ "BGM" ].audio.Play ();
                PlayAudioList [ "BGM" ].audio.time = PlayAudioList [ "BGM" ].PauseTime;
                PlayAudioList [ "BGM" ].PauseTime = 0.0f;
            }
        }
    }

    public AudioClip GetSound(string SoundName, string path)
    {
        // Both overloads share this cache keyed by SoundName alone, so a later call with another
        // path returns the clip first cached under that name. Failed loads are not cached and
        // return null, so each such call loads again.
        if (AudioResourceLinkList.ContainsKey(SoundName) == false)
        {
            AudioClip nAudioClip = Resources.Load("Sound/" + path + "/" + SoundName) as AudioClip;
            if (nAudioClip == null)
            {
                return null;
            }

            AudioResourceLinkList.Add(SoundName, nAudioClip);
        }

        return AudioResourceLinkList[SoundName];
    }

    public AudioClip GetSound(string SoundName)
    {
        if (AudioResourceLinkList.ContainsKey(SoundName) == false)
        {
            AudioClip nAudioClip = Resources.Load("Sound/" + SoundName) as AudioClip;
            if (nAudioClip == null)
            {
                return null;
            }

            AudioResourceLinkList.Add(SoundName, nAudioClip);
        }

        return AudioResourceLinkList[SoundName];
    }

    /// <summary>
    /// Sets linear rolloff out to 40 units and the lowest priority, 255, so these sources give way
    /// first when voices run short.
    /// </summary>
    public static void AudioSourceSetting(AudioSource NewAudioSource, AudioClip AC, float Volume)
    {
        NewAudioSource.rolloffMode = AudioRolloffMode.Linear;
        NewAudioSource.clip = AC;
        NewAudioSource.priority = 255;
        NewAudioSource.volume = Volume;
        NewAudioSource.pitch = 1.0f;
        NewAudioSource.maxDistance = 40.0f;
    }

    public void DestroySelf()
    {
        Destroy(this.gameObject);
    }
}
