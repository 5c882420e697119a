/*
 * Converts loosely typed values, such as database fields that may be null or DBNull, into typed
 * ones using a fixed en-US culture, and provides an operation result type. ExecResult carries a
 * success flag and a message, built from a plain response or from an exception and its first inner
 * exception. Most ToNn converters return a default (0, false, empty, DateTime.MinValue) on null or
 * on a failed conversion, while the ToNULL converters return null instead. IsNull and
 * IsNullOrEmpty treat null and DBNull.Value alike, and many converters call them. The remaining
 * helpers join lists, flatten exception chains, round values and name enum members.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace FennoLix
{
    /// <summary>
    /// Outcome of an operation, with Basarili as the success flag and Mesaj as the text. The
    /// parameterless constructor marks success and leaves no message, while the string and
    /// exception constructors mark failure.
    /// </summary>
    public class ExecResult
    {
        public bool Basarili { get; set; }
        public string Mesaj { get; set; }

        public ExecResult()
        {
            Basarili = true;
        }

        /// <summary>
        /// Any string passed here is treated as a failure message; the (bool, string) overload is
        /// needed to return a message alongside success.
        /// </summary>
        public ExecResult(string response)
        {
            Basarili = false;
            Mesaj = response;
        }

        /// <summary>
        /// Only the first inner exception is appended, and deeper ones are dropped, unlike
        /// GetErrorMessage, which walks the whole chain. For example, outer "A" with inner "B"
        /// gives "A İç Hata : B".
        /// </summary>
        public ExecResult(Exception ex)
        {
            Basarili = false;
            Mesaj = ex.Message;
            if (ex.InnerException != null)
                Mesaj += " İç Hata : " + ex.InnerException.Message;
        }
        /// <summary>
        /// errorDetail is checked with IsNullOrEmpty, so a null, empty or whitespace-only detail
        /// falls back to the bare exception message. Otherwise the message reads "detail Hata Detay
        /// : message".
        /// </summary>
        public ExecResult(Exception ex, string errorDetail)
        {
            Basarili = false;
            if (errorDetail.IsNullOrEmpty())
                Mesaj = ex.Message;
            else
                Mesaj = errorDetail + " Hata Detay : " + ex.Message;

            if (ex.InnerException != null)
                Mesaj += " İç Hata : " + ex.InnerException.Message;
        }

        public ExecResult(bool result, string response)
        {
            Basarili = result;
            Mesaj = response;
        }
    }
    public static class Extensions
    {
        /// <summary>
        /// This public, mutable static is shared by every conversion here, so reassigning it
        /// changes all of them. Under en-US, '.' is the decimal separator and ',' a group
        /// separator, so "1.5" gives 1.5 while "1,5" gives 15.
        /// </summary>
        public static CultureInfo Formatter = new CultureInfo("en-US");

        /// <summary>
        /// No exception is caught here: a null string converts to 0, but text that cannot be parsed
        /// throws.
        /// </summary>
        public static double ToDouble(this string str)
        {
            return Convert.ToDouble(str, Formatter);
        }

        public static decimal ToDecimal(this string str)
        {
            return Convert.ToDecimal(str, Formatter);
        }

        /// <summary>
        /// Returns empty for null or DBNull, and also for any exception thrown by the conversion.
        /// </summary>
        public static string ToNnString(this object value)
        {
            try
            {
                if (value.IsNull()) return string.Empty;
                return Convert.ToString(value, Formatter);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// nullStr replaces only a real null, so DBNull still goes through Convert.ToString and
        /// comes back empty. A null nullStr likewise lets null convert to an empty string.
        /// </summary>
        public static string ToNnString(this object value, string nullStr)
        {
            try
            {
                if (value == null && nullStr != null) return nullStr;
                return Convert.ToString(value, Formatter);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Blank input is rejected before parsing, and after that the result depends only on
        /// whether IPAddress.Parse accepts the text. IPv6 forms therefore pass, as do short numeric
        /// strings the parser accepts.
        /// </summary>
        public static bool IsIpAddress(this string value)
        {
            try
            {
                if (value.ToNnString().Trim() == string.Empty) return false;
                IPAddress ipAddress = System.Net.IPAddress.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Strings convert only if they read "True" or "False" in any case, so the string "1"
        /// throws and yields false, while the number 1 yields true.
        /// </summary>
        public static bool ToNnBool(this object value)
        {
            try
            {
                if (value.IsNull()) return false;
                return Convert.ToBoolean(value, Formatter);
            }
            catch { return false; }
        }

        public static double ToNnDouble(this object value)
        {
            try
            {
                if (value.IsNull()) return 0;
                return Convert.ToDouble(value, Formatter);
            }
            catch { return 0; }
        }

        public static decimal ToNnDecimal(this object value)
        {
            try
            {
                if (value.IsNull()) return 0m;
                return Convert.ToDecimal(value, Formatter);
            }
            catch { return 0m; }
        }

        /// <summary>
        /// There is no IsNull check: null converts to 0 through Convert, whereas DBNull or
        /// unparsable text throws and yields null.
        /// </summary>
        public static decimal? ToNULLDecimal(this object value)
        {
            try
            {
                return Convert.ToDecimal(value, Formatter);
            }
            catch { return null; }
        }

        public static short ToNnInt16(this object value)
        {
            try
            {
                if (value.IsNull()) return 0;
                return Convert.ToInt16(value, Formatter);
            }
            catch { return 0; }
        }

        /// <summary>
        /// Negative or too-large values overflow inside Convert and come back as 0, which cannot be
        /// told apart from a real zero.
        /// </summary>
        public static ushort ToNonNullUInt16(this object value)
        {
            try
            {
                if (value.IsNull()) return 0;
                return Convert.ToUInt16(value, Formatter);
            }
            catch { return 0; }
        }

        public static uint ToNonNullUInt32(this object value)
        {
            try
            {
                if (value.IsNull()) return 0;
                return Convert.ToUInt32(value, Formatter);
            }
            catch { return 0; }
        }

        public static byte ToNnByte(this object value)
        {
            try
            {
                if (value.IsNull()) return 0;
                return Convert.ToByte(value, Formatter);
            }
            catch { return 0; }
        }

        /// <summary>
        /// As with ToNULLDecimal, null gives 0, while DBNull or an out-of-range value such as 300
        /// gives null.
        /// </summary>
        public static byte? ToNULLByte(this object value)
        {
            try
            {
                return Convert.ToByte(value, Formatter);
            }
            catch { return null; }
        }
        /// <summary>
        /// Only an actual byte[] is returned; any other type fails the cast and yields an empty
        /// array.
        /// </summary>
        public static byte[] ToNnByteArray(this object value)
        {
            try
            {
                if (value.IsNull()) return new byte[] { };
                return (byte[])value;
            }
            catch { return new byte[] { }; }
        }

        /// <summary>
        /// With no explicit null check, Convert maps null to 0, and DBNull throws, which also ends
        /// at 0.
        /// </summary>
        public static int ToNnInt32(this object value)
        {
            try
            {
                return Convert.ToInt32(value, Formatter);
            }
            catch { return 0; }
        }

        

        /// <summary>
        /// Without a rounding mode, Math.Round rounds midpoints to even, so 0.125 gives 0.12,
        /// unlike Round2 on decimal.
        /// </summary>
        public static double Round2Dec(this double value)
        {
            return Math.Round(value, 2);
        }

        public static long ToNnInt64(this object value)
        {
            try
            {
                return Convert.ToInt64(value, Formatter);
            }
            catch { return 0; }
        }

        /// <summary>
        /// Null converts to DateTime.MinValue, and strings are read with en-US rules, so day and
        /// month order follows that culture.
        /// </summary>
        public static DateTime ToNnDate(this object value)
        {
            try
            {
                return Convert.ToDateTime(value, Formatter);
            }
            catch { return DateTime.MinValue; }
        }


        /// <summary>
        /// The floor is the lower limit of SQL Server's datetime type. Earlier values, including
        /// the DateTime.MinValue that ToNnDate returns on failure, are raised to it.
        /// </summary>
        public static DateTime ToSqlNnDate(this DateTime value)
        {
            var minDate = new DateTime(1753, 1, 1);
            try
            {
                if (value < minDate) return minDate;
                return value;
            }
            catch { return minDate; }
        }

        /// <summary>
        /// Null and DBNull give null explicitly, and text that fails to parse or overflows Int32
        /// also gives null.
        /// </summary>
        public static int? ToNULLInt32(this object value)
        {
            try
            {
                if (value == null || value == DBNull.Value) return null;
                return Convert.ToInt32(value, Formatter);
            }
            catch { return null; }
        }

        public static short? ToNULLInt16(this object value)
        {
            try
            {
                if (value == null || value == DBNull.Value) return null;
                return Convert.ToInt16(value, Formatter);
            }
            catch { return null; }
        }

        public static long? ToNULLInt64(this object value)
        {
            try
            {
                if (value == null || value == DBNull.Value) return null;
                return Convert.ToInt64(value, Formatter);
            }
            catch { return null; }
        }

        /// <summary>
        /// Only a C# null is replaced, so values that are already DBNull or empty strings pass
        /// through unchanged.
        /// </summary>
        public static object ToDBNULL(this object value)
        {
            try
            {
                if (value == null) return DBNull.Value;
                return value;
            }
            catch { return DBNull.Value; }
        }
        /// <summary>
        /// Null converts to DateTime.MinValue rather than to null, while DBNull or unparsable text
        /// yields null.
        /// </summary>
        public static DateTime? ToNULLDate(this object value)
        {
            try
            {
                return Convert.ToDateTime(value, Formatter);
            }
            catch { return null; }
        }
        /// <summary>
        /// The check goes through ToNnString, so any value whose string form is blank, such as "
        /// ", counts as empty. A value whose conversion throws also counts as empty, because
        /// ToNnString swallows the error.
        /// </summary>
        public static bool IsNullOrEmpty(this object value)
        {
            try
            {
                if (value == null) return true;
                if (value == DBNull.Value) return true;
                if (value.ToNnString().Trim() == string.Empty) return true;
                return false;
            }
            catch { return false; }
        }

        public static bool IsNull(this object value)
        {
            try
            {
                if (value == null) return true;
                if (value == DBNull.Value) return true;

                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// A null array yields null, whereas a null or empty list in the overloads below yields an
        /// empty string. Bytes are joined as decimal numbers, so {1, 255} with "-" gives "1-255".
        /// </summary>
        public static string ToStringContent(this byte[] value, string seperator)
        {
            if (value == null) return null;
            return ToStringContent(value.ToList(), seperator);
        }

        public static string ToStringContent(this List<byte> value, string seperator)
        {
            if (value == null || value.Count == 0) return string.Empty;
            return string.Join(seperator, value.ToArray());
        }

        public static string ToStringContent(this List<string> value, string seperator)
        {
            if (value == null || value.Count == 0) return string.Empty;
            return string.Join(seperator, value.ToArray());
        }

        /// <summary>
        /// Adds a marked section for each inner exception at every depth, then upper-cases the
        /// whole text, stack traces included. ToUpper follows the current culture, so on a Turkish
        /// culture 'i' becomes 'İ'.
        /// </summary>
        public static string GetErrorMessage(this Exception ex)
        {
            if (ex == null) return string.Empty;
            StringBuilder stb = new StringBuilder();

            stb.AppendLine("");
            stb.AppendLine(ex.Message);
            stb.AppendLine(ex.StackTrace);
            for (Exception innerException = ex.InnerException; innerException != null; innerException = innerException.InnerException)
            {
                stb.AppendLine("");
                stb.AppendLine("İÇ HATA:");
                stb.AppendLine(innerException.Message);
                stb.AppendLine(innerException.StackTrace);
            }
            return stb.ToString().ToUpper();
        }

        /// <summary>
        /// Enum.GetName returns null when the value matches no defined member, such as an integer
        /// cast outside the enum's range.
        /// </summary>
        public static string GetEnumStr(this LanraRex.Model.ServisKomut komut)
        {
            return Enum.GetName(komut.GetType(), komut);
        }

        public static string GetEnumStr(this LanraRex.Model.eBelgeTip belgeTip)
        {
            return Enum.GetName(belgeTip.GetType(), belgeTip);
        }

        
        /// <summary>
        /// Midpoints round away from zero, so 2.345m becomes 2.35 and -2.345m becomes -2.35, where
        /// rounding to even would give 2.34.
        /// </summary>
        public static decimal Round2(this decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }


        public static string GetEnumStr(this LanraRex.Model.OdemeTipi odemeTip)
        {
            return Enum.GetName(odemeTip.GetType(), odemeTip);
        }
    }
}
