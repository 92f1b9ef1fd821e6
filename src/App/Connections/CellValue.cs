using App.Core;

namespace App.Connections
{
	public class CellValue
	{
        private string value;
        public bool IsNull;
        public bool IsBinary;

        public object BinaryData;

        public bool Succeeded;

        public string Value
        {
            get { return this.value; }
            // Every assignment passes through RemoveSpecialMarker, so the stored text never keeps
            // that marker.
            set { this.value = FileHelper.RemoveSpecialMarker(value); }
        }

        public byte[] GetBytes()
        {
            return FileHelper.HexToBytes(this.Value);
        }
	}
}
