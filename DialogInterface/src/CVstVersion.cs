using System;

/// <summary>
/// Constants are copied into callers at compile time, so rebuild dependent code after changes.
/// </summary>
internal class CVstVersion
{
    public const string Version  = "2.7.6.0";
    public const string Company   = "Example Imaging Corp";
    public const string Copyright = "(c) Example Imaging Corp. All rights reserved.";
    public const string CopyrightShort = "© 2012 Example Imaging Corp";
    public const string Product   = "Vst OneTrack";
}
