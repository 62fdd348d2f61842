namespace Com.TELMEBEX.AppCode.Common
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public class FileRule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WipeFile(string filename, int timesToWrite)
        {
            // Every failure is swallowed, so the caller cannot tell whether the file was removed.
            try
            {
                if (File.Exists(filename))
                {
                    File.SetAttributes(filename, FileAttributes.Normal);
                    // Count of 512-byte blocks, rounded up: a 1000-byte file gets 2, so each pass
                    // writes 1024 bytes and may grow the file.
                    double num = Math.Ceiling(new FileInfo(filename).Length / 512d);
                    byte[] data = new byte[0x200];
                    RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
                    FileStream stream = new FileStream(filename, FileMode.Open);
                    int num2 = timesToWrite - 1;
                    for (int i = 0; i <= num2; i++)
                    {
                        stream.Position = 0L;
                        int num4 = (int)num;
                        for (int j = 1; j <= num4; j++)
                        {
                            provider.GetBytes(data);
                            stream.Write(data, 0, data.Length);
                        }
                    }
                    stream.SetLength(0L);
                    stream.Close();
                    // Timestamps are set once the stream is closed, all to one fixed value.
                    DateTime time = new DateTime(2037, 1, 1, 0, 0, 0);
                    File.SetCreationTime(filename, time);
                    File.SetLastAccessTime(filename, time);
                    File.SetLastWriteTime(filename, time);
                    File.Delete(filename);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteToFile(string msgdata)
        {
            string path = Application.StartupPath + @"\ErrorLog.txt";
            FileStream stream = null;
            if (File.Exists(path))
            {
                stream = new FileStream(path, FileMode.Append);
            }
            else
            {
                stream = new FileStream(path, FileMode.OpenOrCreate);
            }
            StreamWriter writer = new StreamWriter(stream);
            // Bytes go straight to the stream with no line break added, and GetBytes adds no byte
            // order mark.
            byte[] bytes = new UTF8Encoding(true).GetBytes(msgdata);
            stream.Write(bytes, 0, bytes.Length);
            writer.Close();
            stream.Close();
        }
    }
}
