/*
 * Lists three registration kinds, named by start condition, as a protobuf-net enum numbered 1 to
 * 3.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// No member uses 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "FarenStartType")]
    public enum FarenStartType
    {

        [global::ProtoBuf.ProtoEnum(Name = "NORMAL_START_REGISTER", Value = 1)]
        NORMAL_START_REGISTER = 1,

        [global::ProtoBuf.ProtoEnum(Name = "BREAK_LINE_REGISTER", Value = 2)]
        BREAK_LINE_REGISTER = 2,

        [global::ProtoBuf.ProtoEnum(Name = "COLLAPSE_REGISTER", Value = 3)]
        COLLAPSE_REGISTER = 3,
    }
}
