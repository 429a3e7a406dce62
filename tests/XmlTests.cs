using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// The TinyXML part: text scanning, node queries, strings and attributes, navigation and clones.
/// </summary>
public unsafe class XmlTests
{
	[DllImport("libc")]
	private static extern _iobuf* fopen(string path, string mode);

	private static sbyte* Text(string text) => (sbyte*)Marshal.StringToHGlobalAnsi(text);

	/// <summary>
	/// Copies raw bytes plus a terminating zero, so bytes above 127 reach the scanner unchanged.
	/// </summary>
	private static sbyte* Bytes(params byte[] bytes)
	{
		byte* copy = (byte*)Marshal.AllocHGlobal(bytes.Length + 1);
		Marshal.Copy(bytes, 0, (System.IntPtr)copy, bytes.Length);
		copy[bytes.Length] = 0;
		return (sbyte*)copy;
	}

	private static string Read(sbyte* text) => Marshal.PtrToStringAnsi((System.IntPtr)text);

	private static TiXmlElement* Element(string value) => Module1.ConstructElement((TiXmlElement*)Module1.@new(80u), Text(value));

	private static sbyte* StringAt(void* node, int offset) => Module1.Data((TiXmlString*)((nint)node + offset));

	[Fact]
	public void SkipWhiteSpaceStopsAtText()
	{
		sbyte* text = Text(" \r\n\t<a>");
		Assert.True(Module1.SkipWhiteSpace(text, TiXmlEncoding.TIXML_ENCODING_LEGACY) == text + 4);
		// 0xEF on its own is not whitespace. Only whole marks in UTF-8 are skipped.
		Assert.True(Module1.IsWhiteSpace(10) && Module1.IsWhiteSpace(13) && !Module1.IsWhiteSpace(unchecked((sbyte)0xEF)));
	}

	[Fact]
	public void SkipWhiteSpaceStepsOverByteOrderMarksOnlyInUtf8()
	{
		// In UTF-8, three three-byte sequences starting with 0xEF and one space are skipped:
		// 3+3+1+3 = 10, landing on '<'. In legacy encoding nothing is skipped.
		sbyte* text = Bytes(0xEF, 0xBB, 0xBF, 0xEF, 0xBF, 0xBE, 0x20, 0xEF, 0xBF, 0xBF, 0x3C);
		Assert.True(Module1.SkipWhiteSpace(text, TiXmlEncoding.TIXML_ENCODING_UTF8) == text + 10);
		Assert.True(Module1.SkipWhiteSpace(text, TiXmlEncoding.TIXML_ENCODING_LEGACY) == text);
		// An incomplete mark stops the scan before it, so the space after it is not reached.
		sbyte* other = Bytes(0xEF, 0xBB, 0x20);
		Assert.True(Module1.SkipWhiteSpace(other, TiXmlEncoding.TIXML_ENCODING_UTF8) == other);
	}

	[Fact]
	public void SkipWhiteSpaceGivesNullForNoText()
	{
		Assert.True(Module1.SkipWhiteSpace(null, TiXmlEncoding.TIXML_ENCODING_UTF8) == null);
		// Empty text gives null. Text that is only whitespace gives the position of its terminator
		// instead.
		Assert.True(Module1.SkipWhiteSpace(Text(""), TiXmlEncoding.TIXML_ENCODING_UTF8) == null);
		sbyte* blank = Text("  ");
		Assert.True(Module1.SkipWhiteSpace(blank, TiXmlEncoding.TIXML_ENCODING_UTF8) == blank + 2);
	}

	/// <summary>
	/// The text must start with the tag, and ignoreCase lowers both sides. Text shorter than the
	/// tag fails, and empty text fails even against an empty tag.
	/// </summary>
	[Theory]
	[InlineData("<!DOCTYPE x", "<!doctype", true, true)]
	[InlineData("<!DOCTYPE x", "<!doctype", false, false)]
	[InlineData("<!--x", "<!--", false, true)]
	[InlineData("a", "ab", false, false)]
	[InlineData("a", "ab", true, false)]
	[InlineData("", "", false, false)]
	public void StringEqualMatchesThePrefix(string p, string tag, bool ignoreCase, bool expected)
	{
		Assert.Equal(expected, Module1.StringEqual(Text(p), Text(tag), ignoreCase, TiXmlEncoding.TIXML_ENCODING_UTF8));
	}

