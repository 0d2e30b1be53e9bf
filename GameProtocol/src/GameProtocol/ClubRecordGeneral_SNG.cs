/*
 * Holds one year-and-month bucket of counters for three game kinds, holdem, plo and nlo, with
 * three integers per kind, as a protobuf-net message. Every member is optional with a default of
 * 0, so protobuf-net writes only the non-zero ones, and a reader leaves any absent field at 0.
 * Each private field backs one public property, and the extension object at the end keeps
 * undeclared wire fields so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubRecordGeneral_SNG")]
  public class ClubRecordGeneral_SNG  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at 0 to match each property's DefaultValue; protobuf-net leaves an
    /// absent field at its initial value when reading, so the two must stay equal.
    /// </summary>
    private int _year = default(int);
    private int _month = default(int);
    private int _num_holdem = default(int);
    private int _player_holdem = default(int);
    private int _pond_holdem = default(int);
    private int _num_plo = default(int);
    private int _player_plo = default(int);
    private int _pond_plo = default(int);
    private int _num_nlo = default(int);
    private int _player_nlo = default(int);
    private int _pond_nlo = default(int);
    /// <summary>
    /// The field number 1 is what identifies the value on the wire, while Name only labels the
    /// schema; TwosComplement writes a plain varint, so 300 takes two bytes and any negative value
    /// takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int year
    {
      get { return _year; }
      set { _year = value; }
    }
    /// <summary>
    /// Because 0 equals the DefaultValue, a month of 0 is never written, and a reader cannot tell
    /// it from a month that was not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int month
    {
      get { return _month; }
      set { _month = value; }
    }
    /// <summary>
    /// Tags 3 to 5 form the holdem triple, and tags 6 to 8 and 9 to 11 repeat the same layout for
    /// plo and nlo, so any new member takes a number above 11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="num_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_holdem
    {
      get { return _num_holdem; }
      set { _num_holdem = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="player_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_holdem
    {
      get { return _player_holdem; }
      set { _player_holdem = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="pond_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pond_holdem
    {
      get { return _pond_holdem; }
      set { _pond_holdem = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="num_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_plo
    {
      get { return _num_plo; }
      set { _num_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="player_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_plo
    {
      get { return _player_plo; }
      set { _player_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="pond_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pond_plo
    {
      get { return _pond_plo; }
      set { _pond_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="num_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_nlo
    {
      get { return _num_nlo; }
      set { _num_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="player_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_nlo
    {
      get { return _player_nlo; }
      set { _player_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="pond_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pond_nlo
    {
      get { return _pond_nlo; }
      set { _pond_nlo = value; }
    }
    /// <summary>
    /// Holds the fields read from the wire whose numbers this class does not declare; it is created
    /// on demand when protobuf-net asks with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface member, so it is reached only through IExtensible, which
    /// protobuf-net uses to store and re-emit unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
