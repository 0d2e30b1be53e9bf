using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of the role on a seat (PosInfo.roleStatus). LOOKER is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoleStatus")]
    public enum RoleStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = "LOOKER", Value = 0)]
        LOOKER = 0,
    }
}
