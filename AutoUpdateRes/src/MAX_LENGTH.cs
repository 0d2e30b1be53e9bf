/// <summary>
/// 输入长度上限(字节)
/// </summary>
public enum MAX_LENGTH
{
    MAX_TAG_NAME_BYTE = 12,     //标签名
}
