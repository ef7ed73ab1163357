/*
 * On Awake, runs a list of serialized adders in array order. Each adder uses reflection to read a
 * named field or property from a Unity object, adds a configured constant and writes the sum back.
 * Each adder runs Get, then Add, then Set. A null from any step makes the next step do nothing, so
 * a missing member or a mismatched value type leaves the target unchanged. Execut catches and logs
 * any exception raised during these steps, so a failing adder does not stop the adders after it.
 */
using System;
using System.Reflection;
using UnityEngine;
using Object = System.Object;
using Type = System.Type;

namespace Utils
{
    /// <summary>
    /// Awake時に指定された値を加算します。
    /// </summary>
    public class AwakeAdder : MonoBehaviour
    {
        #region SerializeField

        /// <summary>
        /// Set in the inspector; when null or empty, Awake changes nothing.
        /// </summary>
        [SerializeField]
        private Adder[] adders;

        #endregion SerializeField

        #region Unity methods

        private void Awake()
        {
            if (this.adders != null)
            {
                // Execut logs its own exceptions, so the loop goes on after a failing entry.
                foreach (Adder a in this.adders)
                {
                    a.Execut();
                }
            }
        }

        #endregion Unity methods

        /// <summary>
        /// 加算器クラスです。
        /// </summary>
        [Serializable]
        public class Adder
        {
            #region ValueType Serializer

            /// <summary>
            /// Selects whether targetName is looked up as a field or as a property accessor.
            /// </summary>
            public enum TargetType
            {
                Field,
                Property,
            }

            /// <summary>
            /// Sets both the type the current value must already have and the amount that is added.
            /// Integer kinds add ValueAsLong, Float and Double add ValueAsDouble, and vector kinds
            /// add ValueAsVector4.
            /// </summary>
            public enum ValueType
            {
                SByte,
                Byte,
                Short,
                UShort,
                Int,
                UInt,
                Long,
                ULong,
                Float,
                Double,
                Vector2,
                Vector3,
                Vector4,
            }

            #endregion ValueType Serializer

            #region SerializeField

            /// <summary>
            /// Object whose member is changed; when null, Get returns null and Set returns without
            /// writing.
            /// </summary>
            [SerializeField]
            public UnityEngine.Object tergetObject;
            /// <summary>
            /// Looked up on the target's runtime type, including public and non-public instance
            /// members; for properties the name is prefixed with get_ or set_ to find the accessor
            /// methods.
            /// </summary>
            [SerializeField]
            public string targetName;
            [SerializeField]
            public TargetType targetType;
            [SerializeField]
            public ValueType valueType;
            /// <summary>
            /// Amount for the eight integer kinds; a negative value subtracts.
            /// </summary>
            [SerializeField]
            public long ValueAsLong;
            /// <summary>
            /// Amount for Float and Double.
            /// </summary>
            [SerializeField]
            public double ValueAsDouble;
            /// <summary>
            /// Amount for vector kinds; Vector2 uses only x and y, and Vector3 only x, y and z.
            /// </summary>
            [SerializeField]
            public UnityEngine.Vector4 ValueAsVector4;

            #endregion SerializeField

