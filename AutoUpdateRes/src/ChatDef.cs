/// <summary>
/// 语音聊天的常量
/// </summary>
public static class ChatDef
{
    public const int AUDIO_SAMPLE_FREQ = 8000;     //采样率，单声道
}
