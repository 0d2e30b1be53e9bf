using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Kind of a chat in a room (ChatInRoom.type).
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="ChatType")]
  public enum ChatType
  {
    [global::ProtoBuf.ProtoEnum(Name="CHAT_LANG", Value=1)]
    CHAT_LANG = 1,

    [global::ProtoBuf.ProtoEnum(Name="CHAT_EXP", Value=2)]
    CHAT_EXP = 2,

    [global::ProtoBuf.ProtoEnum(Name="CHAT_ACTION", Value=3)]
    CHAT_ACTION = 3
  }

  /// <summary>
  /// Kind of a chat line in a club.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="ClubMsgType")]
  public enum ClubMsgType
  {
    [global::ProtoBuf.ProtoEnum(Name="Talk", Value=0)]
    Talk = 0,

    [global::ProtoBuf.ProtoEnum(Name="Voice", Value=1)]
    Voice = 1,

    [global::ProtoBuf.ProtoEnum(Name="Query", Value=3)]
    Query = 3
  }

  /// <summary>
  /// Category a club message is sent under.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="MsgCategory")]
  public enum MsgCategory
  {
    [global::ProtoBuf.ProtoEnum(Name="CLUB", Value=1)]
    CLUB = 1
  }

  /// <summary>
  /// Category a match message is sent under.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="ProtoType")]
  public enum ProtoType
  {
    [global::ProtoBuf.ProtoEnum(Name="Game", Value=2)]
    Game = 2
  }

  /// <summary>
  /// Result codes of a store buy.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="Response_Code")]
  public enum Response_Code
  {
    [global::ProtoBuf.ProtoEnum(Name="NO_ERROR", Value=0)]
    NO_ERROR = 0,

    [global::ProtoBuf.ProtoEnum(Name="ERROR_STORE_BUY_JEWEL_NOT_ENOUGH", Value=1)]
    ERROR_STORE_BUY_JEWEL_NOT_ENOUGH = 1,

    [global::ProtoBuf.ProtoEnum(Name="ERROR_STORE_GOODS_NOT_EXIST", Value=2)]
    ERROR_STORE_GOODS_NOT_EXIST = 2,

    [global::ProtoBuf.ProtoEnum(Name="ERROR_STORE_BUY_VIP_STATE_HIGHER", Value=3)]
    ERROR_STORE_BUY_VIP_STATE_HIGHER = 3
  }
}
