/*
 * Declares SmartBeatIOSBinding as an empty class with no members.
 */
using UnityEngine;

namespace SmartBeat {
    public class SmartBeatIOSBinding {
    }
}
