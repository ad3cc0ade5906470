// Stand-in for protobuf-csharp-port's ProtoGen code generator: finds the generated descriptor classes in
// the compilation and emits every message class and enum their embedded descriptors name that the source
// tree does not already declare.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;

namespace ProtoGen
{
    /// <summary>
    /// This runs as a Microsoft.CodeAnalysis incremental source generator over descriptors embedded
    /// in the compiled source. ProtoGen is a command-line tool that reads compiled descriptor set
    /// files and writes .cs files.
    /// </summary>
    [Generator(LanguageNames.CSharp)]
    public sealed class ProtoGenerator : IIncrementalGenerator
    {
        internal const string TargetNamespace = "CyraTor.Protocol.Application";

        private static readonly DiagnosticDescriptor BadDescriptor = new DiagnosticDescriptor(
            "PROTOGEN001", "Embedded descriptor could not be read",
            "The embedded descriptor of {0} could not be read: {1}", "ProtoGen", DiagnosticSeverity.Error, true);

        internal static readonly DiagnosticDescriptor UnsupportedField = new DiagnosticDescriptor(
            "PROTOGEN002", "Unsupported field kind",
            "Field {0}.{1} is {2} {3}, which this generator does not support; the field is left out", "ProtoGen", DiagnosticSeverity.Warning, true);

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            IncrementalValueProvider<ImmutableArray<DeclaredType>> declared = context.SyntaxProvider
                .CreateSyntaxProvider(
                    static (node, _) => node is ClassDeclarationSyntax || node is EnumDeclarationSyntax,
                    static (ctx, _) => DeclaredType.From((BaseTypeDeclarationSyntax) ctx.Node))
                .Where(static t => t != null)
                .Collect();
            context.RegisterSourceOutput(declared, static (spc, types) => Execute(spc, types));
        }

        private static void Execute(SourceProductionContext context, ImmutableArray<DeclaredType> types)
        {
            HashSet<string> declaredNames = new HashSet<string>(StringComparer.Ordinal);
            Dictionary<string, DeclaredType> declaredEnums = new Dictionary<string, DeclaredType>(StringComparer.Ordinal);
            List<DeclaredType> descriptorClasses = new List<DeclaredType>();
            foreach (DeclaredType type in types)
            {
                declaredNames.Add(type.FullName);
                if (type.EnumMembers != null)
                {
                    declaredEnums[type.FullName] = type;
                }
                if (type.DescriptorBase64 != null)
                {
                    descriptorClasses.Add(type);
                }
            }

            List<KeyValuePair<string, FileModel>> files = new List<KeyValuePair<string, FileModel>>();
            foreach (DeclaredType descriptorClass in descriptorClasses.OrderBy(d => d.FullName, StringComparer.Ordinal))
            {
                try
                {
                    byte[] data = Convert.FromBase64String(descriptorClass.DescriptorBase64);
                    files.Add(new KeyValuePair<string, FileModel>(descriptorClass.FullName, FileDescriptorReader.Read(data)));
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
                {
                    context.ReportDiagnostic(Diagnostic.Create(BadDescriptor, descriptorClass.Location, descriptorClass.FullName, e.Message));
                }
            }

            TypeTable table = new TypeTable(files, declaredEnums);
            foreach (KeyValuePair<string, FileModel> file in files)
            {
                MessageWriter writer = new MessageWriter(file.Key, file.Value, table, declaredNames, context);
                string source = writer.WriteFile();
                if (source != null)
                {
                    context.AddSource(file.Key + ".g.cs", SourceText.From(source, Encoding.UTF8));
                }
            }
        }
    }

    /// <summary>
    /// A class or enum declared in the source inside the target namespace. FullName is the
    /// path below the namespace, e.g. "PBUserListUpdatedNotify.Types.Source".
    /// </summary>
    internal sealed class DeclaredType
    {
        public string FullName;
        public Location Location;
        /// <summary>Enum members in declaration order with their numeric values; null for classes.</summary>
        public List<KeyValuePair<string, long>> EnumMembers;
        /// <summary>The joined base64 text of a descriptor class's embedded descriptor; null otherwise.</summary>
        public string DescriptorBase64;

