/*
 * Owns every AudioSource used for sound: a pool of pub sources for effects, AudioNGUI, two single
 * UI channels and a looping Music source. Awake registers the instance as sCurrent. The static
 * helpers and GameAudio reach it through GetCurrent, so a PubAudioPlayer must have woken before
 * they are called. PlaySound checks the GameAudio switch for the chosen channel, picks a source,
 * loads the clip from AudioResourceMgr under the Audio/ path and plays it. PlayMusic does the same
 * for the Music source.
 */
using UnityEngine;

public class PubAudioPlayer : MonoBehaviour
{
    /// <summary>
    /// Set to the last PubAudioPlayer that ran Awake; a later instance replaces an earlier one.
    /// </summary>
    private static PubAudioPlayer sCurrent;
    public AudioSource[] arAudioSrcPub;
    public AudioSource AudioNGUI;//NGUI Sound
    public AudioSource AudioUI1;//UI Sound
    public AudioSource AudioUI2;//UI Sound
    public AudioSource Music;
    /// <summary>
    /// Selects the channel for PlaySound and StopSound: pub uses the arAudioSrcPub pool, ui1 uses
    /// AudioUI1 and ui2 uses AudioUI2.
    /// </summary>
    public enum ePubAudioType
    {
        pub = 0,
        ui1,
        ui2,
    }

    public static PubAudioPlayer GetCurrent() { return sCurrent; }

    #region 外部调用音效API
    //for common fuc
    public static void SoundPlay(string sMusicName, PubAudioPlayer.ePubAudioType mAudioType = PubAudioPlayer.ePubAudioType.pub)
    {
        
        // Passes full volume and pitch 1.0.
        PubAudioPlayer.GetCurrent().PlaySound(sMusicName, 1.0f, 1.0f, mAudioType);
    }
    //Play role talk
    public static void PlayRoleTalk(AudioClip ac, bool isMainRole = false, bool bmute = false)
    {
        AudioSource mAudio = null;

        // The main role's talk goes to the first pooled source at 0.3 volume and other roles go to
        // AudioUI1 at full volume. No GameAudio switch is checked here. bmute keeps the clip
        // playing but silent.
        if (isMainRole)
        {
            mAudio = PubAudioPlayer.GetCurrent().arAudioSrcPub[0];
        }
        else
        {
            mAudio = PubAudioPlayer.GetCurrent().AudioUI1;
        }
        if (mAudio)
        {
            mAudio.Stop();
            mAudio.clip = ac;
            if (mAudio != null)
            {
                if (isMainRole)
                {
                    mAudio.volume = 0.3f;
                }
                else
                {
                    mAudio.volume = 1.0f;
                }
            }
            if (bmute)
                mAudio.volume = 0.0f;
            mAudio.Play();
        }
    }
    public static void StopSound(string strname, PubAudioPlayer.ePubAudioType etype = PubAudioPlayer.ePubAudioType.pub)
    {
        PubAudioPlayer.GetCurrent().FindClipWithNameAndStop(strname, etype);
    }

    //震动
    public static void ShakePhone()
    {
        // Vibrates only while the shake switch stored by GameAudio is on.
        if (Singleton<GameAudio>.Instance.bShakeOn)
        {
            Handheld.Vibrate();
        }
    }



    #endregion

    /// <summary>
    /// Size of the effect pool that Awake builds when none is assigned.
    /// </summary>
    int iAudioSrcPubMax = 20;
    void Awake()
    {
        sCurrent = this;

        // Any source left unassigned is created on this GameObject, so the pool and every channel
        // exist after Awake. Only a Music source created here is set to loop at this point;
        // PlayMusic sets loop again on every play.
        if (arAudioSrcPub == null || arAudioSrcPub.Length == 0)
        {
            arAudioSrcPub = new AudioSource[iAudioSrcPubMax];
            for (int i = 0; i < iAudioSrcPubMax; i++)
            {
                arAudioSrcPub[i] = this.gameObject.AddComponent<AudioSource>();
            }
        }
        if (AudioNGUI == null)
        {
            AudioNGUI = this.gameObject.AddComponent<AudioSource>();
        }
        if (AudioUI1 == null)
        {
            AudioUI1 = this.gameObject.AddComponent<AudioSource>();
        }
        if (AudioUI2 == null)
        {
            AudioUI2 = this.gameObject.AddComponent<AudioSource>();
        }
        if (Music == null)
        {
            Music = this.gameObject.AddComponent<AudioSource>();
            Music.loop = true;
        }
    }

