/*
 * Keeps five on/off audio switches saved in PlayerPrefs and applies them to the scene's
 * PubAudioPlayer. Initiate reads each key with a default of 1, so every switch starts on when
 * nothing has been saved. Each setter ignores an unchanged value, writes 1 or 0 back under the
 * same key and then calls ApplyAudioSetting to update the matching sources. The shake switch is
 * only stored here; PubAudioPlayer.ShakePhone reads it when it runs.
 */
using UnityEngine;

/// <summary>
/// Game Audio
/// </summary>
public class GameAudio : Singleton<GameAudio>
{
    public bool bSoundEffOn { get; private set; }
    public bool bMusicOn { get; private set; }
    public bool bGameVoiceOn { get; private set; }
    public bool bMsgTipsOn { get; private set; }
    public bool bShakeOn { get; private set; }

    /// <summary>
    /// Volume given to the background music whenever ApplyAudioSetting restarts it.
    /// </summary>
    public float fLobbyMusicVol = 0.35f;

    public override bool Initiate()
    {
        bSoundEffOn = PlayerPrefs.GetInt("NorleVio_Audio", 1) == 1;
        bMusicOn = PlayerPrefs.GetInt("NorleVio_Music", 1) == 1;
        bGameVoiceOn = PlayerPrefs.GetInt("NorleVio_GameVoice", 1) == 1;
        bMsgTipsOn = PlayerPrefs.GetInt("NorleVio_MsgTips", 1) == 1;
        bShakeOn = PlayerPrefs.GetInt("NorleVio_Shake", 1) == 1;
        Ready = true;
        return true;
    }

    public void OnSceneLoad()
    {
    }

    /// <summary>
    /// Does nothing until a PubAudioPlayer has run Awake and registered itself. Sound effects cover
    /// AudioNGUI and every pooled pub source, game voice maps to AudioUI1 and message tips to
    /// AudioUI2. Each of these is set to full volume or silenced rather than stopped.
    /// </summary>
    private void ApplyAudioSetting()
    {
        if (PubAudioPlayer.GetCurrent())
        {
            //Music
            PubAudioPlayer.GetCurrent().Music.enabled = bMusicOn;
            // Turning music on replays the current game mode's track only when a game mode exists.
            // Turning it off just disables the Music source.
            if (bMusicOn)
            {
                if (Singleton<GameSystem>.Instance.mClient.curGameMode != null)
                {
                    PubAudioPlayer.GetCurrent().PlayMusic(Singleton<GameSystem>.Instance.mClient.curGameMode.GetMusic());
                    PubAudioPlayer.GetCurrent().SetMusicVolume(fLobbyMusicVol);
                }
                
            }
            //SoundEff
            if (bSoundEffOn)
            {
                PubAudioPlayer.GetCurrent().AudioNGUI.volume = 1.0f;
                foreach (AudioSource PubAudioSrc in PubAudioPlayer.GetCurrent().arAudioSrcPub)
                {
                    if (PubAudioSrc)
                    {
                        PubAudioSrc.volume = 1.0f;
                    }
                }
            }
            else
            {
                PubAudioPlayer.GetCurrent().AudioNGUI.volume = 0f;
                foreach (AudioSource PubAudioSrc in PubAudioPlayer.GetCurrent().arAudioSrcPub)
                {
                    if (PubAudioSrc)
                    {
                        PubAudioSrc.volume = 0f;
                    }
                }
            }
            //Game Voice
            if (bGameVoiceOn)
            {
                PubAudioPlayer.GetCurrent().AudioUI1.volume = 1.0f;
            }
            else
            {
                PubAudioPlayer.GetCurrent().AudioUI1.volume = 0f;
            }
            //MsgTips
            if (bMsgTipsOn)
            {
                PubAudioPlayer.GetCurrent().AudioUI2.volume = 1.0f;
            }
            else
            {
                PubAudioPlayer.GetCurrent().AudioUI2.volume = 0f;
            }
        }
    }
    public void SetSoundOn(bool bOn)
    {
        if (this.bSoundEffOn == bOn)
            return;
        this.bSoundEffOn = bOn;
        PlayerPrefs.SetInt("NorleVio_Audio", bOn ? 1 : 0);
        ApplyAudioSetting();
    }

    public void SetMusicOn(bool bOn)
    {
        if (this.bMusicOn == bOn)
            return;
        this.bMusicOn = bOn;
        PlayerPrefs.SetInt("NorleVio_Music", bOn ? 1 : 0);
        ApplyAudioSetting();
    }

    public void SetGameVoiceOn(bool bOn)
    {
        if (this.bGameVoiceOn == bOn)
            return;
        this.bGameVoiceOn = bOn;
        PlayerPrefs.SetInt("NorleVio_GameVoice", bOn ? 1 : 0);
        ApplyAudioSetting();
    }

    public void SetMsgTipsOn(bool bOn)
    {
        if (this.bMsgTipsOn == bOn)
            return;
        this.bMsgTipsOn = bOn;
        PlayerPrefs.SetInt("NorleVio_MsgTips", bOn ? 1 : 0);
        ApplyAudioSetting();
    }

    /// <summary>
    /// Has no ApplyAudioSetting call, because vibration is checked at the moment ShakePhone runs.
    /// </summary>
    public void SetShakeOn(bool bOn)
    {
        if (this.bShakeOn == bOn)
            return;
        this.bShakeOn = bOn;
        PlayerPrefs.SetInt("NorleVio_Shake", bOn ? 1 : 0);
    }
}
