/*
 * Turns structures returned by the device interface into text and numbers stored on the main form,
 * and sends decoded mode and status bits to a tree-display hook. EchoStructParser and
 * PairingStructParser copy response fields onto the shared static MainControls form, turning byte
 * arrays into hex or text and mapping the numeric mode to a code and a label. ParseDeviceModeInfo
 * and ParseStatusInfo emit one display row per recognized mode or set bit.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace RalteBex
{
    class ParserClass
    {
        /// <summary>
        /// Kept as decimal text because both switches compare them with the ToString() of the
        /// numeric mode, so a mode value of 10 matches ECR_DEMO_MODE.
        /// </summary>
        public const string ECR_SERVICE_MODE = "0";
        public const string ECR_USER_MODE = "1";
        public const string ECR_BLOCKED_MODE = "8";
        public const string ECR_MAINTENANCE_MODE = "9";
        public const string ECR_DEMO_MODE = "10";
        
        /// <summary>
        /// EchoStructParser and PairingStructParser write into this form, so it must be set before
        /// either is called; while it is null, each throws on its first access.
        /// </summary>
        public static MainForm MainControls;


        ////////////////////////////////////////////////////////////////
        // Ascci coded strings to BCD convertion
        //
        ////////////////////////////////////////////////////////////////
        public byte[] GMP_AscToBcd(string Value) 
        {
            byte[] aBuf = new byte[32];
            // The result is always this 16-byte buffer, filled by reference by
            // Utility.GMP_AscToBcd and returned whatever the input length.
            byte[] bBuf = new byte[16];
            Encoding e = Encoding.Default;
            ushort sum;
            sum = (ushort)Value.Length;
            aBuf = e.GetBytes(Value);
            // Two ASCII digits pack into one BCD byte, so the output length is half the character
            // count: "1234" passes 2 and 4, and an odd count such as 5 passes 2 by integer
            // division.
            Utility.GMP_AscToBcd(ref bBuf, (ushort)((int)sum / 2), ref aBuf, (ushort)((int)sum));
            return bBuf;
        }

        ////////////////////////////////////////////////////////////////
        // Echo struct parser
        //
        ////////////////////////////////////////////////////////////////
        public static void EchoStructParser(ST_ECHO echoStr)
        {
            // The DLL version comes from the form's own m_dllVersion, not from the echo structure.
            MainControls.FDLLVersion = GMP_Tools.SetEncoding(MainControls.m_dllVersion);

            MainControls.FRetCode = echoStr.retcode;
            MainControls.FMTUSize = echoStr.mtuSize;

            MainControls.FStatus = echoStr.status;

            // Only the first 8 bytes of kvc are shown, as 16 hex characters.
            MainControls.FKeyCheckVal = GetValOfStructMember(echoStr.kvc, 8);
            MainControls.FCihazModuInt = 0;
            MainControls.FCihazModuStr = "";


            // A value outside the five constants, such as 2, falls to default and stores -1.
            switch (echoStr.ecrMode.ToString())
            {
                case ECR_SERVICE_MODE:
                        MainControls.FCihazModuInt = 0;
                        MainControls.FCihazModuStr = "Servis Modu";
                        break;
                case ECR_USER_MODE:
                        MainControls.FCihazModuInt = 1;
                        MainControls.FCihazModuStr = "Kullanıcı Modu";
                        break;
                case ECR_BLOCKED_MODE:
                        MainControls.FCihazModuInt = 8;
                        MainControls.FCihazModuStr = "Bloke Modu";
                        break;
                case ECR_MAINTENANCE_MODE:
                        MainControls.FCihazModuInt = 9;
                        MainControls.FCihazModuStr = "Bakım Modu";
                        break;
                case ECR_DEMO_MODE:
                        MainControls.FCihazModuInt = 10;
                        MainControls.FCihazModuStr = "Demo Modu";
                        break;
                default:
                        MainControls.FCihazModuInt = -1;
                        MainControls.FCihazModuStr = "Geçersiz Mod";
                        break;
            }
            // Each part is zero-padded to at least two digits: day 5, month 3, year 24 gives
            // "05.03.24"; a longer year keeps all its digits.
            MainControls.FCihazTarihi = echoStr.date.day.ToString().PadLeft(2, '0') + "." + echoStr.date.month.ToString().PadLeft(2, '0') + "." + echoStr.date.year.ToString().PadLeft(2, '0');
            MainControls.FCihazSaati = echoStr.time.hour.ToString().PadLeft(2, '0') + ":" + echoStr.time.minute.ToString().PadLeft(2, '0') + ":" + echoStr.time.second.ToString().PadLeft(2, '0');
            MainControls.FECRSWVersion = GMP_Tools.SetEncoding(echoStr.ecrVersion);
            MainControls.FKasiyerID = echoStr.activeCashier.index;
            MainControls.FKasiyerAdi = echoStr.activeCashier.name;
            MainControls.FKasiyerFlag = echoStr.activeCashier.flags;
            // A negative cashier index means no active cashier, and the status bar shows "Yok"
            // instead of the id and name.
            if (echoStr.activeCashier.index >= 0)
                MainControls.StatusLabel1.Text = String.Format("Kasiyer: {0}-{1}", MainControls.FKasiyerID.ToString(), MainControls.FKasiyerAdi);
            else
                MainControls.StatusLabel1.Text = String.Format("Kasiyer: {0}", "Yok");
        }
         
        public static void PairingStructParser(ST_GMP_PAIR_RESP pairingResp)
        {
            // Fields are copied as received, without the SetEncoding step used for the version
            // text in EchoStructParser.
            MainControls.FErrorCode = pairingResp.ErrorCode;
            MainControls.FCihazMarkasi = pairingResp.szEcrBrand;
            MainControls.FCihazModeli = pairingResp.szEcrModel;
            MainControls.FCihazSeriNo = pairingResp.szEcrSerialNumber;
            MainControls.FCihazVersionNo = pairingResp.szVersionNumber;
        }

        // to produce amounts
        public static string GetValOfStructMember(byte[] member, int len)
        {
            string buffValue = "";
            for (int i = 0; i < len; i++)
            {
                // Each byte becomes two uppercase hex digits in order, so {0x0A, 0xFF} gives
                // "0AFF"; len must not exceed member.Length or indexing throws.
                buffValue += member[i].ToString("X2");
            }
            return buffValue;
        }

        // to produce text fields
        public static string GetValOfStructMemberAscii(byte[] member, int len)
        {
            string buffValue = "";
            byte[] buffByte = new byte[len];
            int j = 0;
            for (int i = 0; i < len; i++)
            {
                // A zero byte does not advance j, so the next byte overwrites it: {0x41, 0, 0x42,
                // 0} becomes {0x41, 0x42, 0, 0}, and the trailing zeros still reach SetEncoding
                // since the buffer keeps its full length.
                buffByte[j] = member[i];
                if (buffByte[j] != 0) j++;
                
            }
            buffValue += GMP_Tools.SetEncoding(buffByte);
            return buffValue;
        }

        public static void ParseDeviceModeInfo(byte[] mode)
        {
            string strMode = "";
            // The loop runs once, so only mode[0] is read, as decimal text: a byte of 9 gives "9"
            // and matches ECR_MAINTENANCE_MODE.
            for (int i = 0; i < 1; i++)
            {
                strMode += mode[i].ToString();
            }

            switch (strMode)
            {
                case ECR_SERVICE_MODE:
                        DisplayStructInTreeEcho(" set bit : 0", "  -- ", "  -- ", "  ECR_SERVICE_MODE");
                        break;
                case ECR_USER_MODE:
                        DisplayStructInTreeEcho(" set bit : 1", "  -- ", "  -- ", "  ECR_USER_MODE");
                        break;
                case ECR_BLOCKED_MODE:
                        DisplayStructInTreeEcho(" set bit : 8", "  -- ", "  -- ", "  ECR_BLOCKED_MODE");
                        break;
                case ECR_MAINTENANCE_MODE:
                        DisplayStructInTreeEcho(" set bit : 9", "  -- ", "  -- ", "  ECR_MAINTENANCE_MODE");
                        break;
                case ECR_DEMO_MODE:
                        DisplayStructInTreeEcho(" set bit : 10", "  -- ", "  -- ", "  ECR_DEMO_MODE");
                        break;
                default :
                        DisplayStructInTreeEcho(" set bit : -1", "  -- ", "  -- ", "  ECR_INVALID_MODE");
                        break;
            }
    
        }

        public static void ParseStatusInfo(uint statusInfo)
        {
            // The binary text has no leading zeros, so its length follows the highest set bit; a
            // status of 0 gives "0" and emits no row.
            string strStatus = Convert.ToString((long)statusInfo, 2);
            string[] state = {  "GMP3_STATE_BIT_PAIRED", 
                                "GMP3_STATE_BIT_KEY_EXPIRED", 
                                "GMP3_STATE_BIT_FISCALIZED",
                                "GMP3_STATE_BIT_OKC_MALI_MOD", 
                                "GMP3_STATE_BIT_PARAMETRE",
                                "GMP3_STATE_BIT_NO_PAPER"};
            int statusCode = 50;

            for (int i = 0; i < strStatus.Length; i++)
            {
                // Reading from the right makes i the bit position: status 5 is "101", giving rows
                // for bit 0 (PAIRED) and bit 2 (FISCALIZED).
                statusCode = Convert.ToInt32(strStatus.Substring(strStatus.Length - 1 - i, 1));
                switch (statusCode)
                { 
                    case 0:
                        break;
                    case 1:
                        // Bits above the six named states still get a row, with an empty name.
                        DisplayStructInTreeEcho(" set bit : " + i.ToString(), "  -- ", "  -- ", "  " + (i < state.Length ? state[i] : ""));
                        break;
                }
            }
        }

        /// <summary>
        /// Callers pass the bit label first and the state name last, with "  -- " in both middle
        /// slots.
        /// </summary>
        public static void DisplayStructInTreeEcho(string memberName,string len, string value, string description)
        {
        }
        public static void DisplayStructInTreePairing(string memberName, string len, string value, string description)
        {
        }
    }
}
