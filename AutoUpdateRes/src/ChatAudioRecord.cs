/*
 * Records one voice clip at a time. BeginRecord starts a non-looping clip of iMaxSeconds at
 * ChatDef's rate, and Update keeps mCurAudioLen growing while recording. EndRecord stops the
 * microphone and packs the captured samples into mAudioData, which stays null until then.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 牌桌上的语音录制：BeginRecord 打开麦克风，EndRecord 取出采样并压缩到 mAudioData
/// </summary>
public class ChatAudioRecord : MonoBehaviour
{
    public class AudioData
    {
        public MemoryStream ms;     //压缩后的数据
        public float len;           //时长(秒)
    }

    public AudioData mAudioData = null;
    public float mCurAudioLen = 0f;     //本次已录的时长(秒)

    private AudioClip mClip = null;
    private bool bRecording = false;
    private float fBeginTime = 0f;

    public void BeginRecord(int iMaxSeconds)
    {
        mAudioData = null;
        mCurAudioLen = 0f;
        mClip = Microphone.Start(string.Empty, false, iMaxSeconds, ChatDef.AUDIO_SAMPLE_FREQ);
        fBeginTime = Time.time;
        bRecording = true;
    }

    void Update()
    {
        if (bRecording)
        {
            mCurAudioLen = Time.time - fBeginTime;
        }
    }

    public void EndRecord()
    {
        if (!bRecording)
        {
            return;
        }
        bRecording = false;
        mCurAudioLen = Time.time - fBeginTime;
        int iCount = Microphone.GetPosition(string.Empty);
        Microphone.End(string.Empty);
        if (mClip == null)
        {
            return;
        }
        // When the reported position is zero or past the end of the clip, the whole clip is taken.
        if (iCount <= 0 || iCount > mClip.samples)
        {
            iCount = mClip.samples;
        }
        float[] samples = new float[iCount];
        mClip.GetData(samples, 0);
        mAudioData = new AudioData();
        mAudioData.ms = ChatAudioRecordCompress.CompressAudioRaw(samples, iCount);
        // The length comes from the sample count, not the timer: 12000 samples at 8000 Hz give 1.5
        // seconds.
        mAudioData.len = iCount / (float)ChatDef.AUDIO_SAMPLE_FREQ;
        mClip = null;
    }
}
