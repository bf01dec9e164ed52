/*
 * Writes an object graph to a file with BinaryFormatter and reads it back, restricting on load
 * which types the stream may name. Loading sends every type name in the stream through a nested
 * binder. A rejected type or a broken stream ends in the catch, which logs the error, deletes the
 * file and leaves the result null. Saving overwrites the file each time and uses no binder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;

namespace Dashboard
{
    class Serializer
    {
        public static void SerializeObject(string filename, object userToSerialize)
        {
            // The file is closed when writing fails too, so a later save or load can open it.
            using (Stream stream = File.Open(filename, FileMode.Create))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Serialize(stream, userToSerialize);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist and also when reading it fails. In the failure
        /// case the file is removed, so the next call finds no file at all.
        /// </summary>
        public static Object DeSerializeObject(string filename)
        {
            object tmp = null;
            if (File.Exists(filename))
            {
                Stream stream = File.Open(filename, FileMode.Open);
                BinaryFormatter bFormatter = new BinaryFormatter();
                // Each type named in the stream passes through this binder before an instance is
                // created. A rejection throws inside Deserialize and lands in the catch below.
                bFormatter.Binder = new AllowedTypesBinder();
                try
                {
                    tmp = bFormatter.Deserialize(stream);
                    stream.Close();
                }
                catch (Exception ex)
                {
                    ExceptionLogger.logger.LogExceiption(ex);
                    stream.Close();
                    // The stream is closed first because on Windows an open handle makes
                    // File.Delete throw.
                    File.Delete(filename);
                }
            }
            return tmp;
        }

        private sealed class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes a name that cannot be resolved return null instead of
                // throwing, so it is rejected by the same check below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed in settings file: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    // Arrays are judged by their element type, recursively. For example,
                    // string[][] passes, while an array of a type from another assembly fails.
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    // List<T> is the only generic type accepted. Dictionary<string,int> is refused
                    // even though both of its arguments would pass, while List<ReaderSettings>
                    // passes because its argument is declared in this assembly.
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    return type.GetGenericArguments().All(IsAllowed);
                }
                // Any type declared in the same assembly as Serializer is admitted, and that
                // covers the settings classes.
                return type.IsPrimitive
                    || type.IsEnum
                    || type == typeof(string)
                    || type == typeof(DateTime)
                    || type.Assembly == typeof(Serializer).Assembly;
            }
        }
    }
}
