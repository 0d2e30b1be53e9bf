/// <summary>
/// 房主待处理事项的类型(CFG_CreaterTask.m_iTaskType)
/// </summary>
public enum CreaterTaskType
{
    CT_APPLYMAXBUY = 3,     //申请增加最大带入
}
