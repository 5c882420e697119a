/*
 * Pairs a string with any object, both held in public fields set by the constructor.
 */
using System.Windows.Forms;

namespace VCLClasses
{
    class TStringItem
    {
        public string FString;
        public object FObject;

        public TStringItem(string AString, object AObject)
        {
            this.FString = AString;
            this.FObject = AObject;
        }
    }
}
