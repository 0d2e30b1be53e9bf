using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Where a role in a room is (RoleInfoInRoom.role_where). ROLE_IN_ROOM is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoleWhere")]
    public enum RoleWhere
    {

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_IN_ROOM", Value = 0)]
        ROLE_IN_ROOM = 0,
    }
}