        public static DeclaredType From(BaseTypeDeclarationSyntax node)
        {
            List<string> path = new List<string> { node.Identifier.ValueText };
            List<string> namespaces = new List<string>();
            for (SyntaxNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is BaseTypeDeclarationSyntax outer)
                {
                    path.Insert(0, outer.Identifier.ValueText);
                }
                else if (parent is BaseNamespaceDeclarationSyntax ns)
                {
                    namespaces.Insert(0, ns.Name.ToString());
                }
            }
            if (string.Join(".", namespaces) != ProtoGenerator.TargetNamespace)
            {
                return null;
            }

            DeclaredType type = new DeclaredType { FullName = string.Join(".", path), Location = node.Identifier.GetLocation() };
            if (node is EnumDeclarationSyntax enumDeclaration)
            {
                type.EnumMembers = ReadEnumMembers(enumDeclaration);
            }
            else if (node is ClassDeclarationSyntax classDeclaration && classDeclaration.Modifiers.Any(SyntaxKind.StaticKeyword))
            {
                type.DescriptorBase64 = FindDescriptorData(classDeclaration);
            }
            return type;
        }

        private static List<KeyValuePair<string, long>> ReadEnumMembers(EnumDeclarationSyntax node)
        {
            List<KeyValuePair<string, long>> members = new List<KeyValuePair<string, long>>();
            long next = 0;
            foreach (EnumMemberDeclarationSyntax member in node.Members)
            {
                long value = next;
                if (member.EqualsValue != null && TryEvaluate(member.EqualsValue.Value, out long explicitValue))
                {
                    value = explicitValue;
                }
                members.Add(new KeyValuePair<string, long>(member.Identifier.ValueText, value));
                next = value + 1;
            }
            return members;
        }

        private static bool TryEvaluate(ExpressionSyntax expression, out long value)
        {
            switch (expression)
            {
                case LiteralExpressionSyntax literal when literal.Token.Value != null:
                    value = Convert.ToInt64(literal.Token.Value);
                    return true;
                case PrefixUnaryExpressionSyntax unary when unary.IsKind(SyntaxKind.UnaryMinusExpression) && TryEvaluate(unary.Operand, out long operand):
                    value = -operand;
                    return true;
                case ParenthesizedExpressionSyntax parenthesized:
                    return TryEvaluate(parenthesized.Expression, out value);
                case CastExpressionSyntax cast:
                    return TryEvaluate(cast.Expression, out value);
                default:
                    value = 0;
                    return false;
            }
        }

        /// <summary>
        /// Looks in the static constructor for Convert.FromBase64String(string.Concat("...", ...))
        /// and joins the literals.
        /// </summary>
        private static string FindDescriptorData(ClassDeclarationSyntax node)
        {
            foreach (ConstructorDeclarationSyntax ctor in node.Members.OfType<ConstructorDeclarationSyntax>())
            {
                if (!ctor.Modifiers.Any(SyntaxKind.StaticKeyword))
                {
                    continue;
                }
                foreach (InvocationExpressionSyntax invocation in ctor.DescendantNodes().OfType<InvocationExpressionSyntax>())
                {
                    if (!(invocation.Expression is MemberAccessExpressionSyntax access) || access.Name.Identifier.ValueText != "FromBase64String"
                        || invocation.ArgumentList.Arguments.Count != 1
                        || !(invocation.ArgumentList.Arguments[0].Expression is InvocationExpressionSyntax concat)
                        || !(concat.Expression is MemberAccessExpressionSyntax concatAccess) || concatAccess.Name.Identifier.ValueText != "Concat")
                    {
                        continue;
                    }
                    StringBuilder text = new StringBuilder();
                    foreach (ArgumentSyntax argument in concat.ArgumentList.Arguments)
                    {
                        if (!(argument.Expression is LiteralExpressionSyntax literal) || !literal.IsKind(SyntaxKind.StringLiteralExpression))
                        {
                            return null;
                        }
                        text.Append(literal.Token.ValueText);
                    }
                    return text.ToString();
                }
            }
            return null;
        }
    }
}
