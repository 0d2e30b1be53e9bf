/// <summary>
/// 一张扑克牌：牌值 = 点数 * 10 + 花色。点数 2~14(14 为 A，0 为未翻开)，花色 0~3
/// </summary>
public class Poker
{
    private string m_Tag;   //花色
    private int m_Num;      //点数
    public int idx;         //在原牌列表中的位置(从1开始)

    public Poker(string tag, int num)
    {
        m_Tag = tag;
        m_Num = num;
    }

    public int getNum()
    {
        return m_Num;
    }

    public string getTag()
    {
        return m_Tag;
    }
}
