/*
 * Holds one player's monthly tally for three game kinds, holdem, plo and nlo, as a protobuf-net
 * message of 23 optional ints. After year and month, each kind gets the same seven fields in
 * order: buy_in, bonus, num, itm, then three fields suffixed _1, _2 and _3. Every member defaults
 * to 0 and is omitted when 0, so a month with play in one kind sends only year, month and that
 * kind's non-zero fields. Unknown fields are kept for round trips.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RoleRecordGeneral_SNG")]
  public class RoleRecordGeneral_SNG  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each backing field starts at 0 to agree with its DefaultValue; protobuf-net leaves an absent
    /// field at this initial value when reading, so the two must stay equal.
    /// </summary>
    private int _year = default(int);
    private int _month = default(int);
    private int _buy_in_holdem = default(int);
    private int _bonus_holdem = default(int);
    private int _num_holdem = default(int);
    private int _itm_holdem = default(int);
    private int _holdem_1 = default(int);
    private int _holdem_2 = default(int);
    private int _holdem_3 = default(int);
    private int _buy_in_plo = default(int);
    private int _bonus_plo = default(int);
    private int _num_plo = default(int);
    private int _itm_plo = default(int);
    private int _plo_1 = default(int);
    private int _plo_2 = default(int);
    private int _plo_3 = default(int);
    private int _buy_in_nlo = default(int);
    private int _bonus_nlo = default(int);
    private int _num_nlo = default(int);
    private int _itm_nlo = default(int);
    private int _nlo_1 = default(int);
    private int _nlo_2 = default(int);
    private int _nlo_3 = default(int);
    /// <summary>
    /// year and month are stored as given, and this class applies no range check to either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int year
    {
      get { return _year; }
      set { _year = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int month
    {
      get { return _month; }
      set { _month = value; }
    }
    /// <summary>
    /// Tags 3 to 9 are the holdem block, plo uses 10 to 16 and nlo uses 17 to 23, so a field's tag
    /// for plo or nlo is its holdem tag plus 7 or 14; for example, itm is 6, 13 and 20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buy_in_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_in_holdem
    {
      get { return _buy_in_holdem; }
      set { _buy_in_holdem = value; }
    }
    /// <summary>
    /// bonus_holdem and buy_in_holdem are separate counters, and the class keeps no relation
    /// between them, so any net figure is computed by whoever reads the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="bonus_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonus_holdem
    {
      get { return _bonus_holdem; }
      set { _bonus_holdem = value; }
    }
    /// <summary>
    /// As a varint, num_holdem takes one byte up to 127 and two bytes from 128 to 16383.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="num_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_holdem
    {
      get { return _num_holdem; }
      set { _num_holdem = value; }
    }
    /// <summary>
    /// itm_holdem is a count separate from num_holdem, and nothing in this class requires it to be
    /// no larger.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="itm_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itm_holdem
    {
      get { return _itm_holdem; }
      set { _itm_holdem = value; }
    }
    /// <summary>
    /// holdem_1 to holdem_3 are three plain optional ints with no link to each other in this class,
    /// and a 0 in any of them is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="holdem_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int holdem_1
    {
      get { return _holdem_1; }
      set { _holdem_1 = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="holdem_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int holdem_2
    {
      get { return _holdem_2; }
      set { _holdem_2 = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="holdem_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int holdem_3
    {
      get { return _holdem_3; }
      set { _holdem_3 = value; }
    }
    /// <summary>
    /// The plo block repeats the holdem layout field for field, so code that maps a kind to its
    /// fields can rely on the same order: buy_in, bonus, num, itm, then _1 to _3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="buy_in_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_in_plo
    {
      get { return _buy_in_plo; }
      set { _buy_in_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="bonus_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonus_plo
    {
      get { return _bonus_plo; }
      set { _bonus_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="num_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_plo
    {
      get { return _num_plo; }
      set { _num_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="itm_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itm_plo
    {
      get { return _itm_plo; }
      set { _itm_plo = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="plo_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int plo_1
    {
      get { return _plo_1; }
      set { _plo_1 = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="plo_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int plo_2
    {
      get { return _plo_2; }
      set { _plo_2 = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="plo_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int plo_3
    {
      get { return _plo_3; }
      set { _plo_3 = value; }
    }
    /// <summary>
    /// Any added member takes a number above 23, because reusing a tag would make stored data
    /// decode into the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="buy_in_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_in_nlo
    {
      get { return _buy_in_nlo; }
      set { _buy_in_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="bonus_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonus_nlo
    {
      get { return _bonus_nlo; }
      set { _bonus_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="num_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_nlo
    {
      get { return _num_nlo; }
      set { _num_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="itm_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itm_nlo
    {
      get { return _itm_nlo; }
      set { _itm_nlo = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="nlo_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nlo_1
    {
      get { return _nlo_1; }
      set { _nlo_1 = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="nlo_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nlo_2
    {
      get { return _nlo_2; }
      set { _nlo_2 = value; }
    }
    /// <summary>
    /// nlo_3 is tag 23, the highest number declared here; a field with a higher number that arrives
    /// on the wire lands in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="nlo_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nlo_3
    {
      get { return _nlo_3; }
      set { _nlo_3 = value; }
    }
    /// <summary>
    /// Holder for unknown fields, created on demand and written back out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Reached only through IExtensible, which protobuf-net uses.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
