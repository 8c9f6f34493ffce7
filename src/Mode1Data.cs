/*
 * Holds the 8-byte Mode1 block of the setting file (at offset 13, and its default copy at 21).
 * Bytes 0-3 are InpLineData and bytes 4-7 are ColorData, each a big-endian word. The blink cycle
 * (BlinkingCycle1 key 1..3) shares the two low bits of byte 3 with InpLineData: SetFromByteData
 * keeps the whole word in InpLineData and copies those bits to BlinkCycle_val, and ToByteArray
 * writes BlinkCycle_val back over them, so any 8 bytes read are written back unchanged.
 * Example: the default block 82 08 20 AF 82 08 20 8F gives InpLineData 0x820820AF, blink cycle 3
 * and ColorData 0x8208208F.
 */
using System;
using System.Net;

namespace LADataEditor
{
    public class Mode1Data
    {
        /// <summary>データサイズ</summary>
        public const int DATA_SIZE = 8;

        /// <summary>点滅周期が入る入力線データのビット</summary>
        private const uint BLINK_CYCLE_MASK = 0x03;

        /// <summary>点滅周期</summary>
        public int BlinkCycle_val { get; set; }
        /// <summary>点滅周期(表示文字)</summary>
        public string BlinkCycle_label { get; set; }
        /// <summary>入力線データ</summary>
        public uint InpLineData { get; set; }
        /// <summary>灯色データ</summary>
        public uint ColorData { get; set; }

        /// <summary>
        /// byte配列から、クラスへの変換
        /// </summary>
        public void SetFromByteData(byte[] byteData, int offset)
        {
            this.InpLineData = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(byteData, offset));
            this.ColorData = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(byteData, offset + 4));
            this.BlinkCycle_val = (int)(this.InpLineData & BLINK_CYCLE_MASK);
            this.BlinkCycle_label = ConstantList.GetBlinkingCycle1LabelAsKey(this.BlinkCycle_val);
        }

        /// <summary>
        /// クラスから、byte配列(8byte)への変換
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] byteData = new byte[DATA_SIZE];
            uint inpLine = (this.InpLineData & ~BLINK_CYCLE_MASK) | ((uint)this.BlinkCycle_val & BLINK_CYCLE_MASK);

            Buffer.BlockCopy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)inpLine)), 0, byteData, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)this.ColorData)), 0, byteData, 4, 4);

            return byteData;
        }
    }
}