	[Fact]
	public void StringEqualLowersNoByteAbove127InUtf8()
	{
		// Under ignoreCase, bytes above 127 are compared exactly. These second bytes differ only
		// in bit 0x20, yet they do not match.
		Assert.True(Module1.StringEqual(Bytes(0xC3, 0x89), Bytes(0xC3, 0x89), true, TiXmlEncoding.TIXML_ENCODING_UTF8));
		Assert.False(Module1.StringEqual(Bytes(0xC3, 0x89), Bytes(0xC3, 0xA9), true, TiXmlEncoding.TIXML_ENCODING_UTF8));
	}

	[Fact]
	public void NodeQueriesAnswerOnlyForTheirOwnType()
	{
		var node = (TiXmlNode*)Element("a");
		Assert.True(Module1.AsDocument(node) == null && Module1.ToDocument(node) == null);
		Assert.True(Module1.AsElement(node) == null && Module1.ToElement(node) == null);
		Assert.True(Module1.AsComment(node) == null && Module1.ToComment(node) == null);
		Assert.True(Module1.AsUnknown(node) == null && Module1.ToUnknown(node) == null);
		Assert.True(Module1.AsText(node) == null && Module1.ToText(node) == null);
		Assert.True(Module1.AsDeclaration(node) == null && Module1.ToDeclaration(node) == null);
		// The base node accepts no visitor and answers none of the type queries. The typed
		// overloads hand their argument back as a node.
		Assert.False(Module1.Accept(node, Text(""), 0));
		Assert.True(Module1.AsDocumentNode((TiXmlDocument*)node) == node && Module1.ToDocumentNode((TiXmlDocument*)node) == node);
		Assert.True(Module1.AsElementNode((TiXmlElement*)node) == node && Module1.ToElementNode((TiXmlElement*)node) == node);
		Assert.True(Module1.AsCommentNode((TiXmlComment*)node) == node && Module1.ToCommentNode((TiXmlComment*)node) == node);
		Assert.True(Module1.AsUnknownNode((TiXmlUnknown*)node) == node && Module1.ToUnknownNode((TiXmlUnknown*)node) == node);
		Assert.True(Module1.AsTextNode((TiXmlText*)node) == node && Module1.ToTextNode((TiXmlText*)node) == node);
		Assert.True(Module1.AsDeclarationNode((TiXmlDeclaration*)node) == node && Module1.ToDeclarationNode((TiXmlDeclaration*)node) == node);
	}

	[Fact]
	public void AttributeValueIsSetAndFoundByName()
	{
		TiXmlElement* element = Element("hole");
		Module1.SetAttribute(element, Text("x"), Text("1"));
		Assert.Equal("1", Read(Module1.GetAttribute(element, Text("x"))));
		Assert.True(Module1.GetAttribute(element, Text("y")) == null);
		// The attribute set starts at byte 44 of an element, and the link at 32 leads to the first
		// attribute. An attribute's value string sits at 24 and its name at 20.
		var attribute = (TiXmlAttribute*)Module1.Link((void*)((nint)element + 44), 32);
		Module1.SetValue(attribute, Text("12.5"));
		Assert.Equal("12.5", Read(Module1.GetAttribute(element, Text("x"))));
		Assert.Equal("12.5", Read(StringAt(attribute, 24)));
		// An emptied value reads back as an empty string, not null.
		Module1.AssignString((TiXmlString*)((nint)attribute + 24), Text(""));
		Assert.Equal("", Read(Module1.GetAttribute(element, Text("x"))));
	}

	[Fact]
	public void AttributePrintsNameAndValue()
	{
		TiXmlElement* element = Element("hole");
		Module1.SetAttribute(element, Text("depth"), Text("3"));
		Module1.SetAttribute(element, Text("note"), Text("R&D 'A' \"<1>\""));
		string path = System.IO.Path.GetTempFileName();
		_iobuf* file = fopen(path, "w");
		var depth = (TiXmlAttribute*)Module1.Link((void*)((nint)element + 44), 32);
		Module1.Print(depth, file, 0);
		Module1.Print((TiXmlAttribute*)Module1.Link(depth, 32), file, 0);
		Module1.fclose(file);
		// Attributes print with no separator between them. &, ', ", < and > in values are written
		// as entities.
		Assert.Equal("depth=\"3\"note=\"R&amp;D &apos;A&apos; &quot;&lt;1&gt;&quot;\"", System.IO.File.ReadAllText(path));
	}

