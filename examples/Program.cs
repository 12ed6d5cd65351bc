/// <summary>
/// One section a library: each lays out what the host or the SDK would hand in and runs the
/// library's job on it.
/// </summary>
static class Program
{
    static void Main()
    {
        CppRascalExample.Run();
        DigestExample.Run();
        MoveSDKExample.Run();
        StationEpgExample.Run();
    }
}
