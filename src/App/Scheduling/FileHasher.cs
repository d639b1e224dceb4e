/*
 * Hashes a file's contents with SHA-256 and returns the digest as text, formatting one byte at a
 * time. No exception reaches the caller: any failure to open or read the file yields null.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using App.Resources;
namespace App.Scheduling
{
    public static class FileHasher
    {
        public static string ComputeSha256(string path)
        {
            try
            {
                using (SHA256 sha = SHA256.Create())
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] hash = sha.ComputeHash(stream);
                    StringBuilder sb = new StringBuilder(64);
                    // Each of the 32 hash bytes is formatted separately into the preallocated 64
                    // characters.
                    for (int i = 0; i < hash.Length; i++) sb.Append(hash[i].ToString(LazyStringTable.GetString1447()));
                    return sb.ToString();
                }
            }
            catch { return null; }
        }
    }
}
