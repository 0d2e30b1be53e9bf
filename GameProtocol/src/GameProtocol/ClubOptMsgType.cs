/*
 * Lists four club cache message kinds as a protobuf-net enum numbered 1 to 4. The ProtoEnum Name
 * strings repeat the member names exactly as spelled.
 */
using ProtoBuf;

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "ClubOptMsgType")]
    public enum ClubOptMsgType
    {

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_APPLAY_CACHE_TYPE", Value = 1)]
        CLUB_APPLAY_CACHE_TYPE = 1,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_APPLAY_OPT_CACHE_TYPE", Value = 2)]
        CLUB_APPLAY_OPT_CACHE_TYPE = 2,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_ROLE_EXIT_CACHE_TYPE", Value = 3)]
        CLUB_ROLE_EXIT_CACHE_TYPE = 3,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_ROLE_KICT_CACHE_TYPE", Value = 4)]
        CLUB_ROLE_KICT_CACHE_TYPE = 4,
    }
}
