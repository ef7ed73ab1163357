/*
 * Battle notice holding one long UserId at tag 1, written as a varint. Because 0 is the declared
 * default it is skipped on write, and a reader that finds no tag 1 keeps 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvBattleReady")]
    [Serializable]
    public class SvBattleReady : IExtensible
    {
        public SvBattleReady() { }

        private long _UserId = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
