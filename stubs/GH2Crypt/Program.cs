// Stand-in for GH2Crypt.exe, the outside tool that decrypts (-n -d "in" "out") and encrypts
// (-n -e "in" "out") the game's .hdr header. It uses this project's own cipher (StubCipher.cs).
static class Program
{
    static int Main(string[] args)
    {
        return StubCipher.Run(args);
    }
}
