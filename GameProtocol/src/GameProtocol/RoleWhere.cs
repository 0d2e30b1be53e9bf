using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Where a role of a room is (RoleInfoInRoom.role_where). No member is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoleWhere")]
    public enum RoleWhere
    {

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_IN_ROOM", Value = 1)]
        ROLE_IN_ROOM = 1,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_WHERE_GAME", Value = 2)]
        ROLE_WHERE_GAME = 2,
    }
}
