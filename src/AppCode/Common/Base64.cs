namespace Com.TELMEBEX.AppCode.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class Base64
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(Encoding.UTF8, result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeBase64(Encoding encode, string result)
        {
            string str = "";
            // Invalid Base64 throws here, outside the try, so the error reaches the caller instead
            // of falling back to returning the input.
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                str = encode.GetString(bytes);
            }
            catch
            {
                str = result;
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeBase64(string source)
        {
            return EncodeBase64(Encoding.UTF8, source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeBase64(Encoding encode, string source)
        {
            string str = "";
            // For example, "Hi" encodes to "SGk="; a null source throws here, before the fallback.
            byte[] bytes = encode.GetBytes(source);
            try
            {
                str = Convert.ToBase64String(bytes);
            }
            catch
            {
                str = source;
            }
            return str;
        }
    }
}