	[Fact]
	public void DestroyAttributeSetFreesItsStrings()
	{
		var set = (TiXmlAttributeSet*)((nint)Element("a") + 44);
		void* name = Module1.Link(set, 20), value = Module1.Link(set, 24);
		Module1.DestroyAttributeSet(set);
		// The set's own two 9-byte strings are freed, and same-sized requests get them back
		// last-freed first: value, then name.
		Assert.True(Module1.@new(9u) == value);
		Assert.True(Module1.@new(9u) == name);
	}

	[Fact]
	public void CloneElementCopiesAttributesAndChildren()
	{
		TiXmlElement* root = Element("board");
		Module1.SetAttribute(root, Text("w"), Text("600"));
		Module1.SetAttribute(root, Text("h"), Text("400"));
		TiXmlElement* hole = Element("hole");
		Module1.LinkEndChild((TiXmlNode*)root, (TiXmlNode*)hole);
		Module1.LinkEndChild((TiXmlNode*)root, (TiXmlNode*)Element("slot"));
		var clone = (TiXmlElement*)Module1.CloneElement(root);
		// An element keeps its value string at byte 32.
		Assert.Equal("board", Read(StringAt(clone, 32)));
		void* set = (void*)((nint)clone + 44);
		void* first = Module1.Link(set, 32);
		Assert.Equal("w", Read(StringAt(first, 20)));
		// The clone keeps attribute order: w before h.
		Assert.Equal("h", Read(StringAt(Module1.Link(first, 32), 20)));
		Assert.Equal("400", Read(Module1.GetAttribute(clone, Text("h"))));
		TiXmlElement* clonedHole = Module1.GetElementByValue((TiXmlNode*)clone, Text("hole"));
		// Children are copied, not shared, and sibling lookup by value still works in the copy.
		Assert.True(clonedHole != null && clonedHole != hole);
		Assert.True(Module1.GetNextElement((TiXmlNode*)clonedHole, Text("slot")) != null);
		Assert.True(Module1.GetNextElement((TiXmlNode*)clonedHole, Text("hole")) == null);
		Assert.True(Module1.GetElementByValue((TiXmlNode*)clone, Text("missing")) == null);
	}

	[Fact]
	public void CloneDocumentAndDeclarationKeepTheirFields()
	{
		var document = Module1.ConstructDocument((TiXmlDocument*)Module1.@new(72u));
		*(int*)((nint)document + 48) = 7;
		Module1.AssignString((TiXmlString*)((nint)document + 52), Text("bad"));
		Module1.LinkEndChild((TiXmlNode*)document, (TiXmlNode*)Element("board"));
		var declaration = Module1.ConstructDeclaration((TiXmlDeclaration*)Module1.@new(56u));
		Module1.AssignString((TiXmlString*)((nint)declaration + 44), Text("1.0"));
		Module1.AssignString((TiXmlString*)((nint)declaration + 52), Text("yes"));
		var documentClone = Module1.CloneDocument(document);
		// The int at 48 and the string at 52 carry over to the clone. The int at 56 reads 4 in the
		// clone.
		Assert.Equal(7, *(int*)((nint)documentClone + 48));
		Assert.Equal(4, *(int*)((nint)documentClone + 56));
		Assert.Equal("bad", Read(StringAt(documentClone, 52)));
		Assert.True(Module1.GetElementByValue(documentClone, Text("board")) != null);
		var declarationClone = Module1.CloneDeclaration(declaration);
		Assert.Equal("1.0", Read(StringAt(declarationClone, 44)));
		// A declaration string that was never set clones as empty.
		Assert.Equal("", Read(StringAt(declarationClone, 48)));
		Assert.Equal("yes", Read(StringAt(declarationClone, 52)));
	}
}
