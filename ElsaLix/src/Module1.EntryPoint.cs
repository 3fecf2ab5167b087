// Entry point: the program's main is lowercase (Module1.MainAndLists.cs); C# needs Main.
internal partial class Module1
{
    [System.STAThread]
    internal static int Main(string[] args)
    {
        return main(args);
    }
}
