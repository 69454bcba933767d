// 099 ModelList.aspx.cs imports ICSharpCode.SharpZipLib.Checksums (the older SharpZipLib's name,
// now ICSharpCode.SharpZipLib.Checksum) but uses no type from it; the declaration only makes the
// namespace exist.
namespace ICSharpCode.SharpZipLib.Checksums
{
}