    #region 内部辅助API
    //区分不同audiosource
    public void PlaySound(string sFile, float fVolume, float pitch, PubAudioPlayer.ePubAudioType etype)
    {
        // Each channel has its own switch, and a disabled channel drops the request before any
        // clip is loaded.
        if (etype == PubAudioPlayer.ePubAudioType.pub && !Singleton<GameAudio>.Instance.bSoundEffOn)
            return;

        if (etype == PubAudioPlayer.ePubAudioType.ui1 && !Singleton<GameAudio>.Instance.bGameVoiceOn)
            return;

        if (etype == PubAudioPlayer.ePubAudioType.ui2 && !Singleton<GameAudio>.Instance.bMsgTipsOn)
            return;

        AudioSource mAudio = _GetAudioSrc4Play(sFile, etype);
        if (mAudio == null)
            return;

        // Clips load from the Audio/ folder. A missing clip returns before Stop, so the chosen
        // source keeps whatever it was playing.
        var prefab = AudioResourceMgr.Instance().GetPrefab("Audio/" + sFile);
        if (prefab == null)
            return;
        mAudio.Stop();
        mAudio.clip = prefab as AudioClip;
        mAudio.volume = fVolume;
        mAudio.Play();

    }
    public void FindClipWithNameAndStop(string strname, PubAudioPlayer.ePubAudioType etype)
    {
        // For pub, stops only the first source found playing a clip with that name, so other
        // copies of the same sound keep playing.
        if (etype == PubAudioPlayer.ePubAudioType.pub)
        {
            for (int i = 0; i < arAudioSrcPub.Length; ++i)
            {
                if (arAudioSrcPub[i].isPlaying && arAudioSrcPub[i].clip.name == strname)
                {
                    arAudioSrcPub[i].Stop();
                    return;
                }
            }
        }
        else if (etype == PubAudioPlayer.ePubAudioType.ui1)
        {
            if (AudioUI1.isPlaying && AudioUI1.clip != null && AudioUI1.clip.name == strname)
            {
                AudioUI1.Stop();
                return;
            }
        }
        else if (etype == PubAudioPlayer.ePubAudioType.ui2)
        {
            if (AudioUI2.isPlaying && AudioUI2.clip != null && AudioUI2.clip.name == strname)
            {
                AudioUI2.Stop();
                return;
            }
        }
    }
    /// <summary>
    /// For pub, sources are chosen in this order: the first idle source; otherwise the first source
    /// already playing a clip named sFile, so the repeated sound restarts instead of stacking;
    /// otherwise source 0, cutting off its sound. Example: with all 20 sources busy and none
    /// playing sFile, source 0 is reused.
    /// </summary>
    private AudioSource _GetAudioSrc4Play(string sFile, PubAudioPlayer.ePubAudioType etype)
    {
        AudioSource mAudio = null;
        if (etype == PubAudioPlayer.ePubAudioType.pub)
        {
            for (int i = 0; i < arAudioSrcPub.Length; ++i)
            {
                if (!arAudioSrcPub[i].isPlaying)
                {
                    mAudio = arAudioSrcPub[i];
                    break;
                }
            }
            if (mAudio == null)
            {
                for (int i = 0; i < arAudioSrcPub.Length; ++i)
                {
                    if (arAudioSrcPub[i].isPlaying && sFile == (arAudioSrcPub[i].clip.name as string))
                    {
                        mAudio = arAudioSrcPub[i];
                        break;
                    }
                }
            }
            if (mAudio == null)
            {
                mAudio = arAudioSrcPub[0];
            }
        }
        else if (etype == PubAudioPlayer.ePubAudioType.ui1)
        {
            mAudio = AudioUI1;
        }
        else if (etype == PubAudioPlayer.ePubAudioType.ui2)
        {
            mAudio = AudioUI2;
        }
        return mAudio;
    }

    /// <summary>
    /// login selects the SetupRes/Audio/ folder instead of Audio/. When music is switched off in
    /// GameAudio or the clip is missing, the method returns without touching the current track.
    /// </summary>
    public void PlayMusic(string sFile, bool login = false)//针对背景音乐的API
    {
        if (Music == null)
            return;

        if (!Singleton<GameAudio>.Instance.bMusicOn)
            return;

        AudioClip prefab = null;
        if (login){
            prefab = AudioResourceMgr.Instance().GetPrefab("SetupRes/Audio/" + sFile);
        }
        else{
            prefab = AudioResourceMgr.Instance().GetPrefab("Audio/" + sFile);
        }
        if (prefab == null)
            return;

        Music.clip = prefab as AudioClip;
        Music.Play();
        Music.loop = true;
    }

    /// <summary>
    /// This method and SetMusicVolume act only once a clip has been assigned to the Music source.
    /// </summary>
    public void SetMusicTime(float fSec)
    {
        if (Music && Music.clip != null)
        {
            Music.time = fSec;
        }
    }

    public void SetMusicVolume(float fVol)
    {
        if (Music && Music.clip != null)
        {
            Music.volume = fVol;
        }
    }

    public bool IsPlayingMusic()
    {
        if (Music && Music.isPlaying)
            return true;
        return false;
    }

    //停止所有播放
    public void StopAllSound()
    {
        // Stops every source including Music, without changing any GameAudio switch.
        for (int i = 0; i < arAudioSrcPub.Length; ++i)
        {
            if (arAudioSrcPub[i].isPlaying) arAudioSrcPub[i].Stop();
        }
        if (AudioNGUI.isPlaying) AudioNGUI.Stop();
        if (AudioUI1.isPlaying) AudioUI1.Stop();
        if (AudioUI2.isPlaying) AudioUI2.Stop();
        if (Music.isPlaying) Music.Stop();
    }

    /// <summary>
    /// Static shortcut that runs StopAllSound on the registered instance.
    /// </summary>
    public static void AllSoundClear() {
        PubAudioPlayer.GetCurrent().StopAllSound();
    }

    #endregion
}
