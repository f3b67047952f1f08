/*
 * Computes the SHA-256 digest of a string's UTF-8 bytes and returns it as lowercase hexadecimal.
 */
using System.Security.Cryptography;
using System.Text;

public class Encryptor {
    
    public static string SHA256Hash(string str) {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] bytes = encoding.GetBytes(str);
        SHA256Managed sha256 = new SHA256Managed();
        byte[] hash = sha256.ComputeHash(bytes);
        string result = string.Empty;
        foreach (byte x in hash) {
            // Two lowercase hex digits per byte, so the 32-byte digest becomes 64 characters.
            result += string.Format("{0:x2}", x);
        }
        return result;
    }
}
