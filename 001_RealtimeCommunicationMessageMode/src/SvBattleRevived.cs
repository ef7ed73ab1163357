/*
 * Battle notice listing user ids in one repeated long field, so a single message can name several
 * users. The list is read-only and is appended to on read, and an empty list writes no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvBattleRevived")]
    [Serializable]
    public class SvBattleRevived : IExtensible
    {
        public SvBattleRevived() { }
        
        private readonly List<long> _UserId = new List<long>();
        [ProtoMember(1, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        public List<long> UserId
        {
            get{ return _UserId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
