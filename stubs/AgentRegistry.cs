// Stand-in agent: browses and edits this machine's registry through Microsoft.Win32.Registry
// (Mono keeps it in files), whichever device is asked.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private static readonly Dictionary<string, RegistryKey> Hives = new Dictionary<string, RegistryKey>
        {
            { "HKEY_CLASSES_ROOT", Registry.ClassesRoot },
            { "HKEY_CURRENT_USER", Registry.CurrentUser },
            { "HKEY_LOCAL_MACHINE", Registry.LocalMachine },
            { "HKEY_USERS", Registry.Users },
            { "HKEY_CURRENT_CONFIG", Registry.CurrentConfig }
        };

        /// <summary>
        /// Opens a key from a path such as HKEY_CURRENT_USER\Software/Key/ (either separator).
        /// </summary>
        private static RegistryKey OpenKey(string path, bool writable)
        {
            var parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            RegistryKey hive;
            if (parts.Length == 0 || !Hives.TryGetValue(parts[0], out hive)) return null;
            return parts.Length == 1 ? hive : hive.OpenSubKey(string.Join("\\", parts.Skip(1)), writable);
        }

        private object BrowseRegistry(TreeItemRequest request)
        {
            var response = new TreeItemResponse { Root = request.Path };
            if (request.Path.Trim('\\', '/').Length == 0)
            {
                response.Nodes.AddRange(Hives.Keys.Select(name => new RegistryKeyNode { Name = name, ContainsNodes = true }));
                return response;
            }
            var key = OpenKey(request.Path, false);
            if (key == null)
                return new TreeItemResponse { IsError = true, Message = "The key " + request.Path + " does not exist." };
            foreach (var name in key.GetSubKeyNames())
            {
                using (var sub = key.OpenSubKey(name))
                    response.Nodes.Add(new RegistryKeyNode { Name = name, ContainsNodes = sub != null && sub.SubKeyCount > 0 });
            }
            if (request.IncludeEntries)
            {
                response.Entries = key.GetValueNames().Select(name => (object)new RegistryItemEntry
                {
                    Name = name.Length == 0 ? "(Default)" : name,
                    IsDefaultItem = name.Length == 0,
                    ValueKind = key.GetValueKind(name),
                    Value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames)
                }).ToList();
            }
            return response;
        }

        private readonly object _registryEdits = new object();

        /// <summary>
        /// Edits are made one at a time, so two new values never take the same free name.
        /// </summary>
        private object EditRegistry(Device device, RegistryEditRequest request)
        {
            lock (_registryEdits)
                return EditRegistryKey(request);
        }

        private object EditRegistryKey(RegistryEditRequest request)
        {
            var key = OpenKey(request.RegKeyPath, true);
            if (key == null)
                return new RegistryEditResponse { IsError = true, Message = "The key " + request.RegKeyPath + " does not exist." };
            var valueName = request.IsDefaultItem ? string.Empty : request.ValueName;
            switch (request.RequestType)
            {
                case RegistryEditRequestType.AddKey:
                    var keyName = NewName("New Key #", key.GetSubKeyNames());
                    key.CreateSubKey(keyName).Close();
                    return new RegistryEditResponse { NewKey = keyName };
                case RegistryEditRequestType.AddValue:
                    var newValueName = NewName("New Value #", key.GetValueNames());
                    key.SetValue(newValueName, request.Value, request.ValueKind);
                    return new RegistryEditResponse { NewKey = newValueName };
                case RegistryEditRequestType.DeleteKey:
                    key.DeleteSubKeyTree(request.ValueName);
                    return new RegistryEditResponse();
                case RegistryEditRequestType.DeleteValue:
                    key.DeleteValue(valueName);
                    return new RegistryEditResponse();
                case RegistryEditRequestType.EditKeyName:
                    if (key.GetSubKeyNames().Contains(request.NewRegKeyName, StringComparer.OrdinalIgnoreCase))
                        return new RegistryEditResponse { IsError = true, Message = "A key named " + request.NewRegKeyName + " already exists." };
                    using (var from = key.OpenSubKey(request.OldRegKeyName))
                    using (var to = key.CreateSubKey(request.NewRegKeyName))
                        CopyKey(from, to);
                    key.DeleteSubKeyTree(request.OldRegKeyName);
                    return new RegistryEditResponse { NewKey = request.NewRegKeyName };
                default:
                    if (request.NewValueName == null)
                    {
                        key.SetValue(valueName, request.Value, request.ValueKind);
                        return new RegistryEditResponse();
                    }
                    if (key.GetValueNames().Contains(request.NewValueName, StringComparer.OrdinalIgnoreCase))
                        return new RegistryEditResponse { IsError = true, Message = "A value named " + request.NewValueName + " already exists." };
                    key.SetValue(request.NewValueName, key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), key.GetValueKind(valueName));
                    key.DeleteValue(valueName);
                    return new RegistryEditResponse { NewKey = request.NewValueName };
            }
        }

        private static string NewName(string prefix, string[] taken)
        {
            var n = 1;
            while (taken.Contains(prefix + n, StringComparer.OrdinalIgnoreCase)) n++;
            return prefix + n;
        }

        private static void CopyKey(RegistryKey from, RegistryKey to)
        {
            foreach (var name in from.GetValueNames())
                to.SetValue(name, from.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), from.GetValueKind(name));
            foreach (var name in from.GetSubKeyNames())
            {
                using (var fromSub = from.OpenSubKey(name))
                using (var toSub = to.CreateSubKey(name))
                    CopyKey(fromSub, toSub);
            }
        }
    }
}
