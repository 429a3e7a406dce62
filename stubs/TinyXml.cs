// Stand-in for the subset of TinyXML compiled into the DLL: strings, attributes and the
// element, document and declaration nodes. Pointer fields are 4 bytes, as the DLL's own code
// reads them, so every object and string block comes from ProgramNative's new.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// parent 16, type 20, first child 24, last child 28, value 32, previous 36, next 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlNode
{
}

/// <summary>
/// A node with its attribute set at 44.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 80)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlElement
{
}

/// <summary>
/// A node with error 44, error id 48, error text 52, tab size 56, error row 60 and column 64, and the byte order mark flag 68.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlDocument
{
}

/// <summary>
/// A node with version 44, encoding 48 and standalone 52.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlDeclaration
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlComment
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlUnknown
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlText
{
}

/// <summary>
/// name 20, value 24, previous 28, next 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlAttribute
{
}

/// <summary>
/// An attribute that heads the circular list of the set's attributes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlAttributeSet
{
}

/// <summary>
/// A 4-byte pointer to a block: the length at 0, the capacity at 4, the text from 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TiXmlString
{
}

internal enum TiXmlEncoding
{
	TIXML_ENCODING_UTF8 = 1,
	TIXML_ENCODING_LEGACY = 2
}

internal partial class Module1 {
internal const int DocumentNode = 0;

internal const int ElementNode = 1;

internal const int DeclarationNode = 5;

[DllImport("ProgramNative")]
internal static extern unsafe int strcmp(sbyte* first, sbyte* second);

[DllImport("ProgramNative")]
internal static extern unsafe int fputs(sbyte* text, _iobuf* file);

[DllImport("ProgramNative")]
internal static extern unsafe int fputc(int ch, _iobuf* file);

/// <summary>
/// The 4-byte pointer field at offset in self, and its setter.
/// </summary>
internal static unsafe void* Link(void* self, int offset) {
  return (void*)*(int*)((nint)self + offset);
}

internal static unsafe void SetLink(void* self, int offset, void* value) {
  *(int*)((nint)self + offset) = (int)(nint)value;
}

internal static unsafe sbyte* Text(void* self, int offset) {
  return Data((TiXmlString*)((nint)self + offset));
}

/// <summary>
/// Replaces the string's block with a new one holding length characters of copy.
/// </summary>
internal static unsafe TiXmlString* Assign(TiXmlString* self, sbyte* copy, sbyte* length) {
  int size = (int)(nint)length;
  int* block = (int*)@new((uint)size + 9u);
  block[0] = size;
  block[1] = size;
  System.Buffer.MemoryCopy(copy, block + 2, size, size);
  delete(Link(self, 0));
  SetLink(self, 0, block);
  return self;
}

internal static unsafe void InitNode(TiXmlNode* node, int type, sbyte* value) {
  *(int*)((nint)node + 20) = type;
  AssignString((TiXmlString*)((nint)node + 32), value);
}

internal static unsafe void InitAttribute(TiXmlAttribute* attribute, sbyte* name) {
  sbyte empty = 0;
  AssignString((TiXmlString*)((nint)attribute + 20), name);
  AssignString((TiXmlString*)((nint)attribute + 24), &empty);
  SetLink(attribute, 28, attribute);
  SetLink(attribute, 32, attribute);
}

/// <summary>
/// The element constructor.
/// </summary>
internal static unsafe TiXmlElement* ConstructElement(TiXmlElement* self, sbyte* value) {
  sbyte empty = 0;
  InitNode((TiXmlNode*)self, ElementNode, value);
  InitAttribute((TiXmlAttribute*)((nint)self + 44), &empty);
  return self;
}

/// <summary>
/// The document constructor.
/// </summary>
internal static unsafe TiXmlDocument* ConstructDocument(TiXmlDocument* self) {
  sbyte empty = 0;
  InitNode((TiXmlNode*)self, DocumentNode, &empty);
  AssignString((TiXmlString*)((nint)self + 52), &empty);
  *(int*)((nint)self + 56) = 4;
  return self;
}

/// <summary>
/// The declaration constructor.
/// </summary>
internal static unsafe TiXmlDeclaration* ConstructDeclaration(TiXmlDeclaration* self) {
  sbyte empty = 0;
  InitNode((TiXmlNode*)self, DeclarationNode, &empty);
  for (int offset = 44; offset <= 52; offset += 4) {
    AssignString((TiXmlString*)((nint)self + offset), &empty);
  }
  return self;
}

/// <summary>
/// The attribute's destructor: frees its name and value.
/// </summary>
internal static unsafe void DestroyAttribute(TiXmlAttribute* self) {
  delete(Link(self, 20));
  delete(Link(self, 24));
}

/// <summary>
/// Prints name="value" to cfile, with the characters that XML reserves written as entities. The DLL
/// passes 0 for str, the output string, so it is not used.
/// </summary>
internal static unsafe void Print(TiXmlAttribute* self, _iobuf* cfile, int depth, int str) {
  sbyte* equals = stackalloc sbyte[] { (sbyte)'=', (sbyte)'"', 0 };
  PutEncoded(Text(self, 20), cfile);
  fputs(equals, cfile);
  PutEncoded(Text(self, 24), cfile);
  fputs(equals + 1, cfile);
}

internal static unsafe void PutEncoded(sbyte* text, _iobuf* cfile) {
  for (; *text != 0; text++) {
    int reserved = "&<>\"'".IndexOf((char)*text);
    if (reserved < 0) {
      fputc((byte)*text, cfile);
      continue;
    }
    foreach (char ch in new[] { "&amp;", "&lt;", "&gt;", "&quot;", "&apos;" }[reserved]) {
      fputc(ch, cfile);
    }
  }
}

/// <summary>
/// Finds the set's attribute by name.
/// </summary>
internal static unsafe TiXmlAttribute* FindAttribute(TiXmlAttributeSet* self, sbyte* name) {
  for (TiXmlAttribute* attribute = (TiXmlAttribute*)Link(self, 32); attribute != self; attribute = (TiXmlAttribute*)Link(attribute, 32)) {
    if (strcmp(Text(attribute, 20), name) == 0) {
      return attribute;
    }
  }
  return null;
}

/// <summary>
/// Sets the value of the element's attribute by name, adding the attribute at the end when it is
/// missing.
/// </summary>
internal static unsafe void SetAttribute(TiXmlElement* self, sbyte* name, sbyte* value) {
  TiXmlAttributeSet* set = (TiXmlAttributeSet*)((nint)self + 44);
  TiXmlAttribute* attribute = FindAttribute(set, name);
  if (attribute == null) {
    attribute = (TiXmlAttribute*)@new(36u);
    InitAttribute(attribute, name);
    void* last = Link(set, 28);
    SetLink(attribute, 28, last);
    SetLink(attribute, 32, set);
    SetLink(last, 32, attribute);
    SetLink(set, 28, attribute);
  }
  SetValue(attribute, value);
}

/// <summary>
/// Links child after the parent's last child.
/// </summary>
internal static unsafe void LinkEndChild(TiXmlNode* self, TiXmlNode* child) {
  void* last = Link(self, 28);
  SetLink(child, 16, self);
  SetLink(child, 36, last);
  SetLink(child, 40, null);
  SetLink(last == null ? self : last, last == null ? 24 : 40, child);
  SetLink(self, 28, child);
}

/// <summary>
/// Copies the value and links a clone of each child after the target's own children.
/// </summary>
internal static unsafe void CopyNode(TiXmlNode* self, TiXmlNode* target) {
  AssignString((TiXmlString*)((nint)target + 32), Text(self, 32));
  for (TiXmlNode* child = (TiXmlNode*)Link(self, 24); child != null; child = (TiXmlNode*)Link(child, 40)) {
    TiXmlNode* clone;
    switch (*(int*)((nint)child + 20)) {
      case DocumentNode: clone = CloneDocument((TiXmlDocument*)child); break;
      case ElementNode: clone = CloneElement((TiXmlElement*)child); break;
      case DeclarationNode: clone = CloneDeclaration((TiXmlDeclaration*)child); break;
      default: clone = null; break;
    }
    if (clone != null) {
      LinkEndChild(target, clone);
    }
  }
}

/// <summary>
/// The element's copy into target: value, attributes in order, and children.
/// </summary>
internal static unsafe void CopyElement(TiXmlElement* self, TiXmlElement* target) {
  CopyNode((TiXmlNode*)self, (TiXmlNode*)target);
  void* set = (void*)((nint)self + 44);
  for (void* attribute = Link(set, 32); attribute != set; attribute = Link(attribute, 32)) {
    SetAttribute(target, Text(attribute, 20), Text(attribute, 24));
  }
}

/// <summary>
/// The document's copy into target: the node, then its own fields.
/// </summary>
internal static unsafe void CopyDocument(TiXmlDocument* self, TiXmlDocument* target) {
  CopyNode((TiXmlNode*)self, (TiXmlNode*)target);
  for (int offset = 44; offset < 72; offset += 4) {
    if (offset == 52) {
      AssignString((TiXmlString*)((nint)target + offset), Text(self, offset));
    } else {
      *(int*)((nint)target + offset) = *(int*)((nint)self + offset);
    }
  }
}

/// <summary>
/// The declaration's copy into target: the node, then version, encoding and standalone.
/// </summary>
internal static unsafe void CopyDeclaration(TiXmlDeclaration* self, TiXmlDeclaration* target) {
  CopyNode((TiXmlNode*)self, (TiXmlNode*)target);
  for (int offset = 44; offset <= 52; offset += 4) {
    AssignString((TiXmlString*)((nint)target + offset), Text(self, offset));
  }
}

/// <summary>
/// The first element from node on, node included, whose value is value.
/// </summary>
internal static unsafe TiXmlElement* FindElement(TiXmlNode* node, sbyte* value) {
  for (; node != null; node = (TiXmlNode*)Link(node, 40)) {
    if (*(int*)((nint)node + 20) == ElementNode && strcmp(Text(node, 32), value) == 0) {
      return (TiXmlElement*)node;
    }
  }
  return null;
}

internal static unsafe TiXmlElement* NextSiblingElement(TiXmlNode* self, sbyte* value) {
  return FindElement((TiXmlNode*)Link(self, 40), value);
}

internal static unsafe TiXmlElement* FirstChildElement(TiXmlNode* self, sbyte* value) {
  return FindElement((TiXmlNode*)Link(self, 24), value);
}
}
