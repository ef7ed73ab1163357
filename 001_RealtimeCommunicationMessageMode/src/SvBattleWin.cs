/*
 * Reports a battle win: the winner's long UserId and the battle time in seconds. Both fields are
 * optional. A zero id or a zero time equals its default and is omitted, so a reader sees 0 for
 * whichever field is absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvBattleWin")]
    [Serializable]
    public class SvBattleWin : IExtensible
    {
        public SvBattleWin() { }

        private long _UserId = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// The time is a double, so a fractional value such as 12.5 seconds passes through
        /// unrounded.
        /// </summary>
        private double _BattleTimeInSeconds = default(double);
        [ProtoMember(2, IsRequired = false, Name = @"BattleTimeInSeconds", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double BattleTimeInSeconds
        {
            get { return _BattleTimeInSeconds; }
            set { _BattleTimeInSeconds = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
