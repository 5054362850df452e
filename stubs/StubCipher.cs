// Stand-in cipher shared by the stand-ins for the outside crypt tools (GH2Crypt.exe and the DTB
// crypt tool). It is this project's own reversible scheme, not the game's: the encrypted file is a
// 4-byte key followed by the plain bytes XORed with a xorshift key stream seeded by that key.
using System;
using System.IO;

static class StubCipher
{
    public static int Run(string[] args)
    {
        bool encrypt = Array.IndexOf(args, "-e") >= 0;
        bool decrypt = Array.IndexOf(args, "-d") >= 0;
        if (args.Length < 3 || encrypt == decrypt)
        {
            Console.Error.WriteLine("usage: [-n] -d|-e \"in\" \"out\"");
            return 1;
        }
        byte[] input = File.ReadAllBytes(args[args.Length - 2]);
        byte[] output = encrypt ? Encrypt(input) : Decrypt(input);
        File.WriteAllBytes(args[args.Length - 1], output);
        return 0;
    }

    public static byte[] Encrypt(byte[] plain)
    {
        // The key is an FNV-1a hash of the content, so the same file always encrypts the same way.
        uint key = 2166136261;
        foreach (byte b in plain)
        {
            key = (key ^ b) * 16777619;
        }
        byte[] result = new byte[plain.Length + 4];
        BitConverter.GetBytes(key).CopyTo(result, 0);
        Apply(key, plain, 0, result, 4);
        return result;
    }

    public static byte[] Decrypt(byte[] encrypted)
    {
        uint key = BitConverter.ToUInt32(encrypted, 0);
        byte[] result = new byte[encrypted.Length - 4];
        Apply(key, encrypted, 4, result, 0);
        return result;
    }

    static void Apply(uint key, byte[] source, int sourceStart, byte[] target, int targetStart)
    {
        uint state = key == 0 ? 0x9E3779B9 : key;
        for (int i = 0; i < target.Length - targetStart; i++)
        {
            state ^= state << 13;
            state ^= state >> 17;
            state ^= state << 5;
            target[targetStart + i] = (byte)(source[sourceStart + i] ^ state);
        }
    }
}
