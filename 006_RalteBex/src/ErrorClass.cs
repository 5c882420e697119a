/*
 * Fetches the text for a numeric error code through GMPSmartDLL.GetErrorMessage into a 256-byte
 * buffer and stores the decoded text on the shared MainForm.
 */
namespace RalteBex
{
    class ErrorClass
    {
        /// <summary>
        /// Must be assigned before DisplayErrorMessage runs.
        /// </summary>
        public static MainForm errCls;

        public static void DisplayErrorMessage(uint errorCode)
        {

            byte[] resultMessage = new byte[256];



            GMPSmartDLL.GetErrorMessage(errorCode, resultMessage);

            errCls.FSonucKoduING = GMP_Tools.SetEncoding(resultMessage);



        }


    }
}
