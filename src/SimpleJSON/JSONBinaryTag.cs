namespace SimpleJSON
{
#if USE_SharpZipLib && !UNITY_WEBPLAYER
	using ICSharpCode.SharpZipLib.BZip2;
	using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
	using ICSharpCode.SharpZipLib.Zip.Compression;
#endif
    using System;


    /// <summary>
    /// Enum for the serialized tag for speedup of deserialization.
    /// Not used anywhere else. So each identifier with just one character is enough.
    /// </summary>
    public enum JSONBinaryTag
    {
        Array = 1,
        Class = 2,
        Value = 3,
        IntValue = 4,
        DoubleValue = 5,
        BoolValue = 6,
        FloatValue = 7,
    }


}
