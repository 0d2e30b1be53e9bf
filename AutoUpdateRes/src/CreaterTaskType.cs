/// <summary>
/// 房主待处理事项的类型(CreaterTask.m_iTaskType)
/// </summary>
public enum CreaterTaskType
{
    CT_APPLYMAXBUY = 1,     //玩家申请增加带入
}
