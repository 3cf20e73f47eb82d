/*
 * Keeps per-device, per-user credentials and persists them as XML in an AlveNix folder under the
 * local application data folder. CredentialStore maps a nonzero long device key to a
 * CredentialStoreForDevice, which maps user names to credentials and records the last selected
 * user and a store-passwords flag. SerializableDictionary gives both maps an item/key/value XML
 * shape that XmlSerializer can read and write. CredentialStoreAccess pairs each change with a
 * save, writing the file after every add and after any change the store reports, while Load falls
 * back to an empty store when the file is missing or cannot be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Properties;

namespace AlveNix.Mellalio.Tray.CredentialsStorage
{
    /// <summary>
    /// Generic dictionary that derives from a standard .NET dictionary and IXmlSerializable.
    /// </summary>
    /// <typeparam name="TKey">type of key</typeparam>
    /// <typeparam name="TValue">type of value</typeparam>
    [ Serializable ]
    [ XmlRoot( "dictionary" ) ]
    public class SerializableDictionary< TKey, TValue > : Dictionary< TKey, TValue >, IXmlSerializable
    {
        /// <summary>
        /// Returning null is the usual IXmlSerializable answer when no schema is supplied.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Deserialization method
        /// </summary>
        /// <param name="reader">xml data that's being read</param>
        public void ReadXml( System.Xml.XmlReader reader )
        {
            // New serializers are built on each call; every key and value is written as a nested
            // element of its own type inside its key or value element.
            XmlSerializer keySerializer = new XmlSerializer( typeof ( TKey ) );
            XmlSerializer valueSerializer = new XmlSerializer( typeof ( TValue ) );

            // Must be read before Read: for an empty wrapper element Read moves past it and there
            // is no end tag, so the loop and the final ReadEndElement are both skipped.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read( );

            // Only if we have elements deserialize the key/value pairs
            if ( !wasEmpty )
            {
                // Each pass consumes one item element, stopping at the wrapper's end tag.
                while ( reader.NodeType != System.Xml.XmlNodeType.EndElement )
                {
                    reader.ReadStartElement( "item" );

                    reader.ReadStartElement( "key" );
                    TKey key = ( TKey ) keySerializer.Deserialize( reader );
                    reader.ReadEndElement( );

                    reader.ReadStartElement( "value" );
                    TValue value = ( TValue ) valueSerializer.Deserialize( reader );
                    reader.ReadEndElement( );

                    // Dictionary.Add throws ArgumentException on a duplicate key, so a file with a
                    // repeated key fails to load instead of overwriting.
                    Add( key, value );

                    reader.ReadEndElement( );
                    // Skips whitespace between items so the NodeType check sees the next item or
                    // the end tag.
                    reader.MoveToContent( );
                }
                // Consumes the wrapper's end tag so the reader is left just after the dictionary.
                reader.ReadEndElement( );
            }
        }

        /// <summary>
        /// Serialization method
        /// </summary>
        /// <param name="writer">xml data that's being written</param>
        public void WriteXml( System.Xml.XmlWriter writer )
        {
            XmlSerializer keySerializer = new XmlSerializer( typeof ( TKey ) );
            XmlSerializer valueSerializer = new XmlSerializer( typeof ( TValue ) );

            // Only the items are written; the wrapper element comes from the serializer that
            // called this. Items follow the dictionary's enumeration order.
            foreach ( TKey key in this.Keys )
            {
                writer.WriteStartElement( "item" );

                writer.WriteStartElement( "key" );
                keySerializer.Serialize( writer, key );
                writer.WriteEndElement();

                writer.WriteStartElement( "value" );
                TValue value = this[ key ];
                valueSerializer.Serialize( writer, value );
                writer.WriteEndElement();

                writer.WriteEndElement( );
            }
        }
    }

    /// <summary>
    /// Base class for storing credentials of different types.
    /// Should add fields for User, domain etc, whenever needed.
    /// </summary>
    [Serializable]
    public abstract class BaseCredential
    {
        /// <summary>
        /// Holds the constructor argument unchanged; as a public read-write property it is what
        /// XmlSerializer writes for each credential.
        /// </summary>
        public string EncPassword { get; set; }

        public BaseCredential( string passwordEncPassword )
        {
            EncPassword = passwordEncPassword;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// loading, which is why each credential type has one.
        /// </summary>
        public BaseCredential()
        {}
    }

    /// <summary>
    /// VNC credential that stores password.
    /// </summary>
    [ Serializable]
    public class VNCCredential : BaseCredential
    {
        public VNCCredential( string passwordUnencrypted ) : base(passwordUnencrypted){}
        public VNCCredential() {}
    }

    /// <summary>
    /// RDP credential that stores password.
    /// </summary>
    [Serializable]
    public class RDPCredential : BaseCredential
    {
         public RDPCredential( string passwordUnencrypted ) : base( passwordUnencrypted){}
        public RDPCredential() {}
  
    }

    /// <summary>
    /// Credential store for a particular device.
    /// Stores credential per user and last selected username for a particular device.
    /// </summary>
    [Serializable]
    public class CredentialStoreForDevice< T > where T : BaseCredential
    {
        /// <summary>
        /// A public field so XmlSerializer includes it; keys use the default string comparer, so
        /// user names match case-sensitively.
        /// </summary>
        public SerializableDictionary< string, T > _DictByUserName = new SerializableDictionary< string, T >(  );

        public CredentialStoreForDevice( )
        { }

        /// <summary>
        /// Defaults to true, so a device store created without an explicit setting stores
        /// passwords.
        /// </summary>
        public bool StorePasswords { get; set; } = true;

        public string LastSelectedUser { get; set; }

        public T CredentialForUser( string userName )
        {
            // On a miss TryGetValue leaves the default value, so an unknown user gives null; a
            // null user name makes Dictionary throw ArgumentNullException.
            this._DictByUserName.TryGetValue( userName, out T credential );
            return credential;
        }

        /// <summary>
        /// Get-only, so it is not serialized; it is a live view of the dictionary's keys.
        /// </summary>
        public IEnumerable< string > Users => _DictByUserName.Keys;

        public void AddCredential( string userName, T credential )
        {
            // The indexer replaces any credential already stored under the same name instead of
            // throwing.
            this._DictByUserName[userName] = credential;
        }

        public void RemoveUsers( )
        {
            _DictByUserName.Clear();
            // Sets an empty string rather than null; StorePasswords is left unchanged.
            LastSelectedUser = String.Empty;
        }
    }

    /// <summary>
    /// Credential Store.
    /// </summary>
    /// <typeparam name="T">Any type that inherits from BaseCredential</typeparam>
    [ Serializable ]
    public class CredentialStore< T > where T : BaseCredential
    {
        public SerializableDictionary< long, CredentialStoreForDevice< T > > _DictByDeviceName =
            new SerializableDictionary< long, CredentialStoreForDevice< T > >( );

        public CredentialStore( )
        { }

        /// <summary>
        /// Creates and registers an empty store on a miss, and unlike the methods below it does so
        /// even for key 0.
        /// </summary>
        public CredentialStoreForDevice< T > GetStoreForDevice( long deviceKey )
        {
            if (_DictByDeviceName.TryGetValue(deviceKey, out var store))
            {
                return store;
            }

            store = new CredentialStoreForDevice<T>();
            _DictByDeviceName[deviceKey] = store;

            return store;
        }

        public void AddCredential( long deviceKey, string userName, T credential )
        {
            // Key 0 is ignored silently. Otherwise the user also becomes the last selected one;
            // for example adding user a then b to device 5 leaves b selected with both stored.
            if (deviceKey != 0)
            {
                // if deviceKey isn't found in the list of devices, then create it
                if (!_DictByDeviceName.TryGetValue(deviceKey, out CredentialStoreForDevice<T> store))
                {
                    store = new CredentialStoreForDevice<T>();
                    _DictByDeviceName.Add(deviceKey, store);
                }

                store.AddCredential(userName, credential);
                store.LastSelectedUser = userName;
            }
        }

        /// <summary>
        /// Returns whether anything changed, which callers use to decide whether to save. A device
        /// not yet known always counts as changed, even when storePassword matches the default
        /// true.
        /// </summary>
        public bool ChangeStorePassword(long deviceKey, bool storePassword)
        {
            if (deviceKey != 0)
            {
                if (!_DictByDeviceName.TryGetValue(deviceKey, out var store))
                {
                    //if deviceKey isn't found in the list of devices, then create it
                    store = new CredentialStoreForDevice<T>();
                    store.StorePasswords = storePassword;
                    _DictByDeviceName.Add(deviceKey, store);
                    return true;
                }

                // Same value as stored: nothing to do, so false tells the caller no save is
                // needed.
                if (store.StorePasswords ==storePassword)
                {
                    return false;
                }

                store.StorePasswords = storePassword;
                return true;
            }

            return false;
        }

        public bool ChangeSelectedUser(long deviceKey, string user)
        {
            if (deviceKey != 0)
            {
                if (!_DictByDeviceName.TryGetValue(deviceKey, out var store))
                {
                    //if deviceKey isn't found in the list of devices, then create it
                    store = new CredentialStoreForDevice<T>();
                    store.LastSelectedUser = user;
                    _DictByDeviceName.Add(deviceKey, store);
                    return true;
                }

                // String equality compares values, but null and an empty string differ, so after
                // RemoveUsers selecting null reports a change.
                if (store.LastSelectedUser == user)
                {
                    return false;
                }

                store.LastSelectedUser = user;
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// This class provides functions that work on serialization and deserialization of Credential store.
    /// It uses XML to serialize/deserialize the state of the object.
    /// </summary>
    /// <typeparam name="T">Type of the credential to store</typeparam>
    static class CredentialStoreAccess< T > where T : BaseCredential
    {
        /// <summary>
        /// Recomputed on each access; nothing here creates the folder.
        /// </summary>
        public static string SettingsDir => Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ),"AlveNix" );

        internal static void Store( CredentialStore< T > store, string fileName )
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer( typeof ( CredentialStore< T > ) );
                // StreamWriter overwrites the whole file. A missing folder raises
                // DirectoryNotFoundException, an IOException, which the catch below handles; other
                // exception types are not caught and propagate.
                using ( TextWriter textWriter =
                    new StreamWriter( Path.Combine( SettingsDir, fileName ) ) )
                {
                    serializer.Serialize( textWriter, store );
                }
            }
            catch ( IOException ex )
            {
                // Reports the failure in a dialog and returns normally, so the in-memory store
                // keeps its changes even though the file was not written.
                TaskDialog.Show( Resources.mess_credentials_store_failed, ex.Message, string.Empty, TaskDialogButton.OK, Resources.error_ico_large );
            }
        }

        public static CredentialStore<T> Load(string fileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CredentialStore<T>));
                var path = Path.Combine(SettingsDir,fileName);
                if (File.Exists(path))
                {
                    using (TextReader textReader = new StreamReader(path))
                    {
                        return serializer.Deserialize(textReader) as CredentialStore<T>;
                    }
                }
                // No file yet gives a fresh empty store.
                return new CredentialStore<T>();
            }
            catch (Exception)
            {}
            // Reached after any exception, so malformed XML or an unreadable file also gives an
            // empty store.
            return new CredentialStore<T>();
        }

        public static void AddSaveCredential( CredentialStore< T > store, string fileName, long deviceKey, string userName, T credential )
        {
            // Saves after every add with a nonzero key, even when the same credential was already
            // stored.
            if (deviceKey != 0)
            {
                store.AddCredential(deviceKey, userName, credential);
                Store(store, fileName);
            }
        }

        public static void ChangeStorePassword( CredentialStore< T > store, string fileName, long deviceKey, bool storePassword, bool removeUsers)
        {
            if (deviceKey != 0)
            {
                bool changed = store.ChangeStorePassword(deviceKey, storePassword);

                if (changed)
                {
                    if (removeUsers)
                    {
                        // ChangeStorePassword has just found or created this device's store, so
                        // this lookup adds no entry. Example: stored true, called with false and
                        // removeUsers true, so the users are cleared, the selected user becomes
                        // empty and the file is saved; a repeat call changes nothing and writes
                        // nothing.
                        store.GetStoreForDevice(deviceKey).RemoveUsers();
                    }
                    Store(store, fileName);
                }
            }
        }

        public static void ChangeSelectedUser(CredentialStore<T> store, string fileName, long deviceKey, string user)
        {
            if (deviceKey != 0)
            {
                bool changed = store.ChangeSelectedUser(deviceKey, user);

                // Writes the file only when the selected user actually changed or the device was
                // new.
                if (changed)
                {
                    Store(store, fileName);
                }
            }
        }
    }
}
