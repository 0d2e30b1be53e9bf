/*
 * Protobuf-net contract for a finished room game's record that declares no fields of its own, so
 * any fields it receives are kept only as extension data.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Record of a finished room game (GetGameRecord_Res.record).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RoomRecord")]
  public class RoomRecord  : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
