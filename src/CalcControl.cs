/*
 * Computes the CRC stored in the setting data file (.dat) and in the group export file (.dts).
 * The algorithm is CRC-16/CCITT-FALSE: polynomial 0x1021, initial value 0xFFFF, no reflection,
 * no final XOR. GetCRC covers data[start] through data[end], both included, and leaves the value
 * in CRCResult.
 */
namespace LADataEditor
{
    public class CalcControl
    {
        /// <summary>CRC計算結果</summary>
        public ushort CRCResult { get; private set; }

        /// <summary>
        /// CRC計算
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="start">開始位置</param>
        /// <param name="end">終了位置(この位置を含む)</param>
        public void GetCRC(byte[] data, int start, int end)
        {
            ushort crc = 0xFFFF;

            for (int i = start; i <= end; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            this.CRCResult = crc;
        }
    }
}
