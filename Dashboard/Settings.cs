/*
 * Loads and stores the dashboard settings: a container with a list of reader entries, each a name
 * and an IP string, plus a license flag. GetSettings returns a fresh empty container when the file
 * is absent. Otherwise it returns whatever Serializer.DeSerializeObject produces, cast to the
 * container type. SaveSettings overwrites the file through Serializer.SerializeObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.IO;

namespace Dashboard
{
    public class Settings
    {
        public static SettingsContainer GetSettings(string filename)
        {
            SettingsContainer settings;
            if (File.Exists(filename))
            {
                // If the file exists but cannot be read, it has been deleted by the time this
                // returns and the result is null, because casting null succeeds.
                settings = (SettingsContainer)Serializer.DeSerializeObject(filename);
            }
            else
            {
                // A new container starts with an empty reader list and AcceptedLicense set to
                // false.
                settings = new SettingsContainer();
            }

            return settings;
        }

        public static void SaveSettings(string filename, SettingsContainer settings)
        {
            Serializer.SerializeObject(filename, settings);
        }
    }

    [Serializable]
    public class SettingsContainer
    {
        /// <summary>
        /// The list is initialised at its declaration, so a container built with the parameterless
        /// constructor starts with an empty, non-null list.
        /// </summary>
        public List<ReaderSettings> ReaderTabs = new List<ReaderSettings>();
        public bool AcceptedLicense;

        public SettingsContainer() { }

        /// <summary>
        /// Reads the values back under the same keys that GetObjectData writes. Renaming a key on
        /// only one side makes GetValue throw.
        /// </summary>
        public SettingsContainer(SerializationInfo info, StreamingContext context)
        {
            ReaderTabs = (List<ReaderSettings>)info.GetValue("ReaderTabs", typeof(List<ReaderSettings>));
            AcceptedLicense = (bool)info.GetValue("AcceptedLicense", typeof(bool));
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ReaderTabs", this.ReaderTabs);
            info.AddValue("AcceptedLicense", this.AcceptedLicense);
        }
    }

    [Serializable]
    public class ReaderSettings
    {
        public string ReaderName { get; set; }
        public string ReaderIP { get; set; }

        public ReaderSettings(string reader_name, string reader_ip)
        {
            ReaderName = reader_name;
            ReaderIP = reader_ip;
        }

        public ReaderSettings(SerializationInfo info, StreamingContext context)
        {
            ReaderName = (string)info.GetValue("ReaderName", typeof(string));
            ReaderIP = (string)info.GetValue("ReaderIP", typeof(string));
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must stay equal to the ones the constructor above reads.
            info.AddValue("ReaderName", this.ReaderName);
            info.AddValue("ReaderIP", this.ReaderIP);
        }
    }
    
}
