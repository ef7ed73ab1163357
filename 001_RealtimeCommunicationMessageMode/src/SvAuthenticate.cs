/*
 * Server reply to authentication carrying one int, ClientNo, at tag 1. A ClientNo of 0 equals the
 * default and is not written, so a message without the field reads back as 0. Unknown tags survive
 * a read–write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvAuthenticate")]
    [Serializable]
    public class SvAuthenticate : IExtensible
    {
        public SvAuthenticate() { }

        private int _ClientNo = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ClientNo", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ClientNo
        {
            get { return _ClientNo; }
            set { _ClientNo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
