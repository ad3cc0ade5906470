// Stand-in for protobuf-csharp-port's ProtoGen code generator: maps descriptor type names to C# type names
// and enum values to C# member names.
using System;
using System.Collections.Generic;

namespace ProtoGen
{
    internal sealed class TypeTable
    {
        /// <summary>
        /// Every package folds into this one namespace, whereas protobuf-csharp-port's generator
        /// places each file's types in that file's own C# namespace, taken from its options or its
        /// package.
        /// </summary>
        private const string NamespacePrefix = "global::" + ProtoGenerator.TargetNamespace + ".";

        private readonly Dictionary<string, EnumModel> enums = new Dictionary<string, EnumModel>(StringComparer.Ordinal);
        private readonly Dictionary<string, MessageModel> messages = new Dictionary<string, MessageModel>(StringComparer.Ordinal);
        private readonly List<string> packages = new List<string>();
        private readonly Dictionary<string, DeclaredType> declaredEnums;

        public TypeTable(IEnumerable<KeyValuePair<string, FileModel>> files, Dictionary<string, DeclaredType> declaredEnums)
        {
            this.declaredEnums = declaredEnums;
            foreach (KeyValuePair<string, FileModel> file in files)
            {
                if (file.Value.Package.Length > 0)
                {
                    packages.Add(file.Value.Package);
                }
                foreach (MessageModel message in file.Value.Messages)
                {
                    AddMessage(message);
                }
                foreach (EnumModel model in file.Value.Enums)
                {
                    enums[model.ProtoName] = model;
                }
            }
        }

        private void AddMessage(MessageModel message)
        {
            messages[message.ProtoName] = message;
            foreach (MessageModel nested in message.Messages)
            {
                AddMessage(nested);
            }
            foreach (EnumModel model in message.Enums)
            {
                enums[model.ProtoName] = model;
            }
        }

        /// <summary>
        /// ".SECGetChainResponse.ChainUpdate" (or ".pkg.SECGetChainResponse.ChainUpdate") →
        /// "SECGetChainResponse.ChainUpdate". Every package maps into the one target namespace.
        /// </summary>
        private string ProtoName(string typeName)
        {
            string name = typeName.TrimStart('.');
            if (messages.ContainsKey(name) || enums.ContainsKey(name))
            {
                return name;
            }
            foreach (string package in packages)
            {
                if (name.StartsWith(package + ".", StringComparison.Ordinal))
                {
                    return name.Substring(package.Length + 1);
                }
            }
            return name;
        }

        /// <summary>"SECGetChainResponse.ChainUpdate" → "SECGetChainResponse.Types.ChainUpdate".</summary>
        public static string CsPath(string protoName)
        {
            return protoName.Replace(".", ".Types.");
        }

        public string CsTypeName(string typeName)
        {
            return NamespacePrefix + CsPath(ProtoName(typeName));
        }

        /// <summary>
        /// Whether a message of this type can be uninitialized: it or a message inside it has a
        /// required field. Types missing from every descriptor are assumed to have one.
        /// </summary>
        public bool HasRequiredFields(string typeName)
        {
            return HasRequiredFields(ProtoName(typeName), new HashSet<string>(StringComparer.Ordinal));
        }

        private bool HasRequiredFields(string protoName, HashSet<string> visited)
        {
            if (!messages.TryGetValue(protoName, out MessageModel message))
            {
                return true;
            }
            if (!visited.Add(protoName))
            {
                return false;
            }
            foreach (FieldModel field in message.Fields)
            {
                if (field.Label == FieldLabel.Required
                    || (field.Type == FieldType.Message && HasRequiredFields(ProtoName(field.TypeName), visited)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The C# expression for an enum field's default: the named default value, or the first
        /// value of the enum. A hand-written enum supplies its own member name for that number.
        /// </summary>
        public string EnumDefault(string typeName, string defaultValue)
        {
            string protoName = ProtoName(typeName);
            string csPath = CsPath(protoName);
            string name = defaultValue;
            long? number = null;
            if (enums.TryGetValue(protoName, out EnumModel model))
            {
                foreach (KeyValuePair<string, int> value in model.Values)
                {
                    if (name == null || value.Key == name)
                    {
                        name = value.Key;
                        number = value.Value;
                        break;
                    }
                }
            }
            if (declaredEnums.TryGetValue(csPath, out DeclaredType declared))
            {
                foreach (KeyValuePair<string, long> member in declared.EnumMembers)
                {
                    if (number == null ? name == null : member.Value == number.Value)
                    {
                        name = member.Key;
                        break;
                    }
                }
            }
            return name == null ? "default(" + NamespacePrefix + csPath + ")" : NamespacePrefix + csPath + "." + name;
        }
    }
}
