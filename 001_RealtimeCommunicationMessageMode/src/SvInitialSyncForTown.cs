/*
 * Carries a town snapshot as three repeated protobuf fields: user data at tag 1, user positions at
 * tag 2 and the ids in SentYellUserId at tag 3. Each list is created with the object and has no
 * setter, so callers fill it with Add and the deserializer appends to it. This class does not link
 * the three lists to each other, so their lengths and orders are independent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvInitialSyncForTown")]
    public class SvInitialSyncForTown : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<UserDataForTown> _UserData = new global::System.Collections.Generic.List<UserDataForTown>();
        [global::ProtoBuf.ProtoMember(1, Name=@"UserData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserDataForTown> UserData
        {
            get { return _UserData; }
        }

        private readonly global::System.Collections.Generic.List<UserMoveForTown> _UserPosition = new global::System.Collections.Generic.List<UserMoveForTown>();
        [global::ProtoBuf.ProtoMember(2, Name=@"UserPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserMoveForTown> UserPosition
        {
            get { return _UserPosition; }
        }

        /// <summary>
        /// Longs are written as plain varints, with each element as its own tagged entry because
        /// the member is not marked packed. A negative id takes ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _SentYellUserId = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(3, Name=@"SentYellUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> SentYellUserId
        {
            get { return _SentYellUserId; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
