/*
 * On start, reads a Base64 string stored in PlayerPrefs under the application identifier, decodes
 * it and deserializes it with BinaryFormatter; Start does not use the returned object.
 * Deserialization goes through RestrictedBinder, which resolves each requested type and rejects
 * any not allowed. Any deserialization failure is rethrown as SerializationException with a fixed
 * prefix on the message.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class VersionUpdater : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        // Reads the Base64 string stored under the application identifier, when one is stored;
        // Convert.FromBase64String throws a FormatException if the data is not valid Base64.
        if (!PlayerPrefs.HasKey(Application.identifier))
            return;
        string stringData = PlayerPrefs.GetString(Application.identifier);
        byte[] result = Convert.FromBase64String(stringData);
        FromByteArray(result);
       
    }

    protected object FromByteArray(byte[] array)
    {
        using (var memStream = new MemoryStream(array))
        {
            var binForm = new BinaryFormatter();
            binForm.Binder = new RestrictedBinder();

            try
            {
                return binForm.Deserialize(memStream);
            }
            catch (Exception e)
            {
                throw new System.Runtime.Serialization.SerializationException("Keep backing fields! " + e.Message);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private sealed class RestrictedBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // A type that cannot be found yields null and is rejected the same way as a disallowed
            // one.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("Type not allowed: " + typeName);
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by element type; a generic type needs every argument allowed and
            // then its definition checked, e.g. List<int> passes because int is primitive and
            // List<> sits in the core library's System.Collections.Generic.
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            if (type.IsGenericType)
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                        return false;
                }
                type = type.GetGenericTypeDefinition();
            }
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                return true;
            // Any type from the assembly that holds VersionUpdater is accepted.
            if (type.Assembly == typeof(VersionUpdater).Assembly)
                return true;
            return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
        }
    }
}