            /// <summary>
            /// 取得。
            /// </summary>
            /// <returns>取得した値。</returns>
            public Object Get()
            {
                // Returning null here makes Add return null, so Set then writes nothing.
                if (this.tergetObject == null)
                {
                    return null;
                }

                // Uses the runtime type, so members of the concrete class are found; private
                // members declared only on a base class are not returned by this lookup.
                Type type = this.tergetObject.GetType();

                switch (this.targetType)
                {
                    case TargetType.Field:
                        FieldInfo field = type.GetField(this.targetName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (field == null)
                        {
                            return null;
                        }
                        else
                        {
                            return field.GetValue(this.tergetObject);
                        }
                    case TargetType.Property:
                        // Searches for the getter by its accessor name, so a property without a
                        // getter yields null.
                        MethodInfo getter = type.GetMethod("get_" + this.targetName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (getter == null)
                        {
                            return null;
                        }
                        else
                        {
                            return getter.Invoke(this.tergetObject, new object[0]);
                        }
                    default:
                        // Only reached when targetType holds an integer outside the enum, for
                        // example from bad serialized data.
                        throw new ArgumentOutOfRangeException("this.targetType", (int)this.targetType, "Unknown");
                }
            }

            /// <summary>
            /// 格納。
            /// </summary>
            /// <param name="Value">格納する値。</param>
            public void Set(Object Value)
            {
                if (this.tergetObject == null)
                {
                    return;
                }

                // A null value means Get or Add rejected the current value, so the target keeps
                // its value.
                if (Value == null)
                {
                    return;
                }

                Type type = this.tergetObject.GetType();

                switch (this.targetType)
                {
                    case TargetType.Field:
                        FieldInfo setter_field = type.GetField(this.targetName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (setter_field == null)
                        {
                            return;
                        }
                        else
                        {
                            // Add returns the same type it read from this member, so the boxed sum
                            // matches the field's type.
                            setter_field.SetValue(this.tergetObject, Value);
                        }
                        break;

                    case TargetType.Property:
                        // Same lookup as Get but for the set_ accessor; a property without a
                        // setter is left unchanged.
                        MethodInfo setter = type.GetMethod("set_" + this.targetName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (setter == null)
                        {
                            return;
                        }
                        else
                        {
                            setter.Invoke(this.tergetObject, new object[] { Value });
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("this.targetType", (int)this.targetType, "Unknown");
                }
            }

            /// <summary>
            /// Returns Left plus the configured amount in Left's own type. It returns null when
            /// Left is null or its runtime type differs from valueType. No conversion between types
            /// is tried, so an int member paired with ValueType.Long stays unchanged.
            /// </summary>
            private Object Add(Object Left)
            {
                if (Left == null)
                {
                    return null;
                }

                switch (this.valueType)
                {
                    case ValueType.SByte:
                        if (Left is sbyte)
                        {
                            // The sum is computed as long and cast back, which wraps in the
                            // default unchecked context: sbyte 120 plus 10 gives 130, stored as
                            // -126.
                            return (SByte)((SByte)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Byte:
                        if (Left is byte)
                        {
                            // Wraps like the other narrow types: byte 250 plus 10 gives 260,
                            // stored as 4.
                            return (Byte)((Byte)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Short:
                        if (Left is short)
                        {
                            return (Int16)((Int16)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.UShort:
                        if (Left is ushort)
                        {
                            return (UInt16)((UInt16)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Int:
                        if (Left is int)
                        {
                            return (Int32)((Int32)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.UInt:
                        if (Left is uint)
                        {
                            // uint plus long is computed as long, so 5 plus -7 gives -2, which the
                            // cast wraps to 4294967294.
                            return (UInt32)((UInt32)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Long:
                        if (Left is long)
                        {
                            // long plus long wraps on overflow in the default unchecked context.
                            return (Int64)((Int64)Left + this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.ULong:
                        if (Left is ulong)
                        {
                            // ValueAsLong is reinterpreted as ulong before adding, so -1 becomes
                            // 18446744073709551615 and 5 plus it wraps to 4. A negative amount
                            // therefore still subtracts.
                            return (UInt64)((UInt64)Left + (UInt64)this.ValueAsLong);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Float:
                        if (Left is float)
                        {
                            // Summed in double and then narrowed to float, so any extra precision
                            // from ValueAsDouble is dropped.
                            return (float)((float)Left + this.ValueAsDouble);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Double:
                        if (Left is double)
                        {
                            return (double)((double)Left + this.ValueAsDouble);
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Vector2:
                        if (Left is Vector2)
                        {
                            // The Vector4 amount is converted to Vector2, keeping x and y: (1,2)
                            // plus (3,4,5,6) gives (4,6).
                            return (Vector2)Left + (Vector2)this.ValueAsVector4;
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Vector3:
                        if (Left is Vector3)
                        {
                            // The Vector4 amount is converted to Vector3, keeping x, y and z and
                            // dropping w.
                            return (Vector3)Left + (Vector3)this.ValueAsVector4;
                        }
                        else
                        {
                            return null;
                        }

                    case ValueType.Vector4:
                        if (Left is Vector4)
                        {
                            return (Vector4)Left + this.ValueAsVector4;
                        }
                        else
                        {
                            return null;
                        }

                    default:
                        throw new ArgumentOutOfRangeException("this.valueType", (int)this.valueType, "Unknown");
                }
            }

            /// <summary>
            /// 実行。
            /// </summary>
            public void Execut()
            {
                try
                {
                    // The order matters because each step feeds the next. Reflection errors, such
                    // as an accessor throwing during Invoke, end up in the catch below.
                    this.Set(this.Add(this.Get()));
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
