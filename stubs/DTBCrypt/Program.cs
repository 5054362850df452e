// Stand-in for the outside DTB crypt tool, which decrypts (-d "in" "out") and encrypts
// (-e "in" "out") one .dtb file. It uses this project's own cipher (StubCipher.cs).
static class Program
{
    static int Main(string[] args)
    {
        return StubCipher.Run(args);
    }
}
